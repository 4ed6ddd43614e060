/*
 * This dialog shows localized ngrok instructions and loads the saved NGROK_AUTHTOKEN into a masked
 * text box. On save it writes the trimmed token back to the config, confirms with a message box
 * and closes.
 */
using System;
using System.Windows.Forms;
using WinN8N.Resources;

namespace WinN8N
{
    public partial class Ngrok : Form
    {
        public Ngrok()
        {
            InitializeComponent();
            Localize();
            // If the key is missing, the box starts empty instead of null.
            txtAuthtoken.Text = ConfigHelper.LeerConfig("NGROK_AUTHTOKEN") ?? "";
        }

        private void Localize()
        {
            lblInstructions.Text = i18n.ngrokInstructions;
            lblTerms.Text = i18n.ngrokTerms;
            lblDisclaimer.Text = i18n.ngrokDisclaimer;
            btnGuardar.Text = i18n.saveBtn;
        }

        /// <summary>
        /// FormMain reads NGROK_AUTHTOKEN when the server starts; an empty token leaves the tunnel
        /// off.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Trimming stores " nuevo " as "nuevo", and a blank box stores an empty string.
            ConfigHelper.EscribirConfig("NGROK_AUTHTOKEN", txtAuthtoken.Text.Trim());
            MessageBox.Show(this, i18n.ngrokAuthtokenSave, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
