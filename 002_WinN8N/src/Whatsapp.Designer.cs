namespace WinN8N
{
    partial class Whatsapp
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Whatsapp));
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.killWaServer = new System.Windows.Forms.Button();
            this.consoleLog = new System.Windows.Forms.RichTextBox();
            this.showLog = new System.Windows.Forms.CheckBox();
            this.showSwagger = new System.Windows.Forms.LinkLabel();
            this.cmdWAServerbtn = new System.Windows.Forms.CheckBox();
            this.txtApiKey = new System.Windows.Forms.TextBox();
            this.lblApiKey = new System.Windows.Forms.Label();
            this.txtWaPort = new System.Windows.Forms.TextBox();
            this.lblApiAuthor = new System.Windows.Forms.Label();
            this.txtWaWebhook = new System.Windows.Forms.TextBox();
            this.lblPuerto = new System.Windows.Forms.Label();
            this.lblBaseWebhook = new System.Windows.Forms.Label();
            this.btnInstall = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnQRcode = new System.Windows.Forms.Button();
            this.pictureBoxQR = new System.Windows.Forms.PictureBox();
            this.txtWaitQR = new System.Windows.Forms.Label();
            this.generateNewQR = new System.Windows.Forms.Button();
            this.txtConvertQr = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblConvertQr = new System.Windows.Forms.Label();
            this.btnReinstall = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQR)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.killWaServer);
            this.groupBox.Controls.Add(this.consoleLog);
            this.groupBox.Controls.Add(this.showLog);
            this.groupBox.Controls.Add(this.showSwagger);
            this.groupBox.Controls.Add(this.cmdWAServerbtn);
            this.groupBox.Controls.Add(this.txtApiKey);
            this.groupBox.Controls.Add(this.lblApiKey);
            this.groupBox.Controls.Add(this.txtWaPort);
            this.groupBox.Controls.Add(this.lblApiAuthor);
            this.groupBox.Controls.Add(this.txtWaWebhook);
            this.groupBox.Controls.Add(this.lblPuerto);
            this.groupBox.Controls.Add(this.lblBaseWebhook);
            this.groupBox.Enabled = false;
            this.groupBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox.Location = new System.Drawing.Point(12, 45);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(306, 151);
            this.groupBox.TabIndex = 13;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Whatsapp No Oficial";
            // 
            // killWaServer
            // 
            this.killWaServer.AccessibleDescription = "";
            this.killWaServer.Location = new System.Drawing.Point(273, 116);
            this.killWaServer.Name = "killWaServer";
            this.killWaServer.Size = new System.Drawing.Size(23, 23);
            this.killWaServer.TabIndex = 21;
            this.killWaServer.Tag = "";
            this.killWaServer.Text = "⏹\uFE0F";
            this.toolTip1.SetToolTip(this.killWaServer, "Detener servidor");
            this.killWaServer.UseVisualStyleBackColor = true;
            this.killWaServer.Click += new System.EventHandler(this.killWaServer_Click);
            // 
            // consoleLog
            // 
            this.consoleLog.Location = new System.Drawing.Point(-13, -4);
            this.consoleLog.Name = "consoleLog";
            this.consoleLog.Size = new System.Drawing.Size(331, 155);
            this.consoleLog.TabIndex = 24;
            this.consoleLog.Text = "";
            this.consoleLog.Visible = false;
            // 
            // showLog
            // 
            this.showLog.Appearance = System.Windows.Forms.Appearance.Button;
            this.showLog.AutoSize = true;
            this.showLog.Location = new System.Drawing.Point(235, 116);
            this.showLog.Name = "showLog";
            this.showLog.Size = new System.Drawing.Size(36, 23);
            this.showLog.TabIndex = 20;
            this.showLog.Text = "Log";
            this.showLog.UseVisualStyleBackColor = true;
            this.showLog.CheckedChanged += new System.EventHandler(this.showLog_CheckedChanged);
            // 
            // showSwagger
            // 
            this.showSwagger.AutoSize = true;
            this.showSwagger.Location = new System.Drawing.Point(244, 16);
            this.showSwagger.Name = "showSwagger";
            this.showSwagger.Size = new System.Drawing.Size(52, 13);
            this.showSwagger.TabIndex = 19;
            this.showSwagger.TabStop = true;
            this.showSwagger.Text = "Swagger";
            this.showSwagger.Visible = false;
            this.showSwagger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.showSwagger_LinkClicked);
            // 
            // cmdWAServerbtn
            // 
            this.cmdWAServerbtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmdWAServerbtn.Enabled = false;
            this.cmdWAServerbtn.Location = new System.Drawing.Point(12, 115);
            this.cmdWAServerbtn.Name = "cmdWAServerbtn";
            this.cmdWAServerbtn.Size = new System.Drawing.Size(222, 26);
            this.cmdWAServerbtn.TabIndex = 12;
            this.cmdWAServerbtn.Text = "Iniciar";
            this.cmdWAServerbtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdWAServerbtn.UseVisualStyleBackColor = true;
            this.cmdWAServerbtn.CheckedChanged += new System.EventHandler(this.cmdWAServerbtn_CheckedChanged);
            // 
            // txtApiKey
            // 
            this.txtApiKey.Location = new System.Drawing.Point(12, 87);
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Size = new System.Drawing.Size(284, 22);
            this.txtApiKey.TabIndex = 18;
            this.txtApiKey.UseSystemPasswordChar = true;
            // 
            // lblApiKey
            // 
            this.lblApiKey.AutoSize = true;
            this.lblApiKey.Location = new System.Drawing.Point(9, 74);
            this.lblApiKey.Name = "lblApiKey";
            this.lblApiKey.Size = new System.Drawing.Size(44, 13);
            this.lblApiKey.TabIndex = 17;
            this.lblApiKey.Text = "Api Key";
            // 
            // txtWaPort
            // 
            this.txtWaPort.Location = new System.Drawing.Point(258, 49);
            this.txtWaPort.Name = "txtWaPort";
            this.txtWaPort.Size = new System.Drawing.Size(38, 22);
            this.txtWaPort.TabIndex = 16;
            this.txtWaPort.Text = "3000";
            // 
            // lblApiAuthor
            // 
            this.lblApiAuthor.AutoSize = true;
            this.lblApiAuthor.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblApiAuthor.Location = new System.Drawing.Point(6, 16);
            this.lblApiAuthor.Name = "lblApiAuthor";
            this.lblApiAuthor.Size = new System.Drawing.Size(106, 13);
            this.lblApiAuthor.TabIndex = 0;
            this.lblApiAuthor.Text = "(API by jsmithdev)";
            // 
            // txtWaWebhook
            // 
            this.txtWaWebhook.Location = new System.Drawing.Point(11, 49);
            this.txtWaWebhook.Name = "txtWaWebhook";
            this.txtWaWebhook.Size = new System.Drawing.Size(242, 22);
            this.txtWaWebhook.TabIndex = 13;
            this.txtWaWebhook.Text = "http://localhost:3000/localCallbackExample";
            // 
            // lblPuerto
            // 
            this.lblPuerto.AutoSize = true;
            this.lblPuerto.Location = new System.Drawing.Point(255, 36);
            this.lblPuerto.Name = "lblPuerto";
            this.lblPuerto.Size = new System.Drawing.Size(41, 13);
            this.lblPuerto.TabIndex = 15;
            this.lblPuerto.Text = "Puerto";
            // 
            // lblBaseWebhook
            // 
            this.lblBaseWebhook.AutoSize = true;
            this.lblBaseWebhook.Location = new System.Drawing.Point(8, 36);
            this.lblBaseWebhook.Name = "lblBaseWebhook";
            this.lblBaseWebhook.Size = new System.Drawing.Size(103, 13);
            this.lblBaseWebhook.TabIndex = 14;
            this.lblBaseWebhook.Text = "Base Webhook Url";
            // 
            // btnInstall
            // 
            this.btnInstall.Location = new System.Drawing.Point(12, 16);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(306, 23);
            this.btnInstall.TabIndex = 14;
            this.btnInstall.Text = "Instalar";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(-1, 0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(343, 10);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 15;
            this.progressBar.UseWaitCursor = true;
            this.progressBar.Visible = false;
            // 
            // btnQRcode
            // 
            this.btnQRcode.Location = new System.Drawing.Point(12, 202);
            this.btnQRcode.Name = "btnQRcode";
            this.btnQRcode.Size = new System.Drawing.Size(110, 29);
            this.btnQRcode.TabIndex = 16;
            this.btnQRcode.Text = "Obtener QR";
            this.btnQRcode.UseVisualStyleBackColor = true;
            this.btnQRcode.Visible = false;
            this.btnQRcode.Click += new System.EventHandler(this.btnQRcode_Click);
            // 
            // pictureBoxQR
            // 
            this.pictureBoxQR.BackColor = System.Drawing.Color.White;
            this.pictureBoxQR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxQR.Location = new System.Drawing.Point(137, 202);
            this.pictureBoxQR.Name = "pictureBoxQR";
            this.pictureBoxQR.Size = new System.Drawing.Size(180, 172);
            this.pictureBoxQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxQR.TabIndex = 17;
            this.pictureBoxQR.TabStop = false;
            this.pictureBoxQR.Visible = false;
            // 
            // txtWaitQR
            // 
            this.txtWaitQR.AutoSize = true;
            this.txtWaitQR.Location = new System.Drawing.Point(134, 377);
            this.txtWaitQR.Name = "txtWaitQR";
            this.txtWaitQR.Size = new System.Drawing.Size(155, 13);
            this.txtWaitQR.TabIndex = 18;
            this.txtWaitQR.Text = "Por favor espere un momento...";
            this.txtWaitQR.Visible = false;
            // 
            // generateNewQR
            // 
            this.generateNewQR.Location = new System.Drawing.Point(13, 347);
            this.generateNewQR.Name = "generateNewQR";
            this.generateNewQR.Size = new System.Drawing.Size(111, 27);
            this.generateNewQR.TabIndex = 19;
            this.generateNewQR.Text = "Convertir a QR";
            this.generateNewQR.UseVisualStyleBackColor = true;
            this.generateNewQR.Click += new System.EventHandler(this.generateNewQR_Click);
            // 
            // txtConvertQr
            // 
            this.txtConvertQr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConvertQr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConvertQr.Location = new System.Drawing.Point(13, 259);
            this.txtConvertQr.Name = "txtConvertQr";
            this.txtConvertQr.Size = new System.Drawing.Size(111, 89);
            this.txtConvertQr.TabIndex = 20;
            this.txtConvertQr.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // lblConvertQr
            // 
            this.lblConvertQr.AutoSize = true;
            this.lblConvertQr.Location = new System.Drawing.Point(12, 243);
            this.lblConvertQr.Name = "lblConvertQr";
            this.lblConvertQr.Size = new System.Drawing.Size(106, 13);
            this.lblConvertQr.TabIndex = 22;
            this.lblConvertQr.Text = "Convertir texto a QR:";
            // 
            // btnReinstall
            // 
            this.btnReinstall.Location = new System.Drawing.Point(12, 16);
            this.btnReinstall.Name = "btnReinstall";
            this.btnReinstall.Size = new System.Drawing.Size(305, 23);
            this.btnReinstall.TabIndex = 23;
            this.btnReinstall.Text = "Reinstalar";
            this.btnReinstall.UseVisualStyleBackColor = true;
            this.btnReinstall.Click += new System.EventHandler(this.btnReinstall_Click);
            // 
            // Whatsapp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 399);
            this.Controls.Add(this.btnReinstall);
            this.Controls.Add(this.lblConvertQr);
            this.Controls.Add(this.txtConvertQr);
            this.Controls.Add(this.generateNewQR);
            this.Controls.Add(this.txtWaitQR);
            this.Controls.Add(this.pictureBoxQR);
            this.Controls.Add(this.btnQRcode);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Whatsapp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Whatsapp no oficial";
            this.Load += new System.EventHandler(this.Whatsapp_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.CheckBox cmdWAServerbtn;
        private System.Windows.Forms.TextBox txtApiKey;
        private System.Windows.Forms.Label lblApiKey;
        private System.Windows.Forms.TextBox txtWaPort;
        private System.Windows.Forms.Label lblApiAuthor;
        private System.Windows.Forms.TextBox txtWaWebhook;
        private System.Windows.Forms.Label lblPuerto;
        private System.Windows.Forms.Label lblBaseWebhook;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.LinkLabel showSwagger;
        private System.Windows.Forms.Button btnQRcode;
        private System.Windows.Forms.PictureBox pictureBoxQR;
        private System.Windows.Forms.Label txtWaitQR;
        private System.Windows.Forms.Button generateNewQR;
        private System.Windows.Forms.RichTextBox txtConvertQr;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label lblConvertQr;
        private System.Windows.Forms.Button btnReinstall;
        private System.Windows.Forms.Button killWaServer;
        private System.Windows.Forms.CheckBox showLog;
        private System.Windows.Forms.RichTextBox consoleLog;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
