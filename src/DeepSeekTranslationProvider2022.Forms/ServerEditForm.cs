/*
 * Dialog that edits one server entry. The constructor copies the node into text boxes, Test sends
 * a sample request through a throwaway node built from the current inputs, and OK writes the
 * inputs back into the original node. The latest test outcome starts from the node's saved flag
 * and reaches the node only on OK, so closing any other way leaves the node unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DeepSeekTranslationProvider2022.Model;
using DeepSeekTranslationProvider2022.Processer;

namespace DeepSeekTranslationProvider2022.Forms
{
    internal partial class ServerEditForm : Form
    {
        //最近一次测试的结果
        private bool success;

        public DeepSeekServerNode ServerParameters { get; }

        public ServerEditForm(DeepSeekServerNode serverNode)
        {
            InitializeComponent();
            ServerParameters = serverNode;
            success = serverNode.Success;

            txt_Name.Text = serverNode.Name;
            txt_APIEndpoint.Text = serverNode.APIEndpoint;
            txt_APIKey.Text = serverNode.APIKey;
            txt_ModelName.Text = serverNode.ModelName;
            // Written with the invariant culture because ReadFields parses the same way, so 0.7
            // reads back as 0.7 even under a locale with a decimal comma.
            txt_Temperature.Text = serverNode.Temperature.ToString(CultureInfo.InvariantCulture);
            txt_ConcurrentLimit.Text = serverNode.ConcurrentLimit.ToString();
            txt_MaxToken.Text = serverNode.MaxToken.ToString();
            txt_MaxRetries.Text = serverNode.MaxRetries.ToString();
            txt_BaseDelayMs.Text = serverNode.BaseDelayMs.ToString();
            txt_MaxDelayMs.Text = serverNode.MaxDelayMs.ToString();
        }

        //测试服务器
        private async void Btn_Test_Click(object sender, EventArgs e)
        {
            // A separate node keeps an unsaved or failing test from changing ServerParameters.
            var testNode = new DeepSeekServerNode();
            if (!ReadFields(testNode))
            {
                return;
            }

            // Disabled while awaiting so a second click cannot start an overlapping test; finally
            // re-enables it on both outcomes.
            Btn_Test.Enabled = false;
            txt_TestResult.Text = "正在测试...";
            try
            {
                string reply = await new DeepSeekClient(testNode).Test("Hello", "请把用户的话翻译成中文，只回复译文。", null);
                success = true;
                txt_TestResult.Text = "测试成功，服务器回复: " + reply;
            }
            catch (Exception ex)
            {
                success = false;
                txt_TestResult.Text = "测试失败: " + ex.Message;
            }
            finally
            {
                Btn_Test.Enabled = true;
            }
        }

        //保存
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (ReadFields(ServerParameters))
            {
                // This handler sets DialogResult only when every field parses; otherwise the
                // message from ReadFields is all that happens.
                ServerParameters.Success = success;
                this.DialogResult = DialogResult.OK;
            }
        }

        //把输入写入节点，有无法解析的字段时提示并不写入
        private bool ReadFields(DeepSeekServerNode node)
        {
            // All fields are checked before any is written, so the node is never left
            // half-updated, and the message names every bad field by its label at once.
            var invalidFields = new List<string>();
            if (!Uri.IsWellFormedUriString(txt_APIEndpoint.Text.Trim(), UriKind.Absolute))
            {
                invalidFields.Add(lbl_APIEndpoint.Text);
            }
            if (!decimal.TryParse(txt_Temperature.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal temperature))
            {
                invalidFields.Add(lbl_Temperature.Text);
            }
            // ReadInt returns 0 for text that fails to parse, but those zeros are never written
            // because the same failure lands in invalidFields.
            int concurrentLimit = ReadInt(txt_ConcurrentLimit, lbl_ConcurrentLimit, invalidFields);
            int maxToken = ReadInt(txt_MaxToken, lbl_MaxToken, invalidFields);
            int maxRetries = ReadInt(txt_MaxRetries, lbl_MaxRetries, invalidFields);
            int baseDelayMs = ReadInt(txt_BaseDelayMs, lbl_BaseDelayMs, invalidFields);
            int maxDelayMs = ReadInt(txt_MaxDelayMs, lbl_MaxDelayMs, invalidFields);
            if (invalidFields.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show("以下字段的值无效，请修改: " + string.Join(" ", invalidFields));
                return false;
            }

            node.Name = txt_Name.Text.Trim();
            node.APIEndpoint = txt_APIEndpoint.Text.Trim();
            node.APIKey = txt_APIKey.Text.Trim();
            node.ModelName = txt_ModelName.Text.Trim();
            node.Temperature = temperature;
            node.ConcurrentLimit = concurrentLimit;
            node.MaxToken = maxToken;
            node.MaxRetries = maxRetries;
            node.BaseDelayMs = baseDelayMs;
            node.MaxDelayMs = maxDelayMs;
            return true;
        }

        private static int ReadInt(TextBox textBox, Label label, List<string> invalidFields)
        {
            if (!int.TryParse(textBox.Text.Trim(), out int value))
            {
                invalidFields.Add(label.Text);
            }
            return value;
        }
    }
}
