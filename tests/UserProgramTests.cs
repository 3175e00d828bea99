using System.IO;
using Xunit;

namespace C17MultiProgrammer.Tests
{
    public class UserProgramTests
    {
        // S2 records (24-bit addresses) with an S0 header and an S8 end record
        const string GOOD_PROGRAM =
            "S00600004844521B\n" +
            "S214008000000102030405060708090A0B0C0D0E0FF3\n" +
            "S214008010101112131415161718191A1B1C1D1E1FE3\n" +
            "S20C010000AA55010203040506DE\n" +
            "S8040080007B\n";

        // S1 records (16-bit addresses) ending with a ten-character S9 record
        const string S1_PROGRAM = "S1138000000102030405060708090A0B0C0D0E0FF4\nS90380007C\n";

        static string WriteFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Theory]
        [InlineData(GOOD_PROGRAM, Constants.ERROR_CODE.SUCCESS)]
        // The first record's checksum is F4 instead of F3
        [InlineData("S214008000000102030405060708090A0B0C0D0E0FF4\nS8040080007B\n", Constants.ERROR_CODE.FILE_INVALID)]
        // A line that is not a record
        [InlineData("X214008000000102030405060708090A0B0C0D0E0FF3\n", Constants.ERROR_CODE.FILE_INVALID)]
        // No data record at all
        [InlineData("S00600004844521B\nS8040080007B\n", Constants.ERROR_CODE.FILE_INVALID)]
        // 0x8008 lies inside the block 0x8000-0x800F
        [InlineData("S214008000000102030405060708090A0B0C0D0E0FF3\nS20C008008AA5501020304050657\nS8040080007B\n", Constants.ERROR_CODE.ADDRESS_OVERLAP)]
        // The S9 record is no data record
        [InlineData(S1_PROGRAM, Constants.ERROR_CODE.SUCCESS)]
        public void CheckMotorolaFileTellsGoodBrokenAndOverlappingPrograms(string program, Constants.ERROR_CODE expected)
        {
            string path = WriteFile(program);

            Assert.Equal((int)expected, CommonLibrary.CheckMotorolaFile(path));
            File.Delete(path);
        }

        [Fact]
        public void UserProgramEncryptedIntoParameterFileDecryptsToSameProgram()
        {
            string program = WriteFile(GOOD_PROGRAM);
            string parameterFile = WriteFile("[USER_SETTING]\r\nTARGET_CPU=17W23\r\n");
            string decrypted = Path.GetTempFileName();
            string key = "abc123_USER_KEY";

            // The program goes in after the settings, which stay
            CommonLibrary.UserProgramEncrypt(program, parameterFile, key);
            Assert.StartsWith("[USER_SETTING]", File.ReadAllText(parameterFile));
            Assert.Contains("[USER_PROGRAM]", File.ReadAllText(parameterFile));

            // The right key gives back the same bytes at the same addresses
            Assert.True(CommonLibrary.UserProgramDecrypt(parameterFile, decrypted, key));
            Assert.Equal(GOOD_PROGRAM, File.ReadAllText(decrypted));
            int count = 0;
            Constants.DATA_PARAM[] blocks = null;
            byte[] data = new byte[0x1000000];
            Assert.True(CommonLibrary.ConvertMotorolaFile(decrypted, ref count, ref blocks, data));
            Assert.Equal(0x0F, data[0x800F]);
            Assert.Equal(0xAA, data[0x10000]);

            // A wrong key gives no program that converts
            bool wrongKey = CommonLibrary.UserProgramDecrypt(parameterFile, decrypted, "xyz789_USER_KEY");
            Assert.False(wrongKey && CommonLibrary.ConvertMotorolaFile(decrypted, ref count, ref blocks, data));

            // A program that can't be read is reported and leaves the stored one in place
            Assert.False(CommonLibrary.UserProgramEncrypt(program + ".missing", parameterFile, key));
            Assert.True(CommonLibrary.UserProgramDecrypt(parameterFile, decrypted, key));
            Assert.Equal(GOOD_PROGRAM, File.ReadAllText(decrypted));

            // The S9 record of an S1 program adds no block
            File.WriteAllText(program, S1_PROGRAM);
            Assert.True(CommonLibrary.ConvertMotorolaFile(program, ref count, ref blocks, data));
            Assert.Equal(1, count);
            Assert.Equal(16u, blocks[0].dataSize);

            File.Delete(program);
            File.Delete(parameterFile);
            File.Delete(decrypted);
        }

        [Fact]
        public void UserProgramDecryptFailsWithoutUserProgramBlock()
        {
            string parameterFile = WriteFile("[USER_SETTING]\r\nTARGET_CPU=17W23\r\n");
            string decrypted = Path.GetTempFileName();

            Assert.False(CommonLibrary.UserProgramDecrypt(parameterFile, decrypted, "abc123"));
            File.Delete(parameterFile);
            File.Delete(decrypted);
        }
    }
}
