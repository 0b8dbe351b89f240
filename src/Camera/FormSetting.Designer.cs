namespace Camera
{
    partial class FormSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_ChangeName = new System.Windows.Forms.Button();
            this.tb_WifiName = new System.Windows.Forms.TextBox();
            this.tb_VideoFps = new System.Windows.Forms.TextBox();
            this.btn_PassClear = new System.Windows.Forms.Button();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.btn_ChangePass = new System.Windows.Forms.Button();
            this.tb_Width = new System.Windows.Forms.TextBox();
            this.btn_ChangeFps = new System.Windows.Forms.Button();
            this.tb_Height = new System.Windows.Forms.TextBox();
            this.btn_Reboot = new System.Windows.Forms.Button();
            this.label_Mul = new System.Windows.Forms.Label();
            this.btn_GetResolution = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_ChangeName
            // 
            this.btn_ChangeName.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ChangeName.Location = new System.Drawing.Point(144, 46);
            this.btn_ChangeName.Name = "btn_ChangeName";
            this.btn_ChangeName.Size = new System.Drawing.Size(88, 27);
            this.btn_ChangeName.TabIndex = 0;
            this.btn_ChangeName.Text = "修改名称";
            this.btn_ChangeName.UseVisualStyleBackColor = true;
            this.btn_ChangeName.Click += new System.EventHandler(this.btn_ChangeName_Click);
            // 
            // tb_WifiName
            // 
            this.tb_WifiName.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_WifiName.Location = new System.Drawing.Point(12, 46);
            this.tb_WifiName.Name = "tb_WifiName";
            this.tb_WifiName.Size = new System.Drawing.Size(113, 27);
            this.tb_WifiName.TabIndex = 1;
            // 
            // tb_VideoFps
            // 
            this.tb_VideoFps.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_VideoFps.Location = new System.Drawing.Point(12, 110);
            this.tb_VideoFps.Name = "tb_VideoFps";
            this.tb_VideoFps.Size = new System.Drawing.Size(113, 27);
            this.tb_VideoFps.TabIndex = 3;
            this.tb_VideoFps.Text = "25";
            this.tb_VideoFps.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_VideoFps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_VideoFps_KeyPress);
            // 
            // btn_PassClear
            // 
            this.btn_PassClear.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_PassClear.Location = new System.Drawing.Point(37, 179);
            this.btn_PassClear.Name = "btn_PassClear";
            this.btn_PassClear.Size = new System.Drawing.Size(88, 27);
            this.btn_PassClear.TabIndex = 4;
            this.btn_PassClear.Text = "密码清除";
            this.btn_PassClear.UseVisualStyleBackColor = true;
            this.btn_PassClear.Click += new System.EventHandler(this.btn_PassClear_Click);
            // 
            // tb_Password
            // 
            this.tb_Password.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Password.Location = new System.Drawing.Point(248, 48);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(113, 27);
            this.tb_Password.TabIndex = 7;
            // 
            // btn_ChangePass
            // 
            this.btn_ChangePass.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ChangePass.Location = new System.Drawing.Point(367, 47);
            this.btn_ChangePass.Name = "btn_ChangePass";
            this.btn_ChangePass.Size = new System.Drawing.Size(88, 27);
            this.btn_ChangePass.TabIndex = 6;
            this.btn_ChangePass.Text = "修改密码";
            this.btn_ChangePass.UseVisualStyleBackColor = true;
            this.btn_ChangePass.Click += new System.EventHandler(this.btn_ChangePass_Click);
            // 
            // tb_Width
            // 
            this.tb_Width.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Width.Location = new System.Drawing.Point(173, 110);
            this.tb_Width.Name = "tb_Width";
            this.tb_Width.Size = new System.Drawing.Size(50, 27);
            this.tb_Width.TabIndex = 9;
            this.tb_Width.Text = "640";
            this.tb_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_Width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Width_KeyPress);
            // 
            // btn_ChangeFps
            // 
            this.btn_ChangeFps.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ChangeFps.Location = new System.Drawing.Point(325, 109);
            this.btn_ChangeFps.Name = "btn_ChangeFps";
            this.btn_ChangeFps.Size = new System.Drawing.Size(130, 27);
            this.btn_ChangeFps.TabIndex = 8;
            this.btn_ChangeFps.Text = "修改帧率和分辨率";
            this.btn_ChangeFps.UseVisualStyleBackColor = true;
            this.btn_ChangeFps.Click += new System.EventHandler(this.btn_ChangeFps_Click);
            // 
            // tb_Height
            // 
            this.tb_Height.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Height.Location = new System.Drawing.Point(249, 110);
            this.tb_Height.Name = "tb_Height";
            this.tb_Height.Size = new System.Drawing.Size(50, 27);
            this.tb_Height.TabIndex = 10;
            this.tb_Height.Text = "480";
            this.tb_Height.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_Height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Height_KeyPress);
            // 
            // btn_Reboot
            // 
            this.btn_Reboot.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Reboot.Location = new System.Drawing.Point(325, 179);
            this.btn_Reboot.Name = "btn_Reboot";
            this.btn_Reboot.Size = new System.Drawing.Size(88, 27);
            this.btn_Reboot.TabIndex = 12;
            this.btn_Reboot.Text = "重启设备";
            this.btn_Reboot.UseVisualStyleBackColor = true;
            this.btn_Reboot.Click += new System.EventHandler(this.btn_Reboot_Click);
            // 
            // label_Mul
            // 
            this.label_Mul.AutoSize = true;
            this.label_Mul.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Mul.Location = new System.Drawing.Point(229, 116);
            this.label_Mul.Name = "label_Mul";
            this.label_Mul.Size = new System.Drawing.Size(13, 15);
            this.label_Mul.TabIndex = 13;
            this.label_Mul.Text = "*";
            // 
            // btn_GetResolution
            // 
            this.btn_GetResolution.Font = new System.Drawing.Font("华文细黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_GetResolution.Location = new System.Drawing.Point(177, 179);
            this.btn_GetResolution.Name = "btn_GetResolution";
            this.btn_GetResolution.Size = new System.Drawing.Size(109, 27);
            this.btn_GetResolution.TabIndex = 14;
            this.btn_GetResolution.Text = "getResolition";
            this.btn_GetResolution.UseVisualStyleBackColor = true;
            this.btn_GetResolution.Click += new System.EventHandler(this.btn_GetResolution_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(472, 262);
            this.Controls.Add(this.btn_GetResolution);
            this.Controls.Add(this.label_Mul);
            this.Controls.Add(this.btn_Reboot);
            this.Controls.Add(this.tb_Height);
            this.Controls.Add(this.tb_Width);
            this.Controls.Add(this.btn_ChangeFps);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.btn_ChangePass);
            this.Controls.Add(this.btn_PassClear);
            this.Controls.Add(this.tb_VideoFps);
            this.Controls.Add(this.tb_WifiName);
            this.Controls.Add(this.btn_ChangeName);
            this.DoubleBuffered = true;
            this.Name = "FormSetting";
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_ChangeName;
        private System.Windows.Forms.TextBox tb_WifiName;
        private System.Windows.Forms.TextBox tb_VideoFps;
        private System.Windows.Forms.Button btn_PassClear;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Button btn_ChangePass;
        private System.Windows.Forms.TextBox tb_Width;
        private System.Windows.Forms.Button btn_ChangeFps;
        private System.Windows.Forms.TextBox tb_Height;
        private System.Windows.Forms.Button btn_Reboot;
        private System.Windows.Forms.Label label_Mul;
        private System.Windows.Forms.Button btn_GetResolution;
    }
}
