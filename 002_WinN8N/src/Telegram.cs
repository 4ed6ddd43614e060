using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Windows.Forms;
using WinN8N.Resources;

namespace WinN8N
{
    public partial class Telegram : Form
    {
        public Telegram()
        {
            InitializeComponent();
            Localize();
        }

        private void Localize()
        {
            this.Text = i18n.regWebhook;
            btnRegistrar.Text = i18n.register;
        }

        private void VerificarCampos()
        {
            // The register button is enabled only when both the token and the webhook fields are
            // non-blank.
            btnRegistrar.Enabled =
            !string.IsNullOrWhiteSpace(txtBotToken.Text) &&
            !string.IsNullOrWhiteSpace(txtWebhookUrl.Text);
        }

        private void txtBotToken_TextChanged(object sender, EventArgs e)
        {
            VerificarCampos();
        }

        private void txtWebhookUrl_TextChanged(object sender, EventArgs e)
        {
            VerificarCampos();
        }

        /// <summary>
        /// Calls the Bot API's setWebhook and shows its answer. The API answers with JSON also on
        /// errors (401 for a bad token, 400 for a bad url), so the body is read whatever the status.
        /// </summary>
        private async void btnRegistrar_Click(object sender, EventArgs e)
        {
            btnRegistrar.Enabled = false;
            string api = ConfigHelper.LeerConfig("telegramapi") ?? "https://api.telegram.org";
            string url = $"{api}/bot{txtBotToken.Text.Trim()}/setWebhook?url={Uri.EscapeDataString(txtWebhookUrl.Text.Trim())}";
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = await client.GetAsync(url);
                    JObject json = JObject.Parse(await response.Content.ReadAsStringAsync());
                    bool ok = json["ok"]?.ToObject<bool>() == true;
                    lblRespuesta.ForeColor = ok ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                    lblRespuesta.Text = (ok ? "OK: " : "Error: ") + json["description"];
                }
            }
            catch (Exception ex)
            {
                lblRespuesta.ForeColor = System.Drawing.Color.Red;
                lblRespuesta.Text = i18n.connectionError + ex.Message;
            }
            VerificarCampos();
        }
    }
}
