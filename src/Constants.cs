namespace C17MultiProgrammer
{
	public static class Constants
	{
		// Result of the user program checks
		public enum ERROR_CODE
		{
			SUCCESS = 0,
			FILE_INVALID = 1,
			ADDRESS_OVERLAP = 2,
		}

		// One block of the user program: start address and byte count
		public struct DATA_PARAM
		{
			public uint dataAddress;
			public uint dataSize;
		}

		// One ICDmini adapter as the configuration window shows it
		public struct ICD_INFO
		{
			public int icdHandle;
			public int icdDllVersion;
			public string icdHWVersion;
			public string icdFWVersion;
			public string icdSerialNumber;
		}
	}
}
