/*
 * Holds the settings and the per-slot state of a multi-slot programmer, with ten DETECT_INFO
 * slots, and moves them to and from an INI file through the Win32 private-profile API. LoadFile
 * first resets everything with DataClear, then reads the DETECT, USER_SETTING, LOG_SETTING,
 * CHECK_SUM and ICDMINI_CONNECT sections, and finally runs CheckSettings. Any exception or failed
 * check clears the data again. SaveFile writes the same sections back, and its value formats are
 * the ones LoadFile parses. DataCompare reports whether two instances differ, while DataCopy and
 * DataCopyDetectInformation copy one instance into another element by element, so the two never
 * share arrays.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace C17MultiProgrammer
{
	internal class Configurations
	{
	public ulong passCount;
	public ulong failureCount;
	public ulong nextSerialNumber;
	/// <summary>
	/// Loaded from and saved to the AVERAGE_TIME key as a decimal integer.
	/// </summary>
	public int averageTime;
	/// <summary>
	/// Ten slots allocated by the constructor; every loop in this class assumes exactly ten
	/// entries.
	/// </summary>
	public DETECT_INFO[] detectInfo;
	public string targetCpu;
	public string userProgramFile;
	public string userComment;
	public bool serialNumberWrite;
	public ulong writeAddress;
	public string serialString;
	/// <summary>
	/// LoadFile sets this from serialString.Length rather than from the STRING_LENGTH key, so it
	/// always matches the loaded string.
	/// </summary>
	public int serialStringLength;
	public ulong startNumber;
	/// <summary>
	/// Length of the start number in bytes; CheckSettings accepts 1 to 8 and uses it to bound
	/// startNumber and serialIncrement.
	/// </summary>
	public int startNumberLength;
	public ulong serialIncrement;
	public bool flashSecurity;
	public string securityVersion;
	public string securityPassword;
	/// <summary>
	/// CheckSettings accepts only 0 or 1.
	/// </summary>
	public int verificationMethod;
	/// <summary>
	/// Defaults to 1800; CheckSettings accepts 0 to 7200, and DataCompare compares it in whole tens
	/// only.
	/// </summary>
	public int timeOut;
	public string logFolder;
	public string logHeader;
	/// <summary>
	/// Read as hexadecimal and written with at least four hex digits.
	/// </summary>
	public ulong checkSum;
	/// <summary>
	/// Set true after a file parses; DataClear resets it, so a file that fails validation leaves it
	/// false.
	/// </summary>
	public bool dataEnable;
	public bool dataAlloc;
	public bool userProgramError;

		/// <summary>
		/// Win32 INI reader; when the key is missing it copies lpDefault (here always "") into the
		/// 1024-character buffer LoadFile passes.
		/// </summary>
		[DllImport("KERNEL32.DLL")]
		public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);
		[DllImport("KERNEL32.DLL")]
		public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);
		/// <summary>
		/// Win32 INI writer; SaveFile ignores its return value, so only an exception makes a save
		/// report failure.
		/// </summary>
		[DllImport("KERNEL32.DLL")]
		public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

    /// <summary>
    /// A struct, so code must change slots through detectInfo[i] directly; copying an element into
    /// a local would change only the copy, although its arrays would still be shared.
    /// </summary>
    public struct DETECT_INFO 
    { 
	public int icdHandle;
	public int icdDllVersion;
	public string icdHWVersion;
	public string icdFWVersion;
	public string icdSerialNumber;
	public int cycleTime;
	/// <summary>
	/// Five flags, stored in the CONNECT keys as the first five comma-separated ENABLE/DISABLE
	/// fields.
	/// </summary>
	public bool[] operationEnable;
	public bool connect;
	/// <summary>
	/// -1 after DataClear or DataCopyDetectInformation.
	/// </summary>
	public int processStatus;
	public int processLastStatus;
	public long operation;
	public long operationTimeOut;
	public long operationStartTime;
	public bool operationResult;
	public UInt64 serialWriteAddress;
	public int serialNumberSize; 
	public string serialNumber;
	/// <summary>
	/// 256-byte buffer filled from the converted serial number; DataCompare compares these bytes,
	/// not the serialNumber string.
	/// </summary>
	public byte[] serialNumberByte;
	public int[] ledBlink;
	public bool[] logWrite;
	public Int16  verifySerialNumberSize;
	public byte[] verifySerialNumberByte; 
    }

    	/// <summary>
    	/// The arrays must be allocated before DataClear runs, because DataClear only zeroes
    	/// existing arrays and reads their lengths.
    	/// </summary>
    	public Configurations()
	{
	    detectInfo = new DETECT_INFO[10];
	    for (int i = 0; i < 10; i++) 
	    {
		detectInfo[i] = new DETECT_INFO();
		detectInfo[i].operationEnable = new bool[5];
		detectInfo[i].serialNumberByte = new byte[256];
		detectInfo[i].ledBlink = new int[5];
		detectInfo[i].logWrite = new bool[5];
		detectInfo[i].verifySerialNumberByte = new byte[256];
	    }
	    //--- initialize ---//
	    DataClear();
	}
	
	/// <summary>
	/// Restores defaults in place without reallocating the slot arrays. Non-zero defaults are
	/// processStatus -1, startNumberLength 8, serialIncrement 1, verificationMethod 1 and timeOut
	/// 1800.
	/// </summary>
	public void DataClear()
	{
	  //---- clear configurations ----//
	    //initialization 
	    for (int i = 0; i < 10; i++) 
	    {
		//initialization 
		detectInfo[i].icdHandle = 0;
		detectInfo[i].icdDllVersion = 0;
		detectInfo[i].icdHWVersion = "";
		detectInfo[i].icdFWVersion = "";
		detectInfo[i].icdSerialNumber = "";
		detectInfo[i].cycleTime = 0;
		for (int j = 0; j < detectInfo[i].operationEnable.Length; j++) 
		{
		    detectInfo[i].operationEnable[j] = false;
		}
		detectInfo[i].connect = false;
		detectInfo[i].processStatus = -1;
		detectInfo[i].processLastStatus = -1;
		detectInfo[i].operation = 0;
		detectInfo[i].operationTimeOut = 0;
		detectInfo[i].operationStartTime = 0;
		detectInfo[i].operationResult = false;
		detectInfo[i].serialWriteAddress = 0;
		detectInfo[i].serialNumberSize = 0;
		detectInfo[i].serialNumber = "";
		for (int j = 0; j < detectInfo[i].serialNumberByte.Length; j++) 
		{
		    detectInfo[i].serialNumberByte[j] = 0;
		}
		for (int j = 0; j < detectInfo[i].ledBlink.Length; j++)
		{
		    detectInfo[i].ledBlink[j] = 0;
		}
		for (int j = 0; j < detectInfo[i].logWrite.Length; j++)
		{
		    detectInfo[i].logWrite[j] = false;
		}

		detectInfo[i].verifySerialNumberSize = 0;
		for (int j = 0; j < detectInfo[i].verifySerialNumberByte.Length; j++) 
		{
		    detectInfo[i].verifySerialNumberByte[j] = 0;
		}
	    }
	    passCount = 0;
	    failureCount = 0;
	    nextSerialNumber = 0;
	    averageTime = 0;
	    targetCpu = "";
	    userProgramFile = "";
	    userComment = "";
	    serialNumberWrite = false;
	    writeAddress = 0;
	    serialString = "";
	    serialStringLength = 0;
	    startNumber = 0;
	    startNumberLength = 8;	    
	    serialIncrement = 1;
	    flashSecurity = false;
	    securityVersion = "";
	    securityPassword = "";
	    verificationMethod = 1;
	    timeOut = 180 * 10;
	    logFolder = "";
	    logHeader = "";
	    checkSum = 0;
	    dataEnable = false;
	    dataAlloc = false;
	    userProgramError = false;
		
	}
        /// <summary>
        /// ORs together every field check without stopping early and returns true if any differs.
        /// It leaves out icdHandle, icdFWVersion, the runtime slot fields, ledBlink, logWrite, the
        /// serialNumber string, the verify fields and the three status flags.
        /// </summary>
        public bool DataCompare(Configurations source)
        {
        bool dataChange = false;
            //---- compare with configurations  ----//
	    for (int i = 0; i < 10; i++) 
	    {
		if (this.detectInfo[i].icdDllVersion != source.detectInfo[i].icdDllVersion) 
		{
		    dataChange = true;
		}
		// The hardware version counts only when this instance's slot has DLL version 2; for
		// version 3 it is ignored.
		switch (this.detectInfo[i].icdDllVersion)
		{
		    case 2:
			if (this.detectInfo[i].icdHWVersion != source.detectInfo[i].icdHWVersion) 
			{
			    dataChange = true;
			}
			break;
		    case 3:
			break;
		}
		if (this.detectInfo[i].icdSerialNumber != source.detectInfo[i].icdSerialNumber) 
		{
		    dataChange = true;
		}
		if (this.detectInfo[i].cycleTime != source.detectInfo[i].cycleTime) 
		{
		    dataChange = true;
		}
		// Loop bounds mix source and this lengths, which the constructor makes equal (5 and 256).
		for (int j = 0; j < source.detectInfo[i].operationEnable.Length; j++) 
		{
		    if (this.detectInfo[i].operationEnable[j] != source.detectInfo[i].operationEnable[j]) 
		    {
			dataChange = true;
		    }
		}
		for (int j = 0; j < this.detectInfo[i].serialNumberByte.Length; j++) 
		{
		    if (this.detectInfo[i].serialNumberByte[j] != source.detectInfo[i].serialNumberByte[j]) 
		    {
			dataChange = true;
		    }
		}
	    }
	    if (this.targetCpu != source.targetCpu) 
	    {
		dataChange = true;
	    }
	    if (this.userProgramFile != source.userProgramFile) 
	    {
		dataChange = true;
	    }
	    if (this.userComment != source.userComment) 
	    {
		dataChange = true;
	    }
	    if (this.serialNumberWrite != source.serialNumberWrite) 
	    {
		dataChange = true;
	    }
	    if (this.writeAddress != source.writeAddress) 
	    {
		dataChange = true;
	    }
	    if (this.serialString != source.serialString) 
	    {
		dataChange = true;
	    }
	    if (this.serialStringLength != source.serialStringLength) 
	    {
		dataChange = true;
	    }
	    if (this.startNumber != source.startNumber) 
	    {
		dataChange = true;
	    }
	    if (this.startNumberLength != source.startNumberLength) 
	    {
		dataChange = true;
	    }
	    if (this.serialIncrement != source.serialIncrement) 
	    {
		dataChange = true;
	    }
	    if (this.flashSecurity != source.flashSecurity) 
	    {
		dataChange = true;
	    }
	    if (this.securityVersion != source.securityVersion) 
	    {
		dataChange = true;
	    }
	    if (this.securityPassword != source.securityPassword) 
	    {
		dataChange = true;
	    }
	    if (this.verificationMethod != source.verificationMethod) 
	    {
		dataChange = true;
	    }
	    // Integer division compares tens: 1800 and 1809 both give 180 and count as equal, while
	    // 1809 and 1810 give 180 and 181 and count as changed.
	    if ((this.timeOut / 10) != (source.timeOut / 10) ) 
	    {
		dataChange = true;
	    }
	    if (this.logFolder != source.logFolder) 
	    {
		dataChange = true;
	    }
	    if (this.logHeader != source.logHeader) 
	    {
		dataChange = true;
	    }
	    if (this.checkSum != source.checkSum) 
	    {
		dataChange = true;
	    }
	    if (this.passCount != source.passCount) 
	    {
		dataChange = true;
	    }
	    if (this.failureCount != source.failureCount) 
	    {
		dataChange = true;
	    }
	    if (this.nextSerialNumber != source.nextSerialNumber) 
	    {
		dataChange = true;
	    }
	    if (this.averageTime != source.averageTime) 
	    {
		dataChange = true;
	    }
	    return dataChange;
	}
	/// <summary>
	/// Clears first and then copies field by field, copying array contents element by element. The
	/// verify serial fields are not copied, so they keep the zeros DataClear set. dataAlloc is
	/// forced false instead of being taken from source.
	/// </summary>
	public void DataCopy(Configurations source)
	{
	    //---- copy configurations ----//
	    //initialization
	    DataClear();
	    
	    for (int i = 0; i < 10; i++) 
	    {
		detectInfo[i].icdHandle = source.detectInfo[i].icdHandle;
		detectInfo[i].icdDllVersion = source.detectInfo[i].icdDllVersion;
		detectInfo[i].icdHWVersion = source.detectInfo[i].icdHWVersion;
		detectInfo[i].icdFWVersion = source.detectInfo[i].icdFWVersion;
		detectInfo[i].icdSerialNumber = source.detectInfo[i].icdSerialNumber;
		detectInfo[i].cycleTime = source.detectInfo[i].cycleTime;
		for (int j = 0; j < source.detectInfo[i].operationEnable.Length; j++) 
		{
		    detectInfo[i].operationEnable[j] = source.detectInfo[i].operationEnable[j];
		}
		detectInfo[i].connect = source.detectInfo[i].connect;
		detectInfo[i].processStatus = source.detectInfo[i].processStatus;
		detectInfo[i].processLastStatus = source.detectInfo[i].processLastStatus;
		detectInfo[i].operation = source.detectInfo[i].operation;
		detectInfo[i].operationTimeOut = source.detectInfo[i].operationTimeOut;
		detectInfo[i].operationStartTime = source.detectInfo[i].operationStartTime;
		detectInfo[i].operationResult = source.detectInfo[i].operationResult;
		detectInfo[i].serialWriteAddress = source.detectInfo[i].serialWriteAddress;
		detectInfo[i].serialNumberSize = source.detectInfo[i].serialNumberSize;
		detectInfo[i].serialNumber = source.detectInfo[i].serialNumber;
		for (int j = 0; j < detectInfo[i].serialNumberByte.Length; j++) 
		{
		    detectInfo[i].serialNumberByte[j] = source.detectInfo[i].serialNumberByte[j];
		}
		for (int j = 0; j < source.detectInfo[i].ledBlink.Length; j++)
		{
		    detectInfo[i].ledBlink[j] = source.detectInfo[i].ledBlink[j];
		}
		for (int j = 0; j < source.detectInfo[i].logWrite.Length; j++) 
		{
		    detectInfo[i].logWrite[j] = source.detectInfo[i].logWrite[j];
		}
	    }
	    passCount = source.passCount;
	    failureCount = source.failureCount;
	    nextSerialNumber = source.nextSerialNumber;
	    averageTime = source.averageTime;
	    targetCpu = source.targetCpu;
	    userProgramFile = source.userProgramFile;
	    userComment = source.userComment;
	    serialNumberWrite = source.serialNumberWrite;
	    writeAddress = source.writeAddress;
	    serialString = source.serialString;
	    serialStringLength = source.serialStringLength;
	    startNumber = source.startNumber;
	    startNumberLength = source.startNumberLength;
	    serialIncrement = source.serialIncrement;
	    flashSecurity = source.flashSecurity;
	    securityVersion = source.securityVersion;
	    securityPassword = source.securityPassword;
	    verificationMethod = source.verificationMethod;
	    timeOut = source.timeOut;
	    logFolder = source.logFolder;
	    logHeader = source.logHeader;
	    checkSum = source.checkSum;
	    dataEnable = source.dataEnable;
	    dataAlloc = false;
	    userProgramError = source.userProgramError;
	}
	/// <summary>
	/// Copies slot identity, enable flags, logWrite and serial number from source, but resets
	/// runtime state: connect false, statuses -1, operation timing, serialWriteAddress and ledBlink
	/// zero. It does not call DataClear, so the top-level settings and the verify fields of this
	/// instance are kept.
	/// </summary>
	public void DataCopyDetectInformation(Configurations source)
	{
	    //---- copy configurations ----//
	    //initialization 
	    for (int i = 0; i < 10; i++) 
	    {
		detectInfo[i].icdHandle = source.detectInfo[i].icdHandle;
		detectInfo[i].icdDllVersion = source.detectInfo[i].icdDllVersion;
		detectInfo[i].icdHWVersion = source.detectInfo[i].icdHWVersion;
		detectInfo[i].icdFWVersion = source.detectInfo[i].icdFWVersion;
		detectInfo[i].icdSerialNumber = source.detectInfo[i].icdSerialNumber;
		detectInfo[i].cycleTime = source.detectInfo[i].cycleTime;
		for (int j = 0; j < source.detectInfo[i].operationEnable.Length; j++) 
		{
		    detectInfo[i].operationEnable[j] = source.detectInfo[i].operationEnable[j];
		}
		detectInfo[i].connect = false;
		detectInfo[i].processStatus = -1;
		detectInfo[i].processLastStatus = -1;
		detectInfo[i].operation = 0;
		detectInfo[i].operationTimeOut = 0;
		detectInfo[i].operationStartTime = 0;
		detectInfo[i].operationResult = false;
		detectInfo[i].serialWriteAddress = 0;
		detectInfo[i].serialNumberSize = source.detectInfo[i].serialNumberSize;
		detectInfo[i].serialNumber =  source.detectInfo[i].serialNumber;
		for (int j = 0; j < detectInfo[i].serialNumberByte.Length; j++) 
		{
		    detectInfo[i].serialNumberByte[j] =   source.detectInfo[i].serialNumberByte[j];
		}
		for (int j = 0; j < detectInfo[i].ledBlink.Length; j++)
		{
		    detectInfo[i].ledBlink[j] = 0;
		}
		for (int j = 0; j < source.detectInfo[i].logWrite.Length; j++) 
		{
		    detectInfo[i].logWrite[j] = source.detectInfo[i].logWrite[j];
		}
	    }
	    
	}
        /// <summary>
        /// Runs the checks in order and skips each later one once result is false, so the first
        /// failing rule decides the outcome. Serial-number rules apply only when serialNumberWrite
        /// is set, and password rules only when flashSecurity is set.
        /// </summary>
        private bool CheckSettings()
        {
                //---- check settings data ----
            bool result = true;
            string data = "";
            //---- target cpu ----
	    if (result) 
	    {
		data = targetCpu;
		if (data == "") 
		{
		    result = false;
		}
	    }
	    //---- user program file ----
	    if (result) 
	    {
		data = userProgramFile;
		if (data.Trim() == "") 
		{
		    result = false;
		}
		else 
		{
		    // Rejects path and list separators in the program file name, but ':' and '\' are
		    // allowed, so a full Windows path passes.
		    char[] chars = { '/', ';', ',', '*', '?', '<', '>', '|', '"' };
		    if (data.IndexOfAny(chars) >= 0) 
		    {
			result = false;
		    }
		}
	    }
	  //---- serial number ----
	    if (result && serialNumberWrite) 
	    {
	       //---- write address ----
		string stringData = writeAddress.ToString("X");
		if (stringData.Trim() == "") 
		{
		    result = false;
		} 
		else 
		{
		    foreach (char c in stringData.ToCharArray()) 
		    {
			if (!Uri.IsHexDigit(c)) 
			{
			    result = false;
			}
		    }
		    if (result) 
		    {
			UInt64 value = Convert.ToUInt64(stringData, 16);
			// Upper bound is 0xFFFFFF - 11, that is 16777204.
			if (value < 0 || value > 0x00ffffff - 11) 
			{
			    result = false;
			}
		    }
		}

		// ---- start number length ----
		if (result) 
		{
		    if (startNumberLength  < 1 || startNumberLength > 8) //SerialNumber 1-8 Byte
		    {
			result = false;
		    }
		}

		//  ---- start number and increment ----
		if (result) 
		{
		    string startNumberString = startNumber.ToString();
		    // Largest value that fits in startNumberLength bytes: a length of 2 gives "FFFF",
		    // which is 65535, and 8 gives sixteen F's, the ulong maximum. The 1 to 8 check above
		    // keeps this conversion from overflowing.
		    decimal allF = Convert.ToUInt64(new string('F', startNumberLength * 2), 16);
                    decimal sNumber = Convert.ToDecimal(startNumberString);
		    if (sNumber  > allF) 
		    {
			result = false;
		    }
		    else 
		    {
			string s = serialIncrement.ToString();
			sNumber = Convert.ToDecimal(s);
			if (sNumber > allF) 
			{
			    result = false; 
			}
		    }
		}
	    }

	    //---- security ----
	    if (result && flashSecurity) 
	    {
		data = securityPassword;
		if (!Regex.Match(data, "^[a-zA-Z0-9]+$").Success)
		{
		    result = false;
		}
	    }
	 
	    //---- verification method ----
	    if (result) 
	    {
		switch (verificationMethod)
		{
		    case 0:
		    case 1: break;
		    default:
			{
			    result = false;
			    break;
			}
		}
	    }
	    //---- time out ----
	    if (result) 
	    {
		// An int's decimal text has a leading '-' when it is negative, so a negative timeout
		// already fails this pattern before the range check.
		data = timeOut.ToString();
		if (!Regex.Match(data, "^[0-9]+$").Success)
		{
		    result = false; 
		}
		else
		{
		    int num = Convert.ToInt32(data);
		    if (num < 0 || num > 7200)// time out (0-7200)
		    {
			result = false;
		    }
		}
	    }
	    //---- log folder ----
	    string str = logFolder;
	    // An empty folder passes. Otherwise, for "C:\Logs", index 2 must be '\', the root "C:\"
	    // must exist, and the rest "\Logs" may contain no doubled backslash and no further ':' or
	    // other listed characters. The whole path must also exist.
	    if (result) 
	    {
		if (str.Trim() != "") 
		{
		    if (str.Length < 3) 
		    {
			result = false;
		    }
		    else if (str.Substring(2, 1) != "\\") 
		    {
			result = false;
		    }
		    else 
		    {
			string fldr = str.Substring(0, 3);
			result = System.IO.Directory.Exists(fldr);
			if (result & str.Length > 3) 
			{
			    fldr = str.Substring(2);
			    if (0 <= fldr.IndexOf("\\\\")) 
			    {
				result = false;
			    }
			    else 
			    {
				char[] chars = { '/', ':', ';', ',', '*', '?', '<', '>', '|', '"' };
				if (fldr.IndexOfAny(chars) >= 0) 
				{
				    result = false;
				}
			    }

			}
		    }
		    if (result) 
		    {
			result = System.IO.Directory.Exists(str);
		    }
		}
	    }
	    //---- log header -----
	    if (result)
	    {
		    data = logHeader;
		    // Unlike the folder and file checks, the header also forbids '\', so it cannot hold a
		    // path.
		    char[] chars = { '/', ':', ';', ',', '*', '?', '<', '>', '|', '"', '\\' };
		    if (data.IndexOfAny(chars) >= 0)
		    {
			    result = false;
		    }
	    }
	    return result;
}
	    /// <summary>
	    /// Returns -1 when the file does not exist, 0 when it loads and passes CheckSettings, and 1
	    /// after an exception or a failed check; in both failure cases the data is cleared. A
	    /// missing or malformed numeric key makes its Convert call throw, which ends in result 1.
	    /// </summary>
	    public int LoadFile(string FileName)
	    {
		bool check = true;
		int result = -1;
		string section, key;
		string data;
		StringBuilder buf = new StringBuilder(1024);
		
		try 
		   {
		       //---- initialization ----
		       DataClear();
		       //---- confirm lff file ----
		       check = System.IO.File.Exists(FileName);
		       if (check)
		       {

			   //---- detect intormation ----
			   section = "DETECT";
			   string[] sData;
			   for (int i = 0; i < 10; i++) 
			   {
			       key = string.Format("DETECT{0}", i);
			       GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			       data = buf.ToString().Trim();
			       if (data.Length == 0) 
			       {
				   detectInfo[i].icdDllVersion = 0;
				   detectInfo[i].icdHWVersion = "";
				   detectInfo[i].icdFWVersion = "";
				   detectInfo[i].icdSerialNumber = "";
			       }
			       else 
			       {
				   // The value is "hardware,serial"; without a comma sData[1] throws and the whole
				   // load fails.
				   sData = buf.ToString().Split(',');
				   detectInfo[i].icdHWVersion = sData[0];
				   detectInfo[i].icdSerialNumber = sData[1];
				   // A hardware version beginning with "3" selects DLL version 3. SaveFile writes
				   // version 3 slots as "3.0,serial", which reloads as 3; an empty first field
				   // makes Substring throw.
				   if (detectInfo[i].icdHWVersion.Substring(0, 1) == "3") 
				   {
				       detectInfo[i].icdDllVersion = 3;
				   }
				   else 
				   {
				       detectInfo[i].icdDllVersion = 2;
				   }
			       }
			       detectInfo[i].icdHandle = 0;
			   }
			   //---- user setting information information ----
			   section = "USER_SETTING";
			   key = "TARGET_CPU";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   targetCpu = buf.ToString().Trim();
			   key = "USER_PROGRAM_FILE";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   userProgramFile = buf.ToString().Trim();
			   key = "USER_COMMENT";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   userComment = buf.ToString().Trim();
			   key = "SERIAL_NUMBER_WRITE";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   if (data == "ENABLE") 
			   {
			       serialNumberWrite = true;
			   }
			   else 
			   {
			       serialNumberWrite = false;
			   }
			   key = "WRITE_ADDRESS";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   writeAddress = Convert.ToUInt64(data, 16);
			   key = "STRING";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   serialString = buf.ToString().Trim();
			   key = "STRING_LENGTH";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   // The STRING_LENGTH value is read into data but not used; the length comes from the
			   // loaded string.
			   serialStringLength = serialString.Length; 
			   key = "START_NUMBER";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   startNumber = Convert.ToUInt64(data, 16);
			   key = "START_NUMBER_LENGTH";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   startNumberLength = Convert.ToInt32(data);
			   key = "INCREMENT";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   serialIncrement = Convert.ToUInt64(data, 16);
			   key = "FLASH_SECURITY";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   if (data == "ENABLE") 
			   {
			       flashSecurity = true;
			   }
			   else 
			   {
			       flashSecurity = false;
			   }
			   key = "FLASH_SECURITY_VERSION";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   securityVersion = buf.ToString().Trim();
			   key = "FLASH_SECURITY_PASSWORD";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   if (data == "") 
			   {
			       securityPassword = "";
			   }
			   else 
			   {
			       // The file stores the password encrypted; an empty value stays empty and is not
			       // passed to the decryptor.
			       securityPassword = CommonLibrary.PasswordDecrypt(data, "PASSWORD_ENCRYPTION_KEY");
			   }
			   key = "VERIFY";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   verificationMethod = Convert.ToInt32(data);
			   key = "TIME_OUT";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   timeOut = Convert.ToInt32(data);
			   //---- log setting information ----
			   section = "LOG_SETTING";
			   key = "FOLDER";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   logFolder = buf.ToString().Trim();
			   key = "HEADER";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   logHeader = buf.ToString().Trim();
			   //---- check sum ----
			   section = "CHECK_SUM";
			   key = "CHECKSUM";

			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   checkSum = Convert.ToUInt32(data, 16);
			   //---- icdmini connect information ----
			   section = "ICDMINI_CONNECT";
			   key = "COUNTER";

			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   if (data.Length == 0) 
			   {
			       passCount = 0;
			       failureCount = 0;
			   }
			   else 
			   {
			       sData = buf.ToString().Split(',');
			       // Only the first two fields are read; SaveFile writes a third field holding the
			       // total.
			       passCount = Convert.ToUInt32(sData[0]);
			       failureCount = Convert.ToUInt32(sData[1]);
			   }
			   key = "NEXT_SERIAL_NUMBER";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   nextSerialNumber = Convert.ToUInt64(data, 16);
			   key = "AVERAGE_TIME";
			   GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			   data = buf.ToString().Trim();
			   averageTime = Convert.ToInt32(data);
			   for (int i = 0; i < 10; i++) 
			   {
			       // The loop bound uses the global Program.config slot array length rather than
			       // this instance's, and both are 256 when built by this constructor.
			       for (int j = 0; j < Program.config.detectInfo[i].serialNumberByte.Length; j++) 
			       {
				   detectInfo[i].serialNumberByte[j] = 0;
			       }
			       key = string.Format("CONNECT{0}", i);
			       GetPrivateProfileString(section, key, "", buf, 1024, FileName);
			       data = buf.ToString().Trim();
			       if (data.Length == 0) 
			       {
				   for (int j = 0; j < detectInfo[i].operationEnable.Length; j++) 
				   {
				       detectInfo[i].operationEnable[j] = false;
				   }
				   detectInfo[i].cycleTime = 0;
			       }
			       else 
			       {
				   // Expected layout is five ENABLE/DISABLE flags, the cycle time at index 5, and
				   // an optional serial number at index 6; fewer than six fields throws.
				   sData = buf.ToString().Split(',');
				   for (int j = 0; j < detectInfo[i].operationEnable.Length; j++) 
				   {
				       if (sData[j] == "ENABLE") 
				       {
					   detectInfo[i].operationEnable[j] = true;
				       }
				       else 
				       {
					   detectInfo[i].operationEnable[j] = false;
				       }
				   }
				   detectInfo[i].cycleTime = Convert.ToInt32(sData[5]);
				   if (sData.Length >= 7) 
				   {
				       detectInfo[i].serialNumber = sData[6];
				       if (sData[6].Length > 0) 
				       {
					   // This relies on serialStringLength and startNumberLength already being
					   // loaded from USER_SETTING, which is why that section is read before this
					   // loop. A null result blanks the serial number and leaves the byte buffer
					   // zeroed.
					   byte[] array = CommonLibrary.ConvertTargetSerialNumberToByte(sData[6], serialStringLength, startNumberLength);
					   if (array != null) 
					   {
					       for (int j = 0; j < array.Length; j++) 
					       {
						   detectInfo[i].serialNumberByte[j] = array[j];
					       }
					   }
					   else 
					   {
					       detectInfo[i].serialNumber = "";
					   }
				       }
				   }
			       }
			   }
			   // Set before validation; if CheckSettings fails, DataClear below turns it back off.
			   dataEnable = true;
			   result = 0;
		       }
		   }
		   catch (Exception) 
		   {
		       DataClear();
		       result = 1;
		       check = false;
		   }
		   if (result == 0) 
		   {
		       check = CheckSettings();
		       if (!check) 
		       {
			   DataClear();
			   result = 1;
		       }
		   }
		   return result;
	}

        /// <summary>
        /// Writes every key LoadFile reads, in the same formats, and returns false only if an
        /// exception is thrown. It does not run CheckSettings.
        /// </summary>
        public bool SaveFile(string FileName)
        {
        bool result = true;
        string section, key;
            string data;
            string[] sData= new string[5];
            try 
            {
		//---- dert information ----
		section = "DETECT";
		for (int i = 0; i < 10; i++) 
		{
		    key = string.Format("DETECT{0}", i);
		    data = "";
		    // DLL version 2 stores hardware version and serial; version 3 stores the version
		    // number as "3.0" and serial. Any other version, including 0 for an empty slot, writes
		    // an empty value, which LoadFile reads back as empty.
		    switch (detectInfo[i].icdDllVersion)
		    {
			    case 2:
				    {
					data = detectInfo[i].icdHWVersion + "," + detectInfo[i].icdSerialNumber;
					break;
				    }
			    case 3:
				{
				    data = string.Format("{0},{1}",
					     detectInfo[i].icdDllVersion.ToString("0.0"),
					     detectInfo[i].icdSerialNumber);
				    break;
				}
		    }
		    WritePrivateProfileString(section, key, data, FileName);
		}
		//---- user setting information information ----
		section = "USER_SETTING";
		key = "TARGET_CPU";
		data = targetCpu;
		WritePrivateProfileString(section, key, data, FileName);
		key = "USER_PROGRAM_FILE";
		data = userProgramFile;
		 WritePrivateProfileString(section, key, data, FileName);
		key = "USER_COMMENT";
		data = userComment;
		WritePrivateProfileString(section, key, data, FileName);
		key = "SERIAL_NUMBER_WRITE";
		if (serialNumberWrite) 
		{
		    data = "ENABLE";
		}
		else 
		{
		    data = "DISABLE";
		}
		WritePrivateProfileString(section, key, data, FileName);
		key = "WRITE_ADDRESS";
		data = writeAddress.ToString("X");
		 WritePrivateProfileString(section, key, data, FileName);
		key = "STRING";
		data = serialString;
		 WritePrivateProfileString(section, key, data, FileName);
		key = "STRING_LENGTH";
		data = serialStringLength.ToString();
		WritePrivateProfileString(section, key, data, FileName);
		key = "START_NUMBER";
		data = startNumber.ToString("X");
		WritePrivateProfileString(section, key, data, FileName);
		key = "START_NUMBER_LENGTH";
		data = startNumberLength.ToString();
		WritePrivateProfileString(section, key, data, FileName);
		key = "INCREMENT";
		data = serialIncrement.ToString("X");
		WritePrivateProfileString(section, key, data, FileName);
		key = "FLASH_SECURITY";
		if (flashSecurity) 
		{
		    data = "ENABLE";
		}
		else 
		{
		    data = "DISABLE";
		}
		WritePrivateProfileString(section, key, data, FileName);
		key = "FLASH_SECURITY_VERSION";
		data = securityVersion;
		WritePrivateProfileString(section, key, data, FileName);
		key = "FLASH_SECURITY_PASSWORD";
		if (securityPassword == "") 
		{
		    data = "";
		}
		else 
		{
		    // The password is encrypted before storage; LoadFile decrypts it with the same key
		    // argument.
		    data = CommonLibrary.PasswordEncrypt(securityPassword, "PASSWORD_ENCRYPTION_KEY");
		}
		WritePrivateProfileString(section, key, data, FileName);
		key = "VERIFY";
			data = verificationMethod.ToString();
		WritePrivateProfileString(section, key, data, FileName);
		key = "TIME_OUT";
		data = timeOut.ToString();
		WritePrivateProfileString(section, key, data, FileName);
		//---- log setting information ----
		section = "LOG_SETTING";
		key = "FOLDER";
		data = logFolder;
		WritePrivateProfileString(section, key, data, FileName);
		key = "HEADER";
		data = logHeader;
		WritePrivateProfileString(section, key, data, FileName);
		//---- check sum ----
		section = "CHECK_SUM";
		key = "CHECKSUM";
		data = checkSum.ToString("X4");
		WritePrivateProfileString(section, key, data, FileName);
		//---- icdmini connect information ----
		section = "ICDMINI_CONNECT";
		key = "COUNTER";
		// Writes pass, failure and their sum; for example, 7 passes and 2 failures give "7,2,9".
		data = string.Format("{0},{1},{2}", passCount, failureCount, passCount + failureCount);
		WritePrivateProfileString(section, key, data, FileName);
		key = "NEXT_SERIAL_NUMBER";
		data = nextSerialNumber.ToString("X");
		WritePrivateProfileString(section, key, data, FileName);
		key = "AVERAGE_TIME";
		data = averageTime.ToString();
		WritePrivateProfileString(section, key, data, FileName);
		for (int i = 0; i < 10; i++) 
		{
		    key = string.Format("CONNECT{0}", i);
		    data = "";
		    // Slots with no detected probe get an empty CONNECT value, which LoadFile turns into
		    // all flags off and cycle time 0.
		    if (detectInfo[i].icdDllVersion != 0) 
		    {
			for (int j = 0; j < detectInfo[i].operationEnable.Length; j++) 
			{
			    if (detectInfo[i].operationEnable[j]) 
			    {
				sData[j] = "ENABLE";
			    }
			    else 
			    {
				sData[j] = "DISABLE";
			    }
			}
			// sData has five entries matching operationEnable, so the result reads like
			// "ENABLE,DISABLE,DISABLE,DISABLE,DISABLE,100,serial", with the fields at indices 0-4,
			// 5 and 6 as LoadFile expects.
			data = string.Join(",", sData);
			data = String.Format("{0},{1},{2}",data, detectInfo[i].cycleTime, detectInfo[i].serialNumber);
		    }
		    WritePrivateProfileString(section, key, data, FileName);
		}
            }
            catch (Exception) 
            {
            result = false;
            }
        return result;
        }

	}

}
