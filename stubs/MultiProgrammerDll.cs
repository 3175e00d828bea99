// Stand-in for the ICDmini adapter driver, which these machines lack. No adapter is driven:
// the "connected" adapters are read from the text file ICDmini.txt beside the exe, one a line:
// DLL version, H/W version, F/W version, serial (for example 3,3.0,1.10,ICD0001).
using System;
using System.IO;
using System.Text;

namespace C17MultiProgrammer
{
	public static class MultiProgrammerDll
	{
		// One connected adapter as the driver reports it
		public struct ICD_INFO
		{
			public int icdHandle;
			public int icdDllVersion;
			// 4 characters of H/W version, then 4 of F/W version, space-padded
			public byte[] icdVersion;
			// ASCII, NUL-padded
			public byte[] icdSerialNumber;
		}

		// File that lists the connected adapters
		public static string connectFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ICDmini.txt");

		/////////////////////////////////////////////////////////////////
		// Get the connected adapters; non-zero when more than max
		/////////////////////////////////////////////////////////////////
		public static int ICD_GetConnectedICD(int max, ref long count, ref ICD_INFO[] info)
		{
			count = 0;
			// No file: no adapters
			if (!File.Exists(connectFile))
			{
				return 0;
			}

			foreach (string line in File.ReadAllLines(connectFile))
			{
				if (line.Trim() == "")
				{
					continue;
				}
				if (count >= max)
				{
					return 1;
				}

				// DLL version, H/W version, F/W version, serial
				string[] field = line.Split(',');
				ICD_INFO icd = new ICD_INFO();
				icd.icdHandle = (int)count + 1;
				icd.icdDllVersion = Convert.ToInt32(field[0].Trim());
				icd.icdVersion = Encoding.ASCII.GetBytes(field[1].Trim().PadRight(4) + field[2].Trim().PadRight(4));
				icd.icdSerialNumber = new byte[32];
				Encoding.ASCII.GetBytes(field[3].Trim()).CopyTo(icd.icdSerialNumber, 0);
				info[count] = icd;
				count++;
			}
			return 0;
		}
	}
}
