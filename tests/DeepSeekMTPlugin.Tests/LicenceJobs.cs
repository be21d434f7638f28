/*
 * Drives the plug-in's options dialog through Host.OpenOptions and Host.EditOptions, passing steps
 * built with Ui that each act on one window in the order it must appear. Register and Refused are
 * shared steps that the refusal test plays three times in a row. The ended-trial test writes its
 * own trial date into a separate working folder and restores the original folder afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DeepSeekTranslationProvider2022.Forms;
using DeepSeekTranslationProvider2022.License;
using Xunit;

namespace DeepSeekMTPlugin.Tests
{
    // The licence check that opens the configuration dialog, against the activation server stand-in, which refuses.
    public class LicenceJobs
    {
        public LicenceJobs()
        {
            // xUnit builds a new instance for each test, so this reset runs before every test.
            Host.Reset();
        }

        [Fact]
        public void FirstOpen_ShowsTheRegistrationForm_AndCancelLeavesTheDialogInTrial()
        {
            Host.OpenOptions(null,
                Ui.On<RegistrationForm>(form =>
                {
                    // The registration form must show this machine's code before anything is
                    // typed.
                    Assert.Equal(RegistrationManager.GetMachineCode(), Ui.Get<TextBox>(form, "txt_MachineCode").Text);
                    Ui.Click(form, "Btn_Cancel");
                }),
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    // After Cancel on the first registration form, a seven-day trial is left, and
                    // the title shows it ahead of the plug-in name.
                    Assert.Equal("[试用剩余7天] DeepSeek 翻译插件 v1.5.3", form.Text);
                    Assert.Equal("试用中", Ui.Get<Label>(form, "lbl_LicenseStatus").Text);
                    Assert.Equal("试用剩余7天", Ui.Get<Label>(form, "lbl_ExpiryDate").Text);
                    Ui.Click(form, "Btn_Cancel");
                }));
        }

        [Fact]
        public void RegisteringACode_IsRefused_FromTheFirstOpenAndFromTheRegisterAndRenewButtons()
        {
            // Register and Refused both act on the same RegistrationForm: Register types and
            // clicks, then Refused waits for the failure text and cancels. Each of the three
            // entries (first open, Btn_Register, Button_Renew) must play out the same way.
            Host.OpenOptions(null,
                Register, Refused,
                Ui.On<DeepSeekConfigurationForm>(form => Ui.Click(form, "Btn_Register")),
                Register, Refused,
                Ui.On<DeepSeekConfigurationForm>(form => Ui.Click(form, "Button_Renew")),
                Register, Refused,
                Ui.On<DeepSeekConfigurationForm>(form =>
                {
                    Assert.StartsWith("[试用剩余", form.Text);
                    Ui.Click(form, "Btn_Cancel");
                }));
            // Three refusals must leave no registration and no stored licence.
            Assert.False(RegistrationManager.IsRegistered());
            Assert.Null(RegistrationManager.GetLicenseInfo());
        }

        private static readonly Func<Form, Action> Register = Ui.On<RegistrationForm>(form =>
        {
            Ui.Get<TextBox>(form, "txt_RegistrationCode").Text = "ABCD-EFGH-1234";
            Ui.Click(form, "Btn_Activate");
        });

        /// <summary>
        /// The ready check keeps this step waiting over timer ticks until the activation answer has
        /// reached the status label.
        /// </summary>
        private static readonly Func<Form, Action> Refused = Ui.When<RegistrationForm>(
            form => Ui.Get<Label>(form, "lbl_Status").Text.StartsWith("注册失败"),
            form =>
            {
                Assert.Contains("激活服务器拒绝了注册 (403)", Ui.Get<Label>(form, "lbl_Status").Text);
                Ui.Click(form, "Btn_Cancel");
            });

        [Fact]
        public void EndedTrial_ShowsItsMessageAndClosesTheDialog()
        {
            // another machine, whose trial began eight days ago
            string machine = Environment.CurrentDirectory;
            Directory.CreateDirectory("ended-trial/C:/DeepSeekTranslationProvider");
            // The stored start date is eight days ago, one day past the seven-day trial.
            File.WriteAllText("ended-trial/C:/DeepSeekTranslationProvider/trial.dat", DateTime.Today.AddDays(-8).ToString("yyyy-MM-dd"));
            Environment.CurrentDirectory = Path.GetFullPath("ended-trial");
            try
            {
                // The only window expected is the message box, which is answered OK, so the
                // options dialog must not open.
                Host.EditOptions(null, Ui.Message(text => Assert.Equal("7天的试用期已结束，请先完成软件注册。", text)));
            }
            finally
            {
                // Restored in finally, so a failed assertion does not leave later tests in the
                // ended-trial folder.
                Environment.CurrentDirectory = machine;
            }
        }
    }
}
