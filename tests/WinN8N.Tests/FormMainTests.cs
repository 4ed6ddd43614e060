/*
 * Exercises FormMain end to end by reaching its private controls and handlers by name through the
 * Entorno helpers Campo, Clic and Llamar. Each test writes config.ini with Config, then builds and
 * shows the form inside EnUI and drives it. It then checks what the form left behind: config.ini,
 * the env.json read back from the n8n bin folder, app/npm-args.txt, and the messages it showed,
 * read through Mensajes. Tests that start n8n end with Detener, so no node process is left for the
 * next test. Files or PATH that a test changes are put back in finally blocks.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static WinN8N.Tests.Entorno;

namespace WinN8N.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// Once n8n has been started, this JSON holds the environment variables it received; the
        /// tests read N8N_PORT, WEBHOOK_URL and the rest from it.
        /// </summary>
        static readonly string EnvN8n = Ruta("app", "node_modules", "n8n", "bin", "env.json");

        static async Task<JObject> EntornoDeN8n()
        {
            JObject vars = null;
            // The lambda returns true only when the file both exists and parses. A missing or
            // half-written file throws, and the catch turns that into "not yet", so the wait goes
            // on instead of the test failing.
            await Esperar(() =>
            {
                try { vars = JObject.Parse(File.ReadAllText(EnvN8n)); return true; }
                catch (Exception) { return false; }
            });
            return vars;
        }

        /// <summary>
        /// Stops the server the way a user does, by unchecking the toggle. It then waits until no
        /// process named "node" is left, counting every node process on the machine and not just
        /// this form's.
        /// </summary>
        static async Task Detener(FormMain f)
        {
            Campo<CheckBox>(f, "cmdServerBtn").Checked = false;
            await Esperar(() => Process.GetProcessesByName("node").Length == 0);
        }

        [Fact]
        public void ElPrimerInicioInstalaN8nYActualizarLoRepite()
        {
            // With no installed key and language cleared, showing the form installs n8n with no
            // click. The test reads app/npm-args.txt to see which arguments npm received.
            Npm(real: false);
            Config("language=");
            string args = Ruta("app", "npm-args.txt");
            // The file is deleted first, so the read below proves that this start wrote it.
            File.Delete(args);
            EnUI(async () =>
            {
                var f = new FormMain();
                f.Show();
                // Exactly one message is expected: the completion notice. installed=true must be
                // saved with it.
                await Esperar(() => CantidadMensajes == 1);
                Assert.Equal("Instalación completada.", Mensaje(0));
                Assert.Equal("true", ConfigHelper.LeerConfig("installed"));
                Assert.Equal("install n8n@next", File.ReadAllText(args));
                // The status label may show either of the two npm output lines.
                Assert.Contains(Campo<Label>(f, "lblStatus").Text, new[] { "added 1 package", "npm warn falso" });
                Assert.True(Campo<GroupBox>(f, "groupBox1").Visible);

                // The file is deleted again, so the next read reflects the update only. The update
                // runs the same "install n8n@next" command as the first install.
                File.Delete(args);
                Clic(f, "actualizarN8NToolStripMenuItem_Click");
                await Esperar(() => CantidadMensajes == 2);
                Assert.Equal("install n8n@next", File.ReadAllText(args));

                // npm fails: no success is shown.
                File.WriteAllText(Ruta("app", "npm-falla"), "");
                // While app/npm-falla exists npm fails, and the third message must be the error.
                // The file is removed before the assertion, so a failed assertion does not leave
                // it behind for other tests.
                Clic(f, "actualizarN8NToolStripMenuItem_Click");
                await Esperar(() => CantidadMensajes == 3);
                File.Delete(Ruta("app", "npm-falla"));
                Assert.Equal("Error durante la instalación.", Mensaje(2));
                f.Dispose();
            });
        }

        /// <summary>
        /// The executeCommand checkbox decides NODES_EXCLUDE. Checked gives "[]"; unchecked gives
        /// "[n8n-nodes-base.executeCommand]", which excludes that node.
        /// </summary>
        [Theory]
        [InlineData(true, "[]")]
        [InlineData(false, "[n8n-nodes-base.executeCommand]")]
        public void IniciarGuardaLosAjustesYArrancaN8nYDetenerLoTermina(bool executeCommand, string nodesExclude)
        {
            Config("installed=true");
            N8nFalso();
            EnUI(async () =>
            {
                var f = new FormMain();
                f.Show();
                var puerto = Campo<TextBox>(f, "txtPortNumber");
                Campo<CheckBox>(f, "chkExecuteCommand").Checked = executeCommand;
                Campo<CheckBox>(f, "chkTelemetry").Checked = true;
                puerto.Text = "5611";
                Campo<CheckBox>(f, "cmdServerBtn").Checked = true;

                var vars = await EntornoDeN8n();
                Assert.Equal(nodesExclude, (string)vars["NODES_EXCLUDE"]);
                Assert.Equal("5611", (string)vars["N8N_PORT"]);
                Assert.Equal("http://localhost:5611", (string)vars["WEBHOOK_URL"]);
                Assert.Equal("true", (string)vars["N8N_DIAGNOSTICS_ENABLED"]);
                Assert.Equal("false", (string)vars["N8N_COMMUNITY_PACKAGES_ALLOW_TOOL_USAGE"]);
                // N8N_USER_FOLDER is the data folder under the test root.
                Assert.Equal(Ruta("data"), (string)vars["N8N_USER_FOLDER"]);
                // config.ini keeps installed=true first and then gains the four keys in this
                // order. NODES_EXCLUDE and the user folder reach only the environment and are not
                // written to config.ini.
                Assert.Equal(new[] { "installed=true", "WEBHOOK_URL=http://localhost:5611", "N8N_PORT=5611",
                    "N8N_DIAGNOSTICS_ENABLED=true", "N8N_COMMUNITY_PACKAGES_ALLOW_TOOL_USAGE=false" }, File.ReadAllLines(Ruta("config.ini")));
                // While n8n runs the port field is locked. Opening the File menu is what refreshes
                // the update item, so the click must come before the check on that item.
                Assert.False(puerto.Enabled);
                Clic(f, "archivoToolStripMenuItem_Click");
                Assert.False(Campo<ToolStripMenuItem>(f, "actualizarToolStripMenuItem").Enabled);

                await Detener(f);
                // Stopping shows exactly one message. It also makes the port editable again, sets
                // the toggle text back to "Iniciar" and re-enables the update item.
                Assert.Equal(new[] { "Proceso detenido." }, Mensajes);
                Assert.True(puerto.Enabled);
                Assert.Equal("Iniciar", Campo<CheckBox>(f, "cmdServerBtn").Text);
                Clic(f, "archivoToolStripMenuItem_Click");
                Assert.True(Campo<ToolStripMenuItem>(f, "actualizarToolStripMenuItem").Enabled);
                f.Dispose();
            });
        }

        [Fact]
        public void ConTokenLaUrlDelTunelPasaAlEnlaceYAlWebhook()
        {
            // With NGROK_AUTHTOKEN set, starting also opens a tunnel. The tunnel URL must appear
            // both in the link label and as WEBHOOK_URL, replacing localhost.
            Config("installed=true", "NGROK_AUTHTOKEN=token-de-prueba");
            N8nFalso();
            string ngrok = Ruta("app", "node_modules", "ngrok", "bin", "ngrok.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(ngrok));
            // ngrok.exe is copied from the repository into app/node_modules/ngrok/bin and marked
            // executable with chmod, because these tests run under a Unix shell.
            File.Copy(Path.Combine(Repo, "stubs", "npm", "ngrok", "bin", "ngrok.exe"), ngrok, true);
            Sh($"chmod +x '{ngrok}'");
            EnUI(async () =>
            {
                var f = new FormMain();
                f.Show();
                Campo<CheckBox>(f, "cmdServerBtn").Checked = true;
                var vars = await EntornoDeN8n();
                string tunel = Campo<LinkLabel>(f, "ngrokUrl").Text;
                // The URL must be https with exactly twelve lowercase hex characters before
                // ".ngrok.invalid".
                Assert.Matches(@"^https://[0-9a-f]{12}\.ngrok\.invalid$", tunel);
                Assert.Equal(tunel, (string)vars["WEBHOOK_URL"]);
                await Detener(f);
                f.Dispose();
            });
        }

        [Fact]
        public void LosCamposDePuertoYWebhookSiguenSusReglas()
        {
            Config("installed=true");
            EnUI(async () =>
            {
                var f = new FormMain();
                f.Show();
                var puerto = Campo<TextBox>(f, "txtPortNumber");
                var webhook = Campo<TextBox>(f, "txtWebhookUrl");
                var boton = Campo<CheckBox>(f, "cmdServerBtn");
                var letra = new KeyPressEventArgs('a');
                var digito = new KeyPressEventArgs('7');
                // The KeyPress handler rejects a letter by setting Handled and lets a digit
                // through.
                Llamar(f, "txtPortNumber_KeyPress", puerto, letra);
                Llamar(f, "txtPortNumber_KeyPress", puerto, digito);
                Assert.True(letra.Handled);
                Assert.False(digito.Handled);

                webhook.Text = "https://mi.host:5678";
                puerto.Text = "7001";
                Assert.Equal("https://mi.host:7001", webhook.Text);
                Assert.True(boton.Enabled);
                // An empty port, or a webhook of only whitespace, disables the start button.
                puerto.Text = "";
                Assert.False(boton.Enabled);
                puerto.Text = "7002";
                webhook.Text = " ";
                Assert.False(boton.Enabled);

                var salida = Campo<RichTextBox>(f, "richTextOutput");
                bool antes = salida.Visible;
                Clic(f, "progressBar_Click");
                // Clicking the progress bar toggles the output box. The check compares against the
                // earlier state, so it holds whichever way the box started.
                Assert.NotEqual(antes, salida.Visible);
                f.Dispose();
                // The await gives the async lambda passed to EnUI something to finish on, since
                // nothing here runs asynchronously.
                await Task.CompletedTask;
            });
        }

        [Fact]
        public void AlIniciarRestauraLosAjustesYDetectaUnN8nEnMarcha()
        {
            // TRUE in upper case still checks telemetry, so that value is read regardless of case.
            // ALLOW_TOOL_USAGE=false leaves chkCautionFullAccess unchecked.
            Config("installed=true", "WEBHOOK_URL=http://localhost:5612", "N8N_PORT=5612",
                "N8N_DIAGNOSTICS_ENABLED=TRUE", "N8N_COMMUNITY_PACKAGES_ALLOW_TOOL_USAGE=false");
            N8nFalso();
            // n8n is started directly with the bundled node before the form exists, so the form
            // must detect a server it did not launch.
            var n8n = Process.Start(new ProcessStartInfo(Ruta("nodejs", "node.exe"),
                $"\"{Ruta("app", "node_modules", "n8n", "bin", "n8n")}\" start") { UseShellExecute = false });
            try
            {
                EnUI(async () =>
                {
                    var f = new FormMain();
                    f.Show();
                    Assert.Equal("5612", Campo<TextBox>(f, "txtPortNumber").Text);
                    Assert.Equal("http://localhost:5612", Campo<TextBox>(f, "txtWebhookUrl").Text);
                    Assert.True(Campo<CheckBox>(f, "chkTelemetry").Checked);
                    Assert.False(Campo<CheckBox>(f, "chkCautionFullAccess").Checked);
                    Assert.True(Campo<CheckBox>(f, "cmdServerBtn").Checked);
                    Assert.Equal("Detener", Campo<CheckBox>(f, "cmdServerBtn").Text);

                    await Detener(f);
                    // Stopping must end even this externally started process, and IsServerRunning
                    // must report false afterwards.
                    Assert.True(n8n.HasExited);
                    Assert.False((bool)Llamar(f, "IsServerRunning"));
                    f.Dispose();
                });
            }
            finally
            {
                // If the test failed before stopping it, the process is killed here so it does not
                // outlive the test.
                if (!n8n.HasExited) n8n.Kill();
            }
        }

        [Fact]
        public void CerrarOcultaEnLaBandejaYSalirTerminaLaInstalacion()
        {
            Config("installed=true");
            // A 60-second sleep process is set into the private npmProcess field, so Exit has a
            // running process to end.
            var npm = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
            EnUI(async () =>
            {
                var f = new FormMain();
                f.Show();
                var cierre = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // A user close is cancelled and the form is hidden, not closed.
                Llamar(f, "FormMain_FormClosing", f, cierre);
                Assert.True(cierre.Cancel);
                Assert.False(f.Visible);

                // Double-clicking the tray icon shows the form again in the Normal window state.
                Llamar(f, "WinN8N_TrayIcon_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(f.Visible);
                Assert.Equal(FormWindowState.Normal, f.WindowState);

                typeof(FormMain).GetField("npmProcess", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, npm);
                Clic(f, "cerrarToolStripMenuItem_Click");
                // Exit shows one confirmation question. After it, the process in npmProcess must
                // end within five seconds and the form must be disposed.
                Assert.Equal(new[] { "¿Seguro que desea cerrar WinN8N?" }, Mensajes);
                Assert.True(npm.WaitForExit(5000));
                Assert.True(f.IsDisposed);
                await Task.CompletedTask;
            });
        }

        [Fact]
        public void ElMenuDeIdiomaGuardaElIdiomaYPideReiniciar()
        {
            Config("installed=true");
            EnUI(async () =>
            {
                var f = new FormMain();
                f.Show();
                // Picking Portuguese saves language=pt and asks for a restart instead of changing
                // the texts at once.
                Clic(f, "portuguesToolStripMenuItem_Click");
                Assert.Equal("pt", ConfigHelper.LeerConfig("language"));
                Assert.Equal(new[] { "Reinicie WinN8N para aplicar el idioma." }, Mensajes);
                f.Dispose();
                await Task.CompletedTask;
            });
        }

        [Fact]
        public void ActualizarElProgramaSinUpdaterLoAvisa()
        {
            Config("installed=true");
            string updater = Ruta("Updater.exe");
            // Updater.exe is moved aside so the update finds nothing. It is restored in finally
            // before the message check, so later tests still have it.
            File.Move(updater, updater + ".bak");
            try
            {
                EnUI(async () =>
                {
                    var f = new FormMain();
                    f.Show();
                    Clic(f, "actualizarWinN8NToolStripMenuItem_Click");
                    f.Dispose();
                    await Task.CompletedTask;
                });
            }
            finally
            {
                File.Move(updater + ".bak", updater);
            }
            Assert.Equal(new[] { "No se encontró Updater.exe." }, Mensajes);
        }

        [Fact]
        public void LaCarpetaDeDatosAbreAppDataConElExplorador()
        {
            Config("installed=true");
            string dir = Ruta("explorador");
            string abierto = Path.Combine(dir, "abierto.txt");
            Directory.CreateDirectory(dir);
            File.Delete(abierto);
            // A shell script named explorer.exe writes its first argument to abierto.txt. Putting
            // its folder first on PATH, with ":" as the Unix separator, makes the form's launch
            // reach it.
            File.WriteAllText(Path.Combine(dir, "explorer.exe"), "#!/bin/sh\nprintf %s \"$1\" > \"$(dirname \"$0\")/abierto.txt\"\n");
            Sh($"chmod +x '{dir}/explorer.exe'");
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                EnUI(async () =>
                {
                    var f = new FormMain();
                    f.Show();
                    Clic(f, "appFolderToolStripMenuItem_Click");
                    await Esperar(() => File.Exists(abierto));
                    f.Dispose();
                });
            }
            finally
            {
                // PATH is restored even if EnUI throws.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The folder the form asked the explorer to open must be app/data under the test root.
            Assert.Equal(Ruta("app", "data"), File.ReadAllText(abierto));
        }
    }
}
