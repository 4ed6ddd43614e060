/*
 * Tests the Whatsapp form against a Node API copied from the repository into app/whatsapp-api. It
 * covers installing with npm, writing .env and starting the server, getting a session QR, and
 * stopping the server with its child processes. It also tests the QR helpers that read the session
 * log and build images from text or base64. Controls and private handlers are reached by name
 * through Entorno. QR images are checked by decoding them with ZXing, and messages by their order
 * through Mensaje.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static WinN8N.Tests.Entorno;

namespace WinN8N.Tests
{
    public class WhatsappTests
    {
        static readonly string Api = Ruta("app", "whatsapp-api");

        /// <summary>app/whatsapp-api as the start command lays it out, from the stand-in in stubs/, with .env plus extra lines.</summary>
        static void CopiarApi(params string[] extra)
        {
            // Rebuilds the folder from scratch with three files, then appends extra lines to .env
            // so tests can check they survive the form's rewrite.
            if (Directory.Exists(Api)) Directory.Delete(Api, true);
            Directory.CreateDirectory(Api);
            foreach (string archivo in new[] { "package.json", "server.js", ".env" })
                File.Copy(Path.Combine(Repo, "stubs", "whatsapp-api", archivo), Path.Combine(Api, archivo));
            File.AppendAllLines(Path.Combine(Api, ".env"), extra);
        }

        /// <summary>
        /// Returns null when ZXing finds no code in the image.
        /// </summary>
        static string Decodificar(Image imagen) => new ZXing.BarcodeReader().Decode((Bitmap)imagen)?.Text;

        static bool Escucha(int puerto)
        {
            // True when a TCP connection to the loopback port succeeds; a refusal throws a
            // SocketException and gives false.
            try { using (new TcpClient("127.0.0.1", puerto)) return true; }
            catch (SocketException) { return false; }
        }

        [Fact]
        public void IniciarObtenerElQRyDetenerElServidor()
        {
            Npm(real: true);
            CopiarApi("OTRA=sigue");
            Config("wainstalled=true");
            EnUI(async () =>
            {
                var w = new Whatsapp();
                w.Show();
                var webhook = Campo<TextBox>(w, "txtWaWebhook");
                var puerto = Campo<TextBox>(w, "txtWaPort");
                var clave = Campo<TextBox>(w, "txtApiKey");
                var boton = Campo<CheckBox>(w, "cmdWAServerbtn");
                var qr = Campo<PictureBox>(w, "pictureBoxQR");
                // The defaults are port 3000 and the localCallbackExample webhook on that port.
                Assert.Equal("3000", puerto.Text);
                Assert.Equal("http://localhost:3000/localCallbackExample", webhook.Text);

                webhook.Text = "http://localhost:3123/localCallbackExample";
                puerto.Text = "3123";
                clave.Text = "clave";
                boton.Checked = true;
                // The QR button becoming visible marks the server as ready; Esperar is given the
                // larger limit of 60 here.
                await Esperar(() => Campo<Button>(w, "btnQRcode").Visible, 60);
                // The rewritten .env keeps the original first line, then PORT, API_KEY and
                // BASE_WEBHOOK_URL in that order, and keeps OTRA=sigue after them.
                Assert.Equal(new[] { File.ReadLines(Path.Combine(Repo, "stubs", "whatsapp-api", ".env")).First(), "PORT=3123", "API_KEY=clave", "BASE_WEBHOOK_URL=http://localhost:3123/localCallbackExample", "OTRA=sigue" },
                    File.ReadAllLines(Path.Combine(Api, ".env")));
                Assert.Equal("El servidor de Whatsapp está listo.", Mensaje(0));
                Campo<CheckBox>(w, "showLog").Checked = true;
                Assert.True(Campo<RichTextBox>(w, "consoleLog").Visible);
                Assert.Contains("Server running on port 3123", Campo<RichTextBox>(w, "consoleLog").Text);

                Clic(w, "btnQRcode_Click");
                // The QR click stores the session id WAAPI in config. The image must decode to the
                // latest qr for WAAPI in sessions/message_log.txt, which starts with "2@".
                await Esperar(() => qr.Image != null);
                Assert.Equal("WAAPI", ConfigHelper.LeerConfig("wasession"));
                string pareo = w.ObtenerUltimoQR(Path.Combine(Api, "sessions", "message_log.txt"), "WAAPI");
                Assert.StartsWith("2@", pareo);
                Assert.Equal(pareo, Decodificar(qr.Image));

                // A wrong API key: the session is refused and nothing is stored.
                Config("wainstalled=true");
                clave.Text = "otra";
                Clic(w, "btnQRcode_Click");
                await Esperar(() => CantidadMensajes == 3);
                Assert.Equal("Error al iniciar la sesión: Forbidden", Mensaje(2));
                Assert.Null(ConfigHelper.LeerConfig("wasession"));

                // A webhook on another service, such as n8n: the session is still asked of the API on its port.
                using (var n8n = new ServidorHttp(ruta => Tuple.Create(404, "")))
                {
                    clave.Text = "clave";
                    webhook.Text = n8n.Url + "/webhook/whatsapp";
                    Clic(w, "btnQRcode_Click");
                    await Esperar(() => CantidadMensajes == 4);
                    Assert.StartsWith("Sesión iniciada: {\"success\":true", Mensaje(3));
                    Assert.Empty(n8n.Pedidos);
                }

                var npm = Campo<Process>(w, "nodeProcess");
                // Unchecking stops the server. The test waits until the process has exited and
                // port 3123 no longer listens, and then until the toggle is enabled again.
                boton.Checked = false;
                Assert.Contains("Proceso detenido.", Mensajes);
                await Esperar(() => npm.HasExited && !Escucha(3123));
                await Esperar(() => boton.Enabled);
                Assert.True(webhook.Enabled);

                // The bundled node is missing: an error, and the toggle can be used again.
                string node = Ruta("nodejs", "node.exe");
                // With node.exe moved aside, starting fails at once with an "Error: " message,
                // leaves the toggle usable and hides the progress bar. The file is restored in
                // finally.
                File.Move(node, node + ".aparte");
                try
                {
                    boton.Checked = true;
                    Assert.StartsWith("Error: ", Mensaje(CantidadMensajes - 1));
                    Assert.True(boton.Enabled);
                    Assert.False(Campo<ProgressBar>(w, "progressBar").Visible);
                }
                finally
                {
                    File.Move(node + ".aparte", node);
                }
                w.Dispose();
            });
        }

        [Fact]
        public void DetenerTerminaElServidorConSusHijosOAvisaQueNoLoEncuentra()
        {
            CopiarApi();
            Config("wainstalled=true");
            // A node process with "whatsapp-api" among its arguments spawns a child that idles and
            // prints that child's pid, so the test can check that both are ended.
            var servidor = Process.Start(new ProcessStartInfo(Ruta("nodejs", "node.exe"),
                "-e \"const c = require('child_process').spawn(process.execPath, ['-e', 'setInterval(() => {}, 1000)'], { stdio: 'ignore' }); console.log(c.pid); setInterval(() => {}, 1000)\" whatsapp-api")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // The first output line is the child's pid.
            int hijo = int.Parse(servidor.StandardOutput.ReadLine());
            EnUI(async () =>
            {
                var w = new Whatsapp();
                w.Show();
                // With a server already running when the form opens, the QR button is shown.
                Assert.True(Campo<Button>(w, "btnQRcode").Visible);
                // The webhook field is disabled by hand, so its later enabled state proves
                // killServer re-enabled it.
                Campo<TextBox>(w, "txtWaWebhook").Enabled = false;

                Llamar(w, "killServer");
                Assert.Equal(new[] { "Proceso detenido." }, Mensajes);
                Assert.True(servidor.WaitForExit(5000));
                await Esperar(() => !Vivo(hijo));
                Assert.True(Campo<TextBox>(w, "txtWaWebhook").Enabled);
                Assert.False(Campo<Button>(w, "btnQRcode").Visible);

                // With nothing left to stop, a second call gives "No se encontró el proceso." as
                // the second message.
                Llamar(w, "killServer");
                Assert.Equal("No se encontró el proceso.", Mensaje(1));
                w.Dispose();
            });
        }

        [Fact]
        public void InstalarYReinstalarCorrenNpmYMarcanLaInstalacion()
        {
            Npm(real: false);
            CopiarApi();
            Config();
            string args = Path.Combine(Api, "npm-args.txt");
            EnUI(async () =>
            {
                var w = new Whatsapp();
                w.Show();
                Assert.True(Campo<Button>(w, "btnInstall").Visible);
                // npm fails after more output than a pipe holds: an error, and nothing is marked.
                string falla = Path.Combine(Api, "npm-falla");
                File.WriteAllText(falla, "");
                Clic(w, "btnInstall_Click");
                await Esperar(() => CantidadMensajes == 1);
                Assert.Equal("Error: Error durante la instalación.", Mensaje(0));
                // After the failure installed stays unset and the install button is enabled again.
                Assert.Null(ConfigHelper.LeerConfig("wainstalled"));
                Assert.True(Campo<Button>(w, "btnInstall").Enabled);

                File.Delete(falla);
                Clic(w, "btnInstall_Click");
                await Esperar(() => CantidadMensajes == 2);
                Assert.Equal("Instalación de la API de Whatsapp completada.", Mensaje(1));
                Assert.Equal("true", ConfigHelper.LeerConfig("wainstalled"));
                // npm received just "install", and the group box becomes usable.
                Assert.Equal("install", File.ReadAllText(args));
                Assert.True(Campo<GroupBox>(w, "groupBox").Enabled);

                File.Delete(args);
                // Reinstall runs the same command with its own success message, and a failing npm
                // gives the same error as install.
                Clic(w, "btnReinstall_Click");
                await Esperar(() => CantidadMensajes == 3);
                Assert.Equal("API de Whatsapp reinstalada.", Mensaje(2));
                Assert.Equal("install", File.ReadAllText(args));

                File.WriteAllText(falla, "");
                Clic(w, "btnReinstall_Click");
                await Esperar(() => CantidadMensajes == 4);
                Assert.Equal("Error: Error durante la instalación.", Mensaje(3));
                w.Dispose();
            });
        }

        [Fact]
        public void ObtenerUltimoQRTomaElMasNuevoDeLaSesion()
        {
            string log = Ruta("qr-log.txt");
            // Among these lines only the qr entries for WAAPI count, and the later "nuevo" wins
            // over "viejo". The non-JSON line, the other session and the ready entry are skipped.
            File.WriteAllLines(log, new[]
            {
                "{\"dataType\":\"qr\",\"sessionId\":\"WAAPI\",\"data\":{\"qr\":\"viejo\"}}",
                "{\"dataType\":\"qr\",\"sessionId\":\"WAAPI\",\"data\":{\"qr\":\"nuevo\"}}",
                "esto no es JSON",
                "{\"dataType\":\"qr\",\"sessionId\":\"OTRA\",\"data\":{\"qr\":\"ajeno\"}}",
                "{\"dataType\":\"ready\",\"sessionId\":\"WAAPI\",\"data\":{}}"
            });
            EnUI(async () =>
            {
                var w = new Whatsapp();
                Assert.Equal("nuevo", w.ObtenerUltimoQR(log, "WAAPI"));
                // A missing log file gives null.
                Assert.Null(w.ObtenerUltimoQR(Ruta("no-existe.txt"), "WAAPI"));
                await Task.CompletedTask;
            });
        }

        [Fact]
        public void LosQRSonLegiblesYUnBase64InvalidoDaElErrorLocalizado()
        {
            EnUI(async () =>
            {
                var w = new Whatsapp();
                // A generated QR decodes back to its text, as does the one generateNewQR_Click
                // builds from txtConvertQr.
                Image imagen = w.GenerarImagenQR("hola 123");
                Assert.Equal("hola 123", Decodificar(imagen));

                Campo<RichTextBox>(w, "txtConvertQr").Text = "texto pegado";
                Clic(w, "generateNewQR_Click");
                Assert.Equal("texto pegado", Decodificar(Campo<PictureBox>(w, "pictureBoxQR").Image));

                using (var png = new MemoryStream())
                {
                    imagen.Save(png, ImageFormat.Png);
                    // A PNG of a QR, sent as base64, decodes back to the same text.
                    Assert.Equal("hola 123", Decodificar(w.GenerarQRfromBase64(Convert.ToBase64String(png.ToArray()))));
                }
                // Input that is not base64 throws an Exception with the localized message and the
                // FormatException as its inner exception.
                var error = Assert.Throws<Exception>(() => w.GenerarQRfromBase64("no es base64"));
                Assert.Equal("Error al generar la imagen QR.", error.Message);
                Assert.IsType<FormatException>(error.InnerException);
                await Task.CompletedTask;
            });
        }
    }
}
