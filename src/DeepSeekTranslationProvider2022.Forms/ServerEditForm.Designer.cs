namespace DeepSeekTranslationProvider2022.Forms
{
    partial class ServerEditForm
    {
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lbl_APIEndpoint;
        private System.Windows.Forms.TextBox txt_APIEndpoint;
        private System.Windows.Forms.Label lbl_APIKey;
        private System.Windows.Forms.TextBox txt_APIKey;
        private System.Windows.Forms.Label lbl_ModelName;
        private System.Windows.Forms.TextBox txt_ModelName;
        private System.Windows.Forms.Label lbl_Temperature;
        private System.Windows.Forms.TextBox txt_Temperature;
        private System.Windows.Forms.Label lbl_ConcurrentLimit;
        private System.Windows.Forms.TextBox txt_ConcurrentLimit;
        private System.Windows.Forms.Label lbl_MaxToken;
        private System.Windows.Forms.TextBox txt_MaxToken;
        private System.Windows.Forms.Label lbl_MaxRetries;
        private System.Windows.Forms.TextBox txt_MaxRetries;
        private System.Windows.Forms.Label lbl_BaseDelayMs;
        private System.Windows.Forms.TextBox txt_BaseDelayMs;
        private System.Windows.Forms.Label lbl_MaxDelayMs;
        private System.Windows.Forms.TextBox txt_MaxDelayMs;
        private System.Windows.Forms.TextBox txt_TestResult;
        private System.Windows.Forms.Button Btn_Test;
        private System.Windows.Forms.Button Btn_OK;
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
            this.lbl_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lbl_APIEndpoint = new System.Windows.Forms.Label();
            this.txt_APIEndpoint = new System.Windows.Forms.TextBox();
            this.lbl_APIKey = new System.Windows.Forms.Label();
            this.txt_APIKey = new System.Windows.Forms.TextBox();
            this.lbl_ModelName = new System.Windows.Forms.Label();
            this.txt_ModelName = new System.Windows.Forms.TextBox();
            this.lbl_Temperature = new System.Windows.Forms.Label();
            this.txt_Temperature = new System.Windows.Forms.TextBox();
            this.lbl_ConcurrentLimit = new System.Windows.Forms.Label();
            this.txt_ConcurrentLimit = new System.Windows.Forms.TextBox();
            this.lbl_MaxToken = new System.Windows.Forms.Label();
            this.txt_MaxToken = new System.Windows.Forms.TextBox();
            this.lbl_MaxRetries = new System.Windows.Forms.Label();
            this.txt_MaxRetries = new System.Windows.Forms.TextBox();
            this.lbl_BaseDelayMs = new System.Windows.Forms.Label();
            this.txt_BaseDelayMs = new System.Windows.Forms.TextBox();
            this.lbl_MaxDelayMs = new System.Windows.Forms.Label();
            this.txt_MaxDelayMs = new System.Windows.Forms.TextBox();
            this.txt_TestResult = new System.Windows.Forms.TextBox();
            this.Btn_Test = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lbl_Name
            //
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(12, 19);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.TabIndex = 0;
            this.lbl_Name.Text = "名称:";
            //
            // txt_Name
            //
            this.txt_Name.Location = new System.Drawing.Point(130, 15);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(380, 21);
            this.txt_Name.TabIndex = 1;
            //
            // lbl_APIEndpoint
            //
            this.lbl_APIEndpoint.AutoSize = true;
            this.lbl_APIEndpoint.Location = new System.Drawing.Point(12, 48);
            this.lbl_APIEndpoint.Name = "lbl_APIEndpoint";
            this.lbl_APIEndpoint.TabIndex = 2;
            this.lbl_APIEndpoint.Text = "API 地址:";
            //
            // txt_APIEndpoint
            //
            this.txt_APIEndpoint.Location = new System.Drawing.Point(130, 44);
            this.txt_APIEndpoint.Name = "txt_APIEndpoint";
            this.txt_APIEndpoint.Size = new System.Drawing.Size(380, 21);
            this.txt_APIEndpoint.TabIndex = 3;
            //
            // lbl_APIKey
            //
            this.lbl_APIKey.AutoSize = true;
            this.lbl_APIKey.Location = new System.Drawing.Point(12, 77);
            this.lbl_APIKey.Name = "lbl_APIKey";
            this.lbl_APIKey.TabIndex = 4;
            this.lbl_APIKey.Text = "API 密钥:";
            //
            // txt_APIKey
            //
            this.txt_APIKey.Location = new System.Drawing.Point(130, 73);
            this.txt_APIKey.Name = "txt_APIKey";
            this.txt_APIKey.Size = new System.Drawing.Size(380, 21);
            this.txt_APIKey.TabIndex = 5;
            //
            // lbl_ModelName
            //
            this.lbl_ModelName.AutoSize = true;
            this.lbl_ModelName.Location = new System.Drawing.Point(12, 106);
            this.lbl_ModelName.Name = "lbl_ModelName";
            this.lbl_ModelName.TabIndex = 6;
            this.lbl_ModelName.Text = "模型名称:";
            //
            // txt_ModelName
            //
            this.txt_ModelName.Location = new System.Drawing.Point(130, 102);
            this.txt_ModelName.Name = "txt_ModelName";
            this.txt_ModelName.Size = new System.Drawing.Size(380, 21);
            this.txt_ModelName.TabIndex = 7;
            //
            // lbl_Temperature
            //
            this.lbl_Temperature.AutoSize = true;
            this.lbl_Temperature.Location = new System.Drawing.Point(12, 135);
            this.lbl_Temperature.Name = "lbl_Temperature";
            this.lbl_Temperature.TabIndex = 8;
            this.lbl_Temperature.Text = "温度:";
            //
            // txt_Temperature
            //
            this.txt_Temperature.Location = new System.Drawing.Point(130, 131);
            this.txt_Temperature.Name = "txt_Temperature";
            this.txt_Temperature.Size = new System.Drawing.Size(380, 21);
            this.txt_Temperature.TabIndex = 9;
            //
            // lbl_ConcurrentLimit
            //
            this.lbl_ConcurrentLimit.AutoSize = true;
            this.lbl_ConcurrentLimit.Location = new System.Drawing.Point(12, 164);
            this.lbl_ConcurrentLimit.Name = "lbl_ConcurrentLimit";
            this.lbl_ConcurrentLimit.TabIndex = 10;
            this.lbl_ConcurrentLimit.Text = "并发上限:";
            //
            // txt_ConcurrentLimit
            //
            this.txt_ConcurrentLimit.Location = new System.Drawing.Point(130, 160);
            this.txt_ConcurrentLimit.Name = "txt_ConcurrentLimit";
            this.txt_ConcurrentLimit.Size = new System.Drawing.Size(380, 21);
            this.txt_ConcurrentLimit.TabIndex = 11;
            //
            // lbl_MaxToken
            //
            this.lbl_MaxToken.AutoSize = true;
            this.lbl_MaxToken.Location = new System.Drawing.Point(12, 193);
            this.lbl_MaxToken.Name = "lbl_MaxToken";
            this.lbl_MaxToken.TabIndex = 12;
            this.lbl_MaxToken.Text = "最大 Token:";
            //
            // txt_MaxToken
            //
            this.txt_MaxToken.Location = new System.Drawing.Point(130, 189);
            this.txt_MaxToken.Name = "txt_MaxToken";
            this.txt_MaxToken.Size = new System.Drawing.Size(380, 21);
            this.txt_MaxToken.TabIndex = 13;
            //
            // lbl_MaxRetries
            //
            this.lbl_MaxRetries.AutoSize = true;
            this.lbl_MaxRetries.Location = new System.Drawing.Point(12, 222);
            this.lbl_MaxRetries.Name = "lbl_MaxRetries";
            this.lbl_MaxRetries.TabIndex = 14;
            this.lbl_MaxRetries.Text = "最大重试次数:";
            //
            // txt_MaxRetries
            //
            this.txt_MaxRetries.Location = new System.Drawing.Point(130, 218);
            this.txt_MaxRetries.Name = "txt_MaxRetries";
            this.txt_MaxRetries.Size = new System.Drawing.Size(380, 21);
            this.txt_MaxRetries.TabIndex = 15;
            //
            // lbl_BaseDelayMs
            //
            this.lbl_BaseDelayMs.AutoSize = true;
            this.lbl_BaseDelayMs.Location = new System.Drawing.Point(12, 251);
            this.lbl_BaseDelayMs.Name = "lbl_BaseDelayMs";
            this.lbl_BaseDelayMs.TabIndex = 16;
            this.lbl_BaseDelayMs.Text = "重试基础延迟(ms):";
            //
            // txt_BaseDelayMs
            //
            this.txt_BaseDelayMs.Location = new System.Drawing.Point(130, 247);
            this.txt_BaseDelayMs.Name = "txt_BaseDelayMs";
            this.txt_BaseDelayMs.Size = new System.Drawing.Size(380, 21);
            this.txt_BaseDelayMs.TabIndex = 17;
            //
            // lbl_MaxDelayMs
            //
            this.lbl_MaxDelayMs.AutoSize = true;
            this.lbl_MaxDelayMs.Location = new System.Drawing.Point(12, 280);
            this.lbl_MaxDelayMs.Name = "lbl_MaxDelayMs";
            this.lbl_MaxDelayMs.TabIndex = 18;
            this.lbl_MaxDelayMs.Text = "重试最大延迟(ms):";
            //
            // txt_MaxDelayMs
            //
            this.txt_MaxDelayMs.Location = new System.Drawing.Point(130, 276);
            this.txt_MaxDelayMs.Name = "txt_MaxDelayMs";
            this.txt_MaxDelayMs.Size = new System.Drawing.Size(380, 21);
            this.txt_MaxDelayMs.TabIndex = 19;
            //
            // txt_TestResult
            //
            this.txt_TestResult.Location = new System.Drawing.Point(130, 305);
            this.txt_TestResult.Multiline = true;
            this.txt_TestResult.Name = "txt_TestResult";
            this.txt_TestResult.ReadOnly = true;
            this.txt_TestResult.Size = new System.Drawing.Size(380, 54);
            this.txt_TestResult.TabIndex = 20;
            //
            // Btn_Test
            //
            this.Btn_Test.Location = new System.Drawing.Point(12, 305);
            this.Btn_Test.Name = "Btn_Test";
            this.Btn_Test.Size = new System.Drawing.Size(67, 28);
            this.Btn_Test.TabIndex = 21;
            this.Btn_Test.Text = "测试";
            this.Btn_Test.UseVisualStyleBackColor = true;
            this.Btn_Test.Click += new System.EventHandler(this.Btn_Test_Click);
            //
            // Btn_OK
            //
            this.Btn_OK.Location = new System.Drawing.Point(370, 369);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(67, 28);
            this.Btn_OK.TabIndex = 22;
            this.Btn_OK.Text = "确定(&O)";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            //
            // Btn_Cancel
            //
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(443, 369);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(67, 28);
            this.Btn_Cancel.TabIndex = 23;
            this.Btn_Cancel.Text = "取消(&C)";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            //
            // ServerEditForm
            //
            this.AcceptButton = this.Btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(522, 409);
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.lbl_APIEndpoint);
            this.Controls.Add(this.txt_APIEndpoint);
            this.Controls.Add(this.lbl_APIKey);
            this.Controls.Add(this.txt_APIKey);
            this.Controls.Add(this.lbl_ModelName);
            this.Controls.Add(this.txt_ModelName);
            this.Controls.Add(this.lbl_Temperature);
            this.Controls.Add(this.txt_Temperature);
            this.Controls.Add(this.lbl_ConcurrentLimit);
            this.Controls.Add(this.txt_ConcurrentLimit);
            this.Controls.Add(this.lbl_MaxToken);
            this.Controls.Add(this.txt_MaxToken);
            this.Controls.Add(this.lbl_MaxRetries);
            this.Controls.Add(this.txt_MaxRetries);
            this.Controls.Add(this.lbl_BaseDelayMs);
            this.Controls.Add(this.txt_BaseDelayMs);
            this.Controls.Add(this.lbl_MaxDelayMs);
            this.Controls.Add(this.txt_MaxDelayMs);
            this.Controls.Add(this.txt_TestResult);
            this.Controls.Add(this.Btn_Test);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DeepSeek 服务器设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
