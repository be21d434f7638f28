namespace DeepSeekTranslationProvider2022.License
{
    partial class RegistrationForm
    {
        private System.Windows.Forms.Label lbl_MachineCode;
        private System.Windows.Forms.TextBox txt_MachineCode;
        private System.Windows.Forms.Label lbl_RegistrationCode;
        private System.Windows.Forms.TextBox txt_RegistrationCode;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.Button Btn_Activate;
        private System.Windows.Forms.Button Btn_Cancel;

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
            this.lbl_MachineCode = new System.Windows.Forms.Label();
            this.txt_MachineCode = new System.Windows.Forms.TextBox();
            this.lbl_RegistrationCode = new System.Windows.Forms.Label();
            this.txt_RegistrationCode = new System.Windows.Forms.TextBox();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.Btn_Activate = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lbl_MachineCode
            //
            this.lbl_MachineCode.AutoSize = true;
            this.lbl_MachineCode.Location = new System.Drawing.Point(12, 18);
            this.lbl_MachineCode.Name = "lbl_MachineCode";
            this.lbl_MachineCode.Size = new System.Drawing.Size(71, 12);
            this.lbl_MachineCode.TabIndex = 0;
            this.lbl_MachineCode.Text = "本机机器码:";
            //
            // txt_MachineCode
            //
            this.txt_MachineCode.Location = new System.Drawing.Point(89, 14);
            this.txt_MachineCode.Name = "txt_MachineCode";
            this.txt_MachineCode.ReadOnly = true;
            this.txt_MachineCode.Size = new System.Drawing.Size(300, 21);
            this.txt_MachineCode.TabIndex = 1;
            //
            // lbl_RegistrationCode
            //
            this.lbl_RegistrationCode.AutoSize = true;
            this.lbl_RegistrationCode.Location = new System.Drawing.Point(12, 49);
            this.lbl_RegistrationCode.Name = "lbl_RegistrationCode";
            this.lbl_RegistrationCode.Size = new System.Drawing.Size(47, 12);
            this.lbl_RegistrationCode.TabIndex = 2;
            this.lbl_RegistrationCode.Text = "注册码:";
            //
            // txt_RegistrationCode
            //
            this.txt_RegistrationCode.Location = new System.Drawing.Point(89, 45);
            this.txt_RegistrationCode.Name = "txt_RegistrationCode";
            this.txt_RegistrationCode.Size = new System.Drawing.Size(300, 21);
            this.txt_RegistrationCode.TabIndex = 3;
            //
            // lbl_Status
            //
            this.lbl_Status.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_Status.Location = new System.Drawing.Point(12, 76);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(377, 36);
            this.lbl_Status.TabIndex = 4;
            this.lbl_Status.Text = "试用期内可直接取消，继续试用。";
            //
            // Btn_Activate
            //
            this.Btn_Activate.Location = new System.Drawing.Point(249, 118);
            this.Btn_Activate.Name = "Btn_Activate";
            this.Btn_Activate.Size = new System.Drawing.Size(67, 28);
            this.Btn_Activate.TabIndex = 5;
            this.Btn_Activate.Text = "注册";
            this.Btn_Activate.UseVisualStyleBackColor = true;
            this.Btn_Activate.Click += new System.EventHandler(this.Btn_Activate_Click);
            //
            // Btn_Cancel
            //
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(322, 118);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(67, 28);
            this.Btn_Cancel.TabIndex = 6;
            this.Btn_Cancel.Text = "取消(&C)";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            //
            // RegistrationForm
            //
            this.AcceptButton = this.Btn_Activate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(401, 158);
            this.Controls.Add(this.lbl_MachineCode);
            this.Controls.Add(this.txt_MachineCode);
            this.Controls.Add(this.lbl_RegistrationCode);
            this.Controls.Add(this.txt_RegistrationCode);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.Btn_Activate);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册 DeepSeek 翻译插件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
