namespace DeepSeekTranslationProvider2022.Forms
{
    partial class DeepSeekConfigurationForm
    {
        // 控件绑定源
        private System.Windows.Forms.BindingSource BindingSourceServerNode;


        
        // 基础控件声明
        private System.Windows.Forms.Button Btn_ClearTermFile;
        private System.Windows.Forms.CheckBox Chk_IgnoreLocked;
        private System.Windows.Forms.CheckBox Chk_RestoreTags;
        private System.Windows.Forms.TextBox txt_SystemPrompt;
        private System.Windows.Forms.TextBox txt_FixedPrompt;
        private System.Windows.Forms.Label lbl_FixedPrompt;
        private System.Windows.Forms.Label lbl_UserDefinedPrompt;
        private System.Windows.Forms.CheckBox Chk_IgnoreTranslated;
        private System.Windows.Forms.CheckBox Chk_UseTerm;
        private System.Windows.Forms.ToolTip Tip_ToolTip;
        private System.Windows.Forms.Button Btn_BrowseTermFile;
        private System.Windows.Forms.TextBox txt_TermFilePath;
        private System.Windows.Forms.Label lbl_TermFile;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog_TermFile;

        // 基础按钮声明
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_SaveDefaultSettings;
        private System.Windows.Forms.Button Btn_LoadDefaultSettings;
        private System.Windows.Forms.Button Btn_DeleteDefaultSettings;
        private System.Windows.Forms.Button Btn_Register;

        private System.Windows.Forms.CheckBox CheckBox_ExtractTermInRealTime;
        private System.Windows.Forms.CheckBox CheckBox_UseExtractedTermInRealTime;
        private System.Windows.Forms.RadioButton RadioButton_PlainText;
        private System.Windows.Forms.RadioButton RadioButton_KeepFormat;
        private System.Windows.Forms.Panel Panel_Buttons;
        private System.Windows.Forms.LinkLabel LinkLabel_OpenExtractedTermCSV;
        private System.Windows.Forms.LinkLabel LinkLabel_Help;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage TabPage_Terms;
        private System.Windows.Forms.TabPage TabPage_Translation;
        private System.Windows.Forms.TabPage TabPage_Server;
        private System.Windows.Forms.CheckBox CheckBox_EnableLocalCacheTM;
        private System.Windows.Forms.LinkLabel LinkLabel_OpenCacheFolder;
        private System.Windows.Forms.LinkLabel LinkLabel_ClearAllCache;
        private System.Windows.Forms.ComboBox ComboBox_Server;
        private System.Windows.Forms.LinkLabel LinkLabel_DeleteServer;
        private System.Windows.Forms.LinkLabel LinkLabel_EditServer;
        private System.Windows.Forms.LinkLabel LinkLabel_AddServer;
        private System.Windows.Forms.Label lbl_API_Endpoint;
        private System.Windows.Forms.TabControl Tab_Main;
        #region 组件声明


        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabPage TabPage_License;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage TabPage_About;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label lbl_ActivationVersion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_LicenseStatus;
        private System.Windows.Forms.Label lbl_ExpiryDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown NumericUpDown_ContextSize;
        private System.Windows.Forms.Label Label_ContextSize;
        private System.Windows.Forms.LinkLabel LinkLabel_OpenExtractedTermFolder;
        private System.Windows.Forms.Button Button_Renew;
        private System.Windows.Forms.LinkLabel LinkLabel_ClearLogFile;
        private System.Windows.Forms.LinkLabel LinkLabel_OpenLogFile;
        private System.Windows.Forms.Label Label_TranslationMode;
        private System.Windows.Forms.ComboBox ComboBox_TranslationMode;
        private System.Windows.Forms.LinkLabel LinkLabel_ClearTerms;
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txt_SystemPrompt = new System.Windows.Forms.TextBox();
            this.txt_FixedPrompt = new System.Windows.Forms.TextBox();
            this.lbl_FixedPrompt = new System.Windows.Forms.Label();
            this.lbl_UserDefinedPrompt = new System.Windows.Forms.Label();
            this.Chk_IgnoreTranslated = new System.Windows.Forms.CheckBox();
            this.Chk_UseTerm = new System.Windows.Forms.CheckBox();
            this.Tip_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Chk_IgnoreLocked = new System.Windows.Forms.CheckBox();
            this.Chk_RestoreTags = new System.Windows.Forms.CheckBox();
            this.Btn_SaveDefaultSettings = new System.Windows.Forms.Button();
            this.RadioButton_KeepFormat = new System.Windows.Forms.RadioButton();
            this.RadioButton_PlainText = new System.Windows.Forms.RadioButton();
            this.Btn_BrowseTermFile = new System.Windows.Forms.Button();
            this.txt_TermFilePath = new System.Windows.Forms.TextBox();
            this.lbl_TermFile = new System.Windows.Forms.Label();
            this.OpenFileDialog_TermFile = new System.Windows.Forms.OpenFileDialog();
            this.Btn_ClearTermFile = new System.Windows.Forms.Button();
            this.LinkLabel_OpenExtractedTermCSV = new System.Windows.Forms.LinkLabel();
            this.CheckBox_UseExtractedTermInRealTime = new System.Windows.Forms.CheckBox();
            this.CheckBox_ExtractTermInRealTime = new System.Windows.Forms.CheckBox();
            this.Panel_Buttons = new System.Windows.Forms.Panel();
            this.LinkLabel_Help = new System.Windows.Forms.LinkLabel();
            this.Btn_Register = new System.Windows.Forms.Button();
            this.Btn_DeleteDefaultSettings = new System.Windows.Forms.Button();
            this.Btn_LoadDefaultSettings = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.TabPage_Terms = new System.Windows.Forms.TabPage();
            this.LinkLabel_ClearTerms = new System.Windows.Forms.LinkLabel();
            this.LinkLabel_OpenExtractedTermFolder = new System.Windows.Forms.LinkLabel();
            this.TabPage_Translation = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Label_TranslationMode = new System.Windows.Forms.Label();
            this.ComboBox_TranslationMode = new System.Windows.Forms.ComboBox();
            this.NumericUpDown_ContextSize = new System.Windows.Forms.NumericUpDown();
            this.Label_ContextSize = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TabPage_Server = new System.Windows.Forms.TabPage();
            this.LinkLabel_ClearLogFile = new System.Windows.Forms.LinkLabel();
            this.LinkLabel_OpenLogFile = new System.Windows.Forms.LinkLabel();
            this.LinkLabel_DeleteServer = new System.Windows.Forms.LinkLabel();
            this.ComboBox_Server = new System.Windows.Forms.ComboBox();
            this.LinkLabel_EditServer = new System.Windows.Forms.LinkLabel();
            this.LinkLabel_ClearAllCache = new System.Windows.Forms.LinkLabel();
            this.LinkLabel_AddServer = new System.Windows.Forms.LinkLabel();
            this.LinkLabel_OpenCacheFolder = new System.Windows.Forms.LinkLabel();
            this.CheckBox_EnableLocalCacheTM = new System.Windows.Forms.CheckBox();
            this.lbl_API_Endpoint = new System.Windows.Forms.Label();
            this.Tab_Main = new System.Windows.Forms.TabControl();
            this.TabPage_License = new System.Windows.Forms.TabPage();
            this.Button_Renew = new System.Windows.Forms.Button();
            this.lbl_ActivationVersion = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_LicenseStatus = new System.Windows.Forms.Label();
            this.lbl_ExpiryDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TabPage_About = new System.Windows.Forms.TabPage();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.BindingSourceServerNode = new System.Windows.Forms.BindingSource(this.components);

            this.Panel_Buttons.SuspendLayout();
            this.TabPage_Terms.SuspendLayout();
            this.TabPage_Translation.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ContextSize)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TabPage_Server.SuspendLayout();
            this.Tab_Main.SuspendLayout();
            this.TabPage_License.SuspendLayout();
            this.TabPage_About.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSourceServerNode)).BeginInit(); // 初始化
            this.SuspendLayout();
            //
            // txt_SystemPrompt
            //
            this.txt_SystemPrompt.Location = new System.Drawing.Point(85, 67);
            this.txt_SystemPrompt.Multiline = true;
            this.txt_SystemPrompt.Name = "txt_SystemPrompt";
            this.txt_SystemPrompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_SystemPrompt.Size = new System.Drawing.Size(481, 81);
            this.txt_SystemPrompt.TabIndex = 6;
            this.Tip_ToolTip.SetToolTip(this.txt_SystemPrompt, "建议提示领域，译文风格，单位处理等通用规则。");
            //
            // txt_FixedPrompt
            //
            this.txt_FixedPrompt.Location = new System.Drawing.Point(85, 14);
            this.txt_FixedPrompt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_FixedPrompt.Multiline = true;
            this.txt_FixedPrompt.Name = "txt_FixedPrompt";
            this.txt_FixedPrompt.ReadOnly = true;
            this.txt_FixedPrompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_FixedPrompt.Size = new System.Drawing.Size(481, 42);
            this.txt_FixedPrompt.TabIndex = 17;
            this.txt_FixedPrompt.Text = "你是一位资深翻译专家，请将我提供的文本从{0}翻译成{1}。永远只回复译文本身，不要附加任何的说明和解释。如果有标签，请全部保留，不要添加未提供的标签。";
            //
            // lbl_FixedPrompt
            //
            this.lbl_FixedPrompt.AutoSize = true;
            this.lbl_FixedPrompt.Location = new System.Drawing.Point(20, 27);
            this.lbl_FixedPrompt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_FixedPrompt.Name = "lbl_FixedPrompt";
            this.lbl_FixedPrompt.Size = new System.Drawing.Size(59, 12);
            this.lbl_FixedPrompt.TabIndex = 16;
            this.lbl_FixedPrompt.Text = "固定提示:";
            //
            // lbl_UserDefinedPrompt
            //
            this.lbl_UserDefinedPrompt.AutoSize = true;
            this.lbl_UserDefinedPrompt.Location = new System.Drawing.Point(9, 99);
            this.lbl_UserDefinedPrompt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_UserDefinedPrompt.Name = "lbl_UserDefinedPrompt";
            this.lbl_UserDefinedPrompt.Size = new System.Drawing.Size(71, 12);
            this.lbl_UserDefinedPrompt.TabIndex = 15;
            this.lbl_UserDefinedPrompt.Text = "自定义提示:";
            //
            // Chk_IgnoreTranslated
            //
            this.Chk_IgnoreTranslated.AutoSize = true;
            this.Chk_IgnoreTranslated.Location = new System.Drawing.Point(6, 20);
            this.Chk_IgnoreTranslated.Name = "Chk_IgnoreTranslated";
            this.Chk_IgnoreTranslated.Size = new System.Drawing.Size(108, 16);
            this.Chk_IgnoreTranslated.TabIndex = 8;
            this.Chk_IgnoreTranslated.Text = "忽略已翻译句段";
            this.Tip_ToolTip.SetToolTip(this.Chk_IgnoreTranslated, "只会查询翻译空白状态的句段。");
            //
            // Chk_UseTerm
            //
            this.Chk_UseTerm.AutoSize = true;
            this.Chk_UseTerm.Location = new System.Drawing.Point(11, 19);
            this.Chk_UseTerm.Name = "Chk_UseTerm";
            this.Chk_UseTerm.Size = new System.Drawing.Size(90, 16);
            this.Chk_UseTerm.TabIndex = 7;
            this.Chk_UseTerm.Text = "使用术语表:";
            this.Tip_ToolTip.SetToolTip(this.Chk_UseTerm, "对大模型进行术语提示");
            //
            // Chk_IgnoreLocked
            //
            this.Chk_IgnoreLocked.AutoSize = true;
            this.Chk_IgnoreLocked.Location = new System.Drawing.Point(120, 20);
            this.Chk_IgnoreLocked.Name = "Chk_IgnoreLocked";
            this.Chk_IgnoreLocked.Size = new System.Drawing.Size(108, 16);
            this.Chk_IgnoreLocked.TabIndex = 20;
            this.Chk_IgnoreLocked.Text = "忽略已锁定句段";
            this.Tip_ToolTip.SetToolTip(this.Chk_IgnoreLocked, "只会查询未锁定的句段。");
            //
            // Chk_RestoreTags
            //
            this.Chk_RestoreTags.AutoSize = true;
            this.Chk_RestoreTags.Location = new System.Drawing.Point(119, 20);
            this.Chk_RestoreTags.Name = "Chk_RestoreTags";
            this.Chk_RestoreTags.Size = new System.Drawing.Size(96, 16);
            this.Chk_RestoreTags.TabIndex = 11;
            this.Chk_RestoreTags.Text = "智能恢复标签";
            this.Tip_ToolTip.SetToolTip(this.Chk_RestoreTags, "尽量保留被大模型搞错标签的句段内的正确标签。");
            this.Chk_RestoreTags.UseVisualStyleBackColor = true;
            //
            // Btn_SaveDefaultSettings
            //
            this.Btn_SaveDefaultSettings.AutoSize = true;
            this.Btn_SaveDefaultSettings.Location = new System.Drawing.Point(359, 2);
            this.Btn_SaveDefaultSettings.Name = "Btn_SaveDefaultSettings";
            this.Btn_SaveDefaultSettings.Size = new System.Drawing.Size(75, 28);
            this.Btn_SaveDefaultSettings.TabIndex = 14;
            this.Btn_SaveDefaultSettings.Text = "保存默认值";
            this.Tip_ToolTip.SetToolTip(this.Btn_SaveDefaultSettings, "单独保存一份设置，可以跨项目引用。");
            this.Btn_SaveDefaultSettings.UseVisualStyleBackColor = true;
            this.Btn_SaveDefaultSettings.Click += new System.EventHandler(this.Btn_SaveDefaultSettings_Click);
            //
            // RadioButton_KeepFormat
            //
            this.RadioButton_KeepFormat.AutoSize = true;
            this.RadioButton_KeepFormat.Location = new System.Drawing.Point(6, 20);
            this.RadioButton_KeepFormat.Name = "RadioButton_KeepFormat";
            this.RadioButton_KeepFormat.Size = new System.Drawing.Size(107, 16);
            this.RadioButton_KeepFormat.TabIndex = 24;
            this.RadioButton_KeepFormat.TabStop = true;
            this.RadioButton_KeepFormat.Text = "保留标签和格式";
            this.Tip_ToolTip.SetToolTip(this.RadioButton_KeepFormat, "尽量保留原文的标签");
            this.RadioButton_KeepFormat.UseVisualStyleBackColor = true;
            this.RadioButton_KeepFormat.CheckedChanged += new System.EventHandler(this.Radio_FormatAndTags_CheckedChanged);
            //
            // RadioButton_PlainText
            //
            this.RadioButton_PlainText.AutoSize = true;
            this.RadioButton_PlainText.Location = new System.Drawing.Point(6, 42);
            this.RadioButton_PlainText.Name = "RadioButton_PlainText";
            this.RadioButton_PlainText.Size = new System.Drawing.Size(131, 16);
            this.RadioButton_PlainText.TabIndex = 25;
            this.RadioButton_PlainText.TabStop = true;
            this.RadioButton_PlainText.Text = "发送纯文本进行翻译";
            this.Tip_ToolTip.SetToolTip(this.RadioButton_PlainText, "如果想要快速的参考译文，可以忽略原文的标签。");
            this.RadioButton_PlainText.UseVisualStyleBackColor = true;
            this.RadioButton_PlainText.CheckedChanged += new System.EventHandler(this.Radio_FormatAndTags_CheckedChanged);
            //
            // Btn_BrowseTermFile
            //
            this.Btn_BrowseTermFile.Location = new System.Drawing.Point(511, 68);
            this.Btn_BrowseTermFile.Name = "Btn_BrowseTermFile";
            this.Btn_BrowseTermFile.Size = new System.Drawing.Size(60, 24);
            this.Btn_BrowseTermFile.TabIndex = 0;
            this.Btn_BrowseTermFile.Text = "浏览";
            this.Btn_BrowseTermFile.Click += new System.EventHandler(this.Btn_BrowseTermFile_Click);
            //
            // txt_TermFilePath
            //
            this.txt_TermFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_TermFilePath.Location = new System.Drawing.Point(11, 41);
            this.txt_TermFilePath.Name = "txt_TermFilePath";
            this.txt_TermFilePath.ReadOnly = true;
            this.txt_TermFilePath.Size = new System.Drawing.Size(560, 21);
            this.txt_TermFilePath.TabIndex = 0;
            //
            // lbl_TermFile
            //
            this.lbl_TermFile.Location = new System.Drawing.Point(44, 110);
            this.lbl_TermFile.Name = "lbl_TermFile";
            this.lbl_TermFile.Size = new System.Drawing.Size(100, 23);
            this.lbl_TermFile.TabIndex = 0;
            //
            // Btn_ClearTermFile
            //
            this.Btn_ClearTermFile.Location = new System.Drawing.Point(441, 68);
            this.Btn_ClearTermFile.Name = "Btn_ClearTermFile";
            this.Btn_ClearTermFile.Size = new System.Drawing.Size(60, 24);
            this.Btn_ClearTermFile.TabIndex = 19;
            this.Btn_ClearTermFile.Text = "清除";
            this.Btn_ClearTermFile.UseVisualStyleBackColor = true;
            this.Btn_ClearTermFile.Click += new System.EventHandler(this.Btn_ClearTermFile_Click);
            //
            // LinkLabel_OpenExtractedTermCSV
            //
            this.LinkLabel_OpenExtractedTermCSV.AutoSize = true;
            this.LinkLabel_OpenExtractedTermCSV.Location = new System.Drawing.Point(470, 116);
            this.LinkLabel_OpenExtractedTermCSV.Name = "LinkLabel_OpenExtractedTermCSV";
            this.LinkLabel_OpenExtractedTermCSV.Size = new System.Drawing.Size(101, 12);
            this.LinkLabel_OpenExtractedTermCSV.TabIndex = 22;
            this.LinkLabel_OpenExtractedTermCSV.TabStop = true;
            this.LinkLabel_OpenExtractedTermCSV.Text = "打开摘录的术语表";
            this.LinkLabel_OpenExtractedTermCSV.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_OpenExtractedTermCSV_LinkClicked);
            //
            // CheckBox_UseExtractedTermInRealTime
            //
            this.CheckBox_UseExtractedTermInRealTime.AutoSize = true;
            this.CheckBox_UseExtractedTermInRealTime.Location = new System.Drawing.Point(11, 147);
            this.CheckBox_UseExtractedTermInRealTime.Name = "CheckBox_UseExtractedTermInRealTime";
            this.CheckBox_UseExtractedTermInRealTime.Size = new System.Drawing.Size(132, 16);
            this.CheckBox_UseExtractedTermInRealTime.TabIndex = 21;
            this.CheckBox_UseExtractedTermInRealTime.Text = "实时复用摘录的术语";
            this.CheckBox_UseExtractedTermInRealTime.UseVisualStyleBackColor = true;
            //
            // CheckBox_ExtractTermInRealTime
            //
            this.CheckBox_ExtractTermInRealTime.AutoSize = true;
            this.CheckBox_ExtractTermInRealTime.Location = new System.Drawing.Point(11, 114);
            this.CheckBox_ExtractTermInRealTime.Name = "CheckBox_ExtractTermInRealTime";
            this.CheckBox_ExtractTermInRealTime.Size = new System.Drawing.Size(96, 16);
            this.CheckBox_ExtractTermInRealTime.TabIndex = 20;
            this.CheckBox_ExtractTermInRealTime.Text = "实时摘录术语";
            this.CheckBox_ExtractTermInRealTime.UseVisualStyleBackColor = true;
            //
            // Panel_Buttons
            //
            this.Panel_Buttons.AutoSize = true;
            this.Panel_Buttons.Controls.Add(this.LinkLabel_Help);
            this.Panel_Buttons.Controls.Add(this.Btn_Register);
            this.Panel_Buttons.Controls.Add(this.Btn_DeleteDefaultSettings);
            this.Panel_Buttons.Controls.Add(this.Btn_LoadDefaultSettings);
            this.Panel_Buttons.Controls.Add(this.Btn_SaveDefaultSettings);
            this.Panel_Buttons.Controls.Add(this.Btn_OK);
            this.Panel_Buttons.Controls.Add(this.Btn_Cancel);
            this.Panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Buttons.Location = new System.Drawing.Point(0, 453);
            this.Panel_Buttons.Name = "Panel_Buttons";
            this.Panel_Buttons.Size = new System.Drawing.Size(585, 33);
            this.Panel_Buttons.TabIndex = 32;
            //
            // LinkLabel_Help
            //
            this.LinkLabel_Help.AutoSize = true;
            this.LinkLabel_Help.Location = new System.Drawing.Point(3, 12);
            this.LinkLabel_Help.Name = "LinkLabel_Help";
            this.LinkLabel_Help.Size = new System.Drawing.Size(29, 12);
            this.LinkLabel_Help.TabIndex = 27;
            this.LinkLabel_Help.TabStop = true;
            this.LinkLabel_Help.Text = "帮助";
            this.LinkLabel_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_Help_LinkClicked);
            //
            // Btn_Register
            //
            this.Btn_Register.Location = new System.Drawing.Point(133, 2);
            this.Btn_Register.Name = "Btn_Register";
            this.Btn_Register.Size = new System.Drawing.Size(67, 28);
            this.Btn_Register.TabIndex = 26;
            this.Btn_Register.Text = "注册";
            this.Btn_Register.UseVisualStyleBackColor = true;
            this.Btn_Register.Click += new System.EventHandler(this.Btn_Register_Click);
            //
            // Btn_DeleteDefaultSettings
            //
            this.Btn_DeleteDefaultSettings.AutoSize = true;
            this.Btn_DeleteDefaultSettings.Location = new System.Drawing.Point(203, 2);
            this.Btn_DeleteDefaultSettings.Name = "Btn_DeleteDefaultSettings";
            this.Btn_DeleteDefaultSettings.Size = new System.Drawing.Size(75, 28);
            this.Btn_DeleteDefaultSettings.TabIndex = 13;
            this.Btn_DeleteDefaultSettings.Text = "清除默认值";
            this.Btn_DeleteDefaultSettings.UseVisualStyleBackColor = true;
            this.Btn_DeleteDefaultSettings.Click += new System.EventHandler(this.Btn_DeleteDefaultSettings_Click);
            //
            // Btn_LoadDefaultSettings
            //
            this.Btn_LoadDefaultSettings.AutoSize = true;
            this.Btn_LoadDefaultSettings.Location = new System.Drawing.Point(281, 2);
            this.Btn_LoadDefaultSettings.Name = "Btn_LoadDefaultSettings";
            this.Btn_LoadDefaultSettings.Size = new System.Drawing.Size(75, 28);
            this.Btn_LoadDefaultSettings.TabIndex = 12;
            this.Btn_LoadDefaultSettings.Text = "加载默认值";
            this.Btn_LoadDefaultSettings.UseVisualStyleBackColor = true;
            this.Btn_LoadDefaultSettings.Click += new System.EventHandler(this.Btn_LoadDefaultSettings_Click);
            //
            // Btn_OK
            //
            this.Btn_OK.AutoSize = true;
            this.Btn_OK.Location = new System.Drawing.Point(507, 2);
            this.Btn_OK.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(67, 28);
            this.Btn_OK.TabIndex = 16;
            this.Btn_OK.Text = "确定(&O)";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            //
            // Btn_Cancel
            //
            this.Btn_Cancel.AutoSize = true;
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(437, 2);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(67, 28);
            this.Btn_Cancel.TabIndex = 15;
            this.Btn_Cancel.Text = "取消(&C)";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            //
            // TabPage_Terms
            //
            this.TabPage_Terms.Controls.Add(this.LinkLabel_ClearTerms);
            this.TabPage_Terms.Controls.Add(this.LinkLabel_OpenExtractedTermFolder);
            this.TabPage_Terms.Controls.Add(this.LinkLabel_OpenExtractedTermCSV);
            this.TabPage_Terms.Controls.Add(this.CheckBox_UseExtractedTermInRealTime);
            this.TabPage_Terms.Controls.Add(this.Chk_UseTerm);
            this.TabPage_Terms.Controls.Add(this.CheckBox_ExtractTermInRealTime);
            this.TabPage_Terms.Controls.Add(this.Btn_ClearTermFile);
            this.TabPage_Terms.Controls.Add(this.txt_TermFilePath);
            this.TabPage_Terms.Controls.Add(this.Btn_BrowseTermFile);
            this.TabPage_Terms.Location = new System.Drawing.Point(4, 22);
            this.TabPage_Terms.Name = "TabPage_Terms";
            this.TabPage_Terms.Size = new System.Drawing.Size(577, 424);
            this.TabPage_Terms.TabIndex = 3;
            this.TabPage_Terms.Text = "术语";
            this.TabPage_Terms.UseVisualStyleBackColor = true;
            //
            // LinkLabel_ClearTerms
            //
            this.LinkLabel_ClearTerms.AutoSize = true;
            this.LinkLabel_ClearTerms.Location = new System.Drawing.Point(304, 116);
            this.LinkLabel_ClearTerms.Name = "LinkLabel_ClearTerms";
            this.LinkLabel_ClearTerms.Size = new System.Drawing.Size(53, 12);
            this.LinkLabel_ClearTerms.TabIndex = 24;
            this.LinkLabel_ClearTerms.TabStop = true;
            this.LinkLabel_ClearTerms.Text = "清空结果";
            this.LinkLabel_ClearTerms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_ClearTerms_LinkClicked);
            //
            // LinkLabel_OpenExtractedTermFolder
            //
            this.LinkLabel_OpenExtractedTermFolder.AutoSize = true;
            this.LinkLabel_OpenExtractedTermFolder.Location = new System.Drawing.Point(375, 116);
            this.LinkLabel_OpenExtractedTermFolder.Name = "LinkLabel_OpenExtractedTermFolder";
            this.LinkLabel_OpenExtractedTermFolder.Size = new System.Drawing.Size(89, 12);
            this.LinkLabel_OpenExtractedTermFolder.TabIndex = 23;
            this.LinkLabel_OpenExtractedTermFolder.TabStop = true;
            this.LinkLabel_OpenExtractedTermFolder.Text = "打开所在的目录";
            this.LinkLabel_OpenExtractedTermFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_OpenExtractedTermFolder_LinkClicked);
            //
            // TabPage_Translation
            //
            this.TabPage_Translation.Controls.Add(this.groupBox3);
            this.TabPage_Translation.Controls.Add(this.lbl_UserDefinedPrompt);
            this.TabPage_Translation.Controls.Add(this.groupBox2);
            this.TabPage_Translation.Controls.Add(this.txt_SystemPrompt);
            this.TabPage_Translation.Controls.Add(this.groupBox1);
            this.TabPage_Translation.Controls.Add(this.txt_FixedPrompt);
            this.TabPage_Translation.Controls.Add(this.lbl_FixedPrompt);
            this.TabPage_Translation.Location = new System.Drawing.Point(4, 22);
            this.TabPage_Translation.Name = "TabPage_Translation";
            this.TabPage_Translation.Size = new System.Drawing.Size(577, 424);
            this.TabPage_Translation.TabIndex = 2;
            this.TabPage_Translation.Text = "翻译";
            this.TabPage_Translation.UseVisualStyleBackColor = true;
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.Label_TranslationMode);
            this.groupBox3.Controls.Add(this.ComboBox_TranslationMode);
            this.groupBox3.Controls.Add(this.NumericUpDown_ContextSize);
            this.groupBox3.Controls.Add(this.Label_ContextSize);
            this.groupBox3.Location = new System.Drawing.Point(11, 292);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(555, 81);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "上下文感知";
            //
            // Label_TranslationMode
            //
            this.Label_TranslationMode.AutoSize = true;
            this.Label_TranslationMode.Location = new System.Drawing.Point(6, 23);
            this.Label_TranslationMode.Name = "Label_TranslationMode";
            this.Label_TranslationMode.Size = new System.Drawing.Size(59, 12);
            this.Label_TranslationMode.TabIndex = 32;
            this.Label_TranslationMode.Text = "翻译模式:";
            //
            // ComboBox_TranslationMode
            //
            this.ComboBox_TranslationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_TranslationMode.FormattingEnabled = true;
            this.ComboBox_TranslationMode.Location = new System.Drawing.Point(71, 19);
            this.ComboBox_TranslationMode.Name = "ComboBox_TranslationMode";
            this.ComboBox_TranslationMode.Size = new System.Drawing.Size(170, 20);
            this.ComboBox_TranslationMode.TabIndex = 31;
            this.ComboBox_TranslationMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_TranslationMode_SelectedIndexChanged);
            //
            // NumericUpDown_ContextSize
            //
            this.NumericUpDown_ContextSize.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumericUpDown_ContextSize.Location = new System.Drawing.Point(93, 48);
            this.NumericUpDown_ContextSize.Margin = new System.Windows.Forms.Padding(2);
            this.NumericUpDown_ContextSize.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.NumericUpDown_ContextSize.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumericUpDown_ContextSize.Name = "NumericUpDown_ContextSize";
            this.NumericUpDown_ContextSize.Size = new System.Drawing.Size(51, 21);
            this.NumericUpDown_ContextSize.TabIndex = 30;
            this.NumericUpDown_ContextSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // Label_ContextSize
            //
            this.Label_ContextSize.AutoSize = true;
            this.Label_ContextSize.Location = new System.Drawing.Point(6, 52);
            this.Label_ContextSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label_ContextSize.Name = "Label_ContextSize";
            this.Label_ContextSize.Size = new System.Drawing.Size(83, 12);
            this.Label_ContextSize.TabIndex = 29;
            this.Label_ContextSize.Text = "句段合并数量:";
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.RadioButton_KeepFormat);
            this.groupBox2.Controls.Add(this.RadioButton_PlainText);
            this.groupBox2.Controls.Add(this.Chk_RestoreTags);
            this.groupBox2.Location = new System.Drawing.Point(11, 216);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(555, 70);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "标签与格式";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.Chk_IgnoreTranslated);
            this.groupBox1.Controls.Add(this.Chk_IgnoreLocked);
            this.groupBox1.Location = new System.Drawing.Point(10, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(556, 47);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "句段范围";
            //
            // TabPage_Server
            //
            this.TabPage_Server.Controls.Add(this.LinkLabel_ClearLogFile);
            this.TabPage_Server.Controls.Add(this.LinkLabel_OpenLogFile);
            this.TabPage_Server.Controls.Add(this.LinkLabel_DeleteServer);
            this.TabPage_Server.Controls.Add(this.ComboBox_Server);
            this.TabPage_Server.Controls.Add(this.LinkLabel_EditServer);
            this.TabPage_Server.Controls.Add(this.LinkLabel_ClearAllCache);
            this.TabPage_Server.Controls.Add(this.LinkLabel_AddServer);
            this.TabPage_Server.Controls.Add(this.LinkLabel_OpenCacheFolder);
            this.TabPage_Server.Controls.Add(this.CheckBox_EnableLocalCacheTM);
            this.TabPage_Server.Controls.Add(this.lbl_API_Endpoint);
            this.TabPage_Server.Location = new System.Drawing.Point(4, 22);
            this.TabPage_Server.Name = "TabPage_Server";
            this.TabPage_Server.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_Server.Size = new System.Drawing.Size(577, 424);
            this.TabPage_Server.TabIndex = 0;
            this.TabPage_Server.Text = "服务器";
            this.TabPage_Server.UseVisualStyleBackColor = true;
            //
            // LinkLabel_ClearLogFile
            //
            this.LinkLabel_ClearLogFile.AutoSize = true;
            this.LinkLabel_ClearLogFile.Location = new System.Drawing.Point(406, 389);
            this.LinkLabel_ClearLogFile.Name = "LinkLabel_ClearLogFile";
            this.LinkLabel_ClearLogFile.Size = new System.Drawing.Size(77, 12);
            this.LinkLabel_ClearLogFile.TabIndex = 20;
            this.LinkLabel_ClearLogFile.TabStop = true;
            this.LinkLabel_ClearLogFile.Text = "清空日志文件";
            this.LinkLabel_ClearLogFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_ClearLogFile_LinkClicked);
            //
            // LinkLabel_OpenLogFile
            //
            this.LinkLabel_OpenLogFile.AutoSize = true;
            this.LinkLabel_OpenLogFile.Location = new System.Drawing.Point(489, 389);
            this.LinkLabel_OpenLogFile.Name = "LinkLabel_OpenLogFile";
            this.LinkLabel_OpenLogFile.Size = new System.Drawing.Size(77, 12);
            this.LinkLabel_OpenLogFile.TabIndex = 19;
            this.LinkLabel_OpenLogFile.TabStop = true;
            this.LinkLabel_OpenLogFile.Text = "打开日志文件";
            this.LinkLabel_OpenLogFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_OpenLogFile_LinkClicked);
            //
            // LinkLabel_DeleteServer
            //
            this.LinkLabel_DeleteServer.AutoSize = true;
            this.LinkLabel_DeleteServer.Location = new System.Drawing.Point(351, 19);
            this.LinkLabel_DeleteServer.Name = "LinkLabel_DeleteServer";
            this.LinkLabel_DeleteServer.Size = new System.Drawing.Size(65, 12);
            this.LinkLabel_DeleteServer.TabIndex = 14;
            this.LinkLabel_DeleteServer.TabStop = true;
            this.LinkLabel_DeleteServer.Text = "删除服务器";
            this.LinkLabel_DeleteServer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_DeleteServer_LinkClicked);
            //
            // ComboBox_Server
            //
            this.ComboBox_Server.DataSource = this.BindingSourceServerNode;
            this.ComboBox_Server.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Server.FormattingEnabled = true;
            this.ComboBox_Server.Location = new System.Drawing.Point(61, 45);
            this.ComboBox_Server.Name = "ComboBox_Server";
            this.ComboBox_Server.Size = new System.Drawing.Size(506, 20);
            this.ComboBox_Server.TabIndex = 15;
            this.ComboBox_Server.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Server_SelectedIndexChanged);
            //
            // LinkLabel_EditServer
            //
            this.LinkLabel_EditServer.AutoSize = true;
            this.LinkLabel_EditServer.Location = new System.Drawing.Point(426, 19);
            this.LinkLabel_EditServer.Name = "LinkLabel_EditServer";
            this.LinkLabel_EditServer.Size = new System.Drawing.Size(65, 12);
            this.LinkLabel_EditServer.TabIndex = 13;
            this.LinkLabel_EditServer.TabStop = true;
            this.LinkLabel_EditServer.Text = "编辑服务器";
            this.LinkLabel_EditServer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_EditServer_LinkClicked);
            //
            // LinkLabel_ClearAllCache
            //
            this.LinkLabel_ClearAllCache.AutoSize = true;
            this.LinkLabel_ClearAllCache.Location = new System.Drawing.Point(489, 94);
            this.LinkLabel_ClearAllCache.Name = "LinkLabel_ClearAllCache";
            this.LinkLabel_ClearAllCache.Size = new System.Drawing.Size(77, 12);
            this.LinkLabel_ClearAllCache.TabIndex = 17;
            this.LinkLabel_ClearAllCache.TabStop = true;
            this.LinkLabel_ClearAllCache.Text = "清除所有缓存";
            this.LinkLabel_ClearAllCache.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_ClearAllCache_LinkClicked);
            //
            // LinkLabel_AddServer
            //
            this.LinkLabel_AddServer.AutoSize = true;
            this.LinkLabel_AddServer.Location = new System.Drawing.Point(501, 19);
            this.LinkLabel_AddServer.Name = "LinkLabel_AddServer";
            this.LinkLabel_AddServer.Size = new System.Drawing.Size(65, 12);
            this.LinkLabel_AddServer.TabIndex = 12;
            this.LinkLabel_AddServer.TabStop = true;
            this.LinkLabel_AddServer.Text = "添加服务器";
            this.LinkLabel_AddServer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_AddServer_LinkClicked);
            //
            // LinkLabel_OpenCacheFolder
            //
            this.LinkLabel_OpenCacheFolder.AutoSize = true;
            this.LinkLabel_OpenCacheFolder.Location = new System.Drawing.Point(406, 94);
            this.LinkLabel_OpenCacheFolder.Name = "LinkLabel_OpenCacheFolder";
            this.LinkLabel_OpenCacheFolder.Size = new System.Drawing.Size(77, 12);
            this.LinkLabel_OpenCacheFolder.TabIndex = 16;
            this.LinkLabel_OpenCacheFolder.TabStop = true;
            this.LinkLabel_OpenCacheFolder.Text = "打开缓存目录";
            this.LinkLabel_OpenCacheFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_OpenCacheFolder_LinkClicked);
            //
            // CheckBox_EnableLocalCacheTM
            //
            this.CheckBox_EnableLocalCacheTM.AutoSize = true;
            this.CheckBox_EnableLocalCacheTM.Location = new System.Drawing.Point(11, 93);
            this.CheckBox_EnableLocalCacheTM.Name = "CheckBox_EnableLocalCacheTM";
            this.CheckBox_EnableLocalCacheTM.Size = new System.Drawing.Size(132, 16);
            this.CheckBox_EnableLocalCacheTM.TabIndex = 18;
            this.CheckBox_EnableLocalCacheTM.Text = "启用本地TM文件缓存";
            this.CheckBox_EnableLocalCacheTM.UseVisualStyleBackColor = true;
            //
            // lbl_API_Endpoint
            //
            this.lbl_API_Endpoint.AutoSize = true;
            this.lbl_API_Endpoint.Location = new System.Drawing.Point(9, 49);
            this.lbl_API_Endpoint.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_API_Endpoint.Name = "lbl_API_Endpoint";
            this.lbl_API_Endpoint.Size = new System.Drawing.Size(47, 12);
            this.lbl_API_Endpoint.TabIndex = 2;
            this.lbl_API_Endpoint.Text = "服务器:";
            //
            // Tab_Main
            //
            this.Tab_Main.Controls.Add(this.TabPage_Server);
            this.Tab_Main.Controls.Add(this.TabPage_Translation);
            this.Tab_Main.Controls.Add(this.TabPage_Terms);
            this.Tab_Main.Controls.Add(this.TabPage_License);
            this.Tab_Main.Controls.Add(this.TabPage_About);
            this.Tab_Main.Dock = System.Windows.Forms.DockStyle.Top;
            this.Tab_Main.Location = new System.Drawing.Point(0, 0);
            this.Tab_Main.Name = "Tab_Main";
            this.Tab_Main.SelectedIndex = 0;
            this.Tab_Main.Size = new System.Drawing.Size(585, 450);
            this.Tab_Main.TabIndex = 27;
            //
            // TabPage_License
            //
            this.TabPage_License.Controls.Add(this.Button_Renew);
            this.TabPage_License.Controls.Add(this.lbl_ActivationVersion);
            this.TabPage_License.Controls.Add(this.label5);
            this.TabPage_License.Controls.Add(this.lbl_LicenseStatus);
            this.TabPage_License.Controls.Add(this.lbl_ExpiryDate);
            this.TabPage_License.Controls.Add(this.label2);
            this.TabPage_License.Controls.Add(this.label1);
            this.TabPage_License.Location = new System.Drawing.Point(4, 22);
            this.TabPage_License.Name = "TabPage_License";
            this.TabPage_License.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_License.Size = new System.Drawing.Size(577, 424);
            this.TabPage_License.TabIndex = 4;
            this.TabPage_License.Text = "许可";
            this.TabPage_License.UseVisualStyleBackColor = true;
            //
            // Button_Renew
            //
            this.Button_Renew.Location = new System.Drawing.Point(504, 378);
            this.Button_Renew.Name = "Button_Renew";
            this.Button_Renew.Size = new System.Drawing.Size(67, 28);
            this.Button_Renew.TabIndex = 6;
            this.Button_Renew.Text = "更新许可";
            this.Button_Renew.UseVisualStyleBackColor = true;
            this.Button_Renew.Click += new System.EventHandler(this.Button_Renew_Click);
            //
            // lbl_ActivationVersion
            //
            this.lbl_ActivationVersion.AutoSize = true;
            this.lbl_ActivationVersion.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_ActivationVersion.Location = new System.Drawing.Point(71, 19);
            this.lbl_ActivationVersion.Name = "lbl_ActivationVersion";
            this.lbl_ActivationVersion.Size = new System.Drawing.Size(41, 12);
            this.lbl_ActivationVersion.TabIndex = 5;
            this.lbl_ActivationVersion.Text = "基础版";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "许可版本:";
            //
            // lbl_LicenseStatus
            //
            this.lbl_LicenseStatus.AutoSize = true;
            this.lbl_LicenseStatus.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_LicenseStatus.Location = new System.Drawing.Point(71, 49);
            this.lbl_LicenseStatus.Name = "lbl_LicenseStatus";
            this.lbl_LicenseStatus.Size = new System.Drawing.Size(29, 12);
            this.lbl_LicenseStatus.TabIndex = 3;
            this.lbl_LicenseStatus.Text = "有效";
            //
            // lbl_ExpiryDate
            //
            this.lbl_ExpiryDate.AutoSize = true;
            this.lbl_ExpiryDate.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_ExpiryDate.Location = new System.Drawing.Point(71, 76);
            this.lbl_ExpiryDate.Name = "lbl_ExpiryDate";
            this.lbl_ExpiryDate.Size = new System.Drawing.Size(41, 12);
            this.lbl_ExpiryDate.TabIndex = 2;
            this.lbl_ExpiryDate.Text = "2099年";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "许可截止:";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "许可状态:";
            //
            // TabPage_About
            //
            this.TabPage_About.Controls.Add(this.lblCopyright);
            this.TabPage_About.Controls.Add(this.lnkWebsite);
            this.TabPage_About.Controls.Add(this.lblVersion);
            this.TabPage_About.Controls.Add(this.lblDescription);
            this.TabPage_About.Location = new System.Drawing.Point(4, 22);
            this.TabPage_About.Name = "TabPage_About";
            this.TabPage_About.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_About.Size = new System.Drawing.Size(577, 424);
            this.TabPage_About.TabIndex = 5;
            this.TabPage_About.Text = "关于";
            this.TabPage_About.UseVisualStyleBackColor = true;
            //
            // lblCopyright
            //
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(18, 157);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(281, 12);
            this.lblCopyright.Text = "版权所有 ©2015-2025 示例软件公司";
            this.lblCopyright.TabIndex = 6;
            //
            // lnkWebsite
            //
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.Location = new System.Drawing.Point(18, 112);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(77, 12);
            this.lnkWebsite.TabIndex = 5;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "访问插件官网";
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(18, 73);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(83, 12);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "版本：1.5.3.0";
            //
            // lblDescription
            //
            this.lblDescription.Location = new System.Drawing.Point(18, 18);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(541, 45);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "一款基于 DeepSeek 的翻译记忆库插件，支持调用 DeepSeek 服务端。";
            // 
            // DeepSeekConfigurationForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(585, 486);
            this.Controls.Add(this.Tab_Main);
            this.Controls.Add(this.Panel_Buttons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeepSeekConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DeepSeek记忆库插件";
            this.Panel_Buttons.ResumeLayout(false);
            this.Panel_Buttons.PerformLayout();
            this.TabPage_Terms.ResumeLayout(false);
            this.TabPage_Terms.PerformLayout();
            this.TabPage_Translation.ResumeLayout(false);
            this.TabPage_Translation.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ContextSize)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TabPage_Server.ResumeLayout(false);
            this.TabPage_Server.PerformLayout();
            this.Tab_Main.ResumeLayout(false);
            this.TabPage_License.ResumeLayout(false);
            this.TabPage_License.PerformLayout();
            this.TabPage_About.ResumeLayout(false);
            this.TabPage_About.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSourceServerNode)).EndInit(); // 初始化
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    #endregion
    }
}
