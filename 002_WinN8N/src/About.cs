using System;
using System.Windows.Forms;
using WinN8N.Resources;

namespace WinN8N
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            Localize();
        }

        private void Localize()
        {
            this.Text = i18n.about;
            btnCerrar.Text = i18n.exit;
            // The Updater writes "version" after each update; without it the Updater also takes 0.0.0.
            lblVersion.Text = "v" + (ConfigHelper.LeerConfig("version") ?? "0.0.0");
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
