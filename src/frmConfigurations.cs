using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C17MultiProgrammer
{
    public partial class frmConfigurations : Form
    {
        // Form close result
        private DialogResult formResult = DialogResult.Cancel;
        // Configuration value at display
        private Configurations config = null;
        // Configuration value at work
        private Configurations workConfig = null;
        // Button ICDmini Detect operation flag
        private bool detectExecute = false;
        // Button Reset operation flag
        private bool detectReset = false;
        // Detect ICDmini flag
        private bool detectNone = false;
        // Button Browse user file operation flag
        private bool userFileChange = false;
        // Button Browse parameter file operation flag
        private bool loadFile = false;
        // Detected ICD information
        private Constants.ICD_INFO[] checkIcdInfo;
        // Identification Information
        private Constants.ICD_INFO[] displayIcdInfo;
        // Identification Information backup
        private Constants.ICD_INFO[] backIcdInfo;
        // List of combo box values
        private List<DataList>[] listIcdmini = null;
        // combo boxes of icdmini
        private ComboBox[] comboIcdmini = null;
        // Detected ICD index
        private int[] newIcdIndex = null;
        // Change when creating a new parameter file
        private bool newParameterFile = false;
        // Key length min
        private int keyLengthMin = 6;
        // Key length max
        private int keyLengthMax = 12;
        // Security password
        private string securityPassword = "";
        // Flag whether to set the settings
        private bool dataDetect = false;
        /// <summary>
        /// Together with dataDetect and dataLog, records which of the three pages has been
        /// committed by its Update* method. Only when all three are true is workConfig.dataEnable
        /// set. Load seeds them from the existing dataEnable, so a configuration that was already
        /// complete stays complete.
        /// </summary>
        private bool dataParameter = false;
        private bool dataLog = false;
        // Backup
        private string backTargetCpu = "";
        /// <summary>
        /// Holds the contents of the user-file box as FormSet last saw them. After DataSet this is
        /// only the file name of config.userProgramFile, not its full path. The browse button, the
        /// check and the update methods compare the box against it to tell whether a new user
        /// program was chosen.
        /// </summary>
        private string backUserFile = "";
        private string backUserComment = "";
        /// <summary>
        /// The serial-number snapshots are taken by FormSet and refreshed by
        /// UpdateParameterSetting. ChangeCheckParameterSetting compares them with the controls, and
        /// ChangeBackParameterSetting writes them back.
        /// </summary>
        private bool backSerialNumber = false;
        private string backWriteAddress = "";
        private string backSerialString = "";
        private string backSerialStartNumber = "";
        /// <summary>
        /// Stored as the ToString of the combo's selected value. Because the length and
        /// verification combos are bound to integers, rollback converts these strings back with
        /// Convert.ToInt32 before assigning SelectedValue.
        /// </summary>
        private string backSerialNumberLength = "";
        private string backSerialNumberIncrement = "";
        private bool backSecurityKey = false;
        private string backSecurityKeyVersion = "";
        /// <summary>
        /// When flash security is on, this holds the row of asterisks that DataSet shows in place
        /// of the stored password, not the password itself.
        /// </summary>
        private string backSecurityKeyPassword = "";
        private string backVerificationMethod = "";
        private string backTimeout = "";
        /// <summary>
        /// The log snapshots keep the text exactly as typed, untrimmed, while workConfig.logFolder
        /// receives the trimmed folder.
        /// </summary>
        private string backLogFolder = "";
        private string backLogFileHeader = "";
        // The path of the Temp
        string tempFile = "";
        // Base key of the user program encryption
        private const string userProgramBaseKey = "<USER_PROGRAM_BASE_KEY>";


        /// <summary>
        /// Constructor
        /// </summary>
        public frmConfigurations()
        {
            // Initialize form
            InitializeComponent();
        }

        /// <summary>
        /// The event that occurs when a form is closed
        /// </summary>
        private void frmConfigurations_FormClosing(object sender, FormClosingEventArgs e)
        {
            // tempFile is set in Load by Path.GetTempFileName, which creates the file. Deleting it
            // here discards any user program that a parameter-file load decrypted into it.
            if (tempFile != "")
            {
                File.Delete(tempFile);
            }
            // formResult stays Cancel unless OK succeeded or a page change committed its settings.
            // So the caller sees OK whenever something was applied, even if the dialog is then
            // closed with Cancel or the window's close button.
            DialogResult = formResult;
        }

        /// <summary>
        /// The event that occurs at form loading
        /// </summary>
        private void frmConfigurations_Load(object sender, EventArgs e)
        {
            // Form icon
            Icon = Properties.Resources.AppIcon;

            // The path of the Temp
            tempFile = Path.GetTempFileName();

            // Set the work value
            workConfig = new Configurations();
            // workConfig starts as a copy of the live configuration and collects the commits.
            // Program.config itself changes only through FormUpdate or through
            // UpdateDetectInformation called with save set to true.
            workConfig.DataCopy(Program.config);
            // Delete user program file path if there is an error with user program file
            if (Program.config.userProgramError)
            {
                // Clearing the path in the work copy makes the dialog show an empty user-program
                // box. Since CheckParameterSetting refuses an empty path, the user must choose a
                // program before OK can succeed.
                workConfig.userProgramFile = "";
            }
            // config is the display copy: DataSet fills the controls from it. A parameter-file
            // load or a new file replaces it, while workConfig keeps the values already committed.
            config = new Configurations();
            config.DataCopy(workConfig);

            // Initialize control
            FormInit();

            // Display set value
            FormSet();

            // Setting Information
            dataDetect = workConfig.dataEnable;
            // These flags are seeded after FormSet because neither FormSet nor the methods it
            // calls touch them. Afterwards they turn true page by page as each Update* method
            // commits.
            dataParameter = workConfig.dataEnable;
            dataLog = Program.config.dataEnable;

        }

        /// <summary>
        /// The even that occurs when pressing the ApplyButton
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Apply commits only the Detect page. It validates the combo choices, writes them into
            // workConfig and config without saving the file, redraws the slots, and rebuilds the
            // combo lists so that no slot offers new ICDs any more.
            bool complete = false;

            // Check the setting value of ICDmini
            complete = CheckDetectInformation();
            if (complete)
            {
                // false keeps Program.config and the parameter file untouched; they are written
                // only when OK runs FormUpdate.
                UpdateDetectInformation(false);

                // same = false suppresses the "no change" message, which only fits right after a
                // detection.
                DisplayDetectInformation(false);
                newIcdIndex = null;
                // With newIcdIndex null every list holds only the blank entry and every combo is
                // hidden, so the serial-number labels underneath are visible again.
                InitCombo_DetectIcdmini();
            }
        }

        /// <summary>
        /// The even that occurs when pressing the CancelButton
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close form
            Close();

        }

        /// <summary>
        /// The even that occurs when pressing the ICDmini DetectButton
        /// </summary>
        private void buttonDetect_Click(object sender, EventArgs e)
        {
            // IcdConnectCheck returns false when the DLL call fails or a serial number is reported
            // twice. In that case the slots on screen are not redrawn.
            bool ret = false;

            // Detecting the ICD
            ret = IcdConnectCheck();
            if (ret)
            {
                // detectExecute makes DisplayDetectInformation treat a registered slot still
                // holding handle 0 as an ICD that was not found, instead of simply showing its
                // stored values.
                detectExecute = true;
                // same = true lets DisplayDetectInformation report when this detection found
                // exactly the ICDs of the last committed state.
                DisplayDetectInformation(true);
            }
        }

        /// <summary>
        /// The even that occurs when pressing the LogFolderBrowseButton
        /// </summary>
        private void buttonLogFolder_Click(object sender, EventArgs e)
        {
            // Display FolderBrowserDialog
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            // Folder path
            string logFolder = textLogFolder.Text;
            string folderPath = logFolder;
            // An empty or blank folder box starts the browser in Program.userPath, the same folder
            // FormUpdate uses for logs when no folder is set.
            if (folderPath.Trim() == "")
            {
                // Set the folder that contains this application
                folderPath = Program.userPath;
            }

            // Setting
            dialog.Description = "Select Folder";
            dialog.SelectedPath = folderPath;
            dialog.ShowNewFolderButton = true;

            // Display FolderBrowserDialog
            DialogResult result = dialog.ShowDialog(this);
            // Only an OK result changes the text. The assignment raises TextChanged, which
            // refreshes the box's tooltip.
            if (result == DialogResult.OK)
            {
                // Set folder path
                folderPath = dialog.SelectedPath;
                textLogFolder.Text = folderPath;
            }

            // Dispose
            dialog.Dispose();
        }

        /// <summary>
        /// The even that occurs when pressing the OkButton
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Check validates all three pages and stops at the first failure. The dialog then
            // stays open with the page holding the bad value selected.
            bool ret = false;

            // Check the setting value
            ret = Check();
            if (ret)
            {
                // FormUpdate commits every page, saves the parameter file and re-encrypts the user
                // program when needed. formResult must be OK before Close so that FormClosing
                // hands it back as the DialogResult.
                FormUpdate();

                // OK
                formResult = DialogResult.OK;

                // Close form
                Close();
            }
        }

        /// <summary>
        /// The even that occurs when pressing the ParameterFileBrowseButton
        /// </summary>
        private void buttonParameterFile_Click(object sender, EventArgs e)
        {
            // ret stays true unless loading fails or the user declines to create a new file. Only
            // when it is still true are the parameter-file label, the pages and the OK button
            // updated.
            bool ret = true;

            // Display OpenFileDialog
            OpenFileDialog dialog = new OpenFileDialog();

            // Setting
            dialog.Title = "Select Parameter File";
            dialog.InitialDirectory = Program.userPath;
            dialog.Filter = "ini file(*.ini)|*.ini|all (*.*)|*.*";
            dialog.FilterIndex = 1;
            // Both existence checks are off so the user can type the name of a file that does not
            // exist yet, which leads to the create-new branch below.
            dialog.CheckPathExists = false;
            dialog.CheckFileExists = false;
            dialog.FileName = "MultiProgrammer.ini";

            // Display OpenFileDialog
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string inipath = dialog.FileName;

                // Parameter file reading
                Configurations iniData = new Configurations();
                bool complete = false;
                // LoadFile returns 0 when the file was read and -1 when it does not exist. Any
                // other value is reported as a format error.
                int loadResult = iniData.LoadFile(inipath);
                switch (loadResult)
                {
                    // Parameter file exists
                    case 0:
                        {
                            // Password for User Program
                            string baseKey = userProgramBaseKey;
                            // An empty password leaves the base key as it is. Otherwise every
                            // occurrence of the key's first N characters, N being the password
                            // length, is replaced by the password. FormUpdate derives the key the
                            // same way, so a program it encrypted decrypts here. The password must
                            // not be longer than the base key, because Substring needs N
                            // characters.
                            if (iniData.securityPassword.Length > 0)
                            {
                                baseKey = baseKey.Replace(baseKey.Substring(0, iniData.securityPassword.Length), iniData.securityPassword);
                            }

                            // User Program after Decrypt
                            complete = CommonLibrary.UserProgramDecrypt(inipath, tempFile, baseKey);
                            // Check the Motorola S1 format, code consistency
                            if (complete)
                            {
                                // The user program decrypted into tempFile is parsed as S-records
                                // only to prove it is consistent. The block list and buffer are
                                // discarded afterwards; only the success result matters.
                                int blockCount = 0;
                                Constants.DATA_PARAM[] blockData = null;
                                // 16777216 bytes is 2^24, one byte for every address in a 24-bit
                                // space. That is the same space that bounds the serial write
                                // address check.
                                byte[] binData = new byte[16777216];
                                Array.Clear(binData, 0, binData.Length);
                                // ConvertMotorolaFile fills binData and returns blockCount and
                                // blockData by reference.
                                complete = CommonLibrary.ConvertMotorolaFile(tempFile, ref blockCount, ref blockData, binData);
                                if (complete)
                                {
                                    // Only after both decryption and parsing succeed does the
                                    // file's data replace config and the controls. On any failure
                                    // the form keeps its earlier values.
                                    config.DataCopy(iniData);
                                    FormSet();

                                    // The user program now comes from the parameter file, held
                                    // decrypted in tempFile, so the path box is disabled. The
                                    // browse button can still pick another file, which clears
                                    // loadFile again.
                                    textUserFile.Enabled = false;

                                    // Parameter file read flag
                                    loadFile = true;

                                    // loadFile must be set after FormSet, which resets it to
                                    // false. newParameterFile false makes Check require, at OK
                                    // time, that this file still exists on disk.
                                    newParameterFile = false;
                                }
                                blockData = null;
                                binData = null;
                            }

                            // Display of Error
                            if (!complete)
                            {
                                // Either decryption or the S-record parse failed. Both are
                                // reported as a broken user program, and ret false keeps the
                                // previous parameter file selected.
                                MessageBox.Show("The user program of the parameter file is broken.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                ret = false;
                            }
                        }
                        break;

                    // Not found parameter file
                    case -1:
                        // Select Yes: create new parameter file
                        result = MessageBox.Show("Would you like to create a new parameter file?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Creating a new file clears config to its defaults and redisplays the
                        // form. Nothing is written to disk until OK saves it through FormUpdate.
                        if (result == DialogResult.Yes)
                        {
                            // Tells Check to skip the existence test, since the file will not
                            // exist until FormUpdate saves it.
                            newParameterFile = true;

                            // Clear of parameter data
                            config.DataClear();

                            // Display
                            FormSet();
                            // A new parameter file carries no stored user program, so the path box
                            // is enabled for choosing one.
                            textUserFile.Enabled = true;
                        }
                        else
                        {
                            // Declining keeps the current parameter file and its values on screen
                            // unchanged.
                            ret = false;
                        }
                        break;

                    // File format error
                    default:
                        // Any LoadFile result other than 0 or -1 lands here.
                        MessageBox.Show("Parameter file is format error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ret = false;
                        break;
                }

                if (ret)
                {
                    // FormSet has already run against the old label text, which may have disabled
                    // the pages and OK when no file was selected before, so they are enabled
                    // explicitly here. The label assignment raises TextChanged, which sets the
                    // path tooltip.
                    labelParameterFile.Text = inipath;
                    tabConfigrations.Enabled = true;
                    buttonOk.Enabled = true;

                    // User Program file selection flag
                    userFileChange = false;
                }
            }

            // Dispose
            dialog.Dispose();
        }

        /// <summary>
        /// The even that occurs when pressing the ResetButton
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Reset command
            detectReset = true;

            // "ICDmini Serial Number" information
            newIcdIndex = null;
            // Clears both the detection result and the displayed slots for all ten ICDs, but not
            // backIcdInfo. Leaving the Detect page afterwards therefore sees a change and asks
            // whether to apply the now empty assignment. detectReset makes the next detection
            // treat every found ICD as new.
            for (int i = 0; i < 10; i++)
            {
                checkIcdInfo[i].icdHandle = 0;
                checkIcdInfo[i].icdDllVersion = 0;
                checkIcdInfo[i].icdHWVersion = "";
                checkIcdInfo[i].icdFWVersion = "";
                checkIcdInfo[i].icdSerialNumber = "";

                displayIcdInfo[i].icdHandle = 0;
                displayIcdInfo[i].icdDllVersion = 0;
                displayIcdInfo[i].icdHWVersion = "";
                displayIcdInfo[i].icdFWVersion = "";
                displayIcdInfo[i].icdSerialNumber = "";
            }

            // Display
            InitCombo_DetectIcdmini();
            // With every slot empty, DisplayDetectInformation blanks all labels and keeps every
            // combo hidden.
            DisplayDetectInformation();
        }

        /// <summary>
        /// The even that occurs when pressing the UserFileBrowseButton
        /// </summary>
        private void buttonUserFile_Click(object sender, EventArgs e)
        {
            // Display OpenFileDialog
            OpenFileDialog dialog = new OpenFileDialog();

            // Setting
            string initialPath = Program.userPath;
            string usrFile = textUserFile.Text;
            // The saved program's folder is used as the start directory only while the box still
            // shows the unedited name and that file still exists. Otherwise the dialog opens in
            // Program.userPath.
            if (usrFile == backUserFile && workConfig.userProgramFile != "" && File.Exists(workConfig.userProgramFile))
            {
                initialPath = Path.GetDirectoryName(workConfig.userProgramFile);
            }
            dialog.Title = "Select File";
            dialog.InitialDirectory = initialPath;
            // Pre-filling FileName shows the current box contents in the dialog; after DataSet
            // that is a bare file name.
            dialog.FileName = usrFile;
            dialog.Filter = "sa file(*.sa)|*.sa|saf file(*.saf)|*.saf|psa file(*.psa)|*.psa|all (*.*)|*.*";
            // FilterIndex is 1-based, so 3 preselects the *.psa filter.
            dialog.FilterIndex = 3;
            dialog.CheckPathExists = true;
            // Unlike the parameter-file dialog, both existence checks are on here, because a user
            // program must already exist.
            dialog.CheckFileExists = true;

            // Display OpenFileDialog
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Set file path
                usrFile = dialog.FileName;
                // The full path replaces the bare name and so differs from backUserFile, making
                // the checks treat it as a new user program. Clearing loadFile next makes this
                // file, rather than the one decrypted from the parameter file, the program to
                // validate and encrypt.
                textUserFile.Text = usrFile;

                // User program file read flag
                loadFile = false;
            }

            // Dispose
            dialog.Dispose();
        }

        /// <summary>
        /// The even that occurs when check the SecurityKeyCheckBox
        /// </summary>
        private void checkSecurityKey_CheckedChanged(object sender, EventArgs e)
        {
            // The password box is editable only while flash security is checked. Assigning Checked
            // the value it already has raises no event, which is why FormInit and
            // ReadPropertiesFile also set the box's Enabled state directly.
            if (checkSecurityKey.Checked)
            {
                textSecurityKeyPassword.Enabled = true;
            }
            else
            {
                textSecurityKeyPassword.Enabled = false;
            }
        }

        /// <summary>
        /// The even that occurs when check the SerialNumberCheckBox
        /// </summary>
        private void checkSerialNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Master switch for the serial-number group. The string box is enabled only if its own
            // check box is ticked too, so turning the group back on restores the earlier string
            // setting rather than enabling the box outright.
            if (checkSerialNumber.Checked)
            {
                textWriteAddress.Enabled = true;
                checkSerialString.Enabled = true;
                textSerialString.Enabled = checkSerialString.Checked;
                textSerialStartNumber.Enabled = true;
                comboSerialNumberLength.Enabled = true;
                textSerialNumberIncrement.Enabled = true;
            }
            else
            {
                textWriteAddress.Enabled = false;
                checkSerialString.Enabled = false;
                textSerialString.Enabled = false;
                textSerialStartNumber.Enabled = false;
                comboSerialNumberLength.Enabled = false;
                textSerialNumberIncrement.Enabled = false;
            }
        }

        /// <summary>
        /// The even that occurs when check the SerialStringCheckBox
        /// </summary>
        private void checkSerialString_CheckedChanged(object sender, EventArgs e)
        {
            // The string check box is itself disabled while serial writing is off, so outside that
            // state only code changes it.
            textSerialString.Enabled = checkSerialString.Checked;
        }

        /// <summary>
        /// The even that occurs when changed the SerialNumberLengthComboBox
        /// </summary>
        private void comboSerialNumberLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maximum value and write value of Start number and Increment
            int wkLength = Convert.ToInt32(comboSerialNumberLength.SelectedValue);
            // The maximum digit count comes from the length of the string that
            // CommonLibrary.GetTargetSerialNumber returns for zero at this byte length, and both
            // number boxes are limited to it. While the binding is still being set up
            // SelectedValue can be null, and Convert.ToInt32 then yields 0.
            string maxString = CommonLibrary.GetTargetSerialNumber(0, wkLength);
            textSerialStartNumber.MaxLength = maxString.Length;
            textSerialNumberIncrement.MaxLength = maxString.Length;
            string wkstring = textSerialStartNumber.Text;
            // Lowering MaxLength does not shorten text already in a box, so overlong values are
            // cut here, keeping their leading characters.
            if (wkstring.Length > textSerialStartNumber.MaxLength)
            {
                textSerialStartNumber.Text = wkstring.Substring(0, textSerialStartNumber.MaxLength);
            }
            wkstring = textSerialNumberIncrement.Text;
            if (wkstring.Length > textSerialNumberIncrement.MaxLength)
            {
                textSerialNumberIncrement.Text = wkstring.Substring(0, textSerialNumberIncrement.MaxLength);
            }
        }

        /// <summary>
        /// The even that occurs when changed the TargetCpuComboBoxs
        /// </summary>
        private void comboTargetCpu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acquires information on the number of key and Password
            if (comboTargetCpu.SelectedIndex != -1)
            {
                // ReadPropertiesFile unchecks the security key and clears the password every time.
                // Code that restores a configuration must therefore set the target CPU before the
                // security fields. The guard skips the moment when no item is selected, as happens
                // while the list is rebound.
                ReadPropertiesFile(comboTargetCpu.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// The even that occurs when change the tab page
        /// </summary>
        private void tabConfigrations_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            bool ret = false;
            DialogResult result;

            // TabPageIndex is the page being left, so the check concerns that page's settings
            // before the new page appears: 0 Detect, 1 Parameter Setting, 2 Log Setting.
            int currentTabIndex = e.TabPageIndex;
            string msg0 = "The setting was changed.  Is the setting applied?";
            // Each branch follows the same pattern when its page differs from the snapshot. Yes
            // validates and commits, or cancels the switch on a validation error so the user stays
            // on the page. No restores the snapshot.
            switch (currentTabIndex)
            {
                // Detect tab page
                case 0:
                    // Check the setting value of ICDmini
                    ret = ChangeCheckDetectInformation();
                    if (ret)
                    {
                        result = MessageBox.Show(msg0, "Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            ret = CheckDetectInformation();
                            if (ret)
                            {
                                // The same commit as the Apply button. Setting formResult to OK
                                // afterwards makes the dialog return OK even if it is later
                                // cancelled.
                                UpdateDetectInformation(false);

                                DisplayDetectInformation(false);
                                newIcdIndex = null;
                                InitCombo_DetectIcdmini();

                                // Update
                                formResult = DialogResult.OK;
                            }
                            else
                            {
                                // Cancelling the deselect keeps the Detect page shown;
                                // CheckDetectInformation has already shown the reason.
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            // No throws away the detection result and redraws the slots from
                            // backIcdInfo.
                            ChangeBackDetectInformation();
                        }
                    }
                    break;

                // Parameter Setting tab page
                case 1:
                    // Check the setting value of Parameter setting
                    ret = ChangeCheckParameterSetting();
                    if (ret)
                    {
                        result = MessageBox.Show(msg0, "Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // On error CheckParameterSetting selects page 1 and focuses the
                            // offending control, and the cancel below keeps that page in view.
                            ret = CheckParameterSetting();
                            if (ret)
                            {
                                // Commits to workConfig and refreshes the back* snapshot, so the
                                // page no longer counts as changed.
                                UpdateParameterSetting();

                                // Update
                                formResult = DialogResult.OK;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            // Restores every parameter control from its snapshot. This raises the
                            // controls' change events, including the target-CPU properties reload,
                            // in the order ChangeBackParameterSetting sets them.
                            ChangeBackParameterSetting();
                        }
                    }
                    break;

                // Log Setting tab page
                case 2:
                    // Check the setting value of Log setting
                    ret = ChangeCheckLogSetting();
                    if (ret)
                    {
                        result = MessageBox.Show(msg0, "Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            ret = CheckLogSetting();
                            if (ret)
                            {
                                // Commits the folder (trimmed) and the header to workConfig and
                                // refreshes their snapshots.
                                UpdateLogSetting();

                                // Update
                                formResult = DialogResult.OK;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            // Puts the folder and header back to their last committed text.
                            ChangeBackLogSetting();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The event that occurs when parameter file displayed
        /// </summary>
        private void labelParameterFile_TextChanged(object sender, EventArgs e)
        {
            // ToolTip control
            Label labelControl = (Label)sender;
            // The label sizes itself to its text inside a fixed-width panel. So the panel's width,
            // not the label's, decides when the path is cut off and needs a tooltip.
            SetToolTip(labelControl, panelParameterFile.Width);
        }

        /// <summary>
        /// The even that occurs when changed the SerialCharactersTextBox
        /// </summary>
        private void textSerialString_TextChanged(object sender, EventArgs e)
        {
            //  Count of the number of String        
            labelSerialStringLength.Text = textSerialString.Text.Length.ToString();
        }

        /// <summary>
        /// The event that occurs when user program file displayed
        /// </summary>
        private void textUserFile_TextChanged(object sender, EventArgs e)
        {
            // ToolTip control
            TextBox textControl = (TextBox)sender;
            // The tooltip carries the full text only while the text is wider than the box;
            // otherwise it is cleared.
            SetToolTip(textControl, textControl.Width);
        }

        /// <summary>
        /// The event that occurs when user comment displayed
        /// </summary>
        private void textUserComment_TextChanged(object sender, EventArgs e)
        {
            // ToolTip control
            TextBox textControl = (TextBox)sender;
            SetToolTip(textControl, textControl.Width);
        }

        /// <summary>
        /// The event that occurs when log folder displayed
        /// </summary>
        private void textLogFolder_TextChanged(object sender, EventArgs e)
        {
            // ToolTip control
            TextBox textControl = (TextBox)sender;
            SetToolTip(textControl, textControl.Width);
        }

        /// <summary>
        /// The event that occurs when draw item of ComboBox
        /// </summary>
        private void Event_ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, for example a closed box with no
            // selection; nothing is painted then.
            if (e.Index == -1)
            {
                return;
            }

            // Get combobox control
            ComboBox cmb = (ComboBox)sender;
            // Items of a bound combo are the DataList objects themselves, so the display text has
            // to be read through the DisplayMember property.
            object item = cmb.Items[e.Index];

            // Get ICD Number
            object maintext = item;

            // DataSource/DisplayMemberの値が設定されていたら値を取得
            if (cmb.DataSource != null)
            {
                // Looks up the property named by DisplayMember through the form's binding context.
                // If no such property exists, the raw item is converted to text instead.
                BindingManagerBase mgr = cmb.BindingContext[cmb.DataSource];
                PropertyDescriptorCollection props = mgr.GetItemProperties();
                PropertyDescriptor prop = props[cmb.DisplayMember];
                if (prop != null)
                {
                    maintext = prop.GetValue(item);
                }
            }

            // Get useful value
            string text = TypeDescriptor.GetConverter(maintext).ConvertToString(maintext);

            // Rectanngle
            Rectangle bound = new Rectangle(
                e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);

            // RedBrush paint
            Brush fcb = new SolidBrush(e.ForeColor);
            // The red fill is painted first, and DrawBackground then paints over it. It uses the
            // highlight colour for the selected item and otherwise the combo's BackColor, which
            // FormInit sets to red.
            Brush bkb = new SolidBrush(Color.Red);
            e.Graphics.FillRectangle(bkb, bound);
            e.DrawBackground();
            // Text paint
            e.Graphics.DrawString(text, e.Font, fcb, e.Bounds.X, e.Bounds.Y);

            // Ends the use of the Brushes, releasing resources
            fcb.Dispose();
            bkb.Dispose();

            // Draws the focus rectangle only when the item state asks for one.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// ICDmini List event
        /// </summary>
        private void Event_comboIcdmini_SelectedIndexChanged(object sender, EventArgs e)
        {
            string labelVersionName;
            string wkVersion;
            ComboBox combo = (ComboBox)sender;
            // Tag holds the slot number 0..9 given in FormInit and selects the matching version
            // label; for example, slot 3 updates labelVersion003.
            int newIndex = (int)combo.Tag;
            labelVersionName = "labelVersion" + newIndex.ToString("000");

            // Hidden combos and a cleared selection are ignored, so rebinding the lists does not
            // touch the labels.
            if (combo.Visible && combo.SelectedIndex != -1)
            {
                // SelectedValue is an index into checkIcdInfo, or -1 for the blank first entry.
                int infoIndex = Convert.ToInt32(combo.SelectedValue);
                if (infoIndex == -1)
                {
                    // Clear of display (Not detected, No Connected)
                    tabDetect.Controls[labelVersionName].Text = "";
                    return;
                }
                // icdDllVersion option
                switch (checkIcdInfo[infoIndex].icdDllVersion)
                {
                    // V1
                    default:
                        break;

                    // V2
                    case 2:
                        // Only DLL versions 2 and 3 produce label text; any other version leaves
                        // the label as it was. Version 2 shows the hardware version the device
                        // reported, version 3 a fixed "3.0".
                        tabDetect.Controls[labelVersionName].Text = string.Format("{0} {1}", "ICDmini", checkIcdInfo[infoIndex].icdHWVersion);
                        break;

                    // V3
                    case 3:
                        wkVersion = "3.0";
                        tabDetect.Controls[labelVersionName].Text = string.Format("{0} {1}", "ICDmini", wkVersion);
                        break;
                }
            }
        }

        /// <summary>
        /// The minute to return from the detection result
        /// </summary>
        private void ChangeBackDetectInformation()
        {
            // Rolls back an unapplied detection or reset. Both flags go false, the detection
            // result and the pending new-ICD list are dropped, and the slots are restored from
            // backIcdInfo, the last committed state.
            detectReset = false;
            detectExecute = false;

            newIcdIndex = null;
            for (int i = 0; i < 10; i++)
            {
                checkIcdInfo[i].icdHandle = 0;
                checkIcdInfo[i].icdDllVersion = 0;
                checkIcdInfo[i].icdHWVersion = "";
                checkIcdInfo[i].icdFWVersion = "";
                checkIcdInfo[i].icdSerialNumber = "";

                displayIcdInfo[i].icdHandle = backIcdInfo[i].icdHandle;
                displayIcdInfo[i].icdDllVersion = backIcdInfo[i].icdDllVersion;
                displayIcdInfo[i].icdHWVersion = backIcdInfo[i].icdHWVersion;
                displayIcdInfo[i].icdFWVersion = backIcdInfo[i].icdFWVersion;
                displayIcdInfo[i].icdSerialNumber = backIcdInfo[i].icdSerialNumber;
            }

            // Display
            DisplayDetectInformation();
        }

        /// <summary>
        /// The minute to return from the setting of log
        /// </summary>
        private void ChangeBackLogSetting()
        {
            // Setting the folder text raises TextChanged, so the tooltip follows the restored
            // path.
            textLogFolder.Text = backLogFolder;
            textLogFileHeader.Text = backLogFileHeader;
        }

        /// <summary>
        /// Return a setting of setting parameters
        /// </summary>
        private void ChangeBackParameterSetting()
        {
            // The target CPU goes first because selecting it runs ReadPropertiesFile. That clears
            // the security check box, version and password, which the later lines then restore.
            comboTargetCpu.SelectedValue = backTargetCpu;
            textUserFile.Text = backUserFile;
            textUserComment.Text = backUserComment;
            // Setting the check box raises CheckedChanged, which enables or disables the
            // serial-number controls to match.
            checkSerialNumber.Checked = backSerialNumber;
            textWriteAddress.Text = backWriteAddress;
            textSerialString.Text = backSerialString;
            textSerialStartNumber.Text = backSerialStartNumber;
            // The length and verification combos are bound to integer values, so the snapshot
            // strings are converted back to int before matching.
            comboSerialNumberLength.SelectedValue = Convert.ToInt32(backSerialNumberLength);
            textSerialNumberIncrement.Text = backSerialNumberIncrement;
            checkSecurityKey.Checked = backSecurityKey;
            labelSecurityKeyVersion.Text = backSecurityKeyVersion;
            textSecurityKeyPassword.Text = backSecurityKeyPassword;
            comboVerificationMethod.SelectedValue = Convert.ToInt32(backVerificationMethod);
            textTimeout.Text = backTimeout;
        }

        /// <summary>
        /// Check setting of ICDmini at change
        /// </summary>
        private bool ChangeCheckDetectInformation()
        {
            bool ret = false;
            for (int i = 0; i < 10; i++)
            {
                // Only DLL version and serial number decide whether a slot changed; handles and
                // version strings are not compared. For example, a reset that empties a slot
                // holding a version-2 ICD compares 0 against 2 and counts as a change.
                if (displayIcdInfo[i].icdDllVersion != backIcdInfo[i].icdDllVersion || displayIcdInfo[i].icdSerialNumber != backIcdInfo[i].icdSerialNumber)
                {
                    ret = true;
                    break;
                }
            }
            // Detected ICDs still waiting for a slot also count as a change, even when every slot
            // matches its snapshot.
            if (newIcdIndex != null)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Check setting of log at change
        /// </summary>
        private bool ChangeCheckLogSetting()
        {
            // The folder is compared case-insensitively, as Windows paths are. The header is
            // compared exactly, so changing only its letter case counts as an edit.
            bool ret = false;

            // Registered folder for storing log
            if (textLogFolder.Text.ToUpper() != backLogFolder.ToUpper())
            {
                // Updated
                ret = true;
            }
            // Header of log file name
            if (textLogFileHeader.Text != backLogFileHeader)
            {
                // Updated
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Check setting of parameter setting at change
        /// </summary>
        private bool ChangeCheckParameterSetting()
        {
            // Compares every parameter control with its back* snapshot and returns true if any one
            // differs. It does not stop at the first difference, but the result is the same.
            bool ret = false;

            // Target CPU
            string targetCpu = comboTargetCpu.SelectedValue.ToString();
            if (targetCpu != backTargetCpu)
            {
                // Updated
                ret = true;
            }
            // User program file path
            if (loadFile == false)
            {
                // Skipped while loadFile is true, because the user program then comes from the
                // parameter file rather than from the path in the box.
                string usrFile = textUserFile.Text;
                if (usrFile != backUserFile)
                {
                    // Updated
                    ret = true;
                }
            }
            // User program file comment
            if (textUserComment.Text != backUserComment)
            {
                // Updated
                ret = true;
            }
            // Add serial number
            if (checkSerialNumber.Checked != backSerialNumber)
            {
                // Updated
                ret = true;
            }
            // Write address
            if (textWriteAddress.Text != backWriteAddress)
            {
                // Updated
                ret = true;
            }
            // Serial String;
            if (textSerialString.Text != backSerialString)
            {
                // Updated
                ret = true;
            }
            // Start number
            if (textSerialStartNumber.Text != backSerialStartNumber)
            {
                // Updated
                ret = true;
            }
            // Serial number length
            string serialNumberLength = comboSerialNumberLength.SelectedValue.ToString();
            // The bound combos are compared through the ToString of their SelectedValue, the same
            // form in which FormSet and UpdateParameterSetting stored the snapshot.
            if (serialNumberLength != backSerialNumberLength)
            {
                // Updated
                ret = true;
            }
            // Increment
            if (textSerialNumberIncrement.Text != backSerialNumberIncrement)
            {
                // Updated
                ret = true;
            }
            // Security code
            if (checkSecurityKey.Checked != backSecurityKey)
            {
                // Updated
                ret = true;
            }
            // Security code Version
            if (labelSecurityKeyVersion.Text != backSecurityKeyVersion)
            {
                // Updated
                ret = true;
            }
            // Security code Password
            if (textSecurityKeyPassword.Text != backSecurityKeyPassword)
            {
                // Updated
                ret = true;
            }
            // Verification method
            string verificationMethod = comboVerificationMethod.SelectedValue.ToString();
            if (verificationMethod != backVerificationMethod)
            {
                // Updated
                ret = true;
            }
            // Time out
            if (textTimeout.Text != backTimeout)
            {
                // Updated
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Input check of the setting value
        /// </summary>
        private bool Check()
        {
            bool ret = true;

            // Check the parameter file
            string msg0 = "The parameter file has been deleted.";
            // An existing parameter file must still be on disk at OK time. For a new file the test
            // is skipped, because it has not been written yet.
            if (newParameterFile == false)
            {
                // File Exists
                ret = File.Exists(labelParameterFile.Text);
                if (ret == false)
                {
                    // Display of Error
                    MessageBox.Show(msg0, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // The page currently shown is validated first, so its errors appear without switching
            // pages, and the other two follow. Each Check* method except the detect check selects
            // its own page on an error, so a failure in a later check moves the user there.
            switch (tabConfigrations.SelectedIndex)
            {
                case 1:
                    if (ret)
                    {
                        // Parameter setting
                        ret = CheckParameterSetting();
                    }
                    if (ret)
                    {
                        // Detect
                        ret = CheckDetectInformation();
                    }
                    if (ret)
                    {
                        // Log setting
                        ret = CheckLogSetting();
                    }
                    break;

                case 2:
                    if (ret)
                    {
                        // Log setting
                        ret = CheckLogSetting();
                    }
                    if (ret)
                    {
                        // Detect
                        ret = CheckDetectInformation();
                    }
                    if (ret)
                    {
                        // Parameter setting
                        ret = CheckParameterSetting();
                    }
                    break;

                default:
                    if (ret)
                    {
                        // Detect
                        ret = CheckDetectInformation();
                    }
                    if (ret)
                    {
                        // Parameter setting
                        ret = CheckParameterSetting();
                    }
                    if (ret)
                    {
                        // Log setting
                        ret = CheckLogSetting();
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Input check of the Detect Information
        /// </summary>
        private bool CheckDetectInformation()
        {
            bool ret = true;
            string msg0 = "";

            // Check of the selection value of the ICD
            int selectItem = 0;
            int wkRequireCount = 0;
            int wkNewIcd;
            // wkNewIcd is the number of detected ICDs not yet placed in a slot.
            if (newIcdIndex == null)
            {
                wkNewIcd = 0;
            }
            else
            {
                wkNewIcd = newIcdIndex.Length;
            }
            for (int i = 0; i < 10; i++)
            {
                // Only visible red combos take part. Each one counts toward the required total,
                // and those set to a real ICD rather than the blank -1 entry count as selected.
                if (comboIcdmini[i].Visible)
                {
                    wkRequireCount++;
                    if (comboIcdmini[i].SelectedIndex != -1)
                    {
                        int infoIndex = Convert.ToInt32(comboIcdmini[i].SelectedValue);
                        if (infoIndex != -1)
                        {
                            selectItem++;
                        }
                    }
                }
            }
            // An error needs both conditions, so choosing as many ICDs as there are new ones is
            // enough even when more combos are shown. Example: with 1 new ICD, 2 red combos and 1
            // chosen, 1 < 2 holds but 1 < 1 does not, so the check passes; with none chosen it
            // fails.
            if (selectItem < wkRequireCount && selectItem < wkNewIcd)
            {
                msg0 = "Please select \"ICDmini Serial Number\" in the column displayed in red.";
                ret = false;
            }

            // Multiple selection chek of the ICD
            if (ret)
            {
                // Every visible combo is paired with each later visible one. Two that both name a
                // real ICD at the same list position mean one ICD was assigned to two slots.
                // Comparing SelectedIndex works because all ten lists are built from the same
                // newIcdIndex in the same order.
                for (int i = 0; i < 10; i++)
                {
                    if (comboIcdmini[i].Visible)
                    {
                        for (int j = i + 1; j < 10; j++)
                        {
                            if (comboIcdmini[j].Visible && comboIcdmini[j].SelectedIndex != -1)
                            {
                                int infoIndex = Convert.ToInt32(comboIcdmini[j].SelectedValue);
                                if (infoIndex != -1 && comboIcdmini[j].SelectedIndex == comboIcdmini[i].SelectedIndex)
                                {
                                    msg0 = "There are the same as \"ICDmini Serial Number\" item two or more.";
                                    ret = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (ret == false)
                    {
                        break;
                    }
                }
            }

            // One message box covers both checks. Unlike the other Check* methods, this one does
            // not select its page.
            if (ret == false)
            {
                // Display of Error
                MessageBox.Show(msg0, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return ret;
        }

        /// <summary>
        /// Input check of the log Setting
        /// </summary>
        private bool CheckLogSetting()
        {
            bool ret = true;
            string msg0 = "";

            // The saved folder in log
            string logFolder = textLogFolder.Text;
            // An empty or blank folder is allowed; FormUpdate then writes logs to
            // Program.userPath.
            if (logFolder.Trim() != "")
            {
                // A folder must begin with a drive root such as C:\ that exists: at least three
                // characters, with a backslash at index 2. For example, "D:\logs" passes the shape
                // test and then needs D:\ to exist, while "\\server\logs" fails because index 2 is
                // 's'.
                if (logFolder.Length < 3)
                {
                    msg0 = "Write folder name in full from drive name.";
                    ret = false;
                }
                else if (logFolder.Substring(2, 1) != @"\")
                {
                    msg0 = @"Write folder name correctly.";
                    ret = false;
                }
                else
                {
                    string rootFolder = logFolder.Substring(0, 3);
                    ret = Directory.Exists(rootFolder);
                    if (ret == false)
                    {
                        msg0 = "Write folder name in full from drive name.";
                    }
                    else
                    {
                        // The remainder is checked from index 2 on, which skips the drive colon,
                        // so ':' is refused only after the root. For example, "C:\a\\b" fails for
                        // the doubled backslash and "C:\a?b" for the '?'.
                        if (logFolder.Length > 3)
                        {
                            rootFolder = logFolder.Substring(2);
                            if (rootFolder.IndexOf(@"\\") >= 0)
                            {
                                msg0 = "Can not use sequential two or more \\.";
                                ret = false;
                            }
                            else
                            {
                                char[] check = { '/', ':', ';', ',', '*', '?', '<', '>', '|', '"' };
                                if (rootFolder.IndexOfAny(check) >= 0)
                                {
                                    msg0 = "Following characters are not allowed to used.\n/:;,*?<>|\"";
                                    ret = false;
                                }
                            }
                        }
                    }
                }

                if (ret == false)
                {
                    // Display of Error
                    MessageBox.Show(msg0, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // On any format error the Log page is selected and the folder box focused.
                    tabConfigrations.SelectedIndex = 2;
                    textLogFolder.Focus();
                }
                else
                {
                    // A well-formed folder that does not exist can be created on request.
                    // Answering No leaves ret false from the Directory.Exists test, so the caller
                    // stops without any further message.
                    ret = Directory.Exists(logFolder);
                    if (ret == false)
                    {
                        msg0 = "This folder does not exist.\nDo you want to create it ?";
                        DialogResult result = MessageBox.Show(msg0, "Check", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // Create the folder
                            try
                            {
                                // CreateDirectory also creates missing parent folders. Any
                                // exception it throws becomes the error message below.
                                Directory.CreateDirectory(logFolder);
                                ret = true;
                            }
                            catch (Exception)
                            {
                                ret = false;
                            }
                            if (ret == false)
                            {
                                msg0 = "Can not create the folder.";
                                MessageBox.Show(msg0, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tabConfigrations.SelectedIndex = 2;
                                textLogFolder.Focus();
                            }
                        }
                    }
                }
            }

            // The header becomes the start of the log file name, so every character in the list,
            // backslash included, is refused. An empty header is accepted.
            if (ret)
            {
                // Check the header of log file name
                string logHeader = textLogFileHeader.Text;
                char[] check = { '/', ':', ';', ',', '*', '?', '<', '>', '|', '"', '\\' };
                if (logHeader.IndexOfAny(check) >= 0)
                {
                    msg0 = "Following characters are not allowed to used.\n/:;,*?<>|\"\\";
                    MessageBox.Show(msg0, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabConfigrations.SelectedIndex = 2;
                    textLogFileHeader.Focus();
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Input check of the parameter setting
        /// </summary>
        private bool CheckParameterSetting()
        {
            bool ret = true;
            string msg0 = "";

            // A change to the security check box or the password changes the encryption key.
            // Replacing the saved name with "" makes any user-program path count as new, so it is
            // checked again; UpdateParameterSetting applies the same rule to mark the program for
            // re-encryption.
            bool keyUpdated = false;
            string usrFile = backUserFile;
            if (checkSecurityKey.Checked != backSecurityKey)
            {
                keyUpdated = true;
            }
            if (textSecurityKeyPassword.Text != backSecurityKeyPassword)
            {
                keyUpdated = true;
            }
            if (keyUpdated)
            {
                usrFile = "";
            }
            string targetCpu;

            // Target CPU
            if (ret)
            {
                // An empty value is the "none" entry that InitCombo_TargetCpu adds when
                // Program.mcuPath has no subfolders.
                targetCpu = comboTargetCpu.SelectedValue.ToString();
                if (targetCpu == "")
                {
                    msg0 = "There are no MCU model files.";
                    ret = false;
                    tabConfigrations.SelectedIndex = 1;
                    comboTargetCpu.Focus();
                }
                else if (targetCpu.ToUpper() == "17")
                {
                    // A CPU folder named exactly 17 is refused as an unset target CPU.
                    msg0 = "Target CPU is not set.";
                    ret = false;
                    tabConfigrations.SelectedIndex = 1;
                    comboTargetCpu.Focus();
                }
            }

            // User program file
            if (ret)
            {
                string wkFile = textUserFile.Text;
                if (wkFile.Trim() == "")
                {
                    msg0 = "Please input user program file path.";
                    ret = false;
                    tabConfigrations.SelectedIndex = 1;
                    textUserFile.Focus();
                }
                else
                {
                    // The colon is not in this list, so a drive letter is allowed; the other
                    // characters are refused anywhere in the path.
                    char[] check = { '/', ';', ',', '*', '?', '<', '>', '|', '"' };
                    if (wkFile.IndexOfAny(check) >= 0)
                    {
                        msg0 = "Following characters of user program file are not allowed to used.\n/;,*?<>|\"";
                        ret = false;
                        tabConfigrations.SelectedIndex = 1;
                        textUserFile.Focus();
                    }
                    // If the file was not loaded from the parameter file and differs from the saved one
                    else if (loadFile == false && wkFile != usrFile)
                    {
                        // The file is opened and checked only when it was chosen here and differs
                        // from the saved name. A path kept from the parameter file or left
                        // unchanged is not read again.
                        ret = File.Exists(wkFile);
                        if (ret == false)
                        {
                            msg0 = "File not found.";
                            tabConfigrations.SelectedIndex = 1;
                            textUserFile.Focus();
                        }
                        else
                        {
                            // Check the Motorola S1 format
                            int errorCode = CommonLibrary.CheckMotorolaFile(wkFile);
                            // A format error or an overlapping address range is refused. Any
                            // other code is accepted.
                            switch (errorCode)
                            {
                                case (int)Constants.ERROR_CODE.FILE_INVALID:
                                    msg0 = "User program file is format error.";
                                    ret = false;
                                    tabConfigrations.SelectedIndex = 1;
                                    textUserFile.Focus();
                                    break;
                                case (int)Constants.ERROR_CODE.ADDRESS_OVERLAP:
                                    msg0 = "There is a part overlapped with the address in the user program file.";
                                    ret = false;
                                    tabConfigrations.SelectedIndex = 1;
                                    textUserFile.Focus();
                                    break;
                            }
                        }
                    }
                }
            }

            // Serial Number
            if (ret && checkSerialNumber.Checked == true)
            {
                // Write address
                string writeAddress = textWriteAddress.Text;
                // Each serial-number field is checked only if the one before it passed, so the
                // first error found is the one reported.
                if (ret)
                {
                    if (writeAddress.Trim() == "")
                    {
                        msg0 = "Please input all \"Serial Number Writing\" items.";
                        ret = false;
                        tabConfigrations.SelectedIndex = 1;
                        textWriteAddress.Focus();
                    }
                    else
                    {
                        // HEX character check (1byte)
                        foreach (char wkChar in writeAddress.ToCharArray())
                        {
                            // Uri.IsHexDigit accepts 0-9, a-f and A-F. The loop keeps going after
                            // a bad character, but one is enough to fail.
                            if (!Uri.IsHexDigit(wkChar))
                            {
                                ret = false;
                            }
                        }
                        if (!ret)
                        {
                            msg0 = "Write address includes invalid character.";
                            tabConfigrations.SelectedIndex = 1;
                            textWriteAddress.Focus();
                        }
                        else
                        {
                            // Range check (Hex)
                            ulong wkLong = Convert.ToUInt64(writeAddress, 16);
                            if (wkLong < 0x00000000)
                            {
                                msg0 = string.Format("Over useful range(0x{0}-0x{1}).", 0.ToString("x"), 0xfffff4.ToString("x"));

                                ret = false;
                                tabConfigrations.SelectedIndex = 1;
                                textWriteAddress.Focus();
                            }
                            else if (wkLong > 0xfffff4)
                            {
                                // The address may be at most 0xfffff4. For example, "FFFFF4"
                                // (16777204) passes and "FFFFF5" fails. The box's MaxLength of 6
                                // already keeps the input within 0xFFFFFF.
                                msg0 = string.Format("Over useful range(0x{0}-0x{1}).", 0.ToString("x"), 0xfffff4.ToString("x"));

                                ret = false;
                                tabConfigrations.SelectedIndex = 1;
                                textWriteAddress.Focus();
                            }
                        }
                    }

                }

                // Start number
                if (ret)
                {
                    // The start number must be decimal digits only. Its ceiling is the largest
                    // unsigned value that fits in the selected number of bytes.
                    string startNumber = textSerialStartNumber.Text;
                    if (startNumber.Trim() == "")
                    {
                        msg0 = "Please input all \"Serial Number Writing\" items.";
                        ret = false;
                        tabConfigrations.SelectedIndex = 1;
                        textSerialStartNumber.Focus();
                    }
                    else
                    {
                        // Numeric check
                        if (!Regex.Match(startNumber, @"^[0-9]+$").Success)
                        {
                            msg0 = "Start number includes invalid character.";
                            ret = false;
                            tabConfigrations.SelectedIndex = 1;
                            textSerialStartNumber.Focus();
                        }
                        else
                        {
                            // Maximum value check
                            int wkLength = Convert.ToInt32(comboSerialNumberLength.SelectedValue);
                            // A length of N bytes gives 2 × N hex digits, all F, which is 2^(8N) −
                            // 1. For example, length 2 gives "FFFF" = 65535, so "70000" is
                            // refused. Length 8 gives 18446744073709551615, the ulong maximum,
                            // which Convert.ToUInt64 still parses.
                            string maxString = new string('F', wkLength * 2);
                            decimal maxNumber = Convert.ToUInt64(maxString, 16);
                            // Decimal can hold every value the box allows, including values above
                            // the ulong maximum, so this comparison cannot overflow.
                            decimal wkNumber = Convert.ToDecimal(startNumber);

                            if (wkNumber > maxNumber)
                            {
                                msg0 = "The byte length of \"Start Number\" is longer than \"Length\".";
                                ret = false;
                                tabConfigrations.SelectedIndex = 1;
                                textSerialStartNumber.Focus();
                            }
                        }
                    }
                }

                // Increment
                if (ret)
                {
                    string increment = textSerialNumberIncrement.Text;
                    if (increment.Trim() == "")
                    {
                        msg0 = "Please input all \"Serial Number Writing\" items.";
                        ret = false;
                        tabConfigrations.SelectedIndex = 1;
                        textSerialNumberIncrement.Focus();
                    }
                    else
                    {
                        // Numeric check
                        if (!Regex.Match(increment, @"^[0-9]+$").Success)
                        {
                            msg0 = "Increment includes invalid character.";
                            ret = false;
                            tabConfigrations.SelectedIndex = 1;
                            textSerialNumberIncrement.Focus();
                        }
                        else
                        {
                            // Maximum value check
                            int wkLength = Convert.ToInt32(comboSerialNumberLength.SelectedValue);
                            // The increment has the same ceiling as the start number. For example,
                            // length 1 gives "FF" = 255, so an increment of 256 is refused.
                            string maxString = new string('F', wkLength * 2);
                            decimal maxNumber = Convert.ToUInt64(maxString, 16);
                            decimal wkNumber = Convert.ToDecimal(increment);

                            if (wkNumber > maxNumber)
                            {
                                msg0 = "The byte length of \"Increment\" is longer than \"Length\".";
                                ret = false;
                                tabConfigrations.SelectedIndex = 1;
                                textSerialNumberIncrement.Focus();
                            }
                        }
                    }
                }
            }

            // Flash Security Key
            if (ret && checkSecurityKey.Checked == true)
            {
                // Legth check
                int wkLength = textSecurityKeyPassword.Text.Length;
                // The length limits come from the target CPU's properties file, and are 6 and 12
                // unless it sets others. For example, with those limits a 5-character password
                // fails and an 8-character one passes.
                if (keyLengthMin <= wkLength && wkLength <= keyLengthMax)
                {
                    // Alphanumeric check
                    if (textSecurityKeyPassword.Text != securityPassword)
                    {
                        // The character test is skipped while the box still holds DataSet's
                        // asterisk mask. An unchanged stored password therefore passes, although
                        // '*' is not alphanumeric.
                        if (!Regex.Match(textSecurityKeyPassword.Text, @"^[a-zA-Z0-9]+$").Success)
                        {
                            msg0 = "User security password includes invalid character.";
                            ret = false;
                            tabConfigrations.SelectedIndex = 1;
                            textSecurityKeyPassword.Focus();
                        }
                    }
                }
                else
                {
                    msg0 = string.Format("Over useful range({0}-{1}). Flash security password.", keyLengthMin, keyLengthMax);
                    ret = false;
                    tabConfigrations.SelectedIndex = 1;
                    textSecurityKeyPassword.Focus();
                }

            }

            // Timeout
            if (ret)
            {
                string wkTimeout = textTimeout.Text;
                if (wkTimeout.Trim() == "")
                {
                    msg0 = "Please input time out.";
                    ret = false;
                    tabConfigrations.SelectedIndex = 1;
                    textTimeout.Focus();
                }
                else
                {
                    // Numeric check
                    if (!Regex.Match(wkTimeout, @"^[0-9]+$").Success)
                    {
                        msg0 = "Time out includes invalid character.";
                        ret = false;
                        tabConfigrations.SelectedIndex = 1;
                        textTimeout.Focus();
                    }
                    else
                    {
                        // Range check
                        int wkNum = Convert.ToInt32(wkTimeout);
                        // The timeout is whole seconds from 0 to 7200. The box allows at most 4
                        // digits, so Convert.ToInt32 cannot overflow. For example, 7200 passes and
                        // 7201 fails.
                        if (wkNum < 0 || wkNum > 7200)
                        {
                            msg0 = string.Format("Over useful range({0}-{1}).", 0, 7200);
                            ret = false;
                            tabConfigrations.SelectedIndex = 1;
                            textTimeout.Focus();
                        }
                    }
                }
            }
            // One message box reports whichever check failed first; the page and focus were
            // already set at that check.
            if (ret == false)
            {
                // Display of Error
                MessageBox.Show(msg0, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


            return ret;
        }

        /// <summary>
        /// Substitute the set value display
        /// </summary>
        private void DataSet()
        {
            // Update the Detect Information
            for (int i = 0; i < 10; i++)
            {
                // Detection data comes from config, so loading or creating a parameter file also
                // replaces the ICD slots shown.
                displayIcdInfo[i].icdHandle = config.detectInfo[i].icdHandle;
                displayIcdInfo[i].icdDllVersion = config.detectInfo[i].icdDllVersion;
                displayIcdInfo[i].icdHWVersion = config.detectInfo[i].icdHWVersion;
                displayIcdInfo[i].icdFWVersion = config.detectInfo[i].icdFWVersion;
                displayIcdInfo[i].icdSerialNumber = config.detectInfo[i].icdSerialNumber;
            }

            // "ICDmini Serial Number" Information
            newIcdIndex = null;
            // No new ICDs are pending after a load, so every combo is hidden and only the stored
            // slots are shown.
            InitCombo_DetectIcdmini();
            DisplayDetectInformation();

            // Target CPU
            if (config.targetCpu != "")
            {
                // Selecting a target CPU runs ReadPropertiesFile, which resets the security
                // controls; that is why they are filled after this.
                comboTargetCpu.SelectedValue = config.targetCpu;
            }
            else
            {
                comboTargetCpu.SelectedIndex = 0;
            }
            // If the stored CPU folder is no longer in the list, nothing is selected, and the
            // first entry is used instead.
            if (comboTargetCpu.SelectedIndex == -1)
            {
                comboTargetCpu.SelectedIndex = 0;
            }

            // User program file
            textUserFile.Text = Path.GetFileName(config.userProgramFile);
            // Only the file name of the user program goes into the path box above; the full path
            // stays in config and workConfig.
            textUserComment.Text = config.userComment;

            // Serial number
            if (config.serialNumberWrite)
            {
                // checkSerialNumber is set first so that the group is enabled before
                // checkSerialString decides whether the string box is editable.
                checkSerialNumber.Checked = true;
                // Written as uppercase hex without a 0x prefix, which the label beside the box
                // supplies. The check and update methods read it back as base 16.
                textWriteAddress.Text = config.writeAddress.ToString("X");
                if (config.serialString.Length > 0)
                {
                    checkSerialString.Checked = true;
                    textSerialString.Text = config.serialString;
                }
                else
                {
                    checkSerialString.Checked = false;
                    textSerialString.Text = "";
                }
                labelSerialStringLength.Text = config.serialStringLength.ToString();
                textSerialStartNumber.Text = config.startNumber.ToString();
                comboSerialNumberLength.SelectedValue = config.startNumberLength;
                textSerialNumberIncrement.Text = config.serialIncrement.ToString();
            }
            else
            {
                checkSerialNumber.Checked = false;
                textWriteAddress.Text = "";
                checkSerialString.Checked = false;
                textSerialString.Text = "";
                labelSerialStringLength.Text = "";
                textSerialStartNumber.Text = "";
                // Defaults for a disabled group are 8 bytes and increment 1, the same values
                // UpdateParameterSetting stores when writing is off.
                comboSerialNumberLength.SelectedValue = 8;
                textSerialNumberIncrement.Text = "1";
            }
            // A stored length outside 1..8 leaves no selection, and 8 is used then.
            if (comboSerialNumberLength.SelectedIndex == -1)
            {
                comboSerialNumberLength.SelectedValue = 8;
            }

            // Flach security key
            if (config.flashSecurity)
            {
                checkSecurityKey.Checked = true;
                // The stored password is never put into the box. Instead a row of '*' of the same
                // length is shown and kept in securityPassword, so later code can tell whether the
                // user typed a new one. For example, a 10-character password shows as ten
                // asterisks.
                securityPassword = new string('*', config.securityPassword.Length);
                textSecurityKeyPassword.Text = securityPassword;
            }
            else
            {
                checkSecurityKey.Checked = false;
                securityPassword = "";
                textSecurityKeyPassword.Text = "";
            }

            // Time out
            comboVerificationMethod.SelectedValue = config.verificationMethod;
            // A stored method that is neither 0 nor 1 falls back to 1, the Check Sum entry.
            if (comboVerificationMethod.SelectedIndex == -1)
            {
                comboVerificationMethod.SelectedValue = 1;
            }
            textTimeout.Text = config.timeOut.ToString();

            // Logs File Save Information
            textLogFolder.Text = config.logFolder;
            textLogFileHeader.Text = config.logHeader;
        }

        /// <summary>
        /// Display icdmini detect information
        /// </summary>
        private void DisplayDetectInformation(bool same = false)
        {
            string labelVersionName;
            string labelSerialNumberName;
            string wkVersion;
            string wkSerialNumber;

            // Redraws the ten slots from displayIcdInfo and, after a detection, decides which
            // slots get a red combo for placing new ICDs. errCount counts red slots, existsCount
            // empty slots, connectCount registered slots whose ICD was not found, and
            // selectedCount slots offered so far. ret turns false once any registered ICD is
            // connected.
            int errCount = 0;
            int existsCount = 0;
            bool comboMatchFlag = false;
            bool detectInfoMatchFlag = false;
            bool ret = true;
            int wkAddCount = 0;
            int selectedCount = 0;
            int connectCount = 0;
            Color settingColor = Color.Red;
            // wkAddCount is how many detected ICDs are not yet in a slot.
            if (newIcdIndex != null)
            {
                wkAddCount = newIcdIndex.Count();
            }

            // detectNone ends true only if every slot is empty. IcdConnectCheck reads it to decide
            // whether all found ICDs are new.
            detectNone = true;
            for (int i = 0; i < 10; i++)
            {
                // Check not detected
                if (displayIcdInfo[i].icdDllVersion == 0)
                {
                    // An empty slot (DLL version 0) shows blank labels and no combo.
                    labelVersionName = "labelVersion" + i.ToString("000");
                    tabDetect.Controls[labelVersionName].Text = "";
                    labelSerialNumberName = "labelSerialNumber" + i.ToString("000");
                    tabDetect.Controls[labelSerialNumberName].Text = "";

                    // Clear the dispay flag
                    comboMatchFlag = false;

                    existsCount++;
                }
                else
                {
                    // Check not information typing
                    if (detectExecute == false)
                    {
                        // icdDllVersion option
                        labelVersionName = "labelVersion" + i.ToString("000");
                        // Before any detection, or after Apply, a registered slot simply shows its
                        // stored version and serial number.
                        switch (displayIcdInfo[i].icdDllVersion)
                        {
                            // V1
                            default:
                                break;

                            // V2
                            case 2:
                                tabDetect.Controls[labelVersionName].Text = string.Format("{0} {1}", "ICDmini", displayIcdInfo[i].icdHWVersion);
                                break;

                            // V3
                            case 3:
                                wkVersion = "3.0";
                                tabDetect.Controls[labelVersionName].Text = string.Format("{0} {1}", "ICDmini", wkVersion);
                                break;
                        }

                        // Character string restriction check of "ICDmini Serial Number"
                        labelSerialNumberName = "labelSerialNumber" + i.ToString("000");
                        // Serial numbers longer than 20 characters are cut to their first 20 for
                        // display; the stored value is unchanged.
                        if (displayIcdInfo[i].icdSerialNumber.Length > 20)
                        {
                            wkSerialNumber = displayIcdInfo[i].icdSerialNumber.Substring(0, 20);
                        }
                        else
                        {
                            wkSerialNumber = displayIcdInfo[i].icdSerialNumber;
                        }
                        tabDetect.Controls[labelSerialNumberName].Text = wkSerialNumber;
                    }
                    // Check  there is no 0 display
                    else if (displayIcdInfo[i].icdHandle == 0)
                    {
                        // icdDllVersion option
                        labelVersionName = "labelVersion" + i.ToString("000");
                        // After a detection, a registered slot left with handle 0 had no matching
                        // ICD. Its labels are cleared, and when new ICDs exist it gets a red combo
                        // so that one of them can take its place.
                        tabDetect.Controls[labelVersionName].Text = "";
                        labelSerialNumberName = "labelSerialNumber" + i.ToString("000");
                        tabDetect.Controls[labelSerialNumberName].Text = "";

                        if (wkAddCount > 0)
                        {
                            comboMatchFlag = true;
                            errCount++;
                            selectedCount++;
                        }

                        // Clearing the serial marks the slot as vacant; UpdateDetectInformation
                        // later empties every slot whose serial is empty.
                        displayIcdInfo[i].icdSerialNumber = "";
                        connectCount++;
                    }
                    else
                    {
                        // icdDllVersion option
                        labelVersionName = "labelVersion" + i.ToString("000");
                        switch (displayIcdInfo[i].icdDllVersion)
                        {
                            // V1
                            default:
                                break;

                            // V2
                            case 2:
                                tabDetect.Controls[labelVersionName].Text = string.Format("{0} {1}", "ICDmini", displayIcdInfo[i].icdHWVersion);
                                break;

                            // V3
                            case 3:
                                wkVersion = "3.0";
                                tabDetect.Controls[labelVersionName].Text = string.Format("{0} {1}", "ICDmini", wkVersion);
                                break;
                        }

                        // Character string restriction check of "ICDmini Serial Number"
                        labelSerialNumberName = "labelSerialNumber" + i.ToString("000");
                        if (displayIcdInfo[i].icdSerialNumber.Length > 20)
                        {
                            wkSerialNumber = displayIcdInfo[i].icdSerialNumber.Substring(0, 20);
                        }
                        else
                        {
                            wkSerialNumber = displayIcdInfo[i].icdSerialNumber;
                        }
                        tabDetect.Controls[labelSerialNumberName].Text = wkSerialNumber;

                        // Clear the dispay flag
                        comboMatchFlag = false;
                        // A connected ICD exists
                        ret = false;
                    }

                    // Any slot with a DLL version holds a registered ICD, whatever its connection
                    // state, so not every slot is empty.
                    detectNone = false;
                }

                // Display of combobox
                comboIcdmini[i].Visible = comboMatchFlag;
                if (comboMatchFlag == false)
                {
                    // hidden
                    settingColor = SystemColors.Control;
                }
                else
                {
                    // display
                    settingColor = Color.Red;
                }
                // The version label behind a shown combo turns red so the slot stands out;
                // otherwise it gets the normal control colour.
                labelVersionName = "labelVersion" + i.ToString("000");
                tabDetect.Controls[labelVersionName].BackColor = settingColor;
            }

            if (wkAddCount > 0)
            {
                // If the vacated slots are too few for the new ICDs, empty slots are opened in
                // slot order until there is one per new ICD. For example, with 2 new ICDs, no
                // vacated slots and slots 0-2 in use, slots 3 and 4 get red combos.
                if (selectedCount < wkAddCount && existsCount > 0)
                {
                    // Setting of the combo box
                    for (int i = 0; i < 10; i++)
                    {
                        if (displayIcdInfo[i].icdDllVersion == 0)
                        {
                            if (selectedCount >= wkAddCount)
                            {
                                break;
                            }
                            selectedCount++;
                            comboIcdmini[i].Visible = true;

                            settingColor = Color.Red;
                            labelVersionName = "labelVersion" + i.ToString("000");
                            tabDetect.Controls[labelVersionName].BackColor = settingColor;
                            errCount++;
                        }
                    }
                }

                // When there are at most as many red slots as new ICDs, each red slot must take an
                // ICD. The blank first entry is removed from every list, and the red slots are
                // preselected with the new ICDs in order: the first red slot gets entry 0, the
                // next entry 1.
                if (selectedCount <= wkAddCount)
                {
                    int wkData = 0;

                    // Clear of list
                    for (int i = 0; i < 10; i++)
                    {
                        // RemoveAt(0) drops the blank -1 entry that InitCombo_DetectIcdmini placed
                        // first. InitCombo_DetectIcdmini must therefore have rebuilt the lists
                        // since the last removal.
                        listIcdmini[i].RemoveAt(0);

                        // Setting of the combo box
                        comboIcdmini[i].DataSource = null;
                        comboIcdmini[i].DisplayMember = "Description";
                        comboIcdmini[i].ValueMember = "Value";
                        comboIcdmini[i].DataSource = listIcdmini[i];
                        if (comboIcdmini[i].Visible)
                        {
                            if (wkData < wkAddCount)
                            {
                                // Selecting an item raises SelectedIndexChanged, which writes the
                                // chosen ICD's version into the slot's label.
                                comboIcdmini[i].SelectedIndex = wkData;
                                wkData++;
                            }
                            else
                            {
                                comboIcdmini[i].SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            comboIcdmini[i].SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    // Select of the combo box
                    int wkData = 0;
                    // Here there are more red slots than new ICDs, as when several registered ICDs
                    // went missing. The blank entry stays; the first red slots get the new ICDs,
                    // index wkData + 1 skipping the blank, and the rest start blank. For example,
                    // with 3 vacated slots and 1 new ICD, the first slot takes it and the other
                    // two stay blank.
                    for (int i = 0; i < 10; i++)
                    {
                        if (comboIcdmini[i].Visible)
                        {
                            if (wkData < wkAddCount)
                            {
                                comboIcdmini[i].SelectedIndex = wkData + 1;
                                wkData++;
                            }
                            else
                            {
                                comboIcdmini[i].SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            comboIcdmini[i].SelectedIndex = -1;
                        }
                    }

                }

            }

            // Warning message
            if (errCount > 0)
            {
                // errCount > 0 means at least one red slot awaits a choice, and this message takes
                // precedence over the decrease notice.
                string msg0 = "Please select \"ICDmini Serial Number\" in the column displayed in red.";
                MessageBox.Show(msg0, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (ret == false && connectCount > 0)
            {
                // Shown when some registered ICDs are connected and at least one other registered
                // ICD was not found.
                string msg0 = "The number of connected \"ICDmini\" has decreased.";
                MessageBox.Show(msg0, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Message for no update
            if (same && ret == false)
            {
                // Only for a fresh detection in which some registered ICD is connected: if no
                // slot's DLL version or serial differs from backIcdInfo and nothing new was found,
                // the user is told nothing changed.
                detectInfoMatchFlag = false;
                for (int i = 0; i < 10; i++)
                {
                    if (displayIcdInfo[i].icdDllVersion != backIcdInfo[i].icdDllVersion || displayIcdInfo[i].icdSerialNumber != backIcdInfo[i].icdSerialNumber)
                    {
                        detectInfoMatchFlag = true;
                        break;
                    }
                }
                if (detectInfoMatchFlag == false && wkAddCount == 0)
                {
                    string msg0 = "There is no change from the previous detection result.";
                    MessageBox.Show(msg0, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Initialize of the control
        /// </summary>
        private void FormInit()
        {

            string wkName = "";

            // Set the font
            Font wkFont = Control.DefaultFont;
            // Replaces the fixed fonts from InitializeComponent with the default font family at 10
            // points for the path and name fields.
            labelParameterFile.Font = new Font(wkFont.Name, 10f);
            textUserFile.Font = new Font(wkFont.Name, 10f);
            textUserComment.Font = new Font(wkFont.Name, 10f);
            textLogFolder.Font = new Font(wkFont.Name, 10f);
            textLogFileHeader.Font = new Font(wkFont.Name, 10f);

            // Create an instance
            listIcdmini = new List<DataList>[10];
            // All three ICD tables hold 10 entries, one per slot on the Detect page; every loop in
            // the form uses this count.
            checkIcdInfo = new Constants.ICD_INFO[10];
            displayIcdInfo = new Constants.ICD_INFO[10];
            backIcdInfo = new Constants.ICD_INFO[10];
            for (int i = 0; i < 10; i++)
            {
                listIcdmini[i] = new List<DataList>();
                checkIcdInfo[i] = new Constants.ICD_INFO();
                checkIcdInfo[i].icdHandle = 0;
                checkIcdInfo[i].icdDllVersion = 0;
                checkIcdInfo[i].icdHWVersion = "";
                checkIcdInfo[i].icdFWVersion = "";
                checkIcdInfo[i].icdSerialNumber = "";
                displayIcdInfo[i] = new Constants.ICD_INFO();
                displayIcdInfo[i].icdHandle = 0;
                displayIcdInfo[i].icdDllVersion = 0;
                displayIcdInfo[i].icdHWVersion = "";
                displayIcdInfo[i].icdFWVersion = "";
                displayIcdInfo[i].icdSerialNumber = "";
                backIcdInfo[i] = new Constants.ICD_INFO();
                backIcdInfo[i].icdHandle = 0;
                backIcdInfo[i].icdDllVersion = 0;
                backIcdInfo[i].icdHWVersion = "";
                backIcdInfo[i].icdFWVersion = "";
                backIcdInfo[i].icdSerialNumber = "";
            }
            comboIcdmini = new ComboBox[10];
            for (int i = 0; i < 10; i++)
            {
                // Character string restriction check of "ICDmini Serial Number"
                wkName = "labelSerialNumber" + i.ToString("000");
                // The serial-number label is blanked, and the combo for the same slot is created
                // with that label's location and size so that it covers it exactly.
                tabDetect.Controls[wkName].Text = "";

                // Create the combo box
                comboIcdmini[i] = new ComboBox();
                comboIcdmini[i].BackColor = Color.Red;
                // OwnerDrawFixed routes painting through Event_ComboBox_DrawItem, which supplies
                // the red background.
                comboIcdmini[i].DrawMode = DrawMode.OwnerDrawFixed;
                comboIcdmini[i].DropDownStyle = ComboBoxStyle.DropDownList;
                comboIcdmini[i].FormattingEnabled = true;
                comboIcdmini[i].Location = tabDetect.Controls[wkName].Location;
                comboIcdmini[i].Name = "comboIcdmini" + i.ToString("000");
                comboIcdmini[i].Size = tabDetect.Controls[wkName].Size;
                // Tag carries the slot number, which Event_comboIcdmini_SelectedIndexChanged reads
                // back to find the slot's version label.
                comboIcdmini[i].Tag = i;
                comboIcdmini[i].Visible = false;
                comboIcdmini[i].DrawItem += new DrawItemEventHandler(Event_ComboBox_DrawItem);
                comboIcdmini[i].SelectedIndexChanged += new EventHandler(Event_comboIcdmini_SelectedIndexChanged);
                tabDetect.Controls.Add(comboIcdmini[i]);
                // BringToFront places the combo above the label it covers, so a visible combo
                // hides the label.
                comboIcdmini[i].BringToFront();
            }
            // Target CPU
            InitCombo_TargetCpu();
            // Serial Number Length
            InitCombo_SerialNumberLength();
            // Verification Method
            InitCombo_VerificationMethod();

            // Parameter file
            labelParameterFile.Text = Program.iniFile;
            // User program file
            textUserFile.Text = "";
            textUserComment.Text = "";
            // Serial number
            checkSerialNumber.Checked = false;
            textWriteAddress.Text = "";
            textSerialString.Text = "";
            labelSerialStringLength.Text = "0";
            textSerialStartNumber.Text = "";
            // The length combo has already been bound by InitCombo_SerialNumberLength, so a value
            // can be selected here.
            comboSerialNumberLength.SelectedValue = 8;
            textSerialNumberIncrement.Text = "1";
            // Flash Security key
            checkSecurityKey.Checked = false;
            textSecurityKeyPassword.Text = "";
            // Time out
            textTimeout.Text = "";
            //  save log file
            textLogFolder.Text = "";
            textLogFileHeader.Text = "";

            // Does not correspond to serial number writing.
            textWriteAddress.Enabled = false;
            // Setting Checked to false above raises no CheckedChanged when the box was already
            // unchecked, so the dependent controls are disabled explicitly.
            checkSerialString.Enabled = false;
            textSerialString.Enabled = false;
            textSerialStartNumber.Enabled = false;
            comboSerialNumberLength.Enabled = false;
            textSerialNumberIncrement.Enabled = false;
            // Does not correspond to security code
            textSecurityKeyPassword.Enabled = false;

        }

        /// <summary>
        /// Initialize and set the control
        /// </summary>
        private void FormSet()
        {
            // Button detection flag
            detectExecute = false;
            // FormSet runs at load and after a parameter file is loaded or created. It resets
            // every detection and button flag, so callers that need loadFile or newParameterFile
            // must set them after it returns.
            detectReset = false;
            detectNone = false;

            // Button flag
            userFileChange = false;
            loadFile = false;

            for (int i = 0; i < 10; i++)
            {
                checkIcdInfo[i].icdHandle = 0;
                checkIcdInfo[i].icdDllVersion = 0;
                checkIcdInfo[i].icdHWVersion = "";
                checkIcdInfo[i].icdFWVersion = "";
                checkIcdInfo[i].icdSerialNumber = "";
                displayIcdInfo[i].icdHandle = 0;
                displayIcdInfo[i].icdDllVersion = 0;
                displayIcdInfo[i].icdHWVersion = "";
                displayIcdInfo[i].icdFWVersion = "";
                displayIcdInfo[i].icdSerialNumber = "";
                backIcdInfo[i].icdHandle = 0;
                backIcdInfo[i].icdDllVersion = 0;
                backIcdInfo[i].icdHWVersion = "";
                backIcdInfo[i].icdFWVersion = "";
                backIcdInfo[i].icdSerialNumber = "";
            }

            // Parameter File
            if (labelParameterFile.Text == "")
            {
                // Without a parameter file the pages and OK stay disabled until the user chooses
                // one with the parameter-file browse button.
                tabConfigrations.Enabled = false;
                buttonOk.Enabled = false;
            }
            else
            {
                tabConfigrations.Enabled = true;
                buttonOk.Enabled = true;
            }

            // Information display setting value
            DataSet();
            for (int i = 0; i < 10; i++)
            {
                // backIcdInfo is taken from config after DataSet. It is the committed state that
                // ChangeCheckDetectInformation compares against and ChangeBackDetectInformation
                // restores.
                backIcdInfo[i].icdHandle = config.detectInfo[i].icdHandle;
                backIcdInfo[i].icdDllVersion = config.detectInfo[i].icdDllVersion;
                backIcdInfo[i].icdHWVersion = config.detectInfo[i].icdHWVersion;
                backIcdInfo[i].icdFWVersion = config.detectInfo[i].icdFWVersion;
                backIcdInfo[i].icdSerialNumber = config.detectInfo[i].icdSerialNumber;
            }

            // Backup
            backTargetCpu = comboTargetCpu.SelectedValue.ToString();
            // The snapshots are read from the controls after DataSet has filled them, so they
            // match the screen exactly and later comparisons see only the user's own edits.
            backUserFile = textUserFile.Text;
            backUserComment = textUserComment.Text;
            backSerialNumber = checkSerialNumber.Checked;
            backWriteAddress = textWriteAddress.Text;
            backSerialString = textSerialString.Text;
            backSerialStartNumber = textSerialStartNumber.Text;
            backSerialNumberLength = comboSerialNumberLength.SelectedValue.ToString();
            backSerialNumberIncrement = textSerialNumberIncrement.Text;
            backSecurityKey = checkSecurityKey.Checked;
            backSecurityKeyVersion = labelSecurityKeyVersion.Text;
            backSecurityKeyPassword = textSecurityKeyPassword.Text;
            backVerificationMethod = comboVerificationMethod.SelectedValue.ToString();
            backTimeout = textTimeout.Text;
            backLogFolder = textLogFolder.Text;
            backLogFileHeader = textLogFileHeader.Text;
        }

        /// <summary>
        /// Update the set value
        /// </summary>
        private void FormUpdate()
        {
            string wkPath;
            string wkKey;

            // Parameter file path
            Program.iniFile = labelParameterFile.Text;
            // The chosen parameter file becomes the program's current file and is recorded in the
            // settings.
            Program.settings.parameterFile = Program.iniFile;

            // Update of the values
            UpdateDetectInformation(false);
            // All three pages are committed again here, because a page the user never left was
            // never committed. Check has already validated their values.
            UpdateLogSetting();
            UpdateParameterSetting();

            // Copy values to be operated on the updated configurations class
            Program.config.DataCopy(workConfig);

            // Save to file the updated the configuration
            Program.config.dataAlloc = false;
            // The copied configuration is saved to the chosen parameter file before the user
            // program is encrypted into the same path.
            Program.config.SaveFile(Program.iniFile);

            // Log setting
            wkPath = Program.userPath;
            // An empty log folder means logs go to Program.userPath.
            if (Program.config.logFolder != "")
            {
                wkPath = Program.config.logFolder;
            }
            Program.logFile.LogFileSetting(wkPath, Program.config.logHeader);

            // User program
            wkKey = userProgramBaseKey;
            // Uses the same derivation as the parameter-file load, now with the saved password, so
            // the program encrypted here decrypts when the file is loaded again.
            if (Program.config.securityPassword.Length > 0)
            {
                wkKey = wkKey.Replace(wkKey.Substring(0, Program.config.securityPassword.Length), Program.config.securityPassword);
            }

            // Translated files to user programs
            bool encrypted = true;
            if (userFileChange)
            {
                // A newly chosen user program, or one marked because the security setting changed,
                // is encrypted from its path into the parameter file.
                encrypted = CommonLibrary.UserProgramEncrypt(Program.config.userProgramFile, Program.iniFile, wkKey);
            }
            // Encrypt loaded user programs
            else if (loadFile)
            {
                // A program taken from a loaded parameter file is encrypted again from its
                // decrypted copy in tempFile. When neither flag is set, nothing is encrypted and
                // encrypted stays true.
                encrypted = CommonLibrary.UserProgramEncrypt(tempFile, Program.iniFile, wkKey);
            }
            // The parameter file keeps its previous user program
            if (!encrypted)
            {
                MessageBox.Show("The user program could not be saved to the parameter file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Detecting the ICD
        /// </summary>
        private bool IcdConnectCheck()
        {
            // Asks the device DLL for up to 10 connected ICDs and sorts the usable ones by serial
            // into checkIcdInfo. After a reset, or when no slot is registered, all of them are
            // new. Otherwise each is matched to a registered slot in displayIcdInfo by DLL version
            // and serial, and unmatched ones go into newIcdIndex. A DLL failure or a repeated
            // serial returns false and clears checkIcdInfo.
            bool ret = true;
            int retc = 0;

            string wkIcdHw = "";
            string wkIcdFw = "";
            string wkSerial = "";
            string icdVersion = "";
            string wkSerialNumber = "";
            bool matchFlag = false;
            long checkNumber = 0;
            long errorNumber = 0;
            long multipleSearchNumber = 0;
            long searchNumber = 0;
            int[] addIcd = null;
            string wkmsg0 = "";

            // ICD Check
            MultiProgrammerDll.ICD_INFO[] connectedIcd = new MultiProgrammerDll.ICD_INFO[10];

            // Check detectable connections
            checkNumber = 0;
            searchNumber = 0;
            // A non-zero result is reported as too many ICDs. checkNumber receives how many
            // entries of connectedIcd were filled.
            retc = MultiProgrammerDll.ICD_GetConnectedICD(10, ref checkNumber, ref connectedIcd);
            if (retc == 0)
            {
                // The previous detection result is cleared so that the insertion sort below starts
                // from empty slots.
                for (int i = 0; i < 10; i++)
                {
                    checkIcdInfo[i].icdHandle = 0;
                    checkIcdInfo[i].icdDllVersion = 0;
                    checkIcdInfo[i].icdHWVersion = "";
                    checkIcdInfo[i].icdFWVersion = "";
                    checkIcdInfo[i].icdSerialNumber = "";
                }

                // Obtaining information about all ICDs
                for (int i = 0; i < checkNumber; i++)
                {
                    // Serial Number
                    wkSerialNumber = Encoding.ASCII.GetString(connectedIcd[i].icdSerialNumber);
                    // The serial number arrives as a fixed-size ASCII buffer, so trailing NUL
                    // bytes and then trailing spaces are trimmed.
                    wkSerialNumber = wkSerialNumber.TrimEnd(new char[] { (char)0x00 });
                    wkSerialNumber = wkSerialNumber.TrimEnd();

                    // only MultiProgrammer
                    if (wkSerialNumber != "")
                    {
                        // Insert sort
                        matchFlag = false;
                        // Insertion sort by serial number: the ICD goes into the first empty slot
                        // or in front of the first larger serial. For example, with serials "B"
                        // then "A", B lands in slot 0; A compares lower, so B shifts to slot 1 and
                        // A takes slot 0.
                        for (int j = 0; j < 10; j++)
                        {
                            if (checkIcdInfo[j].icdDllVersion == 0)
                            {
                                matchFlag = true;
                            }
                            else
                            {
                                int icdResult = wkSerialNumber.CompareTo(checkIcdInfo[j].icdSerialNumber);
                                // Every entry from j through slot 8 moves one place down,
                                // overwriting whatever was in slot 9.
                                if (icdResult == -1)
                                {
                                    for (int z = 10 - 2; z >= j; z--)
                                    {
                                        // Copy to the next data
                                        checkIcdInfo[z + 1].icdHandle = checkIcdInfo[z].icdHandle;
                                        checkIcdInfo[z + 1].icdDllVersion = checkIcdInfo[z].icdDllVersion;
                                        checkIcdInfo[z + 1].icdHWVersion = checkIcdInfo[z].icdHWVersion;
                                        checkIcdInfo[z + 1].icdFWVersion = checkIcdInfo[z].icdFWVersion;
                                        checkIcdInfo[z + 1].icdSerialNumber = checkIcdInfo[z].icdSerialNumber;
                                    }
                                    matchFlag = true;
                                }
                                else if (icdResult == 0 && checkIcdInfo[j].icdDllVersion == connectedIcd[i].icdDllVersion)
                                {
                                    // The same serial with the same DLL version counts as a
                                    // duplicate. Scanning continues, and the whole detection is
                                    // refused afterwards.
                                    multipleSearchNumber++;
                                }
                            }
                            if (matchFlag)
                            {
                                checkIcdInfo[j].icdHandle = connectedIcd[i].icdHandle;
                                checkIcdInfo[j].icdDllVersion = connectedIcd[i].icdDllVersion;

                                // Version information
                                // icdVersion = HW_FW
                                icdVersion = Encoding.ASCII.GetString(connectedIcd[i].icdVersion);
                                // The version buffer holds the hardware version in its first 4
                                // characters and the firmware version in the next 4, each padded
                                // with trailing spaces.
                                wkIcdHw = icdVersion.Substring(0, 4);
                                checkIcdInfo[j].icdHWVersion = wkIcdHw.TrimEnd();
                                wkIcdFw = icdVersion.Substring(4, 4);
                                checkIcdInfo[j].icdFWVersion = wkIcdFw.TrimEnd();

                                // Serial number
                                wkSerialNumber = Encoding.ASCII.GetString(connectedIcd[i].icdSerialNumber);
                                wkSerialNumber = wkSerialNumber.TrimEnd(new char[] { (char)0x00 });
                                wkSerialNumber = wkSerialNumber.TrimEnd();
                                checkIcdInfo[j].icdSerialNumber = wkSerialNumber;

                                // searchNumber counts sorted entries, which fill checkIcdInfo from
                                // index 0 without gaps.
                                searchNumber++;

                                break;
                            }
                        }

                    }
                    // The time of the error
                    else
                    {
                        // Version information
                        // icdVersion = HW_FW
                        icdVersion = Encoding.ASCII.GetString(connectedIcd[i].icdVersion);
                        wkIcdHw = icdVersion.Substring(0, 4);
                        wkIcdHw = wkIcdHw.TrimEnd();
                        wkIcdFw = icdVersion.Substring(4, 4);
                        wkIcdFw = wkIcdFw.TrimEnd();

                        // An ICD that reports no serial number cannot be used. It is counted in
                        // errorNumber and logged as a failed detection with its versions, DLL
                        // version 3 showing hardware "3.0".
                        errorNumber++;

                        // Version display process
                        switch (connectedIcd[i].icdDllVersion)
                        {
                            // V2
                            case 2:
                                break;

                            // V3
                            case 3:
                                wkIcdHw = "3.0";
                                break;
                        }

                        // Log
                        wkmsg0 = string.Format("Detect,NG,ICDmini{0},V{1},ICD SN:", wkIcdHw, wkIcdFw);
                        Program.logFile.WriteLog(wkmsg0);
                    }
                }
                // Detected ICD choice
                if (detectReset)
                {
                    // After a reset every found ICD is treated as new, whatever slots are
                    // registered.
                    detectNone = true;
                }
                else if (detectNone == false)
                {
                    // Otherwise all found ICDs are new only when config has no registered slot. A
                    // detectNone already set true by DisplayDetectInformation is kept.
                    detectNone = true;
                    for (int j = 0; j < 10; j++)
                    {
                        if (config.detectInfo[j].icdDllVersion != 0)
                        {
                            detectNone = false;
                            break;
                        }
                    }
                }

                // "ICDmini Serial Number" information
                addIcd = null;
                if (detectNone)
                {
                    // Clear of display information
                    for (int i = 0; i < 10; i++)
                    {
                        displayIcdInfo[i].icdHandle = 0;
                        displayIcdInfo[i].icdDllVersion = 0;
                        displayIcdInfo[i].icdHWVersion = "";
                        displayIcdInfo[i].icdFWVersion = "";
                        displayIcdInfo[i].icdSerialNumber = "";
                    }

                    // Add
                    for (int i = 0; i < searchNumber; i++)
                    {
                        // addIcd collects indexes into checkIcdInfo; here it becomes
                        // 0..searchNumber-1, one entry per found ICD.
                        int addLength = 0;
                        if (addIcd != null)
                        {
                            addLength = addIcd.Length;
                        }
                        Array.Resize<int>(ref addIcd, addLength + 1);
                        addIcd[addLength] = i;
                    }
                }
                else
                {
                    // Copy to be leave display information
                    for (int i = 0; i < 10; i++)
                    {
                        // Slots are reloaded from config with handle 0, so after matching, a
                        // registered slot keeps handle 0 only if its ICD was not found.
                        // DisplayDetectInformation relies on this.
                        displayIcdInfo[i].icdHandle = 0;
                        displayIcdInfo[i].icdDllVersion = config.detectInfo[i].icdDllVersion;
                        displayIcdInfo[i].icdHWVersion = config.detectInfo[i].icdHWVersion;
                        displayIcdInfo[i].icdFWVersion = config.detectInfo[i].icdFWVersion;
                        displayIcdInfo[i].icdSerialNumber = config.detectInfo[i].icdSerialNumber;
                    }

                    // Addition link
                    for (int i = 0; i < searchNumber; i++)
                    {
                        matchFlag = false;
                        for (int j = 0; j < 10; j++)
                        {
                            // A found ICD belongs to a slot when both DLL version and serial
                            // number match. The slot then receives the live handle and versions,
                            // and the match is logged with the slot number.
                            if (checkIcdInfo[i].icdDllVersion == displayIcdInfo[j].icdDllVersion && checkIcdInfo[i].icdSerialNumber == displayIcdInfo[j].icdSerialNumber)
                            {
                                displayIcdInfo[j].icdHandle = checkIcdInfo[i].icdHandle;
                                displayIcdInfo[j].icdHWVersion = checkIcdInfo[i].icdHWVersion;
                                displayIcdInfo[j].icdFWVersion = checkIcdInfo[i].icdFWVersion;

                                matchFlag = true;

                                // Version display process
                                switch (displayIcdInfo[j].icdDllVersion)
                                {
                                    // V2
                                    case 2:
                                        wkIcdHw = displayIcdInfo[j].icdHWVersion;
                                        wkIcdFw = displayIcdInfo[j].icdFWVersion;
                                        wkSerial = displayIcdInfo[j].icdSerialNumber;
                                        break;

                                    // V3
                                    case 3:
                                        wkIcdHw = "3.0";
                                        wkIcdFw = displayIcdInfo[j].icdFWVersion;
                                        wkSerial = displayIcdInfo[j].icdSerialNumber;
                                        break;
                                }

                                // Log
                                wkmsg0 = string.Format("Detect,OK,ICDmini{0},V{1},ICD SN:{2},No{3}", wkIcdHw, wkIcdFw, wkSerial, j.ToString());
                                Program.logFile.WriteLog(wkmsg0);

                                break;
                            }
                        }
                        // A found ICD that matches no registered slot is appended to addIcd as
                        // new.
                        if (matchFlag == false)
                        {
                            int addLength = 0;
                            if (addIcd != null)
                            {
                                addLength = addIcd.Length;
                            }
                            Array.Resize<int>(ref addIcd, addLength + 1);
                            addIcd[addLength] = i;
                        }
                    }
                }
            }
            // Error message
            else
            {
                // Maximum value of overflow of the number of detected
                wkmsg0 = string.Format("Detect is invalid. Detected \"ICDmini Serial Number\" is over {0}.", 10);
                MessageBox.Show(wkmsg0, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret = false;
            }
            // A repeated serial number makes the whole detection invalid.
            if (ret && multipleSearchNumber > 0)
            {
                // Multiple connection detection
                wkmsg0 = "Detect is invalid.\nThere are the same as \"ICDmini Serial Number\" item two or more.";
                MessageBox.Show(wkmsg0, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret = false;
            }

            // "ICDmini Serial Number" information
            if (ret)
            {
                // newIcdIndex is set only on success, and the combo lists are rebuilt from it at
                // once. DisplayDetectInformation then removes their blank entries as needed.
                newIcdIndex = null;
                if (addIcd != null)
                {
                    newIcdIndex = new int[addIcd.Length];
                    for (int i = 0; i < addIcd.Length; i++)
                    {
                        newIcdIndex[i] = addIcd[i];
                    }
                }

                // Initialize the combo box
                InitCombo_DetectIcdmini();

                // errorNumber == checkNumber also covers the case where no ICD was reported at all
                // (0 == 0).
                if (errorNumber == checkNumber)
                {
                    // Information display setting value(Not detected)
                    wkmsg0 = "Detected \"ICDmini Serial Number\" is 0.";
                    MessageBox.Show(wkmsg0, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (errorNumber > 0)
                {
                    // Information display setting value(Not detected)
                    wkmsg0 = string.Format("Not detected \"ICDmini Serial Number\" is {0}.", errorNumber);
                    MessageBox.Show(wkmsg0, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Clear of check information
                for (int i = 0; i < 10; i++)
                {
                    // On failure the detection result is discarded, so a later Apply or page
                    // change cannot use it.
                    checkIcdInfo[i].icdHandle = 0;
                    checkIcdInfo[i].icdDllVersion = 0;
                    checkIcdInfo[i].icdHWVersion = "";
                    checkIcdInfo[i].icdFWVersion = "";
                    checkIcdInfo[i].icdSerialNumber = "";
                }
            }

            return ret;
        }

        /// <summary>
        /// ICDmini List initialization of Detect information
        /// </summary>
        private void InitCombo_DetectIcdmini()
        {
            string wkSerialNumber = "";

            // Setting of the combo box
            for (int i = 0; i < 10; i++)
            {
                // Update the list
                listIcdmini[i].Clear();
                // Every list starts with the blank entry (value -1), followed by one entry per new
                // ICD. Each entry's value is the ICD's index in checkIcdInfo and its text the
                // serial cut to 20 characters, so all ten lists are identical.
                listIcdmini[i].Add(new DataList(-1, ""));
                if (newIcdIndex != null)
                {
                    for (int j = 0; j < newIcdIndex.Length; j++)
                    {
                        // Character string restriction check of "ICDmini Serial Number"
                        if (checkIcdInfo[newIcdIndex[j]].icdSerialNumber.Length > 20)
                        {
                            wkSerialNumber = checkIcdInfo[newIcdIndex[j]].icdSerialNumber.Substring(0, 20);
                        }
                        else
                        {
                            wkSerialNumber = checkIcdInfo[newIcdIndex[j]].icdSerialNumber;
                        }
                        listIcdmini[i].Add(new DataList(newIcdIndex[j], wkSerialNumber));
                    }
                }

                // Setting of the combo box
                comboIcdmini[i].Visible = false;
                // Each combo is hidden and rebound with no selection; DisplayDetectInformation
                // later decides which to show.
                comboIcdmini[i].DataSource = null;
                comboIcdmini[i].DisplayMember = "Description";
                comboIcdmini[i].ValueMember = "Value";
                comboIcdmini[i].DataSource = listIcdmini[i];
                comboIcdmini[i].SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Initialize the serial number legth list
        /// </summary>
        private void InitCombo_SerialNumberLength()
        {
            List<DataList> wkCombo = new List<DataList>();
            wkCombo.Clear();
            // Lengths of 1 to 8 bytes, each with the number as both value and display text.
            for (int i = 1; i <= 8; i++)
            {
                wkCombo.Add(new DataList(i, i.ToString()));
            }
            // Any items set in InitializeComponent are cleared before binding. DisplayMember and
            // ValueMember name the DataList members that give the text and SelectedValue.
            comboSerialNumberLength.Items.Clear();
            comboSerialNumberLength.DataSource = null;
            comboSerialNumberLength.DisplayMember = "Description";
            comboSerialNumberLength.ValueMember = "Value";
            comboSerialNumberLength.DataSource = wkCombo;
        }

        /// <summary>
        /// Initialize the TargetCpu list
        /// </summary>
        private void InitCombo_TargetCpu()
        {
            bool ret;
            List<DataList> wkCombo = new List<DataList>();
            wkCombo.Clear();
            ret = Directory.Exists(Program.mcuPath);
            if (ret)
            {
                // Each subfolder of Program.mcuPath is one selectable CPU, valued by its folder
                // name. Names starting with "17" are shown with an "S1C" prefix; for example,
                // folder "17ABC" shows as "S1C17ABC".
                string[] wkDirectory = Directory.GetDirectories(Program.mcuPath);
                if (wkDirectory.Length > 0)
                {
                    for (int i = 0; i < wkDirectory.Length; i++)
                    {
                        DirectoryInfo wkDi = new System.IO.DirectoryInfo(wkDirectory[i]);
                        if (wkDi.Name.Length >= 2 && wkDi.Name.Substring(0, 2) == "17")
                        {
                            wkCombo.Add(new DataList(wkDi.Name, string.Format("S1C{0}", wkDi.Name)));
                        }
                        else
                        {
                            wkCombo.Add(new DataList(wkDi.Name, wkDi.Name));
                        }
                    }
                }
            }
            if (wkCombo.Count == 0)
            {
                // With no folders, a single "none" entry with an empty value is added, and
                // CheckParameterSetting refuses that value.
                wkCombo.Add(new DataList("", "none"));
            }
            comboTargetCpu.Items.Clear();
            comboTargetCpu.DataSource = null;
            comboTargetCpu.DisplayMember = "Description";
            comboTargetCpu.ValueMember = "Value";
            comboTargetCpu.DataSource = wkCombo;
        }

        /// <summary>
        /// Initialize the VerificationMethod list
        /// </summary>
        private void InitCombo_VerificationMethod()
        {
            List<DataList> wkCombo = new List<DataList>();
            wkCombo.Clear();
            // The items 1 to 8 set in InitializeComponent are replaced by two bound entries: 0 for
            // full comparison and 1 for checksum.
            wkCombo.Add(new DataList(0, "All Data Comparison"));
            wkCombo.Add(new DataList(1, "Check Sum"));
            comboVerificationMethod.Items.Clear();
            comboVerificationMethod.DataSource = null;
            comboVerificationMethod.DisplayMember = "Description";
            comboVerificationMethod.ValueMember = "Value";
            comboVerificationMethod.DataSource = wkCombo;
        }

        /// <summary>
        /// Reading the properties files.
        /// </summary>
        private void ReadPropertiesFile(string mcu)
        {
            string wkPath;
            // Builds the path of the CPU's properties file inside its folder. For example, "17ABC"
            // gives mcuPath\17ABC\S1C17ABC.properties and "XYZ" gives mcuPath\XYZ\XYZ.properties.
            // Names shorter than 2 characters also get the S1C prefix.
            if (mcu.Length < 2)
            {
                wkPath = string.Format(@"{0}\{1}\S1C{2}.properties", Program.mcuPath, mcu, mcu);
            }
            else if (mcu.Substring(0, 2) == "17")
            {
                wkPath = string.Format(@"{0}\{1}\S1C{2}.properties", Program.mcuPath, mcu, mcu);
            }
            else
            {
                wkPath = string.Format(@"{0}\{1}\{2}.properties", Program.mcuPath, mcu, mcu);
            }
            bool ret = File.Exists(wkPath);
            string version = "";
            int wkIndex = 0;
            if (ret)
            {
                // Each line is searched for the three keys anywhere in it, and a key's value is
                // the text after the first '=' with spaces trimmed.
                string[] properties = File.ReadAllLines(wkPath, System.Text.Encoding.Default);
                foreach (string linebuf in properties)
                {
                    // User Security Version
                    wkIndex = linebuf.IndexOf("usersecurity.version");
                    if (wkIndex >= 0)
                    {
                        // Getting a value and check
                        string[] val = linebuf.Split(new char[] { '=' });
                        version = val[1].Trim();
                    }
                    // Key minimum length
                    wkIndex = linebuf.IndexOf("usersecurity.length_min");
                    if (wkIndex >= 0)
                    {
                        // Getting a value
                        string[] val = linebuf.Split(new char[] { '=' });
                        string keyLength = val[1].Trim();
                        int keyMin = 0;
                        // A value that is not an integer is ignored, and a key missing from the
                        // file leaves the previous limit. Limits can therefore carry over from a
                        // previously selected CPU; the starting limits are 6 and 12.
                        if (Int32.TryParse(keyLength, out keyMin) == true)
                        {
                            keyLengthMin = keyMin;
                        }
                    }
                    // Key maximum length
                    wkIndex = linebuf.IndexOf("usersecurity.length_max");
                    if (wkIndex >= 0)
                    {
                        // Getting a value
                        string[] val = linebuf.Split(new char[] { '=' });
                        string keyLength = val[1].Trim();
                        int keyMax = 0;
                        if (Int32.TryParse(keyLength, out keyMax) == true)
                        {
                            keyLengthMax = keyMax;
                        }
                    }
                }
            }
            // Provides Security key
            if (version != "")
            {
                // A non-empty version means the CPU offers a security key. The check box becomes
                // available but unchecked, the password is cleared, and the box is limited to the
                // maximum key length.
                checkSecurityKey.Enabled = true;
                textSecurityKeyPassword.Enabled = false;
                checkSecurityKey.Checked = false;
                labelSecurityKeyVersion.Text = version;
                textSecurityKeyPassword.Text = "";
                textSecurityKeyPassword.MaxLength = keyLengthMax;
            }
            // Not provides Security key
            else
            {
                // Without a version the security key cannot be used. In either branch any previous
                // check and password are dropped.
                checkSecurityKey.Enabled = false;
                textSecurityKeyPassword.Enabled = false;
                checkSecurityKey.Checked = false;
                labelSecurityKeyVersion.Text = "";
                textSecurityKeyPassword.Text = "";
            }
        }

        /// <summary>
        /// ToolTip setting of specified control
        /// </summary>
        private void SetToolTip(Control sender, int width)
        {
            // Get control size
            Size wkSize = TextRenderer.MeasureText(sender.Text, sender.Font);

            // Comparison between the width of the string and the width of the control
            if (width < wkSize.Width)
            {
                // ToolTip
                dispToolTip.SetToolTip(sender, sender.Text);
            }
            else
            {
                // Erase the ToolTip
                dispToolTip.SetToolTip(sender, "");
            }
        }

        /// <summary>
        /// Save of Detect Information
        /// </summary>
        private void UpdateDetectInformation(bool save)
        {
            // Commits the Detect page. Combo choices move into displayIcdInfo, vacated slots are
            // emptied, and any detected ICD still without a slot is placed in a free one. The
            // result is written into workConfig and config and becomes the new backIcdInfo. With
            // save true, Program.config and the parameter file are updated as well.
            bool addFlag = false;
            bool icdFound = false;

            // Update the detection value
            for (int i = 0; i < 10; i++)
            {
                if (comboIcdmini[i].Visible)
                {
                    // A red combo left blank empties its slot; otherwise the slot takes the chosen
                    // ICD's data from checkIcdInfo.
                    int infoIndex = Convert.ToInt32(comboIcdmini[i].SelectedValue);
                    if (infoIndex == -1)
                    {
                        // Clear the display detection value (Not detected, No Connected)
                        displayIcdInfo[i].icdHandle = 0;
                        displayIcdInfo[i].icdDllVersion = 0;
                        displayIcdInfo[i].icdHWVersion = "";
                        displayIcdInfo[i].icdFWVersion = "";
                        displayIcdInfo[i].icdSerialNumber = "";
                    }
                    else
                    {
                        // Alternate display of detection value
                        displayIcdInfo[i].icdHandle = checkIcdInfo[infoIndex].icdHandle;
                        displayIcdInfo[i].icdDllVersion = checkIcdInfo[infoIndex].icdDllVersion;
                        displayIcdInfo[i].icdHWVersion = checkIcdInfo[infoIndex].icdHWVersion;
                        displayIcdInfo[i].icdFWVersion = checkIcdInfo[infoIndex].icdFWVersion;
                        displayIcdInfo[i].icdSerialNumber = checkIcdInfo[infoIndex].icdSerialNumber;
                    }
                }
            }
            // No selection device detected
            for (int i = 0; i < 10; i++)
            {
                // A slot with an empty serial is cleared completely. This removes registered ICDs
                // whose serial DisplayDetectInformation blanked because they were not found.
                if (displayIcdInfo[i].icdSerialNumber == "")
                {
                    // Clear the display detection value (Not detected, No Connected)
                    displayIcdInfo[i].icdHandle = 0;
                    displayIcdInfo[i].icdDllVersion = 0;
                    displayIcdInfo[i].icdHWVersion = "";
                    displayIcdInfo[i].icdFWVersion = "";
                    displayIcdInfo[i].icdSerialNumber = "";
                }
            }
            for (int i = 0; i < 10; i++)
            {
                // A detected ICD whose handle appears in no slot, such as a new ICD the user left
                // unplaced, goes into the first slot whose handle is 0, and the user is told a new
                // ICD was added.
                if (checkIcdInfo[i].icdHandle != 0)
                {
                    icdFound = false;
                    for (int j = 0; j < 10; j++)
                    {
                        if (displayIcdInfo[j].icdHandle == checkIcdInfo[i].icdHandle)
                        {
                            icdFound = true;
                            break;
                        }
                    }
                    if (icdFound == false)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            if (displayIcdInfo[j].icdHandle == 0)
                            {
                                displayIcdInfo[j].icdHandle = checkIcdInfo[i].icdHandle;
                                displayIcdInfo[j].icdDllVersion = checkIcdInfo[i].icdDllVersion;
                                displayIcdInfo[j].icdHWVersion = checkIcdInfo[i].icdHWVersion;
                                displayIcdInfo[j].icdFWVersion = checkIcdInfo[i].icdFWVersion;
                                displayIcdInfo[j].icdSerialNumber = checkIcdInfo[i].icdSerialNumber;
                                break;
                            }
                        }
                        // Added flag
                        addFlag = true;
                    }

                }
            }

            // Update a set value
            workConfig.DataCopyDetectInformation(config);

            // Update the Detect Information
            for (int i = 0; i < 10; i++)
            {
                // Starting from config's detect information, a slot that holds the same ICD (same
                // DLL version and serial) only receives the fresh handle and versions and keeps
                // its other per-slot data. Any other slot is overwritten, with its cycle time
                // reset to 0 and all its operation switches enabled.
                if (displayIcdInfo[i].icdDllVersion == workConfig.detectInfo[i].icdDllVersion && displayIcdInfo[i].icdSerialNumber == workConfig.detectInfo[i].icdSerialNumber)
                {
                    workConfig.detectInfo[i].icdHandle = displayIcdInfo[i].icdHandle;
                    workConfig.detectInfo[i].icdHWVersion = displayIcdInfo[i].icdHWVersion;
                    workConfig.detectInfo[i].icdFWVersion = displayIcdInfo[i].icdFWVersion;
                }
                // New detection value
                else
                {
                    // Overwrite one
                    workConfig.detectInfo[i].icdHandle = displayIcdInfo[i].icdHandle;
                    workConfig.detectInfo[i].icdDllVersion = displayIcdInfo[i].icdDllVersion;
                    workConfig.detectInfo[i].icdHWVersion = displayIcdInfo[i].icdHWVersion;
                    workConfig.detectInfo[i].icdFWVersion = displayIcdInfo[i].icdFWVersion;
                    workConfig.detectInfo[i].icdSerialNumber = displayIcdInfo[i].icdSerialNumber;
                    workConfig.detectInfo[i].cycleTime = 0;
                    for (int j = 0; j < workConfig.detectInfo[i].operationEnable.Length; j++)
                    {
                        workConfig.detectInfo[i].operationEnable[j] = true;
                    }
                }

                // Update a backup detection value
                backIcdInfo[i].icdHandle = displayIcdInfo[i].icdHandle;
                // The committed slots become the new backIcdInfo and the detection result is
                // cleared, so ChangeCheckDetectInformation sees no change afterwards.
                backIcdInfo[i].icdDllVersion = displayIcdInfo[i].icdDllVersion;
                backIcdInfo[i].icdHWVersion = displayIcdInfo[i].icdHWVersion;
                backIcdInfo[i].icdFWVersion = displayIcdInfo[i].icdFWVersion;
                backIcdInfo[i].icdSerialNumber = displayIcdInfo[i].icdSerialNumber;

                // Clear the check detection value
                checkIcdInfo[i].icdHandle = 0;
                checkIcdInfo[i].icdDllVersion = 0;
                checkIcdInfo[i].icdHWVersion = "";
                checkIcdInfo[i].icdFWVersion = "";
                checkIcdInfo[i].icdSerialNumber = "";
            }

            // Clear the "ICDmini Serial Number" information
            newIcdIndex = null;

            // Update save of detection information
            config.DataCopyDetectInformation(workConfig);

            // config has just received the same detect information, so the display copy and the
            // work copy agree. Program.config and the file are written only when save is true.
            if (save)
            {
                Program.config.DataCopyDetectInformation(workConfig);
                Program.config.SaveFile(Program.iniFile);
            }

            // Operation normal
            detectReset = false;
            detectExecute = false;
            dataDetect = true;
            // dataDetect is raised on every commit, even one that leaves all slots empty, so only
            // the other two pages can hold back dataEnable.
            if (dataDetect && dataParameter && dataLog)
            {
                workConfig.dataEnable = true;
                // Without a save, OK copies workConfig into Program.config
                if (save)
                {
                    Program.config.dataEnable = true;
                }
            }

            // Set when at least one detected ICD was placed automatically because no combo had
            // assigned it.
            if (addFlag)
            {
                string wkMsg0 = "New \"ICDmini Serial Number\" was added.";
                MessageBox.Show(wkMsg0, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Save of Logs File Save Information
        /// </summary>
        private void UpdateLogSetting()
        {
            // Log file saving folder
            workConfig.logFolder = textLogFolder.Text.Trim();
            // Header of log file name
            workConfig.logHeader = textLogFileHeader.Text;

            // Update a backup set value
            backLogFolder = textLogFolder.Text;
            // The snapshots keep the untrimmed text, so ChangeCheckLogSetting, which compares
            // against the box, sees no change merely because of surrounding spaces.
            backLogFileHeader = textLogFileHeader.Text;

            // Update save of log information
            dataLog = true;
            // The work configuration becomes complete once the Detect and Parameter pages have
            // also been committed.
            if (dataDetect && dataParameter && dataLog)
            {
                workConfig.dataEnable = true;
            }
        }

        /// <summary>
        /// Save of Parameter Setting
        /// </summary>
        private void UpdateParameterSetting()
        {
            // Copies the Parameter Setting page into workConfig. It expects CheckParameterSetting
            // to have passed, because it converts the text boxes without further checks.
            bool updated = false;
            string usrFile;
            string wkFile;

            bool keyUpdated = false;
            usrFile = backUserFile;
            bool serialNumberChange = false;
            // A changed security setting blanks the saved name, so the user program counts as
            // changed and FormUpdate encrypts it again with the new key.
            if (checkSecurityKey.Checked != backSecurityKey)
            {
                keyUpdated = true;
            }
            if (textSecurityKeyPassword.Text != backSecurityKeyPassword)
            {
                keyUpdated = true;
            }
            if (keyUpdated)
            {
                usrFile = "";
            }

            // if exists change (Not load user program) 
            if (loadFile == false)
            {
                wkFile = textUserFile.Text;
                // userFileChange is only ever set here, never cleared. A selection made once stays
                // marked until FormSet or a parameter-file load resets it.
                if (wkFile != usrFile)
                {
                    userFileChange = true;
                }
            }

            // Target CPU
            workConfig.targetCpu = comboTargetCpu.SelectedValue.ToString();
            // User program file path
            if (userFileChange)
            {
                // A new path is taken from the box, and a loaded parameter file supplies its own
                // path through config. In any other case workConfig keeps the path it already had.
                workConfig.userProgramFile = textUserFile.Text;
            }
            else if (loadFile)
            {
                workConfig.userProgramFile = config.userProgramFile;
            }
            // User program file comment
            workConfig.userComment = textUserComment.Text;
            // Serial number
            if (checkSerialNumber.Checked)
            {
                workConfig.serialNumberWrite = true;
                // The address text is parsed as hexadecimal, matching how DataSet wrote it.
                workConfig.writeAddress = Convert.ToUInt32(textWriteAddress.Text, 16);

                // Serial String
                if (checkSerialString.Checked == true)
                {
                    workConfig.serialString = textSerialString.Text;
                }
                else
                {
                    workConfig.serialString = "";
                }
                workConfig.serialStringLength = workConfig.serialString.Length;

                workConfig.startNumber = Convert.ToUInt64(textSerialStartNumber.Text);
                workConfig.startNumberLength = Convert.ToInt32(comboSerialNumberLength.SelectedValue);
                workConfig.serialIncrement = Convert.ToUInt64(textSerialNumberIncrement.Text);
            }
            else
            {
                // Defaults stored when serial writing is off, the same ones DataSet shows for a
                // disabled group.
                workConfig.serialNumberWrite = false;
                workConfig.writeAddress = 0;
                workConfig.serialString = "";
                workConfig.serialStringLength = 0;
                workConfig.startNumber = 0;
                workConfig.startNumberLength = 8;
                workConfig.serialIncrement = 1;
            }
            // Change check
            updated = false;
            // Any changed serial setting restarts numbering at the start number. A change to the
            // enable flag, the string or the length also clears the serial number recorded for
            // each slot. For example, changing only the increment from 1 to 2 resets
            // nextSerialNumber to startNumber but keeps the slot serials.
            if (workConfig.serialNumberWrite != config.serialNumberWrite)
            {
                updated = true;
                serialNumberChange = true;
            }
            if (workConfig.writeAddress != config.writeAddress)
            {
                updated = true;
            }
            if (workConfig.serialString != config.serialString)
            {
                updated = true;
                serialNumberChange = true;
            }
            if (workConfig.startNumber != config.startNumber)
            {
                updated = true;
            }
            if (workConfig.startNumberLength != config.startNumberLength)
            {
                updated = true;
                serialNumberChange = true;
            }
            if (workConfig.serialIncrement != config.serialIncrement)
            {
                updated = true;
            }
            // List update of serial number
            if (updated)
            {
                workConfig.nextSerialNumber = workConfig.startNumber;
            }
            else
            {
                workConfig.nextSerialNumber = config.nextSerialNumber;
            }
            // Crear list serial number
            if (serialNumberChange)
            {
                for (int i = 0; i < 10; i++)
                {
                    workConfig.detectInfo[i].serialNumber = "";
                }
            }

            // Flash security
            if (checkSecurityKey.Checked)
            {
                workConfig.flashSecurity = true;
                workConfig.securityVersion = labelSecurityKeyVersion.Text;
                // The password is replaced only if the box no longer holds the asterisk mask;
                // otherwise the stored password from config is kept.
                if (textSecurityKeyPassword.Text != securityPassword)
                {
                    workConfig.securityPassword = textSecurityKeyPassword.Text;
                }
                else
                {
                    workConfig.securityPassword = config.securityPassword;
                }
            }
            else
            {
                workConfig.flashSecurity = false;
                workConfig.securityVersion = "";
                workConfig.securityPassword = "";
            }
            // Timeout
            workConfig.verificationMethod = Convert.ToInt32(comboVerificationMethod.SelectedValue);
            workConfig.timeOut = Convert.ToInt32(textTimeout.Text);
            // Subtotal of numbers at implementation of serial number writing
            workConfig.passCount = config.passCount;
            // The pass and failure counts are carried over from config, so editing parameters does
            // not reset them.
            workConfig.failureCount = config.failureCount;

            // Update a backup set value
            backTargetCpu = comboTargetCpu.SelectedValue.ToString();
            // The snapshot is refreshed from the controls, so the page no longer counts as changed
            // when it is left.
            backUserFile = textUserFile.Text;
            backUserComment = textUserComment.Text;
            backSerialNumber = checkSerialNumber.Checked;
            backWriteAddress = textWriteAddress.Text;
            backSerialString = textSerialString.Text;
            backSerialStartNumber = textSerialStartNumber.Text;
            backSerialNumberLength = comboSerialNumberLength.SelectedValue.ToString();
            backSerialNumberIncrement = textSerialNumberIncrement.Text;
            backSecurityKey = checkSecurityKey.Checked;
            backSecurityKeyVersion = labelSecurityKeyVersion.Text;
            backSecurityKeyPassword = textSecurityKeyPassword.Text;
            backVerificationMethod = comboVerificationMethod.SelectedValue.ToString();
            backTimeout = textTimeout.Text;

            // Update save of parameter information
            dataParameter = true;
            if (dataDetect && dataParameter && dataLog)
            {
                workConfig.dataEnable = true;
            }
        }
    }
}
