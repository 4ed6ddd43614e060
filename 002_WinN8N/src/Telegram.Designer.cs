namespace WinN8N
{
    partial class Telegram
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
            this.lblBotToken = new System.Windows.Forms.Label();
            this.txtBotToken = new System.Windows.Forms.TextBox();
            this.lblWebhookUrl = new System.Windows.Forms.Label();
            this.txtWebhookUrl = new System.Windows.Forms.TextBox();
            this.btnRegistrar = new System.Windows.Forms.Button();
            this.lblRespuesta = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBotToken
            // 
            this.lblBotToken.AutoSize = true;
            this.lblBotToken.Location = new System.Drawing.Point(9, 9);
            this.lblBotToken.Name = "lblBotToken";
            this.lblBotToken.Size = new System.Drawing.Size(56, 13);
            this.lblBotToken.TabIndex = 0;
            this.lblBotToken.Text = "Bot token";
            // 
            // txtBotToken
            // 
            this.txtBotToken.Location = new System.Drawing.Point(12, 25);
            this.txtBotToken.Name = "txtBotToken";
            this.txtBotToken.Size = new System.Drawing.Size(305, 22);
            this.txtBotToken.TabIndex = 1;
            this.txtBotToken.TextChanged += new System.EventHandler(this.txtBotToken_TextChanged);
            // 
            // lblWebhookUrl
            // 
            this.lblWebhookUrl.AutoSize = true;
            this.lblWebhookUrl.Location = new System.Drawing.Point(9, 53);
            this.lblWebhookUrl.Name = "lblWebhookUrl";
            this.lblWebhookUrl.Size = new System.Drawing.Size(75, 13);
            this.lblWebhookUrl.TabIndex = 2;
            this.lblWebhookUrl.Text = "Webhook Url";
            // 
            // txtWebhookUrl
            // 
            this.txtWebhookUrl.Location = new System.Drawing.Point(12, 69);
            this.txtWebhookUrl.Name = "txtWebhookUrl";
            this.txtWebhookUrl.Size = new System.Drawing.Size(305, 22);
            this.txtWebhookUrl.TabIndex = 3;
            this.txtWebhookUrl.TextChanged += new System.EventHandler(this.txtWebhookUrl_TextChanged);
            // 
            // btnRegistrar
            // 
            this.btnRegistrar.Enabled = false;
            this.btnRegistrar.Location = new System.Drawing.Point(12, 97);
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Size = new System.Drawing.Size(305, 25);
            this.btnRegistrar.TabIndex = 4;
            this.btnRegistrar.Text = "Registrar";
            this.btnRegistrar.UseVisualStyleBackColor = true;
            this.btnRegistrar.Click += new System.EventHandler(this.btnRegistrar_Click);
            // 
            // lblRespuesta
            // 
            this.lblRespuesta.Location = new System.Drawing.Point(9, 128);
            this.lblRespuesta.Name = "lblRespuesta";
            this.lblRespuesta.Size = new System.Drawing.Size(308, 30);
            this.lblRespuesta.TabIndex = 5;
            // 
            // Telegram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(329, 167);
            this.Controls.Add(this.lblRespuesta);
            this.Controls.Add(this.btnRegistrar);
            this.Controls.Add(this.txtWebhookUrl);
            this.Controls.Add(this.lblWebhookUrl);
            this.Controls.Add(this.txtBotToken);
            this.Controls.Add(this.lblBotToken);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Telegram";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registrar webhook";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBotToken;
        private System.Windows.Forms.TextBox txtBotToken;
        private System.Windows.Forms.Label lblWebhookUrl;
        private System.Windows.Forms.TextBox txtWebhookUrl;
        private System.Windows.Forms.Button btnRegistrar;
        private System.Windows.Forms.Label lblRespuesta;
    }
}
