namespace WinN8N
{
    partial class Ngrok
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
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblTerms = new System.Windows.Forms.Label();
            this.lblDisclaimer = new System.Windows.Forms.Label();
            this.txtAuthtoken = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(12, 9);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(305, 42);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Instrucciones";
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(12, 51);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(305, 28);
            this.lblTerms.TabIndex = 1;
            this.lblTerms.Text = "Términos";
            // 
            // lblDisclaimer
            // 
            this.lblDisclaimer.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblDisclaimer.Location = new System.Drawing.Point(12, 79);
            this.lblDisclaimer.Name = "lblDisclaimer";
            this.lblDisclaimer.Size = new System.Drawing.Size(305, 42);
            this.lblDisclaimer.TabIndex = 2;
            this.lblDisclaimer.Text = "Aviso";
            // 
            // txtAuthtoken
            // 
            this.txtAuthtoken.Location = new System.Drawing.Point(12, 126);
            this.txtAuthtoken.Name = "txtAuthtoken";
            this.txtAuthtoken.Size = new System.Drawing.Size(305, 22);
            this.txtAuthtoken.TabIndex = 3;
            this.txtAuthtoken.UseSystemPasswordChar = true;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(12, 154);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(305, 25);
            this.btnGuardar.TabIndex = 4;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // Ngrok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(329, 191);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.txtAuthtoken);
            this.Controls.Add(this.lblDisclaimer);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.lblInstructions);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ngrok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ngrok";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Label lblTerms;
        private System.Windows.Forms.Label lblDisclaimer;
        private System.Windows.Forms.TextBox txtAuthtoken;
        private System.Windows.Forms.Button btnGuardar;
    }
}
