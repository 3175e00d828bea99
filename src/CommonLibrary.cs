/*
 * Reads Motorola S-record files, either only checking them or also copying their data bytes into a
 * caller's buffer, and folds their records into contiguous address blocks. Converts target serial
 * numbers between a text form (an ASCII prefix plus zero-padded decimal digits) and a byte form
 * (an ASCII prefix plus a big-endian number). Encrypts and decrypts files with AES-128 in CBC
 * mode, with the IV stored ahead of the ciphertext. The password and user-program helpers pass
 * their data through temporary files into those two methods; the user program sits in a parameter
 * file as hex lines under a [USER_PROGRAM] header.
 */
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Drawing;
using System.IO;

namespace C17MultiProgrammer
{
	/// <summary>
	/// Plain holder for a control's name, position, size and font; the constructor only sets Name,
	/// so the numbers start at zero and FontSize at null.
	/// </summary>
	public class ControlSize
	{
		public string Name;
		public float Top;
		public float Left;
		public float Height;
		public float Width;
		public Font FontSize;

		public ControlSize()
		{
			Name = "";
		}
	}

	public static class CommonLibrary
	{
		/////////////////////////////////////////////////////////////////
		// Check file in Motorola format
		/////////////////////////////////////////////////////////////////
		public static int CheckMotorolaFile(string fileName)
		{
			// Parses the file like ConvertMotorolaFile but keeps no data bytes. Returns
			// FILE_INVALID for a long line without a leading S, a checksum mismatch, any parse
			// exception or no data records. Returns ADDRESS_OVERLAP when two records overlap,
			// otherwise SUCCESS.
			int retVal			= (int)Constants.ERROR_CODE.SUCCESS;
			bool fileExist		= false;
			bool recordCompleted= false;

			const int RECORD_IDENTIFIER_SIZE = 2;		//'S' 'x'
			const int CHECKSUM_SIZE = 2;				//Checksum
			const int RECORD_ADDRESS_SIZE = 2;
			const int TARGET_ADDRESS_SIZE = 4;
			const int MAXIMUM_ADDRESS_SIZE = 8;

			// With these sizes the limit is 10 characters; lines of that length or shorter are
			// skipped without checking for the leading S.
			int maxLineLength = RECORD_IDENTIFIER_SIZE + RECORD_ADDRESS_SIZE + TARGET_ADDRESS_SIZE + CHECKSUM_SIZE;	// Default
			int addressLength = 0;
			uint addr = 0;
			uint baseAddr = 0;
			uint dataCount = 0;
			int pText = 0;
			byte data = 0;

			StreamReader reader = null;

			List<Constants.DATA_PARAM> recordList = new List<Constants.DATA_PARAM>();
			List<Constants.DATA_PARAM> blockList = new List<Constants.DATA_PARAM>();

			try
			{
				fileExist = File.Exists(fileName);
				if (fileExist)
				{
					reader = new StreamReader(fileName, Encoding.Default);

					while (reader.Peek() >= 0)
					{
						string textLine = reader.ReadLine();
						// A line too short for the switch below is no data record
						addressLength = 0;

						if (textLine.Length > maxLineLength)
						{
							if (textLine.Substring(0, 1) != "S")
							{
								// 'S' has not been found
								retVal = (int)Constants.ERROR_CODE.FILE_INVALID;
								break;
							}

							// The second character sets the address width in hex digits: S1 gives
							// 4, S2 gives 6 and S3 gives 8. S7, S8 and S9 end the scan, and S0, S5
							// or any other type is skipped.
							switch (textLine.Substring(1, 1))
							{
								case "1":
									addressLength = TARGET_ADDRESS_SIZE;
									break;

								case "2":
									addressLength = TARGET_ADDRESS_SIZE + 2;
									break;

								case "3":
									addressLength = MAXIMUM_ADDRESS_SIZE;
									break;

								case "7":
									recordCompleted = true;
									break;

								case "8":
									recordCompleted = true;
									break;

								case "9":
									recordCompleted = true;
									break;

								default:
									addressLength = 0;
									break;
							}
						}

						if (recordCompleted) break;

						if (addressLength > 0)
						{
							// addr receives the count byte, which covers the address, data and
							// checksum bytes. Example: an S1 line with count 0x13 has 19 - (4 + 2)
							// / 2 = 16 data bytes.
							addr = System.Convert.ToUInt32(textLine.Substring(RECORD_IDENTIFIER_SIZE, RECORD_ADDRESS_SIZE), 16);
							baseAddr = System.Convert.ToUInt32(textLine.Substring(RECORD_IDENTIFIER_SIZE + RECORD_ADDRESS_SIZE, addressLength), 16);
							dataCount = addr - (uint)(addressLength + CHECKSUM_SIZE) / 2;
							pText = RECORD_IDENTIFIER_SIZE + RECORD_ADDRESS_SIZE + addressLength;
							// The sum covers the count byte and every address and data byte; the
							// low byte of its ones' complement must equal the last byte pair, read
							// at pText.
							uint checksum = 0;

							// check sum
							for (int i = RECORD_IDENTIFIER_SIZE; i < RECORD_IDENTIFIER_SIZE + RECORD_ADDRESS_SIZE + addressLength; i += 2)
							{
								checksum += System.Convert.ToByte(textLine.Substring(i, 2), 16);
							}
							for (uint i = 0; i < dataCount; i++)
							{
								data = System.Convert.ToByte(textLine.Substring(pText, 2), 16);
								checksum += data;
								pText += 2;
							}

							uint chksumText = System.Convert.ToByte(textLine.Substring(pText, 2), 16);
							checksum = ~checksum & 0xFF;

							if (checksum != chksumText)
							{
								// Wrong check-sum value
								retVal = (int)Constants.ERROR_CODE.FILE_INVALID;
								break;
							}

							Constants.DATA_PARAM param;

							param = new Constants.DATA_PARAM();

							param.dataAddress = baseAddr;
							param.dataSize = dataCount;

							recordList.Add(param);
						}
					}
				}

				// Records are sorted by start address and folded into blocks. A record starting
				// exactly at a block's end extends it, one starting before a block's end is an
				// overlap, and any other opens a new block. Example: 0x0000 and 0x0010 with 16
				// bytes each merge into one 32-byte block; a further record at 0x0008 gives
				// ADDRESS_OVERLAP.
				if (retVal == (int)Constants.ERROR_CODE.SUCCESS)
				{
					// Arrangement of the structures from narrow address to wide address
					recordList.Sort((a, b) => a.dataAddress.CompareTo(b.dataAddress));

					// Check the address area
					// Structures and addresses are arranged in order from the narrow address to the wide address.
					for (int i = 0; i < recordList.Count; i++)
					{
						bool flagAdd = true;

						for (int j = 0; j < blockList.Count; j++)
						{
							uint endAddr = blockList[j].dataAddress + blockList[j].dataSize;	// end address

							if (recordList[i].dataAddress < endAddr)
							{
								// Overlapping address area
								retVal = (int)Constants.ERROR_CODE.ADDRESS_OVERLAP;
								break;
							}

							if (recordList[i].dataAddress == endAddr)
							{
								// The start equals endAddr here, so lenAdd is the record's full
								// size.
								uint lenAdd = recordList[i].dataSize - (endAddr - recordList[i].dataAddress);

								Constants.DATA_PARAM paramUnion = blockList[j];
								paramUnion.dataSize += lenAdd;
								blockList[j] = paramUnion;

								flagAdd = false;
								break;
							}
						}

						if (retVal != (int)Constants.ERROR_CODE.SUCCESS)
						{
							break;
						}

						if (flagAdd  == true)
						{
							blockList.Add(recordList[i]);
						}
					}

					// A missing file or one without data records also ends here as FILE_INVALID.
					if (retVal == (int)Constants.ERROR_CODE.SUCCESS && blockList.Count == 0)
					{
						retVal = (int)Constants.ERROR_CODE.FILE_INVALID;
					}
				}
			}
			catch (System.Exception)
			{
				// Catches non-hex digits, and lines shorter than their count byte implies, which
				// make Convert or Substring throw.
				retVal = (int)Constants.ERROR_CODE.FILE_INVALID;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

			recordList.Clear();
			blockList.Clear();

			return retVal;
		}

		/////////////////////////////////////////////////////////////////
		// Load file from Motorola format
		/////////////////////////////////////////////////////////////////
		public static bool ConvertMotorolaFile(string fileName, ref int paramCount, ref Constants.DATA_PARAM[] param, byte[] data)
		{
			// Parses like CheckMotorolaFile, but writes each data byte into data at its own
			// address, so data must reach past the highest address or the index exception yields
			// false. On success param becomes a new array of the merged blocks and paramCount
			// their number. On failure both stay untouched, though data may already hold bytes
			// from earlier lines.
			bool retOk			= true;
			bool recordCompleted= false;

			const int RECORD_IDENTIFIER_SIZE = 2;	//'S', 'x'
			const int CHECKSUM_SIZE = 2;			//Checksum
			const int RECORD_ADDRESS_SIZE = 2;
			const int TARGET_ADDRESS_SIZE = 4;
			const int MAXIMUM_ADDRESS_SIZE = 8;

			int maxLineLength = RECORD_IDENTIFIER_SIZE + RECORD_ADDRESS_SIZE + TARGET_ADDRESS_SIZE + CHECKSUM_SIZE;	// Default
			int addressLength = 0;
			uint addr = 0;
			uint baseAddr = 0;
			uint dataCount = 0;
			int pText = 0;

			StreamReader reader = null;

			List<Constants.DATA_PARAM> recordList = new List<Constants.DATA_PARAM>();
			List<Constants.DATA_PARAM> blockList = new List<Constants.DATA_PARAM>();

			try
			{
				retOk = File.Exists(fileName);
				if (retOk)
				{
					reader = new StreamReader(fileName, Encoding.Default);

					while (reader.Peek() >= 0)
					{
						string textLine = reader.ReadLine();
						// A line too short for the switch below is no data record
						addressLength = 0;

						if (textLine.Length > maxLineLength)
						{
							if (textLine.Substring(0, 1) != "S")
							{
								// 'S' has not been found
								retOk = false;
								break;
							}

							switch (textLine.Substring(1, 1))
							{
								case "1":
									addressLength = TARGET_ADDRESS_SIZE;
									break;

								case "2":
									addressLength = TARGET_ADDRESS_SIZE + 2;
									break;

								case "3":
									addressLength = MAXIMUM_ADDRESS_SIZE;
									break;

								case "7":
									recordCompleted = true;
									break;

								case "8":
									recordCompleted = true;
									break;

								case "9":
									recordCompleted = true;
									break;

								default:
									addressLength = 0;
									break;
							}
						}

						if (recordCompleted) break;

						if (addressLength > 0)
						{
							addr = System.Convert.ToUInt32(textLine.Substring(RECORD_IDENTIFIER_SIZE, RECORD_ADDRESS_SIZE), 16);
							baseAddr = System.Convert.ToUInt32(textLine.Substring(RECORD_IDENTIFIER_SIZE + RECORD_ADDRESS_SIZE, addressLength), 16);
							dataCount = addr - (uint)(addressLength + CHECKSUM_SIZE) / 2;
							pText = RECORD_IDENTIFIER_SIZE + RECORD_ADDRESS_SIZE + addressLength;
							uint checksum = 0;

							// check sum
							for (int i = RECORD_IDENTIFIER_SIZE; i < RECORD_IDENTIFIER_SIZE + RECORD_ADDRESS_SIZE + addressLength; i += 2)
							{
								checksum += System.Convert.ToByte(textLine.Substring(i, 2), 16);
							}

							for (uint i = 0; i < dataCount; i++)
							{
								// Bytes are stored before the checksum is compared, so a line that
								// then fails still leaves its bytes in data.
								data[baseAddr + i] = System.Convert.ToByte(textLine.Substring(pText, 2), 16);
								checksum += data[baseAddr + i];
								pText += 2;
							}

							uint checksumInFile = System.Convert.ToByte(textLine.Substring(pText, 2), 16);
							checksum = ~checksum & 0xFF;

							if (checksum != checksumInFile)
							{
								// Wrong check-sum value
								retOk = false;
								break;
							}

							Constants.DATA_PARAM record;

							record = new Constants.DATA_PARAM();

							record.dataAddress = baseAddr;
							record.dataSize = dataCount;

							recordList.Add(record);
						}
					}
				}

				if (retOk == true)
				{
					// Arrangement of the structures from narrow address to wide address
					recordList.Sort((a, b) => a.dataAddress.CompareTo(b.dataAddress));

					// Check the address area
					// Structures and addresses are arranged in order from the narrow address to the wide address.
					for (int i = 0; i < recordList.Count; i++)
					{
						bool flagAdd = true;

						for (int j = 0; j < blockList.Count; j++)
						{
							uint endAddr = blockList[j].dataAddress + blockList[j].dataSize;	// end address

							// Unlike CheckMotorolaFile, a record starting at or before a block's
							// end joins that block; lenAdd is the part reaching past the end.
							// Example: a block 0x0000 with 16 bytes ends at 0x0010, so a record at
							// 0x0008 with 16 bytes adds 16 - 8 = 8, giving 24.
							if (recordList[i].dataAddress <= endAddr)
							{
								uint lenAdd			= recordList[i].dataSize - (endAddr - recordList[i].dataAddress);

								Constants.DATA_PARAM paramUnion	= blockList[j];
								paramUnion.dataSize	+= lenAdd;
								blockList[j]			= paramUnion;

								flagAdd				= false;
								break;
							}
						}

						if (flagAdd  == true)
						{
							blockList.Add(recordList[i]);
						}
					}

					// A file with no data records gives false here.
					if (blockList.Count > 0)
					{
						paramCount = blockList.Count;

						param = new Constants.DATA_PARAM[paramCount];

						for (int i = 0; i < blockList.Count; i++)
						{
							param[i].dataAddress	= blockList[i].dataAddress;
							param[i].dataSize		= blockList[i].dataSize;
						}
					}
					else
					{
						retOk = false;
					}
				}
			}
			catch (System.Exception)
			{
				retOk = false;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

			recordList.Clear();
			blockList.Clear();

			return retOk;
		}

		/// <summary>
		/// Builds one byte per character of text, taking the low byte of each char, then appends
		/// number as length bytes, most significant first. Example: "AB", 258 and length 2 give
		/// 0x41 0x42 0x01 0x02. Returns null when text.Length + length is not positive.
		/// </summary>
		public static byte[] ConvertTargetSerialNumber(string text, ulong number, int length)
		{
			string	converted	= "";
			int	index	= 0;
			int	size	= 0;
			byte[]	buffer	= null;

			size = text.Length + length;
			if (size > 0)
			{
				buffer = new byte[size];

				for (int i = 0; i < text.Length; i++)
				{
					buffer[index] = (byte)System.Convert.ToChar(text.Substring(i, 1));
					index++;
				}

				if (length > 0)
				{
					// The X format pads to length * 2 uppercase hex digits, read back in pairs;
					// number must fit in length bytes for the pairs to match the buffer.
					converted = number.ToString("X" + (length * 2).ToString());
					for (int i = 0; i < converted.Length; i += 2)
					{
						buffer[index] = System.Convert.ToByte(converted.Substring(i, 2), 16);
						index++;
					}
				}
			}

			return buffer;
		}

		/// <summary>
		/// Turns a text serial into bytes: each of the first stringLength characters becomes one
		/// byte, and the remaining decimal digits become a big-endian number of numberLength bytes.
		/// Example: "AB00258" with 2 and 2 gives 0x41 0x42 0x01 0x02. A serial of any other length
		/// than stringLength plus the padded digit count gives null.
		/// </summary>
		public static byte[] ConvertTargetSerialNumberToByte(string serial, int stringLength, int numberLength)
		{
			string	converted	= "";
			int	index	= 0;
			int	size	= 0;
			ulong	number	= 0;
			byte[]	buffer	= null;

			// Formatting zero gives a string whose length is the expected digit count, such as 5
			// for numberLength 2.
			converted = GetTargetSerialNumber(0, numberLength);

			if (serial.Length == converted.Length + stringLength)
			{
				size = stringLength + numberLength;
				if (size > 0)
				{
					converted	= "";
					buffer	= new byte[size];

					for (int i = 0; i < stringLength; i++)
					{
						buffer[index] = (byte)System.Convert.ToChar(serial.Substring(i, 1));
						index++;
					}

					if (numberLength > 0)
					{
						converted	= serial.Substring(stringLength);
						number		= System.Convert.ToUInt64(converted);
						converted	= number.ToString("X" + (numberLength * 2).ToString());
						for (int i = 0; i < converted.Length; i += 2)
						{
							buffer[index] = System.Convert.ToByte(converted.Substring(i, 2), 16);
							index++;
						}
					}
				}
			}

			return buffer;
		}

		/// <summary>
		/// Reverses ConvertTargetSerialNumberToByte: the first stringLength bytes are decoded as
		/// ASCII, and the next numberLength bytes are read big-endian and printed as zero-padded
		/// decimal. Example: 0x41 0x42 0x01 0x02 with 2 and 2 gives "AB00258". With numberLength
		/// zero only the text is returned.
		/// </summary>
		public static string ConvertTargetSerialNumberToString(byte[] serial, int stringLength, int numberLength)
		{
			string	retString		= "";
			ulong	number	= 0;
			string	textString		= "";
			string	numString		= "";
			byte[]	numBytes		= null;

			if (stringLength > 0)
			{
				numBytes = new byte[stringLength];
				for (int i = 0; i < stringLength; i++)
				{
					numBytes[i] = serial[i];
				}
				textString = System.Text.Encoding.ASCII.GetString(numBytes);
			}

			for (int i = stringLength; i < stringLength + numberLength; i++)
			{
				numString += serial[i].ToString("X2");
			}

			if (numString.Length > 0)
			{
				number = System.Convert.ToUInt64(numString, 16);
				numString = GetTargetSerialNumber(number, numberLength);
			}

			retString = string.Format("{0}{1}", textString, numString);

			return retString;
		}

		/// <summary>
		/// Collects every descendant of parent depth first, each control followed by its own
		/// children; parent itself is not included.
		/// </summary>
		public static List<Control> GetAllControls(Control parent)
		{
			List<Control> controlList = new List<Control>();
			foreach (Control childControl in parent.Controls)
			{
				controlList.Add(childControl);
				controlList.AddRange(GetAllControls(childControl));
			}
			return controlList;
		}

		/// <summary>
		/// Pads number in decimal to the digit count of the largest value length bytes can hold: 1
		/// byte (255) needs 3 digits, 2 bytes (65535) need 5, and 8 bytes need 20. Other lengths
		/// give no padding.
		/// </summary>
		public static string GetTargetSerialNumber(ulong number, int length)
		{
			string	retString = "";

			switch (length)
			{
				case 1:
					retString = number.ToString("D3");
					break;
				case 2:
					retString = number.ToString("D5");
					break;
				case 3:
					retString = number.ToString("D8");
					break;
				case 4:
					retString = number.ToString("D10");
					break;
				case 5:
					retString = number.ToString("D13");
					break;
				case 6:
					retString = number.ToString("D15");
					break;
				case 7:
					retString = number.ToString("D17");
					break;
				case 8:
					retString = number.ToString("D20");
					break;
				default:
					retString = number.ToString();
					break;
			}

			return retString;
		}

		// Decryption of files
		public static bool FileDecrypt(string filepath, string outfilepath, string password)
		{
			// Reverses FileEncrypt: the first 16 input bytes become the IV, and the rest is
			// decrypted into outfilepath, which is created or overwritten. Any exception returns
			// false, possibly after part of the output was written.
			bool	retOk = false;
			// FileStream
			FileStream fsInput		= null;
			FileStream fsOutput		= null;
			// Cryptographic service provider
			AesCryptoServiceProvider aes = null;
			ICryptoTransform	transform	= null;

			try
			{
				int read;
				aes = new AesCryptoServiceProvider();
				// Parameter settings
				aes.BlockSize = 128;
				aes.KeySize = 128;
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.PKCS7;

				// Password (shareable keys)
				byte[]	bytePass = System.Text.Encoding.UTF8.GetBytes(password);
				// The key is the first 16 UTF-8 bytes of password, zero-padded when shorter, so
				// passwords sharing those 16 bytes give the same key.
				byte[] keyBytes = new byte[16];
				byte[] iv = new byte[16];
				for (int i = 0; i < 16; ++i)
				{
					if (i < bytePass.Length)
					{
						keyBytes[i] = bytePass[i];
					}
					else
					{
						keyBytes[i] = 0x00;
					}
				}
				aes.Key = keyBytes;

				fsInput = new FileStream(filepath, FileMode.Open, FileAccess.Read);
				fsInput.Read(iv, 0, 16);
				aes.IV = iv;
				transform = aes.CreateDecryptor();

				fsOutput = new FileStream(outfilepath, FileMode.Create, FileAccess.Write);
				byte[] buffer = new byte[1024];
				// Disposing the CryptoStream flushes the last block and strips the PKCS7 padding;
				// a padding mismatch throws CryptographicException there, giving false.
				using (CryptoStream cs = new CryptoStream(fsOutput, transform, CryptoStreamMode.Write))
				{
					while ((read = fsInput.Read(buffer, 0, buffer.Length)) > 0)
					{
						cs.Write(buffer, 0, read);
					}
				}

				retOk = true;
			}
			catch(CryptographicException)
			{
				retOk = false;
			}
			catch(System.Exception)
			{
				retOk = false;
			}
			finally
			{
				//Processing termination
				if (fsInput != null)
				{
					fsInput.Close();
				}

				if (transform != null)
				{
					transform.Dispose();
				}

				if (aes != null)
				{
					aes.Clear();
					aes = null;
				}

				if (fsOutput != null)
				{
					fsOutput.Close();
				}
			}

			return retOk;
		}

		// Encrypt file
		public static bool FileEncrypt(string filepath, string outfilepath, string password)
		{
			// Writes outfilepath, created or overwritten, as a fresh random 16-byte IV followed by
			// the ciphertext, the layout FileDecrypt reads. Any exception returns false.
			bool	retOk = false;
			// FileStream
			FileStream fsInput		= null;
			FileStream fsOutput		= null;
			// Cryptographic service provider
			AesCryptoServiceProvider aes = null;
			ICryptoTransform transform	= null;

			try
			{
				int read;
				aes = new AesCryptoServiceProvider();
				// Parameter setting
				aes.BlockSize = 128;
				aes.KeySize = 128;
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.PKCS7;

				// Generate initialization vector
				aes.GenerateIV();
				byte[] iv = aes.IV;

				// Password (shareable keys)
				byte[]	bytePass = System.Text.Encoding.UTF8.GetBytes(password);
				byte[] keyBytes = new byte[16];
				for (int i = 0; i < 16; ++i)
				{
					if (i < bytePass.Length)
					{
						keyBytes[i] = bytePass[i];
					}
					else
					{
						keyBytes[i] = 0x00;
					}
				}
				aes.Key = keyBytes;
				transform = aes.CreateEncryptor();

				fsOutput = new FileStream(outfilepath, FileMode.Create, FileAccess.Write);
				// The IV goes out unencrypted before the CryptoStream takes over the stream.
				fsOutput.Write(iv, 0, 16);
				fsInput = new FileStream(filepath, FileMode.Open, FileAccess.Read);
				byte[] buffer = new byte[1024];
				using (CryptoStream cs = new CryptoStream(fsOutput, transform, CryptoStreamMode.Write))
				{
					int counter = 0;

					while ((read = fsInput.Read(buffer, 0, buffer.Length)) > 0)
					{
						counter++;
						// After every 101 chunks of 1024 bytes the thread sleeps for 1 ms.
						if (counter > 100)
						{
							System.Threading.Thread.Sleep(1);
							counter = 0;
						}
						cs.Write(buffer, 0, read);
					}
				}

				retOk = true;
			}
			catch(CryptographicException)
			 {
				retOk = false;
			}
			catch(System.Exception)
			{
				retOk = false;
			}
			finally
			{
				//Processing termination
				if (fsInput != null)
				{
					fsInput.Close();
				}

				if (transform != null)
				{
					transform.Dispose();
				}

				if (aes != null)
				{
					aes.Clear();
					aes = null;
				}

				if (fsOutput != null)
				{
					fsOutput.Close();
				}
			}

			return retOk;
		}

		// Decrypt password field
		public static string PasswordDecrypt(string password, string key)
		{
			// Turns a hex string, such as PasswordEncrypt's output, into bytes in a temporary
			// file, decrypts them with key through FileDecrypt and returns the text. A failed
			// decryption gives an empty string. Any other exception, such as from odd-length or
			// non-hex input, is rethrown after both temporary files are deleted.
			string	retText;
			// temporary file name
			string path1		= Path.GetTempFileName();
			string path2		= Path.GetTempFileName();
			FileStream fs		= null;
			BinaryWriter bw		= null;

			retText = "";

			try
			{
				// Password field hex stream -> temporary file
				fs = new FileStream(path1, FileMode.Create, FileAccess.Write);
				bw = new BinaryWriter(fs);
				// Each pair of characters is one byte, so "0A1B" becomes 0x0A 0x1B.
				for (int i = 0; i < password.Length; i += 2)
				{
					byte write = System.Convert.ToByte(password.Substring(i, 2), 16);
					bw.Write(write);
				}
				bw.Close();
				bw = null;
				fs.Close();
				fs = null;

				// Decrypt file
				bool ret = FileDecrypt(path1, path2, key);

				if (ret)
				{
					// ReadAllText detects a byte order mark and otherwise reads UTF-8, which
					// matches the WriteAllText used by PasswordEncrypt.
					retText = System.IO.File.ReadAllText(path2);
				}
			}
			catch(System.Exception)
			{
				retText = "";
				throw;
			}
			finally
			{
				if (bw != null)
				{
					bw.Close();
				}

				if (fs != null)
				{
					fs.Close();
				}

				// Delete temporary file
				if (path1 != "")
				{
					System.IO.File.Delete(path1);
				}

				if (path2 != "")
				{
					System.IO.File.Delete(path2);
				}
			}

			return retText;
		}

		// Password field encryption
		public static string PasswordEncrypt(string password, string key)
		{
			// Encrypts password with key through FileEncrypt and returns the IV and ciphertext as
			// uppercase hex, or an empty string when encryption fails.
			string	retText;
			// temporary file name
			string path1		= Path.GetTempFileName();
			string path2		= Path.GetTempFileName();

			retText = "";

			// Save password to file
			System.IO.File.WriteAllText(path1, password);

			// Encrypt file
			bool ret = FileEncrypt(path1, path2, key);
			if (ret)
			{
				// Example: a 5-character ASCII password pads to one 16-byte block, so with the IV
				// the result is 32 bytes, or 64 hex characters.
				byte[] readBytes = System.IO.File.ReadAllBytes(path2);

				for (int i = 0; i < readBytes.Length; i++)
				{
					retText += readBytes[i].ToString("X2");
				}
			}

			// Delete temporary file
			System.IO.File.Delete(path1);
			System.IO.File.Delete(path2);

			return retText;
		}

		// User area decoding string decoding → file save
		public static bool UserProgramDecrypt(string source, string destination, string key)
		{
			// Hex-decodes the lines after the first line containing [USER_PROGRAM], up to an empty
			// line, a line containing [ or the end of the file. FileDecrypt then writes the plain
			// result to destination. Returns false when source is missing, the header or its data
			// lines are absent, or any step throws.
			bool	retOk		= false;
			bool	stFound		= false;
			bool	data		= false;

			// Number of bytes per line of user area
			int hexNums			= 64;
			int Loop;
			int	indexLine;
			string path			= "";
			string[] readText;
			FileStream fs		= null;
			BinaryWriter bw		= null;

			try
			{
				// Check file exists
				retOk = File.Exists(source);

				if (retOk)
				{
					// Temporary files
					path = Path.GetTempFileName();

					// Open file to write the extracted user area
					fs = new FileStream(path, FileMode.Create, FileAccess.Write);
					bw = new BinaryWriter(fs);

					readText = System.IO.File.ReadAllLines(source, Encoding.Default);

					foreach (string textLine in readText)
					{
						if (stFound == false)
						{
							//Search for section character strings
							indexLine = textLine.IndexOf("[USER_PROGRAM]");

							if (indexLine >= 0)
							{
								stFound = true;
							}
						}
						else
						{
							if (textLine.Length == 0)
							{
								// Empty line
								break;
							}

							indexLine = textLine.IndexOf("[");
							if (indexLine >= 0)
							{
								break;
							}
							// Convert text to BIN file and save to file
							for (Loop = 0; Loop < System.Math.Min(hexNums, textLine.Length); Loop+=2)
							{
								// An odd-length line makes the last Substring throw, which returns
								// false.
								byte dataByte = System.Convert.ToByte(textLine.Substring(Loop, 2), 16);
								bw.Write(dataByte);
							}
							data = true;
						}
					}

					bw.Close();
					bw = null;
					fs.Close();
					fs = null;

					if (stFound == true && data != false)
					{
						// Start found && Data found
						retOk = FileDecrypt(path, destination, key);
					}
					else
					{
						retOk = false;
					}
				}
			}
			catch(System.Exception)
			{
				retOk = false;
			}
			finally
			{
				if (bw != null)
				{
					bw.Close();
				}

				if (fs != null)
				{
					fs.Close();
				}

				// Delete temporary file
				if (path != "")
				{
					System.IO.File.Delete(path);
				}
			}

			return retOk;
		}

		// Encryption of user area and conversion to string
		public static bool UserProgramEncrypt(string source, string destination, string key)
		{
			// Rebuilds destination in a temporary file, copying every line except old
			// [USER_PROGRAM] headers and their hex lines, then appends a new header and the
			// encrypted source as hex. The rebuilt file replaces destination only when encryption
			// succeeds; a missing destination yields a file with just the new section.
			bool	userArea	= false;
			int	indexLine;
			string path		= Path.GetTempFileName();
			string outFile	= Path.GetTempFileName();
			StreamWriter outFileData	= new StreamWriter(outFile, true);
			bool	ret		= System.IO.File.Exists(destination);

			if (ret)
			{
				 StreamReader readFile = new StreamReader(destination, Encoding.Default);

				// Write existing parameter file up to the user area
				while (readFile.Peek() >= 0)
				{
					string readText = readFile.ReadLine();

					// Inside an old section, hex lines are dropped; an empty line or one
					// containing [ ends the section and is itself kept.
					if (userArea == false)
					{
						//Search for section character strings
						indexLine = readText.IndexOf("[USER_PROGRAM]");
						if (indexLine >= 0)
						{
							userArea = true;
						}
						else
						{
							outFileData.WriteLine(readText);
						}
					}
					else if (readText.Length == 0)
					{
						outFileData.WriteLine(readText);
						userArea = false;
					}
					else
					{
						indexLine = readText.IndexOf("[");
						if (indexLine >= 0)
						{
							outFileData.WriteLine(readText);
							userArea = false;
						}
					}
				}
				readFile.Close();
			}

			// User area writing
			outFileData.WriteLine("[USER_PROGRAM]");

			// Filesave of the user area
			bool data = FileEncrypt(source, path, key);

			if (data)
			{
				// User area is stored in text strings and written to the parameter file.
				int	hexNums = 32;
				// Each output line holds 32 bytes as 64 hex characters, the width
				// UserProgramDecrypt reads.
				int	dataStartIndex	= 0;
				int Loop	= 0;
				// File → Binary Stream
				byte[] encBinArray = System.IO.File.ReadAllBytes(path);
				int byteRemain = encBinArray.Length;

				while (byteRemain > 0)
				{
					// 1 line
					string textLine = "";
					// Number of bytes in this line
					int copyLength = System.Math.Min(hexNums, byteRemain);

					Loop++;
					// After every 1001 lines the thread sleeps for 1 ms.
					if (Loop > 1000)
					{
						System.Threading.Thread.Sleep(1);
						Loop = 0;
					}

					// Text conversion
					for (int i = 0; i < copyLength; ++i)
					{
						textLine += encBinArray[dataStartIndex].ToString("X2");
						dataStartIndex++;
					}

					//Parameter file output
					outFileData.WriteLine(textLine);

					// Subtracting a full line width even after a short last line drives byteRemain
					// to zero or below and ends the loop. Example: 40 bytes give one line of 32
					// and one of 8.
					byteRemain -= hexNums;
				}
			}

			outFileData.Close();
			// A failed encryption leaves the parameter file and its user program as they were
			if (data)
			{
				// Delete followed by Move replaces destination; File.Delete does not fail when
				// destination is absent.
				System.IO.File.Delete(destination);
				File.Move(outFile, destination);
			}
			else
			{
				System.IO.File.Delete(outFile);
			}
			//Delete temporary file
			System.IO.File.Delete(path);
			return data;
		}
	}
}
