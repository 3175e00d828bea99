/*
 * Checks that Configurations carries its settings through a parameter file. SaveFile writes every
 * tab and each adapter slot, and LoadFile reads them back and returns 0. LoadFile returns -1 for a
 * missing file, and 1 for a value that won't convert or that CheckSettings refuses; in that case
 * it clears the settings. FilledConfiguration builds the shared input. One test checks that saving
 * again keeps the user program block that CommonLibrary.UserProgramEncrypt appended.
 */
using System.IO;
using Xunit;

namespace C17MultiProgrammer.Tests
{
    public class ConfigurationsTests
    {
        /// <summary>
        /// Program text that goes into the parameter file; the test compares the decrypted file
        /// with it character for character, so its newlines must match too.
        /// </summary>
        const string PROGRAM = "S214008000000102030405060708090A0B0C0D0E0FF3\nS8040080007B\n";

        // Every tab filled in, the Flash Security Key on, two adapter slots
        static Configurations FilledConfiguration()
        {
            // Fields left unset keep their constructor values, so slots from 2 onward stay empty
            // and read back with DLL version 0.
            Configurations config = new Configurations();
            config.detectInfo[0].icdDllVersion = 3;
            config.detectInfo[0].icdHWVersion = "3.0";
            config.detectInfo[0].icdSerialNumber = "ICD0001";
            config.detectInfo[0].operationEnable = new bool[] { true, false, true, true, false };
            config.detectInfo[0].cycleTime = 5;
            // The slot serial must suit the lengths set below: "AB" is two characters, and 12 in
            // four bytes is written as ten digits.
            config.detectInfo[0].serialNumber = "AB0000000012";
            config.detectInfo[1].icdDllVersion = 2;
            config.detectInfo[1].icdHWVersion = "2.0";
            config.detectInfo[1].icdSerialNumber = "ICD0002";
            config.detectInfo[1].operationEnable = new bool[] { true, true, true, true, true };
            config.targetCpu = "17W23";
            config.userProgramFile = @"\tmp\prog.psa";
            config.userComment = "first lot";
            config.serialNumberWrite = true;
            config.writeAddress = 0x1F000;
            config.serialString = "AB";
            config.serialStringLength = 2;
            config.startNumber = 12;
            config.startNumberLength = 4;
            config.serialIncrement = 2;
            config.flashSecurity = true;
            config.securityVersion = "1";
            config.securityPassword = "abc123";
            config.verificationMethod = 0;
            config.timeOut = 60;
            config.logHeader = "Lot";
            return config;
        }

        [Fact]
        public void SaveFileThenLoadFileGivesBackSettings()
        {
            // GetTempFileName creates an empty file; deleting it leaves a unique path with no
            // file, so SaveFile starts from nothing.
            string path = Path.GetTempFileName();
            File.Delete(path);
            Assert.True(FilledConfiguration().SaveFile(path));

            Configurations loaded = new Configurations();
            Assert.Equal(0, loaded.LoadFile(path));

            Assert.Equal("17W23", loaded.targetCpu);
            Assert.Equal(@"\tmp\prog.psa", loaded.userProgramFile);
            Assert.Equal("first lot", loaded.userComment);
            Assert.True(loaded.serialNumberWrite);
            Assert.Equal(0x1F000ul, loaded.writeAddress);
            Assert.Equal("AB", loaded.serialString);
            Assert.Equal(2, loaded.serialStringLength);
            Assert.Equal(12ul, loaded.startNumber);
            Assert.Equal(4, loaded.startNumberLength);
            Assert.Equal(2ul, loaded.serialIncrement);
            Assert.True(loaded.flashSecurity);
            Assert.Equal("abc123", loaded.securityPassword);
            Assert.Equal(0, loaded.verificationMethod);
            Assert.Equal(60, loaded.timeOut);
            Assert.Equal("Lot", loaded.logHeader);
            Assert.Equal(3, loaded.detectInfo[0].icdDllVersion);
            Assert.Equal("ICD0001", loaded.detectInfo[0].icdSerialNumber);
            Assert.Equal(new bool[] { true, false, true, true, false }, loaded.detectInfo[0].operationEnable);
            Assert.Equal(5, loaded.detectInfo[0].cycleTime);
            // The slot's serial is read with the file's own string and number lengths
            Assert.Equal("AB0000000012", loaded.detectInfo[0].serialNumber);
            // Byte 5 is the last of the four number bytes after the two string bytes, and it holds
            // 12 = 0x0C, so LoadFile also fills serialNumberByte.
            Assert.Equal(0x0C, loaded.detectInfo[0].serialNumberByte[5]);
            Assert.Equal(2, loaded.detectInfo[1].icdDllVersion);
            Assert.Equal("2.0", loaded.detectInfo[1].icdHWVersion);
            Assert.Equal("ICD0002", loaded.detectInfo[1].icdSerialNumber);
            Assert.Equal(new bool[] { true, true, true, true, true }, loaded.detectInfo[1].operationEnable);
            Assert.Equal(0, loaded.detectInfo[2].icdDllVersion);
            File.Delete(path);
        }

        [Fact]
        public void LoadFileGivesMinusOneForMissingFile()
        {
            // A path with no file must give -1, which sets it apart from the 1 of a file with a
            // bad value.
            Assert.Equal(-1, new Configurations().LoadFile(Path.Combine(Path.GetTempPath(), "no-such-parameter.ini")));
        }

        [Theory]
        // A value that does not convert
        [InlineData("TIME_OUT=60", "TIME_OUT=abc")]
        // Values that convert but CheckSettings refuses
        [InlineData("TIME_OUT=60", "TIME_OUT=7201")]
        [InlineData("TARGET_CPU=17W23", "TARGET_CPU=")]
        [InlineData(@"USER_PROGRAM_FILE=\tmp\prog.psa", "USER_PROGRAM_FILE=/tmp/prog.psa")]
        public void LoadFileGivesOneAndClearsForBrokenValue(string saved, string broken)
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            FilledConfiguration().SaveFile(path);
            // Replace changes the text only if saved matches SaveFile's key=value line exactly;
            // otherwise the file stays intact, LoadFile gives 0 and the test fails.
            File.WriteAllText(path, File.ReadAllText(path).Replace(saved, broken));

            Configurations loaded = new Configurations();
            Assert.Equal(1, loaded.LoadFile(path));
            // Whichever line was broken, targetCpu, the password and slot 0 come back empty, so a
            // failed load keeps nothing from the file.
            Assert.Equal("", loaded.targetCpu);
            Assert.Equal("", loaded.securityPassword);
            Assert.Equal(0, loaded.detectInfo[0].icdDllVersion);
            File.Delete(path);
        }

        [Fact]
        public void SaveFileKeepsUserProgramBlock()
        {
            string path = Path.GetTempFileName();
            string program = Path.GetTempFileName();
            string decrypted = Path.GetTempFileName();
            File.Delete(path);
            File.WriteAllText(program, PROGRAM);
            Configurations config = FilledConfiguration();
            config.SaveFile(path);
            // The program block goes in after the settings SaveFile just wrote; decryption below
            // must use the same key.
            CommonLibrary.UserProgramEncrypt(program, path, "abc123_KEY");

            // A later OK that keeps the program runs SaveFile alone
            config.userComment = "second lot";
            // A counter is changed as well, to show that SaveFile's new values read back while the
            // block stays.
            config.passCount = 7;
            Assert.True(config.SaveFile(path));

            // The same key gives back the exact program text, so rewriting the settings neither
            // dropped nor altered the program block.
            Assert.True(CommonLibrary.UserProgramDecrypt(path, decrypted, "abc123_KEY"));
            Assert.Equal(PROGRAM, File.ReadAllText(decrypted));
            Configurations loaded = new Configurations();
            // The block after the settings doesn't make LoadFile fail.
            Assert.Equal(0, loaded.LoadFile(path));
            Assert.Equal("second lot", loaded.userComment);
            Assert.Equal(7ul, loaded.passCount);
            File.Delete(path);
            File.Delete(program);
            File.Delete(decrypted);
        }
    }
}
