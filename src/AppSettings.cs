/*
 * Keeps the program's settings in memory and stores only the parameter file path in a per-user
 * registry key; loading clears both fields first, so a missing value or a registry error leaves
 * the defaults.
 */
using Microsoft.Win32;

namespace C17MultiProgrammer
{
	class AppSettings
	{
		string registryName = @"HKEY_CURRENT_USER\Software\Mivolix\C17MultiProgrammer\MultiProgrammer";
		public bool		icdminiConnect;
		public string	parameterFile;

		public AppSettings()
		{
			DataClear();
		}

		public void DataClear()
		{
			icdminiConnect	= false;
			parameterFile	= "";
		}

		public void RegistryLoad()
		{
			try
			{
				DataClear();
				parameterFile = (string)Registry.GetValue(registryName, "Parameter file path", "") ?? "";
			}
			catch (System.Exception)
			{
				DataClear();
			}
		}

		public void RegistrySave()
		{
			try
			{
				Registry.SetValue(registryName, "Parameter file path",	parameterFile	);
			}
			catch (System.Exception)
			{
			}
		}
	}
}
