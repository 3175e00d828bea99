namespace C17MultiProgrammer
{
    partial class frmConfigurations
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonDetect = new System.Windows.Forms.Button();
            this.labelVersionTitle = new System.Windows.Forms.Label();
            this.labelSerialNumberTitle = new System.Windows.Forms.Label();
            this.groupUserProgram = new System.Windows.Forms.GroupBox();
            this.textUserComment = new System.Windows.Forms.TextBox();
            this.labelUser001 = new System.Windows.Forms.Label();
            this.buttonUserFile = new System.Windows.Forms.Button();
            this.textUserFile = new System.Windows.Forms.TextBox();
            this.labelUser000 = new System.Windows.Forms.Label();
            this.groupSecurityKey = new System.Windows.Forms.GroupBox();
            this.checkSecurityKey = new System.Windows.Forms.CheckBox();
            this.textSecurityKeyPassword = new System.Windows.Forms.TextBox();
            this.labelSecurityKeyVersion = new System.Windows.Forms.Label();
            this.labelSecurityKey001 = new System.Windows.Forms.Label();
            this.labelSecurityKey000 = new System.Windows.Forms.Label();
            this.comboTargetCpu = new System.Windows.Forms.ComboBox();
            this.labelTargetCpu = new System.Windows.Forms.Label();
            this.groupSerialNumber = new System.Windows.Forms.GroupBox();
            this.checkSerialString = new System.Windows.Forms.CheckBox();
            this.comboSerialNumberLength = new System.Windows.Forms.ComboBox();
            this.labelSerialNo008 = new System.Windows.Forms.Label();
            this.labelSerialNo007 = new System.Windows.Forms.Label();
            this.labelSerialStringLength = new System.Windows.Forms.Label();
            this.checkSerialNumber = new System.Windows.Forms.CheckBox();
            this.labelSerialNo003 = new System.Windows.Forms.Label();
            this.labelSerialNo005 = new System.Windows.Forms.Label();
            this.textSerialNumberIncrement = new System.Windows.Forms.TextBox();
            this.textSerialStartNumber = new System.Windows.Forms.TextBox();
            this.textSerialString = new System.Windows.Forms.TextBox();
            this.textWriteAddress = new System.Windows.Forms.TextBox();
            this.labelSerialNo001 = new System.Windows.Forms.Label();
            this.labelSerialNo009 = new System.Windows.Forms.Label();
            this.labelSerialNo006 = new System.Windows.Forms.Label();
            this.labelSerialNo002 = new System.Windows.Forms.Label();
            this.labelSerialNo000 = new System.Windows.Forms.Label();
            this.labelSerialNo004 = new System.Windows.Forms.Label();
            this.tabConfigrations = new System.Windows.Forms.TabControl();
            this.tabDetect = new System.Windows.Forms.TabPage();
            this.labelNumber009 = new System.Windows.Forms.Label();
            this.labelNumber008 = new System.Windows.Forms.Label();
            this.labelNumber007 = new System.Windows.Forms.Label();
            this.labelNumber006 = new System.Windows.Forms.Label();
            this.labelNumber005 = new System.Windows.Forms.Label();
            this.labelNumber004 = new System.Windows.Forms.Label();
            this.labelNumber003 = new System.Windows.Forms.Label();
            this.labelNumber002 = new System.Windows.Forms.Label();
            this.labelNumber001 = new System.Windows.Forms.Label();
            this.labelNumber000 = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.labelSerialNumber009 = new System.Windows.Forms.Label();
            this.labelVersion009 = new System.Windows.Forms.Label();
            this.labelSerialNumber008 = new System.Windows.Forms.Label();
            this.labelVersion008 = new System.Windows.Forms.Label();
            this.labelSerialNumber007 = new System.Windows.Forms.Label();
            this.labelVersion007 = new System.Windows.Forms.Label();
            this.labelSerialNumber006 = new System.Windows.Forms.Label();
            this.labelVersion006 = new System.Windows.Forms.Label();
            this.labelSerialNumber005 = new System.Windows.Forms.Label();
            this.labelVersion005 = new System.Windows.Forms.Label();
            this.labelSerialNumber004 = new System.Windows.Forms.Label();
            this.labelVersion004 = new System.Windows.Forms.Label();
            this.labelSerialNumber003 = new System.Windows.Forms.Label();
            this.labelVersion003 = new System.Windows.Forms.Label();
            this.labelSerialNumber002 = new System.Windows.Forms.Label();
            this.labelVersion002 = new System.Windows.Forms.Label();
            this.labelSerialNumber001 = new System.Windows.Forms.Label();
            this.labelVersion001 = new System.Windows.Forms.Label();
            this.labelSerialNumber000 = new System.Windows.Forms.Label();
            this.labelVersion000 = new System.Windows.Forms.Label();
            this.labelNumberTitle = new System.Windows.Forms.Label();
            this.tabParameterSetting = new System.Windows.Forms.TabPage();
            this.labelTimeoutUnit = new System.Windows.Forms.Label();
            this.textTimeout = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.comboVerificationMethod = new System.Windows.Forms.ComboBox();
            this.labelVerificationMethod = new System.Windows.Forms.Label();
            this.tabLogSetting = new System.Windows.Forms.TabPage();
            this.groupLogFile = new System.Windows.Forms.GroupBox();
            this.labelLogFile002 = new System.Windows.Forms.Label();
            this.textLogFileHeader = new System.Windows.Forms.TextBox();
            this.labelLogFile001 = new System.Windows.Forms.Label();
            this.buttonLogFolder = new System.Windows.Forms.Button();
            this.textLogFolder = new System.Windows.Forms.TextBox();
            this.labelLogFile000 = new System.Windows.Forms.Label();
            this.labelLogFile003 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelIniFile = new System.Windows.Forms.Label();
            this.labelParameterFile = new System.Windows.Forms.Label();
            this.buttonParameterFile = new System.Windows.Forms.Button();
            this.dispToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelParameterFile = new System.Windows.Forms.Panel();
            this.groupUserProgram.SuspendLayout();
            this.groupSecurityKey.SuspendLayout();
            this.groupSerialNumber.SuspendLayout();
            this.tabConfigrations.SuspendLayout();
            this.tabDetect.SuspendLayout();
            this.tabParameterSetting.SuspendLayout();
            this.tabLogSetting.SuspendLayout();
            this.groupLogFile.SuspendLayout();
            this.panelParameterFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonDetect
            // 
            this.buttonDetect.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDetect.Location = new System.Drawing.Point(20, 20);
            this.buttonDetect.Name = "buttonDetect";
            this.buttonDetect.Size = new System.Drawing.Size(160, 60);
            this.buttonDetect.TabIndex = 0;
            this.buttonDetect.Text = "ICDmini Detect\r\n";
            this.buttonDetect.UseVisualStyleBackColor = true;
            this.buttonDetect.Click += new System.EventHandler(this.buttonDetect_Click);
            // 
            // labelVersionTitle
            // 
            this.labelVersionTitle.Location = new System.Drawing.Point(80, 100);
            this.labelVersionTitle.Name = "labelVersionTitle";
            this.labelVersionTitle.Size = new System.Drawing.Size(85, 20);
            this.labelVersionTitle.TabIndex = 2;
            this.labelVersionTitle.Text = "H/W Version";
            this.labelVersionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumberTitle
            // 
            this.labelSerialNumberTitle.Location = new System.Drawing.Point(175, 100);
            this.labelSerialNumberTitle.Name = "labelSerialNumberTitle";
            this.labelSerialNumberTitle.Size = new System.Drawing.Size(169, 22);
            this.labelSerialNumberTitle.TabIndex = 3;
            this.labelSerialNumberTitle.Text = "ICDmini Serial Number";
            this.labelSerialNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupUserProgram
            // 
            this.groupUserProgram.Controls.Add(this.textUserComment);
            this.groupUserProgram.Controls.Add(this.labelUser001);
            this.groupUserProgram.Controls.Add(this.buttonUserFile);
            this.groupUserProgram.Controls.Add(this.textUserFile);
            this.groupUserProgram.Controls.Add(this.labelUser000);
            this.groupUserProgram.Location = new System.Drawing.Point(10, 60);
            this.groupUserProgram.Name = "groupUserProgram";
            this.groupUserProgram.Size = new System.Drawing.Size(490, 90);
            this.groupUserProgram.TabIndex = 2;
            this.groupUserProgram.TabStop = false;
            this.groupUserProgram.Text = "User Program";
            // 
            // textUserComment
            // 
            this.textUserComment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textUserComment.Location = new System.Drawing.Point(80, 56);
            this.textUserComment.MaxLength = 1000;
            this.textUserComment.Name = "textUserComment";
            this.textUserComment.Size = new System.Drawing.Size(400, 20);
            this.textUserComment.TabIndex = 4;
            this.textUserComment.TextChanged += new System.EventHandler(this.textUserComment_TextChanged);
            // 
            // labelUser001
            // 
            this.labelUser001.Location = new System.Drawing.Point(10, 55);
            this.labelUser001.Name = "labelUser001";
            this.labelUser001.Size = new System.Drawing.Size(70, 22);
            this.labelUser001.TabIndex = 3;
            this.labelUser001.Text = "Comment";
            this.labelUser001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonUserFile
            // 
            this.buttonUserFile.Location = new System.Drawing.Point(420, 25);
            this.buttonUserFile.Name = "buttonUserFile";
            this.buttonUserFile.Size = new System.Drawing.Size(60, 22);
            this.buttonUserFile.TabIndex = 2;
            this.buttonUserFile.Text = "Browse";
            this.buttonUserFile.UseVisualStyleBackColor = true;
            this.buttonUserFile.Click += new System.EventHandler(this.buttonUserFile_Click);
            // 
            // textUserFile
            // 
            this.textUserFile.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.textUserFile.Location = new System.Drawing.Point(80, 26);
            this.textUserFile.MaxLength = 256;
            this.textUserFile.Name = "textUserFile";
            this.textUserFile.Size = new System.Drawing.Size(335, 20);
            this.textUserFile.TabIndex = 1;
            this.textUserFile.TextChanged += new System.EventHandler(this.textUserFile_TextChanged);
            // 
            // labelUser000
            // 
            this.labelUser000.Location = new System.Drawing.Point(10, 25);
            this.labelUser000.Name = "labelUser000";
            this.labelUser000.Size = new System.Drawing.Size(70, 22);
            this.labelUser000.TabIndex = 0;
            this.labelUser000.Text = "File";
            this.labelUser000.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupSecurityKey
            // 
            this.groupSecurityKey.Controls.Add(this.checkSecurityKey);
            this.groupSecurityKey.Controls.Add(this.textSecurityKeyPassword);
            this.groupSecurityKey.Controls.Add(this.labelSecurityKeyVersion);
            this.groupSecurityKey.Controls.Add(this.labelSecurityKey001);
            this.groupSecurityKey.Controls.Add(this.labelSecurityKey000);
            this.groupSecurityKey.Location = new System.Drawing.Point(10, 320);
            this.groupSecurityKey.Name = "groupSecurityKey";
            this.groupSecurityKey.Size = new System.Drawing.Size(490, 85);
            this.groupSecurityKey.TabIndex = 4;
            this.groupSecurityKey.TabStop = false;
            this.groupSecurityKey.Text = "Flash Security Key";
            // 
            // checkSecurityKey
            // 
            this.checkSecurityKey.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkSecurityKey.Location = new System.Drawing.Point(121, 0);
            this.checkSecurityKey.Name = "checkSecurityKey";
            this.checkSecurityKey.Size = new System.Drawing.Size(20, 20);
            this.checkSecurityKey.TabIndex = 0;
            this.checkSecurityKey.UseVisualStyleBackColor = true;
            this.checkSecurityKey.CheckedChanged += new System.EventHandler(this.checkSecurityKey_CheckedChanged);
            // 
            // textSecurityKeyPassword
            // 
            this.textSecurityKeyPassword.Location = new System.Drawing.Point(80, 55);
            this.textSecurityKeyPassword.MaxLength = 12;
            this.textSecurityKeyPassword.Name = "textSecurityKeyPassword";
            this.textSecurityKeyPassword.Size = new System.Drawing.Size(100, 22);
            this.textSecurityKeyPassword.TabIndex = 4;
            // 
            // labelSecurityKeyVersion
            // 
            this.labelSecurityKeyVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSecurityKeyVersion.Location = new System.Drawing.Point(80, 25);
            this.labelSecurityKeyVersion.Name = "labelSecurityKeyVersion";
            this.labelSecurityKeyVersion.Size = new System.Drawing.Size(100, 22);
            this.labelSecurityKeyVersion.TabIndex = 2;
            this.labelSecurityKeyVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSecurityKey001
            // 
            this.labelSecurityKey001.Location = new System.Drawing.Point(10, 55);
            this.labelSecurityKey001.Name = "labelSecurityKey001";
            this.labelSecurityKey001.Size = new System.Drawing.Size(70, 22);
            this.labelSecurityKey001.TabIndex = 3;
            this.labelSecurityKey001.Text = "Password";
            this.labelSecurityKey001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSecurityKey000
            // 
            this.labelSecurityKey000.Location = new System.Drawing.Point(10, 25);
            this.labelSecurityKey000.Name = "labelSecurityKey000";
            this.labelSecurityKey000.Size = new System.Drawing.Size(70, 22);
            this.labelSecurityKey000.TabIndex = 1;
            this.labelSecurityKey000.Text = "Version";
            this.labelSecurityKey000.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboTargetCpu
            // 
            this.comboTargetCpu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTargetCpu.FormattingEnabled = true;
            this.comboTargetCpu.Location = new System.Drawing.Point(95, 20);
            this.comboTargetCpu.Name = "comboTargetCpu";
            this.comboTargetCpu.Size = new System.Drawing.Size(140, 24);
            this.comboTargetCpu.TabIndex = 1;
            this.comboTargetCpu.SelectedIndexChanged += new System.EventHandler(this.comboTargetCpu_SelectedIndexChanged);
            // 
            // labelTargetCpu
            // 
            this.labelTargetCpu.Location = new System.Drawing.Point(15, 20);
            this.labelTargetCpu.Name = "labelTargetCpu";
            this.labelTargetCpu.Size = new System.Drawing.Size(80, 24);
            this.labelTargetCpu.TabIndex = 0;
            this.labelTargetCpu.Text = "Target CPU";
            this.labelTargetCpu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupSerialNumber
            // 
            this.groupSerialNumber.Controls.Add(this.checkSerialString);
            this.groupSerialNumber.Controls.Add(this.comboSerialNumberLength);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo008);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo007);
            this.groupSerialNumber.Controls.Add(this.labelSerialStringLength);
            this.groupSerialNumber.Controls.Add(this.checkSerialNumber);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo003);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo005);
            this.groupSerialNumber.Controls.Add(this.textSerialNumberIncrement);
            this.groupSerialNumber.Controls.Add(this.textSerialStartNumber);
            this.groupSerialNumber.Controls.Add(this.textSerialString);
            this.groupSerialNumber.Controls.Add(this.textWriteAddress);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo001);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo009);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo006);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo002);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo000);
            this.groupSerialNumber.Controls.Add(this.labelSerialNo004);
            this.groupSerialNumber.Location = new System.Drawing.Point(10, 160);
            this.groupSerialNumber.Name = "groupSerialNumber";
            this.groupSerialNumber.Size = new System.Drawing.Size(490, 149);
            this.groupSerialNumber.TabIndex = 3;
            this.groupSerialNumber.TabStop = false;
            this.groupSerialNumber.Text = "Serial Number Writing";
            // 
            // checkSerialString
            // 
            this.checkSerialString.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkSerialString.Location = new System.Drawing.Point(60, 55);
            this.checkSerialString.Name = "checkSerialString";
            this.checkSerialString.Size = new System.Drawing.Size(22, 22);
            this.checkSerialString.TabIndex = 5;
            this.checkSerialString.UseVisualStyleBackColor = true;
            this.checkSerialString.CheckedChanged += new System.EventHandler(this.checkSerialString_CheckedChanged);
            // 
            // comboSerialNumberLength
            // 
            this.comboSerialNumberLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSerialNumberLength.FormattingEnabled = true;
            this.comboSerialNumberLength.Location = new System.Drawing.Point(390, 85);
            this.comboSerialNumberLength.Name = "comboSerialNumberLength";
            this.comboSerialNumberLength.Size = new System.Drawing.Size(50, 24);
            this.comboSerialNumberLength.TabIndex = 13;
            this.comboSerialNumberLength.SelectedIndexChanged += new System.EventHandler(this.comboSerialNumberLength_SelectedIndexChanged);
            // 
            // labelSerialNo008
            // 
            this.labelSerialNo008.Location = new System.Drawing.Point(440, 85);
            this.labelSerialNo008.Name = "labelSerialNo008";
            this.labelSerialNo008.Size = new System.Drawing.Size(45, 22);
            this.labelSerialNo008.TabIndex = 14;
            this.labelSerialNo008.Text = "[byte]";
            this.labelSerialNo008.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo007
            // 
            this.labelSerialNo007.Location = new System.Drawing.Point(340, 85);
            this.labelSerialNo007.Name = "labelSerialNo007";
            this.labelSerialNo007.Size = new System.Drawing.Size(50, 22);
            this.labelSerialNo007.TabIndex = 12;
            this.labelSerialNo007.Text = "Length";
            this.labelSerialNo007.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialStringLength
            // 
            this.labelSerialStringLength.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialStringLength.Location = new System.Drawing.Point(390, 55);
            this.labelSerialStringLength.Name = "labelSerialStringLength";
            this.labelSerialStringLength.Size = new System.Drawing.Size(50, 22);
            this.labelSerialStringLength.TabIndex = 8;
            this.labelSerialStringLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkSerialNumber
            // 
            this.checkSerialNumber.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkSerialNumber.Location = new System.Drawing.Point(137, 0);
            this.checkSerialNumber.Name = "checkSerialNumber";
            this.checkSerialNumber.Size = new System.Drawing.Size(20, 20);
            this.checkSerialNumber.TabIndex = 0;
            this.checkSerialNumber.UseVisualStyleBackColor = true;
            this.checkSerialNumber.CheckedChanged += new System.EventHandler(this.checkSerialNumber_CheckedChanged);
            // 
            // labelSerialNo003
            // 
            this.labelSerialNo003.Location = new System.Drawing.Point(275, 115);
            this.labelSerialNo003.Name = "labelSerialNo003";
            this.labelSerialNo003.Size = new System.Drawing.Size(22, 22);
            this.labelSerialNo003.TabIndex = 17;
            this.labelSerialNo003.Text = "+";
            this.labelSerialNo003.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo005
            // 
            this.labelSerialNo005.Location = new System.Drawing.Point(440, 55);
            this.labelSerialNo005.Name = "labelSerialNo005";
            this.labelSerialNo005.Size = new System.Drawing.Size(45, 22);
            this.labelSerialNo005.TabIndex = 9;
            this.labelSerialNo005.Text = "[byte]";
            this.labelSerialNo005.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textSerialNumberIncrement
            // 
            this.textSerialNumberIncrement.Location = new System.Drawing.Point(110, 115);
            this.textSerialNumberIncrement.MaxLength = 20;
            this.textSerialNumberIncrement.Name = "textSerialNumberIncrement";
            this.textSerialNumberIncrement.Size = new System.Drawing.Size(160, 22);
            this.textSerialNumberIncrement.TabIndex = 16;
            // 
            // textSerialStartNumber
            // 
            this.textSerialStartNumber.Location = new System.Drawing.Point(110, 85);
            this.textSerialStartNumber.MaxLength = 20;
            this.textSerialStartNumber.Name = "textSerialStartNumber";
            this.textSerialStartNumber.Size = new System.Drawing.Size(160, 22);
            this.textSerialStartNumber.TabIndex = 11;
            // 
            // textSerialString
            // 
            this.textSerialString.Location = new System.Drawing.Point(110, 55);
            this.textSerialString.MaxLength = 8;
            this.textSerialString.Name = "textSerialString";
            this.textSerialString.Size = new System.Drawing.Size(120, 22);
            this.textSerialString.TabIndex = 6;
            this.textSerialString.TextChanged += new System.EventHandler(this.textSerialString_TextChanged);
            // 
            // textWriteAddress
            // 
            this.textWriteAddress.Location = new System.Drawing.Point(135, 25);
            this.textWriteAddress.MaxLength = 6;
            this.textWriteAddress.Name = "textWriteAddress";
            this.textWriteAddress.Size = new System.Drawing.Size(95, 22);
            this.textWriteAddress.TabIndex = 3;
            // 
            // labelSerialNo001
            // 
            this.labelSerialNo001.Location = new System.Drawing.Point(110, 25);
            this.labelSerialNo001.Name = "labelSerialNo001";
            this.labelSerialNo001.Size = new System.Drawing.Size(25, 22);
            this.labelSerialNo001.TabIndex = 2;
            this.labelSerialNo001.Text = "0x";
            this.labelSerialNo001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo009
            // 
            this.labelSerialNo009.Location = new System.Drawing.Point(15, 115);
            this.labelSerialNo009.Name = "labelSerialNo009";
            this.labelSerialNo009.Size = new System.Drawing.Size(90, 22);
            this.labelSerialNo009.TabIndex = 15;
            this.labelSerialNo009.Text = "Increment";
            this.labelSerialNo009.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo006
            // 
            this.labelSerialNo006.Location = new System.Drawing.Point(15, 85);
            this.labelSerialNo006.Name = "labelSerialNo006";
            this.labelSerialNo006.Size = new System.Drawing.Size(90, 22);
            this.labelSerialNo006.TabIndex = 10;
            this.labelSerialNo006.Text = "Start Number";
            this.labelSerialNo006.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo002
            // 
            this.labelSerialNo002.Location = new System.Drawing.Point(15, 55);
            this.labelSerialNo002.Name = "labelSerialNo002";
            this.labelSerialNo002.Size = new System.Drawing.Size(45, 22);
            this.labelSerialNo002.TabIndex = 4;
            this.labelSerialNo002.Text = "String";
            this.labelSerialNo002.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo000
            // 
            this.labelSerialNo000.Location = new System.Drawing.Point(15, 25);
            this.labelSerialNo000.Name = "labelSerialNo000";
            this.labelSerialNo000.Size = new System.Drawing.Size(95, 22);
            this.labelSerialNo000.TabIndex = 1;
            this.labelSerialNo000.Text = "Write Address";
            this.labelSerialNo000.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo004
            // 
            this.labelSerialNo004.Location = new System.Drawing.Point(340, 55);
            this.labelSerialNo004.Name = "labelSerialNo004";
            this.labelSerialNo004.Size = new System.Drawing.Size(50, 22);
            this.labelSerialNo004.TabIndex = 7;
            this.labelSerialNo004.Text = "Length";
            this.labelSerialNo004.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabConfigrations
            // 
            this.tabConfigrations.Controls.Add(this.tabDetect);
            this.tabConfigrations.Controls.Add(this.tabParameterSetting);
            this.tabConfigrations.Controls.Add(this.tabLogSetting);
            this.tabConfigrations.Location = new System.Drawing.Point(20, 60);
            this.tabConfigrations.Name = "tabConfigrations";
            this.tabConfigrations.SelectedIndex = 0;
            this.tabConfigrations.Size = new System.Drawing.Size(520, 515);
            this.tabConfigrations.TabIndex = 0;
            this.tabConfigrations.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabConfigrations_Deselecting);
            // 
            // tabDetect
            // 
            this.tabDetect.BackColor = System.Drawing.SystemColors.Control;
            this.tabDetect.Controls.Add(this.labelNumber009);
            this.tabDetect.Controls.Add(this.labelNumber008);
            this.tabDetect.Controls.Add(this.labelNumber007);
            this.tabDetect.Controls.Add(this.labelNumber006);
            this.tabDetect.Controls.Add(this.labelNumber005);
            this.tabDetect.Controls.Add(this.labelNumber004);
            this.tabDetect.Controls.Add(this.labelNumber003);
            this.tabDetect.Controls.Add(this.labelNumber002);
            this.tabDetect.Controls.Add(this.labelNumber001);
            this.tabDetect.Controls.Add(this.labelNumber000);
            this.tabDetect.Controls.Add(this.buttonApply);
            this.tabDetect.Controls.Add(this.buttonReset);
            this.tabDetect.Controls.Add(this.labelSerialNumber009);
            this.tabDetect.Controls.Add(this.labelVersion009);
            this.tabDetect.Controls.Add(this.labelSerialNumber008);
            this.tabDetect.Controls.Add(this.labelVersion008);
            this.tabDetect.Controls.Add(this.labelSerialNumber007);
            this.tabDetect.Controls.Add(this.labelVersion007);
            this.tabDetect.Controls.Add(this.labelSerialNumber006);
            this.tabDetect.Controls.Add(this.labelVersion006);
            this.tabDetect.Controls.Add(this.labelSerialNumber005);
            this.tabDetect.Controls.Add(this.labelVersion005);
            this.tabDetect.Controls.Add(this.labelSerialNumber004);
            this.tabDetect.Controls.Add(this.labelVersion004);
            this.tabDetect.Controls.Add(this.labelSerialNumber003);
            this.tabDetect.Controls.Add(this.labelVersion003);
            this.tabDetect.Controls.Add(this.labelSerialNumber002);
            this.tabDetect.Controls.Add(this.labelVersion002);
            this.tabDetect.Controls.Add(this.labelSerialNumber001);
            this.tabDetect.Controls.Add(this.buttonDetect);
            this.tabDetect.Controls.Add(this.labelVersion001);
            this.tabDetect.Controls.Add(this.labelSerialNumber000);
            this.tabDetect.Controls.Add(this.labelVersion000);
            this.tabDetect.Controls.Add(this.labelVersionTitle);
            this.tabDetect.Controls.Add(this.labelSerialNumberTitle);
            this.tabDetect.Controls.Add(this.labelNumberTitle);
            this.tabDetect.Location = new System.Drawing.Point(4, 25);
            this.tabDetect.Name = "tabDetect";
            this.tabDetect.Size = new System.Drawing.Size(512, 486);
            this.tabDetect.TabIndex = 0;
            this.tabDetect.Text = "Detect";
            // 
            // labelNumber009
            // 
            this.labelNumber009.Location = new System.Drawing.Point(40, 395);
            this.labelNumber009.Name = "labelNumber009";
            this.labelNumber009.Size = new System.Drawing.Size(30, 22);
            this.labelNumber009.TabIndex = 30;
            this.labelNumber009.Text = "9";
            this.labelNumber009.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber008
            // 
            this.labelNumber008.Location = new System.Drawing.Point(40, 365);
            this.labelNumber008.Name = "labelNumber008";
            this.labelNumber008.Size = new System.Drawing.Size(30, 22);
            this.labelNumber008.TabIndex = 27;
            this.labelNumber008.Text = "8";
            this.labelNumber008.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber007
            // 
            this.labelNumber007.Location = new System.Drawing.Point(40, 335);
            this.labelNumber007.Name = "labelNumber007";
            this.labelNumber007.Size = new System.Drawing.Size(30, 22);
            this.labelNumber007.TabIndex = 24;
            this.labelNumber007.Text = "7";
            this.labelNumber007.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber006
            // 
            this.labelNumber006.Location = new System.Drawing.Point(40, 305);
            this.labelNumber006.Name = "labelNumber006";
            this.labelNumber006.Size = new System.Drawing.Size(30, 22);
            this.labelNumber006.TabIndex = 22;
            this.labelNumber006.Text = "6";
            this.labelNumber006.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber005
            // 
            this.labelNumber005.Location = new System.Drawing.Point(40, 275);
            this.labelNumber005.Name = "labelNumber005";
            this.labelNumber005.Size = new System.Drawing.Size(30, 22);
            this.labelNumber005.TabIndex = 19;
            this.labelNumber005.Text = "5";
            this.labelNumber005.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber004
            // 
            this.labelNumber004.Location = new System.Drawing.Point(40, 245);
            this.labelNumber004.Name = "labelNumber004";
            this.labelNumber004.Size = new System.Drawing.Size(30, 22);
            this.labelNumber004.TabIndex = 16;
            this.labelNumber004.Text = "4";
            this.labelNumber004.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber003
            // 
            this.labelNumber003.Location = new System.Drawing.Point(40, 215);
            this.labelNumber003.Name = "labelNumber003";
            this.labelNumber003.Size = new System.Drawing.Size(30, 22);
            this.labelNumber003.TabIndex = 13;
            this.labelNumber003.Text = "3";
            this.labelNumber003.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber002
            // 
            this.labelNumber002.Location = new System.Drawing.Point(40, 185);
            this.labelNumber002.Name = "labelNumber002";
            this.labelNumber002.Size = new System.Drawing.Size(30, 22);
            this.labelNumber002.TabIndex = 10;
            this.labelNumber002.Text = "2";
            this.labelNumber002.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber001
            // 
            this.labelNumber001.Location = new System.Drawing.Point(40, 155);
            this.labelNumber001.Name = "labelNumber001";
            this.labelNumber001.Size = new System.Drawing.Size(30, 22);
            this.labelNumber001.TabIndex = 7;
            this.labelNumber001.Text = "1";
            this.labelNumber001.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNumber000
            // 
            this.labelNumber000.Location = new System.Drawing.Point(40, 125);
            this.labelNumber000.Name = "labelNumber000";
            this.labelNumber000.Size = new System.Drawing.Size(30, 22);
            this.labelNumber000.TabIndex = 4;
            this.labelNumber000.Text = "0";
            this.labelNumber000.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(410, 430);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(80, 40);
            this.buttonApply.TabIndex = 34;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(310, 430);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(80, 40);
            this.buttonReset.TabIndex = 33;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // labelSerialNumber009
            // 
            this.labelSerialNumber009.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber009.Location = new System.Drawing.Point(175, 395);
            this.labelSerialNumber009.Name = "labelSerialNumber009";
            this.labelSerialNumber009.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber009.TabIndex = 32;
            this.labelSerialNumber009.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion009
            // 
            this.labelVersion009.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion009.Location = new System.Drawing.Point(80, 395);
            this.labelVersion009.Name = "labelVersion009";
            this.labelVersion009.Size = new System.Drawing.Size(85, 22);
            this.labelVersion009.TabIndex = 31;
            this.labelVersion009.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber008
            // 
            this.labelSerialNumber008.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber008.Location = new System.Drawing.Point(175, 365);
            this.labelSerialNumber008.Name = "labelSerialNumber008";
            this.labelSerialNumber008.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber008.TabIndex = 29;
            this.labelSerialNumber008.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion008
            // 
            this.labelVersion008.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion008.Location = new System.Drawing.Point(80, 365);
            this.labelVersion008.Name = "labelVersion008";
            this.labelVersion008.Size = new System.Drawing.Size(85, 22);
            this.labelVersion008.TabIndex = 28;
            this.labelVersion008.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber007
            // 
            this.labelSerialNumber007.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber007.Location = new System.Drawing.Point(175, 335);
            this.labelSerialNumber007.Name = "labelSerialNumber007";
            this.labelSerialNumber007.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber007.TabIndex = 26;
            this.labelSerialNumber007.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion007
            // 
            this.labelVersion007.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion007.Location = new System.Drawing.Point(80, 335);
            this.labelVersion007.Name = "labelVersion007";
            this.labelVersion007.Size = new System.Drawing.Size(85, 22);
            this.labelVersion007.TabIndex = 25;
            this.labelVersion007.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber006
            // 
            this.labelSerialNumber006.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber006.Location = new System.Drawing.Point(175, 305);
            this.labelSerialNumber006.Name = "labelSerialNumber006";
            this.labelSerialNumber006.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber006.TabIndex = 55;
            this.labelSerialNumber006.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion006
            // 
            this.labelVersion006.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion006.Location = new System.Drawing.Point(80, 305);
            this.labelVersion006.Name = "labelVersion006";
            this.labelVersion006.Size = new System.Drawing.Size(85, 22);
            this.labelVersion006.TabIndex = 23;
            this.labelVersion006.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber005
            // 
            this.labelSerialNumber005.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber005.Location = new System.Drawing.Point(175, 275);
            this.labelSerialNumber005.Name = "labelSerialNumber005";
            this.labelSerialNumber005.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber005.TabIndex = 21;
            this.labelSerialNumber005.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion005
            // 
            this.labelVersion005.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion005.Location = new System.Drawing.Point(80, 275);
            this.labelVersion005.Name = "labelVersion005";
            this.labelVersion005.Size = new System.Drawing.Size(85, 22);
            this.labelVersion005.TabIndex = 20;
            this.labelVersion005.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber004
            // 
            this.labelSerialNumber004.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber004.Location = new System.Drawing.Point(175, 245);
            this.labelSerialNumber004.Name = "labelSerialNumber004";
            this.labelSerialNumber004.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber004.TabIndex = 18;
            this.labelSerialNumber004.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion004
            // 
            this.labelVersion004.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion004.Location = new System.Drawing.Point(80, 245);
            this.labelVersion004.Name = "labelVersion004";
            this.labelVersion004.Size = new System.Drawing.Size(85, 22);
            this.labelVersion004.TabIndex = 17;
            this.labelVersion004.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber003
            // 
            this.labelSerialNumber003.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber003.Location = new System.Drawing.Point(175, 215);
            this.labelSerialNumber003.Name = "labelSerialNumber003";
            this.labelSerialNumber003.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber003.TabIndex = 15;
            this.labelSerialNumber003.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion003
            // 
            this.labelVersion003.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion003.Location = new System.Drawing.Point(80, 215);
            this.labelVersion003.Name = "labelVersion003";
            this.labelVersion003.Size = new System.Drawing.Size(85, 22);
            this.labelVersion003.TabIndex = 14;
            this.labelVersion003.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber002
            // 
            this.labelSerialNumber002.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber002.Location = new System.Drawing.Point(175, 185);
            this.labelSerialNumber002.Name = "labelSerialNumber002";
            this.labelSerialNumber002.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber002.TabIndex = 12;
            this.labelSerialNumber002.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion002
            // 
            this.labelVersion002.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion002.Location = new System.Drawing.Point(80, 185);
            this.labelVersion002.Name = "labelVersion002";
            this.labelVersion002.Size = new System.Drawing.Size(85, 22);
            this.labelVersion002.TabIndex = 11;
            this.labelVersion002.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber001
            // 
            this.labelSerialNumber001.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber001.Location = new System.Drawing.Point(175, 155);
            this.labelSerialNumber001.Name = "labelSerialNumber001";
            this.labelSerialNumber001.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber001.TabIndex = 9;
            this.labelSerialNumber001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion001
            // 
            this.labelVersion001.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion001.Location = new System.Drawing.Point(80, 155);
            this.labelVersion001.Name = "labelVersion001";
            this.labelVersion001.Size = new System.Drawing.Size(85, 22);
            this.labelVersion001.TabIndex = 8;
            this.labelVersion001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNumber000
            // 
            this.labelSerialNumber000.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNumber000.Location = new System.Drawing.Point(175, 125);
            this.labelSerialNumber000.Name = "labelSerialNumber000";
            this.labelSerialNumber000.Size = new System.Drawing.Size(280, 22);
            this.labelSerialNumber000.TabIndex = 6;
            this.labelSerialNumber000.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion000
            // 
            this.labelVersion000.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVersion000.Location = new System.Drawing.Point(80, 125);
            this.labelVersion000.Name = "labelVersion000";
            this.labelVersion000.Size = new System.Drawing.Size(85, 22);
            this.labelVersion000.TabIndex = 5;
            this.labelVersion000.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNumberTitle
            // 
            this.labelNumberTitle.Location = new System.Drawing.Point(40, 100);
            this.labelNumberTitle.Name = "labelNumberTitle";
            this.labelNumberTitle.Size = new System.Drawing.Size(30, 20);
            this.labelNumberTitle.TabIndex = 1;
            this.labelNumberTitle.Text = "No.";
            this.labelNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabParameterSetting
            // 
            this.tabParameterSetting.BackColor = System.Drawing.SystemColors.Control;
            this.tabParameterSetting.Controls.Add(this.labelTimeoutUnit);
            this.tabParameterSetting.Controls.Add(this.textTimeout);
            this.tabParameterSetting.Controls.Add(this.labelTimeout);
            this.tabParameterSetting.Controls.Add(this.comboVerificationMethod);
            this.tabParameterSetting.Controls.Add(this.labelVerificationMethod);
            this.tabParameterSetting.Controls.Add(this.groupUserProgram);
            this.tabParameterSetting.Controls.Add(this.groupSerialNumber);
            this.tabParameterSetting.Controls.Add(this.labelTargetCpu);
            this.tabParameterSetting.Controls.Add(this.comboTargetCpu);
            this.tabParameterSetting.Controls.Add(this.groupSecurityKey);
            this.tabParameterSetting.Location = new System.Drawing.Point(4, 25);
            this.tabParameterSetting.Name = "tabParameterSetting";
            this.tabParameterSetting.Size = new System.Drawing.Size(512, 486);
            this.tabParameterSetting.TabIndex = 1;
            this.tabParameterSetting.Text = "Parameter Setting";
            // 
            // labelTimeoutUnit
            // 
            this.labelTimeoutUnit.Location = new System.Drawing.Point(200, 455);
            this.labelTimeoutUnit.Name = "labelTimeoutUnit";
            this.labelTimeoutUnit.Size = new System.Drawing.Size(40, 22);
            this.labelTimeoutUnit.TabIndex = 9;
            this.labelTimeoutUnit.Text = "[sec]";
            this.labelTimeoutUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textTimeout
            // 
            this.textTimeout.Location = new System.Drawing.Point(145, 455);
            this.textTimeout.MaxLength = 4;
            this.textTimeout.Name = "textTimeout";
            this.textTimeout.Size = new System.Drawing.Size(50, 22);
            this.textTimeout.TabIndex = 8;
            // 
            // labelTimeout
            // 
            this.labelTimeout.Location = new System.Drawing.Point(15, 455);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Size = new System.Drawing.Size(65, 22);
            this.labelTimeout.TabIndex = 7;
            this.labelTimeout.Text = "Time Out";
            this.labelTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboVerificationMethod
            // 
            this.comboVerificationMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVerificationMethod.FormattingEnabled = true;
            this.comboVerificationMethod.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboVerificationMethod.Location = new System.Drawing.Point(145, 420);
            this.comboVerificationMethod.Name = "comboVerificationMethod";
            this.comboVerificationMethod.Size = new System.Drawing.Size(180, 24);
            this.comboVerificationMethod.TabIndex = 6;
            // 
            // labelVerificationMethod
            // 
            this.labelVerificationMethod.Location = new System.Drawing.Point(15, 420);
            this.labelVerificationMethod.Name = "labelVerificationMethod";
            this.labelVerificationMethod.Size = new System.Drawing.Size(120, 24);
            this.labelVerificationMethod.TabIndex = 5;
            this.labelVerificationMethod.Text = "Verification Method";
            this.labelVerificationMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabLogSetting
            // 
            this.tabLogSetting.BackColor = System.Drawing.SystemColors.Control;
            this.tabLogSetting.Controls.Add(this.groupLogFile);
            this.tabLogSetting.Location = new System.Drawing.Point(4, 25);
            this.tabLogSetting.Name = "tabLogSetting";
            this.tabLogSetting.Size = new System.Drawing.Size(512, 486);
            this.tabLogSetting.TabIndex = 2;
            this.tabLogSetting.Text = "Log Setting";
            // 
            // groupLogFile
            // 
            this.groupLogFile.Controls.Add(this.labelLogFile002);
            this.groupLogFile.Controls.Add(this.textLogFileHeader);
            this.groupLogFile.Controls.Add(this.labelLogFile001);
            this.groupLogFile.Controls.Add(this.buttonLogFolder);
            this.groupLogFile.Controls.Add(this.textLogFolder);
            this.groupLogFile.Controls.Add(this.labelLogFile000);
            this.groupLogFile.Controls.Add(this.labelLogFile003);
            this.groupLogFile.Location = new System.Drawing.Point(10, 20);
            this.groupLogFile.Name = "groupLogFile";
            this.groupLogFile.Size = new System.Drawing.Size(490, 150);
            this.groupLogFile.TabIndex = 0;
            this.groupLogFile.TabStop = false;
            this.groupLogFile.Text = "Log File Saving";
            // 
            // labelLogFile002
            // 
            this.labelLogFile002.Location = new System.Drawing.Point(275, 60);
            this.labelLogFile002.Name = "labelLogFile002";
            this.labelLogFile002.Size = new System.Drawing.Size(70, 22);
            this.labelLogFile002.TabIndex = 5;
            this.labelLogFile002.Text = "date.csv";
            this.labelLogFile002.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textLogFileHeader
            // 
            this.textLogFileHeader.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textLogFileHeader.Location = new System.Drawing.Point(150, 61);
            this.textLogFileHeader.MaxLength = 8;
            this.textLogFileHeader.Name = "textLogFileHeader";
            this.textLogFileHeader.Size = new System.Drawing.Size(120, 20);
            this.textLogFileHeader.TabIndex = 4;
            // 
            // labelLogFile001
            // 
            this.labelLogFile001.Location = new System.Drawing.Point(15, 60);
            this.labelLogFile001.Name = "labelLogFile001";
            this.labelLogFile001.Size = new System.Drawing.Size(130, 22);
            this.labelLogFile001.TabIndex = 3;
            this.labelLogFile001.Text = "Header Of File Name";
            this.labelLogFile001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonLogFolder
            // 
            this.buttonLogFolder.Location = new System.Drawing.Point(420, 30);
            this.buttonLogFolder.Name = "buttonLogFolder";
            this.buttonLogFolder.Size = new System.Drawing.Size(60, 22);
            this.buttonLogFolder.TabIndex = 2;
            this.buttonLogFolder.Text = "Browse";
            this.buttonLogFolder.UseVisualStyleBackColor = true;
            this.buttonLogFolder.Click += new System.EventHandler(this.buttonLogFolder_Click);
            // 
            // textLogFolder
            // 
            this.textLogFolder.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textLogFolder.Location = new System.Drawing.Point(70, 31);
            this.textLogFolder.MaxLength = 256;
            this.textLogFolder.Name = "textLogFolder";
            this.textLogFolder.Size = new System.Drawing.Size(345, 20);
            this.textLogFolder.TabIndex = 1;
            this.textLogFolder.TextChanged += new System.EventHandler(this.textLogFolder_TextChanged);
            // 
            // labelLogFile000
            // 
            this.labelLogFile000.Location = new System.Drawing.Point(15, 30);
            this.labelLogFile000.Name = "labelLogFile000";
            this.labelLogFile000.Size = new System.Drawing.Size(50, 22);
            this.labelLogFile000.TabIndex = 0;
            this.labelLogFile000.Text = "Folder";
            this.labelLogFile000.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLogFile003
            // 
            this.labelLogFile003.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLogFile003.ForeColor = System.Drawing.Color.Black;
            this.labelLogFile003.Location = new System.Drawing.Point(15, 90);
            this.labelLogFile003.Name = "labelLogFile003";
            this.labelLogFile003.Size = new System.Drawing.Size(460, 50);
            this.labelLogFile003.TabIndex = 6;
            this.labelLogFile003.Text = "e.g.) In the following cases, the file name of log becomes \"Sample20170606.csv\".\r\n        Header = Sample\r\n        Date = June, 06, 2017";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(450, 585);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 40);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(350, 585);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 40);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelIniFile
            // 
            this.labelIniFile.Location = new System.Drawing.Point(20, 20);
            this.labelIniFile.Name = "labelIniFile";
            this.labelIniFile.Size = new System.Drawing.Size(100, 22);
            this.labelIniFile.TabIndex = 4;
            this.labelIniFile.Text = "Parameter File";
            this.labelIniFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelParameterFile
            // 
            this.labelParameterFile.AutoSize = true;
            this.labelParameterFile.Location = new System.Drawing.Point(0, 0);
            this.labelParameterFile.Name = "labelParameterFile";
            this.labelParameterFile.Size = new System.Drawing.Size(0, 16);
            this.labelParameterFile.TabIndex = 5;
            this.labelParameterFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelParameterFile.TextChanged += new System.EventHandler(this.labelParameterFile_TextChanged);
            // 
            // buttonParameterFile
            // 
            this.buttonParameterFile.Location = new System.Drawing.Point(475, 20);
            this.buttonParameterFile.Name = "buttonParameterFile";
            this.buttonParameterFile.Size = new System.Drawing.Size(60, 22);
            this.buttonParameterFile.TabIndex = 6;
            this.buttonParameterFile.Text = "Browse";
            this.buttonParameterFile.UseVisualStyleBackColor = true;
            this.buttonParameterFile.Click += new System.EventHandler(this.buttonParameterFile_Click);
            // 
            // dispToolTip
            // 
            this.dispToolTip.AutoPopDelay = 5000;
            this.dispToolTip.InitialDelay = 1;
            this.dispToolTip.ReshowDelay = 100;
            // 
            // panelParameterFile
            // 
            this.panelParameterFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelParameterFile.Controls.Add(this.labelParameterFile);
            this.panelParameterFile.Location = new System.Drawing.Point(120, 20);
            this.panelParameterFile.Name = "panelParameterFile";
            this.panelParameterFile.Size = new System.Drawing.Size(350, 22);
            this.panelParameterFile.TabIndex = 7;
            // 
            // frmConfigurations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(554, 631);
            this.Controls.Add(this.panelParameterFile);
            this.Controls.Add(this.buttonParameterFile);
            this.Controls.Add(this.labelIniFile);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabConfigrations);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigurations";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurations";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfigurations_FormClosing);
            this.Load += new System.EventHandler(this.frmConfigurations_Load);
            this.groupUserProgram.ResumeLayout(false);
            this.groupUserProgram.PerformLayout();
            this.groupSecurityKey.ResumeLayout(false);
            this.groupSecurityKey.PerformLayout();
            this.groupSerialNumber.ResumeLayout(false);
            this.groupSerialNumber.PerformLayout();
            this.tabConfigrations.ResumeLayout(false);
            this.tabDetect.ResumeLayout(false);
            this.tabParameterSetting.ResumeLayout(false);
            this.tabParameterSetting.PerformLayout();
            this.tabLogSetting.ResumeLayout(false);
            this.groupLogFile.ResumeLayout(false);
            this.groupLogFile.PerformLayout();
            this.panelParameterFile.ResumeLayout(false);
            this.panelParameterFile.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonDetect;
        private System.Windows.Forms.Label labelVersionTitle;
        private System.Windows.Forms.Label labelSerialNumberTitle;
        private System.Windows.Forms.GroupBox groupUserProgram;
        private System.Windows.Forms.Label labelUser000;
        private System.Windows.Forms.GroupBox groupSecurityKey;
        private System.Windows.Forms.TextBox textSecurityKeyPassword;
        private System.Windows.Forms.Label labelSecurityKeyVersion;
        private System.Windows.Forms.Label labelSecurityKey001;
        private System.Windows.Forms.Label labelSecurityKey000;
        private System.Windows.Forms.ComboBox comboTargetCpu;
        private System.Windows.Forms.Label labelTargetCpu;
        private System.Windows.Forms.TextBox textUserFile;
        private System.Windows.Forms.Button buttonUserFile;
        private System.Windows.Forms.GroupBox groupSerialNumber;
        private System.Windows.Forms.Label labelSerialNo003;
        private System.Windows.Forms.Label labelSerialNo005;
        private System.Windows.Forms.TextBox textSerialNumberIncrement;
        private System.Windows.Forms.TextBox textSerialStartNumber;
        private System.Windows.Forms.TextBox textSerialString;
        private System.Windows.Forms.TextBox textWriteAddress;
        private System.Windows.Forms.Label labelSerialNo001;
        private System.Windows.Forms.Label labelSerialNo009;
        private System.Windows.Forms.Label labelSerialNo006;
        private System.Windows.Forms.Label labelSerialNo002;
        private System.Windows.Forms.Label labelSerialNo000;
        private System.Windows.Forms.Label labelSerialNo004;
        private System.Windows.Forms.TabControl tabConfigrations;
        private System.Windows.Forms.TabPage tabDetect;
        private System.Windows.Forms.Label labelSerialNumber002;
        private System.Windows.Forms.Label labelVersion002;
        private System.Windows.Forms.Label labelSerialNumber001;
        private System.Windows.Forms.Label labelVersion001;
        private System.Windows.Forms.Label labelSerialNumber000;
        private System.Windows.Forms.Label labelVersion000;
        private System.Windows.Forms.TabPage tabParameterSetting;
        private System.Windows.Forms.Label labelSerialNumber009;
        private System.Windows.Forms.Label labelVersion009;
        private System.Windows.Forms.Label labelSerialNumber008;
        private System.Windows.Forms.Label labelVersion008;
        private System.Windows.Forms.Label labelSerialNumber007;
        private System.Windows.Forms.Label labelVersion007;
        private System.Windows.Forms.Label labelSerialNumber006;
        private System.Windows.Forms.Label labelVersion006;
        private System.Windows.Forms.Label labelSerialNumber005;
        private System.Windows.Forms.Label labelVersion005;
        private System.Windows.Forms.Label labelSerialNumber004;
        private System.Windows.Forms.Label labelVersion004;
        private System.Windows.Forms.Label labelSerialNumber003;
        private System.Windows.Forms.Label labelVersion003;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TabPage tabLogSetting;
        private System.Windows.Forms.CheckBox checkSerialNumber;
        private System.Windows.Forms.ComboBox comboSerialNumberLength;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Label labelNumberTitle;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupLogFile;
        private System.Windows.Forms.TextBox textLogFileHeader;
        private System.Windows.Forms.Label labelLogFile001;
        private System.Windows.Forms.Button buttonLogFolder;
        private System.Windows.Forms.TextBox textLogFolder;
        private System.Windows.Forms.Label labelLogFile000;
        private System.Windows.Forms.Label labelNumber009;
        private System.Windows.Forms.Label labelNumber008;
        private System.Windows.Forms.Label labelNumber007;
        private System.Windows.Forms.Label labelNumber006;
        private System.Windows.Forms.Label labelNumber005;
        private System.Windows.Forms.Label labelNumber004;
        private System.Windows.Forms.Label labelNumber003;
        private System.Windows.Forms.Label labelNumber002;
        private System.Windows.Forms.Label labelNumber001;
        private System.Windows.Forms.Label labelNumber000;
        private System.Windows.Forms.TextBox textUserComment;
        private System.Windows.Forms.Label labelUser001;
        private System.Windows.Forms.CheckBox checkSecurityKey;
        private System.Windows.Forms.Label labelSerialNo008;
        private System.Windows.Forms.Label labelSerialNo007;
        private System.Windows.Forms.Label labelSerialStringLength;
        private System.Windows.Forms.Label labelTimeoutUnit;
        private System.Windows.Forms.TextBox textTimeout;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.ComboBox comboVerificationMethod;
        private System.Windows.Forms.Label labelVerificationMethod;
        private System.Windows.Forms.Label labelLogFile002;
        private System.Windows.Forms.Label labelIniFile;
        private System.Windows.Forms.Label labelParameterFile;
        private System.Windows.Forms.Button buttonParameterFile;
        private System.Windows.Forms.CheckBox checkSerialString;
        private System.Windows.Forms.Label labelLogFile003;
        private System.Windows.Forms.ToolTip dispToolTip;
        private System.Windows.Forms.Panel panelParameterFile;
    }
}
