/*
 * Checks that LogFile appends each line, in call order, to a file in the set folder that is named
 * by the header plus today's date and ".csv".
 */
using System;
using System.IO;
using Xunit;

namespace C17MultiProgrammer.Tests
{
    public class LogFileTests
    {
        [Fact]
        public void WriteLogAppendsToTodaysFileInLogFolder()
        {
            // A new GUID-named folder keeps lines from earlier runs on the same day out of the
            // file that is read back.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            LogFile logFile = new LogFile();

            logFile.LogFileSetting(folder, "Sample");
            logFile.WriteLog("Detect,OK,ICDmini3.0,V1.10,ICD SN:ICD0001,No0");
            logFile.WriteLog("Detect,NG,ICDmini3.0,V1.10,ICD SN:");

            string path = Path.Combine(folder, "Sample" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
            Assert.Equal(new[] { "Detect,OK,ICDmini3.0,V1.10,ICD SN:ICD0001,No0", "Detect,NG,ICDmini3.0,V1.10,ICD SN:" }, File.ReadAllLines(path));
            Directory.Delete(folder, true);
        }
    }
}
