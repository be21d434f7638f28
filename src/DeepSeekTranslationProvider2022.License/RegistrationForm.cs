/*
 * Activation dialog: it shows this machine's code, sends the typed registration code for
 * activation, and closes with OK on success or shows the reason on failure.
 */
using System;
using System.Windows.Forms;

namespace DeepSeekTranslationProvider2022.License
{
    internal partial class RegistrationForm : Form
    {
        public RegistrationForm()
        {
            InitializeComponent();
            txt_MachineCode.Text = RegistrationManager.GetMachineCode();
        }

        //注册
        private async void Btn_Activate_Click(object sender, EventArgs e)
        {
            Btn_Activate.Enabled = false;
            lbl_Status.Text = "正在连接激活服务器...";
            try
            {
                await RegistrationManager.Activate(txt_RegistrationCode.Text.Trim());
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An inner exception, when present, supplies the message in place of the outer
                // one.
                lbl_Status.Text = "注册失败: " + (ex.InnerException ?? ex).Message;
            }
            finally
            {
                Btn_Activate.Enabled = true;
            }
        }
    }
}
