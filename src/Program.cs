using System;
using System.IO;
using System.Windows.Forms;

namespace C17MultiProgrammer
{
    static class Program
    {
        // Parameters of the programmer
        public static Configurations config = new Configurations();
        // Last parameter file, kept in the registry
        public static AppSettings settings = new AppSettings();
        // Log writer
        public static LogFile logFile = new LogFile();
        // Parameter file path
        public static string iniFile = "";
        // Folder of this application
        public static string userPath = Application.StartupPath;
        // Folder of the target CPU folders
        public static string mcuPath = Path.Combine(userPath, "mcu");
        // Help image
        public static string helpFile = Path.Combine(userPath, "Help.png");

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // /help shows the help window only
            if (args.Length > 0 && args[0].ToLower() == "/help")
            {
                Application.Run(new frmHelp());
                return;
            }

            // Last parameter file
            settings.RegistryLoad();
            iniFile = settings.parameterFile;
            config.LoadFile(iniFile);

            // Log setting
            string wkPath = userPath;
            if (config.logFolder != "")
            {
                wkPath = config.logFolder;
            }
            logFile.LogFileSetting(wkPath, config.logHeader);

            // Configurations window; OK keeps the parameter file for the next start
            using (frmConfigurations form = new frmConfigurations())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    settings.RegistrySave();
                }
            }
        }
    }
}
