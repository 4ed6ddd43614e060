/*
 * Drives the Ngrok, Telegram and About dialogs on Entorno's shared UI thread, reading their
 * private controls by reflection and calling click handlers directly. Each test first writes
 * config.ini, which the dialogs read through ConfigHelper. The Telegram test points telegramapi at
 * a local ServidorHttp that replays canned Bot API replies.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static WinN8N.Tests.Entorno;

namespace WinN8N.Tests
{
    public class DialogosTests
    {
        [Fact]
        public void NgrokGuardaElTokenQueLeeElInicio()
        {
            Config("NGROK_AUTHTOKEN=viejo");
            EnUI(async () =>
            {
                var d = new Ngrok();
                d.Show();
                var token = Campo<TextBox>(d, "txtAuthtoken");
                Assert.Equal("viejo", token.Text);
                token.Text = " nuevo ";
                // Clic runs the handler synchronously. MessageBox.Show returns once Entorno's
                // timer presses OK, so the config is written before the asserts below.
                Clic(d, "btnGuardar_Click");
                Assert.Equal("nuevo", ConfigHelper.LeerConfig("NGROK_AUTHTOKEN"));
                Assert.Equal(new[] { "Authtoken de ngrok guardado." }, Mensajes);
                await Task.CompletedTask;
            });
        }

        [Fact]
        public void TelegramRegistraElWebhookSoloConAmbosCamposYMuestraLaRespuesta()
        {
            var respuestas = new[]
            {
                Tuple.Create(200, "{\"ok\":true,\"result\":true,\"description\":\"Webhook was set\"}"),
                Tuple.Create(401, "{\"ok\":false,\"error_code\":401,\"description\":\"Unauthorized\"}")
            };
            int n = 0;
            // Each request takes the next reply in order: the first click gets 200 with ok, the
            // second gets 401.
            using (var api = new ServidorHttp(_ => respuestas[n++]))
            {
                Config("telegramapi=" + api.Url);
                EnUI(async () =>
                {
                    var d = new Telegram();
                    d.Show();
                    var token = Campo<TextBox>(d, "txtBotToken");
                    var url = Campo<TextBox>(d, "txtWebhookUrl");
                    var boton = Campo<Button>(d, "btnRegistrar");
                    var respuesta = Campo<Label>(d, "lblRespuesta");
                    token.Text = "123:abc";
                    Assert.False(boton.Enabled);
                    url.Text = "https://mi.host/hook";
                    Assert.True(boton.Enabled);

                    Clic(d, "btnRegistrar_Click");
                    // The handler is async void, so Clic returns at its first await, and polling
                    // waits for the reply.
                    await Esperar(() => respuesta.Text != "");
                    Assert.Equal("OK: Webhook was set", respuesta.Text);
                    Assert.Equal("/bot123:abc/setWebhook?url=https%3A%2F%2Fmi.host%2Fhook", api.Pedidos[0]);

                    Clic(d, "btnRegistrar_Click");
                    // The label still shows the first reply, so the wait keys on the Error prefix
                    // instead of non-empty text.
                    await Esperar(() => respuesta.Text.StartsWith("Error"));
                    Assert.Equal("Error: Unauthorized", respuesta.Text);

                    // Whitespace alone counts as blank, which disables the button again.
                    token.Text = " ";
                    Assert.False(boton.Enabled);
                    d.Dispose();
                });
            }
        }

        [Fact]
        public void AcercaDeMuestraLaVersionGuardada()
        {
            EnUI(async () =>
            {
                Config("version=2.3.4");
                Assert.Equal("v2.3.4", Campo<Label>(new About(), "lblVersion").Text);
                // With no lines, config.ini holds no version key, so About falls back to 0.0.0.
                Config();
                Assert.Equal("v0.0.0", Campo<Label>(new About(), "lblVersion").Text);
                await Task.CompletedTask;
            });
        }
    }
}
