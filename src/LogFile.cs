using System;
using System.IO;

namespace C17MultiProgrammer
{
	public class LogFile
	{
		string logFolder = "";
		string logHeader = "";

		/////////////////////////////////////////////////////////////////
		// Set the folder and the file name header of the log
		/////////////////////////////////////////////////////////////////
		public void LogFileSetting(string folder, string header)
		{
			logFolder	= folder;
			logHeader	= header;
		}

		/////////////////////////////////////////////////////////////////
		// Append one line to today's log file: <header><yyyyMMdd>.csv
		/////////////////////////////////////////////////////////////////
		public void WriteLog(string line)
		{
			string fileName = string.Format("{0}{1}.csv", logHeader, DateTime.Now.ToString("yyyyMMdd"));
			File.AppendAllText(Path.Combine(logFolder, fileName), line + Environment.NewLine);
		}
	}
}
