/*
 * Tests that drive the plug-in's configuration dialog the way memoQ opens it, in trial, along with
 * the server dialog it opens. Each test passes Host.EditOptions a chain of Ui steps, listed in the
 * order the test expects the forms and message boxes to appear. The constructor calls Host.Reset,
 * so every test starts with no servers.json, default settings, cache TM, log or staged terms. The
 * assertions read both what the controls show and what persists afterwards: ServerNodeList.Load,
 * CacheHelper, TermProcesser, the log file, and the PluginSettings returned on OK, which one test
 * then uses for a translation.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeepSeekMTPlugin.Helpers;
using DeepSeekTranslationProvider2022;
using DeepSeekTranslationProvider2022.Forms;
using DeepSeekTranslationProvider2022.Model;
using DeepSeekTranslationProvider2022.Processer;
using Xunit;

namespace DeepSeekMTPlugin.Tests
{
    // The configuration dialog as EditOptions opens it, in trial, and the server dialog that it opens.
    public class ConfigurationDialogJobs
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test rather
        /// than once per class.
        /// </summary>
        public ConfigurationDialogJobs()
        {
            Host.Reset();
        }

        private static void Set(Form form, string name, string text) => Ui.Get<Control>(form, name).Text = text;

        private static string Text(Form form, string name) => Ui.Get<Control>(form, name).Text;

        /// <summary>
        /// Ui.Get&lt;Control&gt; finds either kind of control; a name that is not a CheckBox is
        /// looked up again as a RadioButton and checked.
        /// </summary>
        private static void Check(Form form, string name)
        {
            if (Ui.Get<Control>(form, name) is CheckBox box)
            {
                box.Checked = true;
            }
            else
            {
                Ui.Get<RadioButton>(form, name).Checked = true;
            }
        }

        /// <summary>
        /// This selects by the TranslationMode value itself, so the combo must hold the enum values
        /// as its items.
        /// </summary>
        private static void Mode(Form form, TranslationMode mode) => Ui.Get<ComboBox>(form, "ComboBox_TranslationMode").SelectedItem = mode;

        [Fact]
        public void ServerList_AddTestEditAndDelete_KeptInServersJsonAndShownOnReopening()
        {
            Host.EditOptions(null,
                Ui.On<DeepSeekConfigurationForm>(form => Ui.Click(form, "LinkLabel_AddServer")),
                Ui.On<ServerEditForm>(form =>
                {
                    Set(form, "txt_Name", "stand-in");
                    Set(form, "txt_APIEndpoint", Host.Endpoint(Host.Port));
                    Set(form, "txt_APIKey", "sk-wrong");
                    Ui.Click(form, "Btn_Test");
                }),
                Ui.When<ServerEditForm>(form => Text(form, "txt_TestResult").StartsWith("测试失败"), form =>
                {
                    Assert.Equal("测试失败: API 请求失败: Unauthorized", Text(form, "txt_TestResult"));
                    Set(form, "txt_APIKey", Host.ApiKey);
                    Ui.Click(form, "Btn_Test");
                }),
                Ui.When<ServerEditForm>(form => Text(form, "txt_TestResult").StartsWith("测试成功"), form =>
                {
                    Assert.Equal("测试成功，服务器回复: HELLO", Text(form, "txt_TestResult"));
                    Ui.Click(form, "Btn_OK");
                }),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    // A single saved node, marked Success, shows that the successful test was
                    // recorded on the node that OK saved.
                    Assert.True(ServerNodeList.Load().Single().Success);
                    Ui.Click(form, "LinkLabel_EditServer");
                }),
                Ui.On<ServerEditForm>(form =>
                {
                    Set(form, "txt_Name", "renamed");
                    Ui.Click(form, "Btn_OK");
                }),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.Equal("renamed", ServerNodeList.Load().Single().Name);
                    Ui.Click(form, "Btn_Cancel");
                }));

            Host.EditOptions(null,
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    // On reopening, the dialog reads the server list afresh, so it must select the
                    // renamed node.
                    Assert.Equal("renamed", Text(form, "ComboBox_Server"));
                    Ui.Click(form, "LinkLabel_DeleteServer");
                }),
                Ui.Message(text => Assert.Equal("确定删除此服务器?", text), DialogResult.Yes),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.Empty(ServerNodeList.Load());
                    Ui.Click(form, "Btn_Cancel");
                }));
        }

        [Fact]
        public void Ok_ReturnsEveryChoice_AndATranslationRunsWithThem()
        {
            DeepSeekServerNode server = Host.SaveServer();
            string termFile = Path.GetFullPath("dialog-terms.txt");
            // The term file holds one tab-separated pair, so "hello" should come back as 你好 in the
            // translation at the end.
            File.WriteAllText(termFile, "hello\t你好\n");
            var settings = Host.EditOptions(null, Ui.On<DeepSeekConfigurationForm>(form =>
            {
                Set(form, "txt_SystemPrompt", "Keep it short.");
                Check(form, "CheckBox_EnableLocalCacheTM");
                Mode(form, TranslationMode.MultiSentenceParralel);
                Ui.Get<NumericUpDown>(form, "NumericUpDown_ContextSize").Value = 10;
                Check(form, "RadioButton_PlainText");
                Check(form, "Chk_UseTerm");
                Set(form, "txt_TermFilePath", termFile);
                Check(form, "CheckBox_ExtractTermInRealTime");
                Check(form, "CheckBox_UseExtractedTermInRealTime");
                Ui.Click(form, "Btn_OK");
            }));

            GeneralOptions options = new DeepSeekMTOptions(settings).GeneralSettings;
            Assert.Equal(server.Id, options.ServerNodeId);
            Assert.EndsWith("Keep it short.", options.CombinedPrompt);
            // The values are compared in this order. Choosing plain text is expected to give
            // SendPlainText true and RestoreTags false. Ready true marks the returned settings as
            // complete.
            Assert.Equal(new object[] { true, TranslationMode.MultiSentenceParralel, 10, true, false, true, termFile, true, true, true },
                new object[] { options.EnableFileCacheTM, options.TranslationMode, options.ContextSize, options.SendPlainText, options.RestoreTags,
                    options.UseTerm, options.TermFile, options.ExtractTerm, options.UseExtractedTerm, options.Ready });
            // The reply carries no <b> tags, which matches sending plain text without restoring
            // tags. The term pair is applied to "hello".
            Assert.Equal(new[] { "你好 WORLD" }, Host.Translate(settings, "hello <b>world</b>"));
        }

        [Fact]
        public void Ok_WithNoServerOrWithTermsAndNoFile_ShowsTheValidationMessageAndTheDialogStays()
        {
            // With no server saved, OK starts disabled, so the server message is reached through
            // Save default settings instead.
            Host.EditOptions(null,
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.False(Ui.Get<Button>(form, "Btn_OK").Enabled);
                    Ui.Click(form, "Btn_SaveDefaultSettings");
                }),
                Ui.Message(text => Assert.StartsWith("请选择或添加DeepSeek服务器", text)),
                Ui.On<DeepSeekConfigurationForm>(form => Ui.Click(form, "Btn_Cancel")));

            Host.SaveServer();
            // Now a server exists, but term use is on with no file path. The message appears, and
            // the next step finds the configuration form still open.
            Host.EditOptions(null,
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Check(form, "Chk_UseTerm");
                    Ui.Click(form, "Btn_OK");
                }),
                Ui.Message(text => Assert.Contains("启用术语识别时请指定术语文件", text)),
                Ui.On<DeepSeekConfigurationForm>(form => Ui.Click(form, "Btn_Cancel")));
        }

        [Fact]
        public void Cancel_ReturnsTheSettingsUnchanged()
        {
            // The settings passed in are those that OK would return, built directly from a saved
            // server.
            var settings = Host.Settings(Host.SaveServer());
            var returned = Host.EditOptions(settings, Ui.On<DeepSeekConfigurationForm>(form =>
            {
                Mode(form, TranslationMode.ExtractTermOnly);
                Check(form, "RadioButton_PlainText");
                Ui.Click(form, "Btn_Cancel");
            }));
            // GeneralSettings is the serialized XML string, so this compares the text. Changing
            // the mode and plain-text choice before Cancel must leave it identical.
            Assert.Equal(settings.GeneralSettings, returned.GeneralSettings);
        }

        [Fact]
        public void DefaultSettings_SaveLoadAndDelete_EachWithItsMessage()
        {
            Host.SaveServer();
            // The sequence is save, overwrite the prompt, then load. Loading restores "Saved
            // prompt.". A second delete finds no file and shows the not-found message.
            Host.EditOptions(null,
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Set(form, "txt_SystemPrompt", "Saved prompt.");
                    Ui.Click(form, "Btn_SaveDefaultSettings");
                }),
                Ui.Message(text => Assert.Equal("默认配置保存成功！", text)),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Set(form, "txt_SystemPrompt", "Changed prompt.");
                    Ui.Click(form, "Btn_LoadDefaultSettings");
                }),
                Ui.Message(text => Assert.Equal("已加载默认配置文件", text)),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.Equal("Saved prompt.", Text(form, "txt_SystemPrompt"));
                    Ui.Click(form, "Btn_DeleteDefaultSettings");
                }),
                Ui.Message(text => Assert.Equal("默认配置已删除！", text)),
                Ui.On<DeepSeekConfigurationForm>(form => Ui.Click(form, "Btn_DeleteDefaultSettings")),
                Ui.Message(text => Assert.Equal("未找到默认配置文件", text)),
                Ui.On<DeepSeekConfigurationForm>(form => Ui.Click(form, "Btn_Cancel")));
        }

        [Fact]
        public void ClearAllCache_DeletesTheCacheTMOnlyOnYes()
        {
            // An entry is stored first, so its survival after No and its removal after Yes can
            // both be checked.
            CacheHelper.Store("key", "value");
            Host.EditOptions(null,
                Ui.On<DeepSeekConfigurationForm>(form => Ui.Click(form, "LinkLabel_ClearAllCache")),
                Ui.Message(text => Assert.Equal("确定删除全部缓存文件?", text), DialogResult.No),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.True(CacheHelper.TryGet("key", out _));
                    Ui.Click(form, "LinkLabel_ClearAllCache");
                }),
                Ui.Message(text => { }, DialogResult.Yes),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.False(CacheHelper.TryGet("key", out _));
                    Ui.Click(form, "Btn_Cancel");
                }));
        }

        [Fact]
        public void ClearLogFile_AndClearStagedTerms_DoWhatTheirLabelsSay()
        {
            // Log.GetLogger writing one line creates the log file before the dialog opens.
            // Clearing it is checked right after the click, so the deletion happens before the
            // click returns.
            string logFile = @"C:\DeepSeekTranslationProvider\logs.txt";
            Log.GetLogger("test").Info("a line");
            // Vienna is staged here, so its absence at the end shows that LinkLabel_ClearTerms
            // emptied the staged list.
            TermProcesser.AddTermsToExtractedTermList(new List<GlossaryEntry> { new GlossaryEntry("Vienna", "维也纳") });
            Host.EditOptions(null,
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.True(File.Exists(logFile));
                    Ui.Click(form, "LinkLabel_ClearLogFile");
                    Assert.False(File.Exists(logFile));
                    Ui.Click(form, "LinkLabel_ClearTerms");
                }),
                Ui.Message(text => Assert.Equal("暂存的术语已清空", text)),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.Empty(TermProcesser.RecongizeExtractedTerms("Vienna"));
                    Ui.Click(form, "Btn_Cancel");
                }));
        }

        [Fact]
        public void TranslationMode_EnablesAndDisablesTheControls()
        {
            Host.EditOptions(null, Ui.On<DeepSeekConfigurationForm>(form =>
            {
                // The local function reads the five controls in this fixed order. ExtractTermOnly
                // disables all five. OneSentenceParralel enables all but the context size.
                // MultiSentenceSequential enables all five.
                bool[] Enabled() => new[] { "txt_SystemPrompt", "Chk_UseTerm", "CheckBox_EnableLocalCacheTM", "RadioButton_PlainText", "NumericUpDown_ContextSize" }
                    .Select(name => Ui.Get<Control>(form, name).Enabled).ToArray();
                Mode(form, TranslationMode.ExtractTermOnly);
                Assert.Equal(new[] { false, false, false, false, false }, Enabled());
                Mode(form, TranslationMode.OneSentenceParralel);
                Assert.Equal(new[] { true, true, true, true, false }, Enabled());
                Mode(form, TranslationMode.MultiSentenceSequential);
                Assert.Equal(new[] { true, true, true, true, true }, Enabled());
                Ui.Click(form, "Btn_Cancel");
            }));
        }

        [Fact]
        public void ServerNodeList_SavesAndLoadsTheServers()
        {
            // Reset deleted servers.json, so loading starts from an empty list.
            Assert.Empty(ServerNodeList.Load());
            var server = new DeepSeekServerNode { Name = "a", Temperature = 0.3m, Success = true };
            // The second node keeps its defaults, and the count of 2 shows it was saved too. The
            // first node's Id, Name, decimal Temperature and Success must survive the round trip.
            ServerNodeList.Save(new BindingList<DeepSeekServerNode> { server, new DeepSeekServerNode() });
            BindingList<DeepSeekServerNode> loaded = ServerNodeList.Load();
            Assert.Equal(2, loaded.Count);
            Assert.Equal(new object[] { server.Id, "a", 0.3m, true }, new object[] { loaded[0].Id, loaded[0].Name, loaded[0].Temperature, loaded[0].Success });
        }

        [Fact]
        public void ServerEditForm_RefusesAFieldThatCannotBeParsed_AndCancelLeavesTheNodeUnchanged()
        {
            var server = new DeepSeekServerNode();
            // The form is shown directly on a fresh node, without EditOptions, so no registration
            // step comes first.
            Ui.Drive(() => new ServerEditForm(server).ShowDialog(),
                Ui.On<ServerEditForm>(form =>
                {
                    Set(form, "txt_Name", "changed");
                    Set(form, "txt_MaxRetries", "three");
                    Ui.Click(form, "Btn_OK");
                }),
                Ui.Message(text => Assert.Equal("以下字段的值无效，请修改: 最大重试次数:", text)),
                Ui.On<ServerEditForm>(form => Ui.Click(form, "Btn_Cancel")));
            // These are a new node's defaults. The node keeps them because the failed OK wrote
            // neither the name nor the retries into it, and Cancel wrote nothing.
            Assert.Equal(new object[] { "DeepSeek 官方服务器", 3 }, new object[] { server.Name, server.MaxRetries });
        }
    }
}
