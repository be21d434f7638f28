/*
 * Edits the plugin's DeepSeekMTOptions in a modal dialog. The constructor loads the server list
 * and copies options.GeneralSettings into the controls. OnLoad then checks the license and, for an
 * unregistered user, offers registration or shows the trial state. The OK button validates the
 * controls, writes them back to GeneralSettings, marks the settings Ready and hides the form.
 * Several handlers (format radios, term browse/clear, translation mode) write into options at
 * once, so those edits stay in the options object even when the dialog is cancelled. The server
 * list is shared through serverList, BindingSourceServerNode and selectedServer, and the combo's
 * selection keeps selectedServer and Btn_OK.Enabled in step. A separate set of defaults can be
 * saved to, loaded from or deleted at a fixed JSON path.
 */
using DeepSeekMTPlugin;
using DeepSeekTranslationProvider2022.License;
using DeepSeekTranslationProvider2022.Model;
using DeepSeekTranslationProvider2022.Processer;
using MemoQ.MTInterfaces;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DeepSeekTranslationProvider2022.Forms
{
    // 类定义
    internal partial class DeepSeekConfigurationForm : Form
    {
        //定义选中的服务器
        private DeepSeekServerNode selectedServer;
        //定义服务器列表
        private BindingList<DeepSeekServerNode> serverList = new BindingList<DeepSeekServerNode>();
        //定义程序选项
        private DeepSeekMTOptions options;
        //定义环境
        private IEnvironment environment;
        //日志文件
        private readonly Logger _logger = Log.GetLogger("DeepSeekConfigurationForm");
        //================================================================================
        // 默认配置文件路径
        private readonly string NewConfigPath = @"C:\DeepSeekTranslationProvider\memoQ_settings.json";
        //================================================================================

        //组件构造方法
        public DeepSeekConfigurationForm(DeepSeekMTOptions options, IEnvironment environment)
        {
            // The fields are set before InitializeComponent and UpdateDialog because the radio and
            // combo handlers read options.GeneralSettings as soon as UpdateDialog changes control
            // values.
            this.options = options;
            this.environment = environment;
            InitializeComponent();

            //================================================================================
            options.GeneralSettings.ExtractedTermFile = @"C:\DeepSeekTranslationProvider\ExtractedTerms.txt";
            //================================================================================
            _logger.Debug("ExtractedTermFile = " + options.GeneralSettings.ExtractedTermFile);

            // LoadServers runs first so the combo is bound and selectedServer is chosen before the
            // other controls are filled.
            LoadServers();
            UpdateDialog();
        }

        // 重写 OnLoad 方法
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event before any license check runs.
            base.OnLoad(e);

            // The conversion runs before IsRegistered, so that check sees whatever ConvertOldLic
            // produced.
            RegistrationManager.ConvertOldLic();

            if (!RegistrationManager.IsRegistered())
            {
                // Only a result other than OK from the registration dialog leads to the trial
                // display; after an OK this method updates neither the trial labels nor the
                // registered labels.
                var registrationForm = new RegistrationForm();
                if (registrationForm.ShowDialog() != DialogResult.OK)
                {
                    UpdateTrialStatus();
                }
            }
            else
            {
                UpdateForRegisteredUser();
            }
        }


        public static string GetFullVersion()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var attribute = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();

            return attribute?.InformationalVersion ?? assembly.GetName().Version.ToString();
        }

        // 更新试用状态显示
        private void UpdateTrialStatus()
        {
            // A positive count shows the remaining days in the title and on the license tab. Zero
            // or a negative count shows a message and closes the dialog.
            int trialDaysLeft = RegistrationManager.GetTrialDaysLeft();
            if (trialDaysLeft > 0)
            {
                Text = $"[试用剩余{trialDaysLeft}天] DeepSeek 翻译插件 v" + GetFullVersion();
                // 许可选项卡显示
                lbl_LicenseStatus.Text = "试用中";
                lbl_ActivationVersion.Text = "Trail";
                lbl_ExpiryDate.Text = $"试用剩余{trialDaysLeft}天";
            }
            else
            {
                Text = @"[试用已结束] DeepSeek 翻译插件 v" + GetFullVersion();
                System.Windows.Forms.MessageBox.Show("7天的试用期已结束，请先完成软件注册。");
                // Because this is reached from OnLoad, the dialog closes before the user can work
                // with it.
                Close();
            }
        }

        // 注册用户显示
        private void UpdateForRegisteredUser()
        {
            Text = @"[已注册] DeepSeek 翻译插件 v" + GetFullVersion();
            // 动态查找按钮
            var btn = this.Controls.Find("Btn_Register", true).FirstOrDefault() as Button;
            if (btn != null)
            {
                this.Controls.Remove(btn);
                btn.Dispose();
            }
            lbl_LicenseStatus.Text = "已激活";
            // The license info is fetched separately for the type label and for the expiry label.
            lbl_ActivationVersion.Text = RegistrationManager.GetLicenseInfo().LicenseType.ToString();
            lbl_ExpiryDate.Text = RegistrationManager.GetLicenseInfo().ExpiryDate.ToShortDateString();
        }

        //更新对话框
        private void UpdateDialog()
        {
            // Copies every stored setting into its control. Control events raised by these
            // assignments can write values back into options.
            CheckBox_EnableLocalCacheTM.Checked = options.GeneralSettings.EnableFileCacheTM;
            txt_SystemPrompt.Text = options.GeneralSettings.SystemPrompt;
            // An empty or null stored prompt falls back to the built-in text, which keeps the {0}
            // and {1} placeholders. This replaces the text set in the designer.
            txt_FixedPrompt.Text = string.IsNullOrEmpty(options.GeneralSettings.FixedPrompt) ?
                "你是一位资深翻译专家，请将我提供的文本从{0}翻译成{1}。如果有标签，请全部保留，不要添加未提供的标签。只回复译文本身，不要附加任何的说明或解释。" :
                options.GeneralSettings.FixedPrompt;

            Chk_IgnoreTranslated.Checked = options.GeneralSettings.IgnoreTranslated;
            Chk_IgnoreLocked.Checked = options.GeneralSettings.IgnoreLocked;

            // The radios must be set before RestoreTags is restored. Checking PlainText fires the
            // radio handler, which clears options.RestoreTags, so the next line then reads false.
            // With KeepFormat the handler re-enables the box and the saved value is kept.
            AdjustFormatControls();
            Chk_RestoreTags.Checked = options.GeneralSettings.RestoreTags;
            // The items must exist before SelectedItem is assigned. Assigning a listed enum value
            // fires SelectedIndexChanged, which writes the mode back and refreshes the control
            // states.
            PopulateTranslationModeComboBox();
            ComboBox_TranslationMode.SelectedItem = options.GeneralSettings.TranslationMode;

            // 强制刷新控件
            ComboBox_TranslationMode.Refresh();

            // Also called directly so the enabled states are applied even when the assignment
            // above raises no SelectedIndexChanged.
            UpdateControlsForTranslationMode();
            // Stored sizes below the control's minimum of 5 become 25; for example, 0 gives 25,
            // while 10 stays 10.
            NumericUpDown_ContextSize.Value = options.GeneralSettings.ContextSize < 5 ? 25 : options.GeneralSettings.ContextSize;
            Chk_UseTerm.Checked = options.GeneralSettings.UseTerm;
            txt_TermFilePath.Text = options.GeneralSettings.TermFile;
            CheckBox_ExtractTermInRealTime.Checked = options.GeneralSettings.ExtractTerm;
            CheckBox_UseExtractedTermInRealTime.Checked = options.GeneralSettings.UseExtractedTerm;
            // Replaces the designer's fixed version text with the running assembly's version.
            lblVersion.Text = @"版本: "+ GetFullVersion();

            // Centers on the screen, overriding the CenterParent start position set in the
            // designer.
            CenterToScreen();
        }

        //保存
        private void Btn_OK_Click(object sender, System.EventArgs e)
        {
            // On failure ValidateForm has already shown its message, and the dialog stays open
            // with options untouched by this handler.
            if (!ValidateForm())
            {
                return;
            }
            // A successful ValidateForm guarantees that selectedServer is not null here.
            options.GeneralSettings.ServerNodeId = selectedServer.Id;
            options.GeneralSettings.FixedPrompt = txt_FixedPrompt.Text;
            options.GeneralSettings.SystemPrompt = txt_SystemPrompt.Text;
            options.GeneralSettings.EnableFileCacheTM = CheckBox_EnableLocalCacheTM.Checked;
            options.GeneralSettings.IgnoreTranslated = Chk_IgnoreTranslated.Checked;
            options.GeneralSettings.IgnoreLocked = Chk_IgnoreLocked.Checked;

            options.GeneralSettings.SendPlainText = RadioButton_PlainText.Checked;
            options.GeneralSettings.RestoreTags = Chk_RestoreTags.Checked;
            // The cast cannot see null because validation rejected an empty selection.
            options.GeneralSettings.TranslationMode = (TranslationMode)ComboBox_TranslationMode.SelectedItem;
            options.GeneralSettings.ContextSize = (int)NumericUpDown_ContextSize.Value;

            options.GeneralSettings.UseTerm = Chk_UseTerm.Checked;
            options.GeneralSettings.TermFile = txt_TermFilePath.Text;

            options.GeneralSettings.ExtractTerm = CheckBox_ExtractTermInRealTime.Checked;
            options.GeneralSettings.UseExtractedTerm = CheckBox_UseExtractedTermInRealTime.Checked;
            // Ready is set only on this path and in saved defaults, which marks the settings as
            // confirmed by the user.
            options.GeneralSettings.Ready = true;
            // Setting DialogResult ends a modal ShowDialog call; Hide also covers a modeless show.
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        //取消
        private void Btn_Cancel_Click(object sender, System.EventArgs e)
        {
            // The designer gives Btn_Cancel DialogResult.Cancel, so a modal caller sees Cancel.
            // Changes that handlers already wrote into options are not undone.
            this.Hide();
        }

        //验证表单
        private bool ValidateForm()
        {
            // Every failing check appends its own line and all of them are reported in one box.
            // For example, with no server and no mode the message holds the server line, a blank
            // line and then the mode line.
            string newLine = Environment.NewLine;
            string message = "";
            bool validates = true;

            // 检查服务器设置
            if (selectedServer == null)
            {
                message += "请选择或添加DeepSeek服务器" + newLine;
                validates = false;
            }

            // A term file is required only while the term checkbox is ticked. A path of only
            // spaces counts as missing.
            if (Chk_UseTerm.Checked && string.IsNullOrWhiteSpace(txt_TermFilePath.Text))
            {
                message += newLine + "启用术语识别时请指定术语文件";
                validates = false;
            }
            if (ComboBox_TranslationMode.SelectedItem == null)
            {
                message += newLine + "请选择插件的翻译模式。";
                validates = false;
            }
            if (!validates)
            {
                System.Windows.Forms.MessageBox.Show(message);
            }

            return validates;
        }


        // 保存为默认配置文件（跨项目使用）
        private void Btn_SaveDefaultSettings_Click(object sender, EventArgs e)
        {
            // Builds the defaults from the current controls rather than from options, so unsaved
            // edits in the form are included.
            try
            {
                if (!ValidateForm())  // 如果验证失败   
                {
                    return;
                }
                var settings = new DeepSeekPluginSettings
                {
                    // 服务器配置
                    ServerNodeId = selectedServer.Id,

                    // 缓存设置
                    EnableFileCacheTM = CheckBox_EnableLocalCacheTM.Checked,

                    // 提示词设置（保持文本内容）
                    SystemPrompt = txt_SystemPrompt.Text,
                    FixedPrompt = txt_FixedPrompt.Text,

                    // 翻译选项（复制当前值）
                    IgnoreLocked = Chk_IgnoreLocked.Checked,
                    IgnoreTranslated = Chk_IgnoreTranslated.Checked,
                    SendPlainText = RadioButton_PlainText.Checked,
                    RestoreTags = Chk_RestoreTags.Checked,
                    TranslationMode = (TranslationMode)ComboBox_TranslationMode.SelectedItem,
                    ContextSize = (int)NumericUpDown_ContextSize.Value,

                    // 术语配置（复制路径）
                    UseTerm = Chk_UseTerm.Checked,
                    TermFile = txt_TermFilePath.Text,
                    ExtractTerm = CheckBox_ExtractTermInRealTime.Checked,
                    UseExtractedTerm = CheckBox_UseExtractedTermInRealTime.Checked,

                    // 必须设置就绪状态
                    Ready = true
                };

                // 保存到独立路径
                string json = JsonConvert.SerializeObject(settings, Newtonsoft.Json.Formatting.Indented);
                // CreateDirectory does nothing when the folder already exists. WriteAllText
                // replaces any earlier defaults file.
                Directory.CreateDirectory(Path.GetDirectoryName(NewConfigPath));
                File.WriteAllText(NewConfigPath, json);

                System.Windows.Forms.MessageBox.Show("默认配置保存成功！");

            }
            catch (Exception ex)
            {
                // Any failure in validation, serialization or writing ends up here and is reported
                // without closing the dialog.
                System.Windows.Forms.MessageBox.Show($"默认配置保存失败: {ex.Message}");
            }
        }
        // 删除默认配置文件的方法
        private void Btn_DeleteDefaultSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A missing file is reported as a message rather than treated as an error.
                if (File.Exists(NewConfigPath))
                {
                    File.Delete(NewConfigPath);
                    System.Windows.Forms.MessageBox.Show("默认配置已删除！");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("未找到默认配置文件");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"删除失败: {ex.Message}");
            }
        }
        // 加载默认配置文件
        private void Btn_LoadDefaultSettings_Click(object sender, System.EventArgs e)
        {
            // Restores controls from the defaults file. Options change only through the handlers
            // these assignments trigger.
            if (File.Exists(NewConfigPath))
            {
                string json = File.ReadAllText(NewConfigPath);
                var settings = JsonConvert.DeserializeObject<DeepSeekPluginSettings>(json);

                // A null result, such as a file holding only JSON null, stops loading without any
                // message.
                if (settings == null)
                {
                    return;
                }
                // The server is matched by Id against the current list, so a server deleted since
                // the save will not match.
                selectedServer = serverList.FirstOrDefault(x => x.Id == settings.ServerNodeId);
                // 检查服务器是否存在
                if (selectedServer != null)
                {
                    // Selecting by value fires the combo's SelectedIndexChanged, which sets
                    // selectedServer again and enables OK.
                    ComboBox_Server.SelectedValue = selectedServer.Id;
                }
                else
                {
                    settings.Ready = false; // 加载默认配置前，未显式选择服务端，禁用确定按钮
                    System.Windows.Forms.MessageBox.Show("未找到记录的服务器，请选择或添加服务器");
                }

                // 加载其他所有设置...
                CheckBox_EnableLocalCacheTM.Checked = settings.EnableFileCacheTM;
                txt_SystemPrompt.Text = settings.SystemPrompt;
                txt_FixedPrompt.Text = settings.FixedPrompt;
                Chk_IgnoreTranslated.Checked = settings.IgnoreTranslated;
                Chk_IgnoreLocked.Checked = settings.IgnoreLocked;
                // 加载时严格互斥处理
                if (settings.SendPlainText)
                {
                    // Whichever radio becomes checked fires Radio_FormatAndTags_CheckedChanged,
                    // which writes SendPlainText into options and enables or disables
                    // Chk_RestoreTags.
                    RadioButton_KeepFormat.Checked = false;
                    RadioButton_PlainText.Checked = true;
                }
                else
                {
                    RadioButton_KeepFormat.Checked = true;
                    RadioButton_PlainText.Checked = false;
                }

                Chk_RestoreTags.Checked = settings.RestoreTags;
                // Fires the mode handler, which writes the mode into options and updates which
                // controls are enabled.
                ComboBox_TranslationMode.SelectedItem = settings.TranslationMode;
                // Unlike UpdateDialog, the saved size is assigned without mapping small values to
                // 25.
                NumericUpDown_ContextSize.Value = settings.ContextSize;
                Chk_UseTerm.Checked = settings.UseTerm;
                txt_TermFilePath.Text = settings.TermFile;
                CheckBox_ExtractTermInRealTime.Checked = settings.ExtractTerm;
                CheckBox_UseExtractedTermInRealTime.Checked = settings.UseExtractedTerm;
                System.Windows.Forms.MessageBox.Show("已加载默认配置文件");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("未找到默认配置文件");
            }
        }

        //响应格式与标签的选择项选中事件
        private void Radio_FormatAndTags_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both format radios share this handler. Only the radio being turned on acts, so the
            // event from the one being turned off is ignored.
            RadioButton radio = sender as RadioButton;
            if (radio.Checked)
            {
                // The case strings must match the Name values set in the designer, or neither
                // branch runs.
                switch (radio.Name)
                {
                    case "RadioButton_KeepFormat":
                        options.GeneralSettings.SendPlainText = false;
                        Chk_RestoreTags.Enabled = true;
                        break;
                    case "RadioButton_PlainText":
                        options.GeneralSettings.SendPlainText = true;
                        Chk_RestoreTags.Enabled = false;
                        Chk_RestoreTags.Checked = false;
                        options.GeneralSettings.RestoreTags = false;//不管当前勾选了标签恢复，也强制取消勾选。
                        break;
                    default:
                        break;
                }
            }
        }

        //浏览术语文件
        private void Btn_BrowseTermFile_Click(object sender, System.EventArgs e)
        {

            // The designer-created dialog is disposed and a fresh one is built with the term file
            // filters on each click.
            OpenFileDialog_TermFile?.Dispose();
            OpenFileDialog_TermFile = new OpenFileDialog
            {
                Filter = @"制表符分割的纯文本文件(*.txt)|*.txt|逗号分割的纯文本文件(*.csv)|*.csv|所有文件(*.*)|*.*",
                Title = "选择术语文件",
                Multiselect = false
            };

            if (OpenFileDialog_TermFile.ShowDialog() == DialogResult.OK)
            {
                // A chosen file also ticks the term checkbox and is written straight into options,
                // before OK is pressed.
                txt_TermFilePath.Text = OpenFileDialog_TermFile.FileName;
                Chk_UseTerm.Checked = true;
                options.GeneralSettings.TermFile = OpenFileDialog_TermFile.FileName;
                options.GeneralSettings.UseTerm = true;
            }
        }

        //清除术语文件
        private void Btn_ClearTermFile_Click(object sender, System.EventArgs e)
        {
            // Clears both the control and the stored setting, turning term use off in options
            // immediately.
            txt_TermFilePath.Text = string.Empty;
            options.GeneralSettings.TermFile = string.Empty;
            options.GeneralSettings.UseTerm = false;
            Chk_UseTerm.Checked = false;
        }

        //注册
        private void Btn_Register_Click(object sender, EventArgs e)
        {
            // A new registration form is shown on each click.
            var registrationForm = new RegistrationForm();
            if (registrationForm.ShowDialog() == DialogResult.OK)
            {
                // 双重验证确保注册成功
                if (RegistrationManager.IsRegistered())
                {
                    UpdateForRegisteredUser();
                }
            }
        }

        //加载服务器列表
        private void LoadServers()
        {
            try
            {
                // The list is bound through BindingSourceServerNode with Id as the value and Name
                // as the text, so SelectedValue is a server Id.
                serverList = ServerNodeList.Load();
                BindingSourceServerNode.DataSource = serverList;
                ComboBox_Server.ValueMember = "Id";
                ComboBox_Server.DisplayMember = "Name";
                ComboBox_Server.DataSource = BindingSourceServerNode;
                // The saved server Id is preferred. If it is missing, the first server is used.
                // With an empty list nothing is selected and OK is disabled.
                selectedServer = serverList.FirstOrDefault(x => x.Id == options.GeneralSettings.ServerNodeId);
                if (selectedServer == null)
                {
                    selectedServer = serverList.FirstOrDefault();
                    if (selectedServer == null)
                    {
                        Btn_OK.Enabled = false;
                    }
                }
                else
                {
                    // Only a matched saved server needs an explicit selection; otherwise the bound
                    // combo starts on its first entry.
                    ComboBox_Server.SelectedValue = selectedServer.Id;
                    ComboBox_Server.Refresh();
                }
            }
            catch (Exception ex)
            {
                // A load failure shows the message and stack trace, then leaves an empty list in
                // the field.
                System.Windows.Forms.MessageBox.Show(@"加载服务器列表失败: " + ex.Message + Environment.NewLine + ex.StackTrace);
                serverList = new BindingList<DeepSeekServerNode>();
            }
        }

        //保存服务器列表
        private void SaveServers()
        {
            try
            {
                // Errors while saving are shown to the user and not rethrown, so the in-memory
                // list and the stored list can differ afterwards.
                ServerNodeList.Save(serverList);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(@"保存服务器列表失败: " + ex.Message);
            }
        }

        //添加服务器
        private void LinkLabel_AddServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The editor gets a new, empty node, and the using block disposes the editor form
            // afterwards.
            using (var form = new ServerEditForm(new DeepSeekServerNode()))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Adding to the BindingList updates the bound combo, and selecting the new Id
                    // makes it the current server through SelectedIndexChanged.
                    serverList.Add(form.ServerParameters);
                    ComboBox_Server.SelectedValue = form.ServerParameters.Id;
                    ComboBox_Server.Refresh();
                    Btn_OK.Enabled = true;
                    SaveServers();
                }
            }
        }
        //编辑选中的服务器
        private void LinkLabel_EditServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Editing needs a current server; with none the click does nothing.
            if (selectedServer == null)
            {
                return;
            }

            using (var form = new ServerEditForm(selectedServer))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    var item = serverList.Where(x => x.Id == selectedServer.Id).First();
                    item = form.ServerParameters;
                    // ResetItem raises a ListChanged event for that position so the combo reads
                    // the entry again.
                    serverList.ResetItem(serverList.IndexOf(item));
                    SaveServers();
                }
            }
        }

        //删除选中的服务器
        private void LinkLabel_DeleteServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (selectedServer == null)
            {
                return;
            }

            // Nothing changes unless the user answers Yes.
            if (System.Windows.Forms.MessageBox.Show(@"确定删除此服务器?", @"确认删除", MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                // Removing from the BindingList updates the bound combo. When the list becomes
                // empty, OK is disabled so the dialog cannot be confirmed without a server.
                serverList.Remove(selectedServer);
                if (serverList.Count == 0)
                {
                    Btn_OK.Enabled = false;
                }
                SaveServers();
            }
        }

        //选择服务器
        private void ComboBox_Server_SelectedIndexChanged(object sender, EventArgs e)
        {

            // SelectedValue holds the server Id because ValueMember is "Id", and the cast assumes
            // that Id is a Guid. A null value clears the selection and disables OK.
            if (ComboBox_Server.SelectedValue != null)
            {
                selectedServer = serverList.FirstOrDefault(x => x.Id == (Guid)ComboBox_Server.SelectedValue);
                Btn_OK.Enabled = true;
            }
            else
            {
                selectedServer = null;
                Btn_OK.Enabled = false;
            }
        }

        //打开缓存目录
        private void LinkLabel_OpenCacheFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Explorer is opened on a fixed cache folder path.
            var cachePath = @"C:\DeepSeekTranslationProvider\memoQ_CacheTM\";
            Process.Start("explorer.exe", cachePath);
        }

        //清除所有缓存
        private void LinkLabel_ClearAllCache_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The cache is cleared only after a Yes answer to the confirmation.
            if (System.Windows.Forms.MessageBox.Show("确定删除全部缓存文件?", "确认删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
                DeepSeekMTPlugin.Helpers.CacheHelper.Clear();
        }

        // 打开帮助文档功能
        private void LinkLabel_Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the help page address to Process.Start so the shell opens it with its default
            // handler.
            Process.Start("https://plugins.example/docs/configuration.html#%E9%85%8D%E7%BD%AE%E9%A1%B9%E7%9B%AE%E9%80%89%E9%A1%B9");
        }

        // 打开网站
        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the plugin website address the same way as the help link.
            Process.Start("https://plugins.example/");
        }
        // 打开摘录的术语表
        private void LinkLabel_OpenExtractedTermCSV_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the extracted-term path that the constructor set. The file is handed to
            // explorer only when it exists, so a missing file makes the link do nothing.
            if (File.Exists(options.GeneralSettings.ExtractedTermFile))
            {
                Process.Start("explorer.exe", options.GeneralSettings.ExtractedTermFile);
            }
        }

        // 打开摘录的术语表所在的目录
        private void LinkLabel_OpenExtractedTermFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the folder that holds the extracted-term file, and only when that folder
            // exists.
            string rootPath = Path.GetDirectoryName(options.GeneralSettings.ExtractedTermFile);
            if (Directory.Exists(rootPath))
            {
                Process.Start("explorer.exe", rootPath);
            }
        }

        // 打开插件许可续订
        private void Button_Renew_Click(object sender, EventArgs e)
        {
            // Renewal reuses the registration flow, including the second registration check.
            Btn_Register_Click(sender, e);
        }

        // 打开日志文件  
        private void LinkLabel_OpenLogFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The log file sits at a fixed path, and explorer is started only when it exists.
            string rootPath = @"C:\DeepSeekTranslationProvider\";

            string logFile = Path.Combine(rootPath, "logs.txt");
            if (File.Exists(logFile))
            {
                Process.Start("explorer.exe", logFile);
            }
        }

        // 清空日志文件  
        private void LinkLabel_ClearLogFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 日志路径固定
            string rootPath = @"C:\DeepSeekTranslationProvider\";
            // Deletes the log file outright. When the file is missing, nothing happens.
            string logFile = Path.Combine(rootPath, "logs.txt");
            if (File.Exists(logFile))
            {
                File.Delete(logFile);
            }
        }

        // 处理翻译模式选择变化  
        private void ComboBox_TranslationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the item list is being cleared or when nothing is chosen,
            // and those events are skipped.
            if (ComboBox_TranslationMode.SelectedItem != null)
            {
                options.GeneralSettings.TranslationMode = (TranslationMode)ComboBox_TranslationMode.SelectedItem;
                _logger.Debug("TranslationMode: {0}", options.GeneralSettings.TranslationMode);
                UpdateControlsForTranslationMode();
            }
        }

        // 更新控件状态根据翻译模式
        private void UpdateControlsForTranslationMode()
        {
            // The ExtractTermOnly mode disables every translation-related control. For example,
            // with that mode the prompt box, term buttons, range checks and format radios all turn
            // grey.
            bool enabled = options.GeneralSettings.TranslationMode != TranslationMode.ExtractTermOnly;
            // 禁用或启用相关控件  
            txt_SystemPrompt.Enabled = enabled;
            Btn_ClearTermFile.Enabled = enabled;
            Btn_BrowseTermFile.Enabled = enabled;
            CheckBox_EnableLocalCacheTM.Enabled = enabled;
            CheckBox_ExtractTermInRealTime.Enabled = enabled;
            CheckBox_UseExtractedTermInRealTime.Enabled = enabled;
            Chk_IgnoreLocked.Enabled = enabled;
            Chk_IgnoreTranslated.Enabled = enabled;
            Chk_UseTerm.Enabled = enabled;
            RadioButton_KeepFormat.Enabled = enabled;
            RadioButton_PlainText.Enabled = enabled;
            // Tag restoration needs both an active mode and the keep-format choice, matching the
            // rule in the radio handler.
            Chk_RestoreTags.Enabled = enabled && !options.GeneralSettings.SendPlainText;
            NumericUpDown_ContextSize.Enabled = enabled;
            // The one-sentence parallel mode always disables the context size, even when the other
            // controls stay enabled.
            if (options.GeneralSettings.TranslationMode == TranslationMode.OneSentenceParralel)
            {
                NumericUpDown_ContextSize.Enabled = false;
            }
            // The mode combo always stays enabled so the user can switch back out of
            // ExtractTermOnly.
            ComboBox_TranslationMode.Enabled = true;
        }

        // 负责调整标签控件
        private void AdjustFormatControls()
        {
            // Exactly one radio ends up checked. Its CheckedChanged handler then writes the format
            // choice back into options and updates Chk_RestoreTags.
            if (options.GeneralSettings.SendPlainText)
            {
                RadioButton_PlainText.Checked = true;
                RadioButton_KeepFormat.Checked = false;
                return;
            }

            RadioButton_PlainText.Checked = false;
            RadioButton_KeepFormat.Checked = true;
        }
        /// <summary>
        /// Returns null in every case.
        /// </summary>
        private string GetCurrentProjectFolder()
        {
            return null;
        }


        // 填充ComboBox数据源
        private void PopulateTranslationModeComboBox()
        {
            // 清空现有项目 
            ComboBox_TranslationMode.Items.Clear();
            // 添加所有枚举值到ComboBox 
            foreach (var mode in Enum.GetValues(typeof(TranslationMode)))
            {
                // Enum.GetValues yields the boxed values in order of their underlying values.
                // Later SelectedItem assignments match these items by enum equality.
                ComboBox_TranslationMode.Items.Add(mode);
            }
        }

        /// <summary>
        /// Clears the terms held by TermProcesser right away, without asking for confirmation
        /// first, and then reports it.
        /// </summary>
        private void LinkLabel_ClearTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TermProcesser.ClearTerms();
            System.Windows.Forms.MessageBox.Show("暂存的术语已清空");
        }
    }
}
