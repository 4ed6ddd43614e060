/*
 * Installs, starts, stops and watches a bundled Node.js WhatsApp API server, and shows QR codes
 * for its login. Load reads the "wainstalled" config flag and the server's .env file into the text
 * boxes. The install and reinstall buttons run "npm install" with the bundled node.exe. The
 * start/stop toggle writes the text boxes back into .env, then either launches "npm run start" or
 * kills the server. Whether the server is running is found through WMI, by matching node.exe
 * command lines that contain "whatsapp-api", not through the nodeProcess field, so a server left
 * from an earlier window is also found. The QR button starts a session over HTTP if none is saved,
 * then polls the server's message log for the newest QR entry and draws it.
 */
using Newtonsoft.Json.Linq;
using QRCoder;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Threading.Tasks;
using System.Resources;
using System.Management;
using WinN8N.Resources;

namespace WinN8N
{
    public partial class Whatsapp : Form
    {
        /// <summary>
        /// Holds the process launched by the start toggle, and a new one replaces it on each start.
        /// Its output, error and exit handlers drive the UI. Stopping does not use this field:
        /// killServer finds the process again through WMI.
        /// </summary>
        private Process nodeProcess;
        public Whatsapp()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes into controls that exist only
            // once the designer code has built them. It overwrites the designer's texts.
            Localize();
        }

        private void Localize()
        {
            // Asignar textos localizados
            this.Text = i18n.whatsappUnofficial;
            btnReinstall.Text = i18n.reinstall;
            groupBox.Text = i18n.whatsappUnofficial;
            lblPuerto.Text = i18n.port;
            cmdWAServerbtn.Text = i18n.start;
            btnQRcode.Text = i18n.getQRcode;
            lblConvertQr.Text = i18n.convertTextQr;
            generateNewQR.Text = i18n.buttonTextQr;
            txtWaitQR.Text = i18n.waitAwhile;
        }

        /// <summary>
        /// Asks WMI for every node.exe process and returns true at the first whose command line
        /// contains "whatsapp-api". The start branch passes --instance-name="whatsapp-api", so
        /// servers launched here match. A null CommandLine is skipped rather than counted.
        /// </summary>
        private bool IsWhatsappApiRunning()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                "SELECT CommandLine FROM Win32_Process WHERE Name = 'node.exe'"))
            using (ManagementObjectCollection procesos = searcher.Get())
            {
                foreach (ManagementObject mo in procesos)
                {
                    string commandLine = mo["CommandLine"]?.ToString();
                    if (commandLine != null && commandLine.Contains("whatsapp-api"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }




        /// <summary>
        /// Repeats the WMI query, now with ProcessId, and kills each matching process. Every match
        /// gets its own UI reset and message box, so two matching processes give two "stopped"
        /// messages. killed stays false when nothing matched or every attempt threw, and then the
        /// not-found message also appears, after any error messages.
        /// </summary>
        private void killServer()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                "SELECT CommandLine, ProcessId FROM Win32_Process WHERE Name = 'node.exe'");

            bool killed = false;

            foreach (ManagementObject mo in searcher.Get())
            {
                string commandLine = mo["CommandLine"]?.ToString();
                // WMI reports ProcessId as an unsigned 32-bit value, which is why it is unboxed as
                // uint before the int cast below.
                uint pid = (uint)mo["ProcessId"];

                if (commandLine != null && commandLine.Contains("whatsapp-api"))
                {
                    try
                    {
                        // Verifica si está vivo antes de intentar matarlo
                        Process.GetProcessById((int)pid);
                        // /T also ends child processes that npm started, and /F forces them.
                        // WaitForExit blocks the UI thread until taskkill returns, so the UI reset
                        // below runs only after the kill has finished.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = "taskkill",
                            Arguments = $"/PID {pid} /T /F",
                            CreateNoWindow = true,
                            UseShellExecute = false
                        }).WaitForExit();

                        // Actualizar UI
                        txtWaWebhook.Enabled = true;
                        txtWaPort.Enabled = true;
                        txtApiKey.Enabled = true;
                        btnQRcode.Visible = false;
                        // IsWhatsappApiRunning is queried again here, so Reinstall appears only
                        // when no other matching process is left.
                        btnReinstall.Visible = ConfigHelper.LeerConfig("wainstalled") == "true" && !IsWhatsappApiRunning();
                        cmdWAServerbtn.Text = "Iniciar";
                        MessageBox.Show(this, i18n.processStopped, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        killed = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            if (!killed)
            {
                MessageBox.Show(this, i18n.processNotFound, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs on both check and uncheck. It first writes the current port, webhook URL and API
        /// key into .env. Only keys already present are replaced: a key missing from the file is
        /// not added. For example, "PORT=3000" with "3001" typed becomes "PORT=3001". A missing
        /// .env file makes ReadAllLines throw, and nothing in this handler catches that.
        /// </summary>
        private void cmdWAServerbtn_CheckedChanged(object sender, EventArgs e)
        {
            // Obtener la ruta de ejecución
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string envFilePath = Path.Combine(exePath, "app", "whatsapp-api", ".env");

            // Leer y reemplazar variables de entorno
            string[] envLines = File.ReadAllLines(envFilePath);

            if (txtWaWebhook.Focused) { this.ActiveControl = null; }

            for (int i = 0; i < envLines.Length; i++)
            {
                if (envLines[i].StartsWith("PORT="))
                    envLines[i] = "PORT=" + txtWaPort.Text;
                else if (envLines[i].StartsWith("BASE_WEBHOOK_URL="))
                    envLines[i] = "BASE_WEBHOOK_URL=" + txtWaWebhook.Text;
                else if (envLines[i].StartsWith("API_KEY="))
                    envLines[i] = "API_KEY=" + txtApiKey.Text;
            }

            // Guardar archivo actualizado
            File.WriteAllLines(envFilePath, envLines);

            // Stays disabled until the server prints its ready line, the process exits, the start
            // fails, or the stop branch re-enables it.
            cmdWAServerbtn.Enabled = false;

            // The start branch needs both conditions. If the box becomes checked while a matching
            // server already runs, the else branch runs instead and kills that server.
            if (cmdWAServerbtn.Checked && !IsWhatsappApiRunning())
            {

                progressBar.Visible = true;

                try
                {
                    string nodeExe = Path.Combine(exePath, "nodejs", "node.exe");
                    string npmCli = Path.Combine(exePath, "nodejs", "node_modules", "npm", "bin", "npm-cli.js");
                    string workingDir = Path.Combine(exePath, "app", "whatsapp-api");

                    // Configurar el proceso de Node.js
                    nodeProcess = new Process();
                    nodeProcess.StartInfo.FileName = nodeExe;
                    // The --instance-name argument is what IsWhatsappApiRunning and killServer
                    // look for in the command line.
                    nodeProcess.StartInfo.Arguments = $"\"{npmCli}\" run start --instance-name=\"whatsapp-api\"";
                    nodeProcess.StartInfo.WorkingDirectory = workingDir;
                    nodeProcess.StartInfo.UseShellExecute = false;
                    nodeProcess.StartInfo.CreateNoWindow = true;
                    nodeProcess.StartInfo.RedirectStandardOutput = true; // Redirigir salida estándar
                    nodeProcess.StartInfo.RedirectStandardError = true; // Redirigir errores
                    // Puts the bundled nodejs folder first on PATH, so the npm scripts find the
                    // bundled node before any installed copy.
                    nodeProcess.StartInfo.EnvironmentVariables["PATH"] = Path.Combine(exePath, "nodejs") + ";" + Environment.GetEnvironmentVariable("PATH");

                    // Capturar salida estándar
                    nodeProcess.OutputDataReceived += (s, args) =>
                    {
                        // The server outlives a closed dialog, whose window can no longer be
                        // invoked.
                        if (args.Data != null && IsHandleCreated)
                        {
                            // OutputDataReceived fires on a background thread, so the append is
                            // marshalled to the UI thread. Invoke waits until the append has run.
                            this.Invoke((MethodInvoker)(() =>
                            {
                                consoleLog.AppendText(args.Data + Environment.NewLine);
                            }));
                            // Verificar mensaje específico
                            if (args.Data.Contains("Server running on port"))
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    MessageBox.Show(this, i18n.whatsappReady, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    progressBar.Visible = false;
                                    cmdWAServerbtn.Enabled = true;
                                    showSwagger.Visible = true;
                                    btnQRcode.Visible = true;
                                    // By now the server matches the WMI query, so this check keeps
                                    // Reinstall hidden while the server runs.
                                    btnReinstall.Visible = ConfigHelper.LeerConfig("wainstalled") == "true" && !IsWhatsappApiRunning();

                                }));
                            }
                        }
                    };
                    // Capturar errores estándar
                    nodeProcess.ErrorDataReceived += (s, args) =>
                    {
                        // stderr lines go to the same log box, with the same guard against a form
                        // whose window is gone.
                        if (args.Data != null && IsHandleCreated)
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                consoleLog.AppendText(args.Data + Environment.NewLine); // Mostrar errores
                            }));
                        }
                    };


                    // Manejar el evento de salida del programa
                    nodeProcess.EnableRaisingEvents = true;
                    // Exited fires only because EnableRaisingEvents is set above, and it fires on
                    // a background thread, which is why the body is invoked.
                    nodeProcess.Exited += (s, args) =>
                    {
                        if (!IsHandleCreated) return;
                        // Actualizar el checkbox si el programa node.exe se cierra
                        this.Invoke((MethodInvoker)(() =>
                        {
                            progressBar.Visible = false;
                            cmdWAServerbtn.Enabled = true;
                            showSwagger.Visible = false;
                            btnQRcode.Visible = false;

                            // Verifica si el cierre fue inesperado (por ejemplo, si no se desactivó el checkbox manualmente)
                            if (cmdWAServerbtn.Checked)
                            {
                                // Unchecked without its handler, which would look for the server
                                // that is already gone.
                                cmdWAServerbtn.CheckedChanged -= cmdWAServerbtn_CheckedChanged;
                                cmdWAServerbtn.Checked = false;
                                cmdWAServerbtn.CheckedChanged += cmdWAServerbtn_CheckedChanged;
                                cmdWAServerbtn.Text = i18n.start;
                                txtWaWebhook.Enabled = txtWaPort.Enabled = txtApiKey.Enabled = true;
                                MessageBox.Show(this, i18n.whatsappUnspectedClose, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }));
                    };
                    // Iniciar el proceso
                    bool success = nodeProcess.Start();
                    // The asynchronous reads can only begin after Start. The handlers attached
                    // above receive their lines from here on.
                    nodeProcess.BeginOutputReadLine(); // Leer salida estándar asíncronamente
                    nodeProcess.BeginErrorReadLine(); // Leer errores estándar asíncronamente
                    // While the server runs, the settings boxes are locked, because the server
                    // only reads .env when it starts.
                    txtWaWebhook.Enabled = !success;
                    txtWaPort.Enabled = !success;
                    txtApiKey.Enabled = !success;

                    if (success)
                    {
                        showSwagger.Visible = true;
                        cmdWAServerbtn.Text = i18n.stop;
                    }
                    else
                    {
                        showSwagger.Visible = false;
                        MessageBox.Show(this, $"Fail: {nodeProcess.ExitCode}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // Puts the toggle and indicators back to idle after a launch that threw, for
                    // example when node.exe is missing at nodeExe.
                    cmdWAServerbtn.Enabled = true;
                    cmdWAServerbtn.Text = i18n.start;
                    progressBar.Visible = false;
                    showSwagger.Visible = false;
                    MessageBox.Show(this, "Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Reached on uncheck, or on a check while a server already runs. killServer
                // blocks, and shows its own message boxes, before the text is set back to start.
                cmdWAServerbtn.Text = i18n.stopping;
                killServer();
                cmdWAServerbtn.Text = i18n.start;
                cmdWAServerbtn.Enabled = true;
                showSwagger.Visible = false;
            }
        }

        /// <summary>
        /// The install flag decides between the two buttons. btnInstall and btnReinstall share the
        /// same position in the designer, so one or the other is shown. The group box starts
        /// disabled in the designer and is enabled only when the flag is "true".
        /// </summary>
        private void Whatsapp_Load(object sender, EventArgs e)
        {
            // Leer wainstalled del archivo de configuración
            string waInstalled = ConfigHelper.LeerConfig("wainstalled");
            // Queried once and reused, so the Stop text, the QR button and the Reinstall check
            // agree with one another.
            bool isRunning = IsWhatsappApiRunning();

            if (isRunning)
            {
                cmdWAServerbtn.Text = i18n.stop;
                btnQRcode.Visible = true;
            }

            if (waInstalled == "true")
            {
                btnInstall.Visible = false; // Ocultar el botón de instalar
                groupBox.Visible = true; // Mostrar el groupBox
                groupBox.Enabled = true; // Habilitar los controles
            }

            btnReinstall.Visible = waInstalled == "true" && !isRunning;

            // This is computed before the .env loop below, so it tests the text boxes' designer
            // values, not the values read from the file.
            cmdWAServerbtn.Enabled = !String.IsNullOrWhiteSpace(txtWaWebhook.Text) && !String.IsNullOrWhiteSpace(txtWaPort.Text);

            // Leer variables de entorno desde el archivo .env
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string envFilePath = Path.Combine(exePath, "app", "whatsapp-api", ".env");
            // Throws when .env is missing. Load does not catch it.
            string[] envLines = File.ReadAllLines(envFilePath);

            foreach (string line in envLines)
            {
                // Keeps whatever follows the first "=" of the key. For example, "PORT=3000" puts
                // "3000" in the box. If a key appears twice, the later line wins.
                if (line.StartsWith("PORT="))
                    txtWaPort.Text = line.Substring("PORT=".Length); // Puerto del servidor
                else if (line.StartsWith("BASE_WEBHOOK_URL="))
                    txtWaWebhook.Text = line.Substring("BASE_WEBHOOK_URL=".Length); // Url webhook
                else if (line.StartsWith("API_KEY="))
                    txtApiKey.Text = line.Substring("API_KEY=".Length); // Api key
            }
        }
        /// <summary>
        /// Runs "npm install" in the server folder on a pool thread, so the window stays
        /// responsive. The await resumes on the UI thread to update controls. On success the
        /// install button stays disabled and the group box is enabled.
        /// </summary>
        private async void btnInstall_Click(object sender, EventArgs e)
        {
            btnInstall.Enabled = false;
            progressBar.Visible = true;
            try
            {
                // Ruta del ejecutable de Node.exe y npm
                string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string nodeExe = Path.Combine(exePath, "nodejs", "node.exe");
                string npmCli = Path.Combine(exePath, "nodejs", "node_modules", "npm", "bin", "npm-cli.js");
                string workingDir = Path.Combine(exePath, "app", "whatsapp-api");

                // Ejecutar el comando npm run install
                await Task.Run(() =>
                {
                    Process nodeProcess = new Process();
                    nodeProcess.StartInfo.FileName = nodeExe;
                    nodeProcess.StartInfo.Arguments = $"\"{npmCli}\" install"; // Llama a npm-cli.js con Node.exe
                    nodeProcess.StartInfo.WorkingDirectory = workingDir; // ruta del whatsapp-api
                    nodeProcess.StartInfo.UseShellExecute = false; // Necesario para redirigir la salida
                    nodeProcess.StartInfo.CreateNoWindow = true; // Ejecutar sin abrir cmd
                    nodeProcess.StartInfo.RedirectStandardOutput = true;
                    nodeProcess.StartInfo.RedirectStandardError = true;
                    nodeProcess.StartInfo.EnvironmentVariables["PATH"] = Path.Combine(exePath, "nodejs") + ";" + Environment.GetEnvironmentVariable("PATH");
                    nodeProcess.Start();
                    // npm's output is read and dropped, so npm never blocks on a full pipe.
                    nodeProcess.BeginOutputReadLine();
                    nodeProcess.BeginErrorReadLine();
                    nodeProcess.WaitForExit();
                    // A nonzero npm exit code becomes an exception with the localized installation
                    // error. The catch below then disables the group box and re-enables the
                    // button.
                    if (nodeProcess.ExitCode != 0) throw new Exception(i18n.installationError);
                });
                // The installed flag is written once the npm process has exited without error.
                ConfigHelper.EscribirConfig("wainstalled", "true");
                MessageBox.Show(this, i18n.installationCompleteWhatsapp, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                groupBox.Enabled = true;
            }
            catch (Exception ex)
            {
                // The finally block runs after this catch, so the progress bar still ends up
                // hidden.
                progressBar.Visible = true;
                btnInstall.Enabled = true;
                groupBox.Enabled = false;
                MessageBox.Show(this, "Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                progressBar.Visible = false;

            }

        }

        private void showSwagger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Leer el host de la url
            Uri uri = new Uri("http://localhost:" + txtWaPort.Text);
            string soloHost = uri.GetLeftPart(UriPartial.Authority);
            Process.Start(soloHost + "/api-docs"); // Abrir el Swagger en el navegador predeterminado

        }
        
        /// <summary>
        /// Reads the whole log and walks it newest line first, so the most recent QR for the
        /// session wins. Each line is parsed on its own as JSON. A line counts when dataType is
        /// "qr" and sessionId matches, and its data.qr value is returned. Returns null when the
        /// file is absent or no line matches.
        /// </summary>
        public string ObtenerUltimoQR(string logPath, string sessionId)
        {
            if (!File.Exists(logPath)) return null;

            var lines = File.ReadLines(logPath).Reverse(); // Últimas líneas

            foreach (var line in lines)
            {
                try
                {
                    JObject json = JObject.Parse(line);

                    if (json["dataType"]?.ToString() == "qr" &&
                        json["sessionId"]?.ToString() == sessionId)
                    {
                        return json["data"]?["qr"]?.ToString();
                    }
                }
                catch
                {
                    // línea no es JSON válido, ignorar
                }
            }

            return null; // no se encontró ningún QR para ese sessionId
        }


        /// <summary>
        /// Encodes the text as a QR code with error-correction level Q, which can recover roughly a
        /// quarter of damaged codewords. GetGraphic(20) draws each module as a 20-pixel square, and
        /// the PictureBox then stretches the result to fit.
        /// </summary>
        public Image GenerarImagenQR(string qrText)
        {
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            {
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrText, QRCodeGenerator.ECCLevel.Q);
                QRCode qrCode = new QRCode(qrCodeData);
                return qrCode.GetGraphic(20);
            }
        }

        /// <summary>
        /// Decodes base64 into an image. Both bad base64 and bytes that are not an image are
        /// rethrown as one exception carrying the localized message, with the original kept as the
        /// inner exception.
        /// </summary>
        public Image GenerarQRfromBase64(string base64String)
        {
            try
            {
                byte[] imageBytes = Convert.FromBase64String(base64String);
                // The image reads its stream for as long as it lives, so the stream stays open.
                MemoryStream ms = new MemoryStream(imageBytes);
                return Image.FromStream(ms);
            }
            catch (Exception ex)
            {
                throw new Exception(i18n.errorGeneratingQrImage, ex);
            }
        }



        /// <summary>
        /// Asks the local server for a session only when the config holds no saved session. It then
        /// waits for the server's message log and draws the newest QR found there. The session name
        /// is fixed as "WAAPI", both in the request and in the log lookup.
        /// </summary>
        private async void btnQRcode_Click(object sender, EventArgs e)
        {
            pictureBoxQR.Visible = true;
            txtWaitQR.Visible = true;

            // The session is asked of the API server on its port; the webhook URL is where that
            // server sends its events.
            string apiUrl = "http://localhost:" + txtWaPort.Text;

            string waSession = ConfigHelper.LeerConfig("wasession");
            string apiKey = txtApiKey.Text;

            if (string.IsNullOrWhiteSpace(waSession))
            {
                txtWaitQR.Text = i18n.creatingSession;
                using (HttpClient client = new HttpClient())
                {
                    // The API key from the text box goes in an x-api-key header on every request
                    // from this client.
                    client.DefaultRequestHeaders.Add("x-api-key", apiKey);
                    try
                    {
                        string url = $"{apiUrl}/session/start/WAAPI";
                        HttpResponseMessage response = await client.GetAsync(url);

                        if (response.IsSuccessStatusCode)
                        {
                            string respuesta = await response.Content.ReadAsStringAsync();
                            // guardar la session en la configuración
                            ConfigHelper.EscribirConfig("wasession", "WAAPI");
                            MessageBox.Show(this, i18n.sessionStarted + respuesta, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(this, i18n.sessionStartingError + response.StatusCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, i18n.connectionError + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }

            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string logPath = Path.Combine(exePath, "app", "whatsapp-api", "sessions", "message_log.txt");

            // Espera hasta que el log exista (opcionalmente con un timeout)
            int reintentos = 0;
            // Polls about once a second for at most 10 tries, so roughly 10 seconds. The await
            // keeps the UI responsive while it waits.
            while (!File.Exists(logPath) && reintentos < 10)
            {
                await Task.Delay(1000);
                reintentos++;
            }

            if (File.Exists(logPath))
            {
                // The same fixed session name as in the start request, so only QR entries for that
                // session are picked.
                string qr = ObtenerUltimoQR(logPath, "WAAPI");

                if (!string.IsNullOrWhiteSpace(qr))
                {
                    pictureBoxQR.Image = GenerarImagenQR(qr);
                    txtWaitQR.Text = i18n.ready;
                }
                else
                {
                    MessageBox.Show(this, i18n.qrNotAvailable, i18n.Notice, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, i18n.qrGeneratedNotFound, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Draws any typed text as a QR code in the same picture box the login QR uses, replacing
        /// whatever it showed. Empty or whitespace-only text does nothing.
        /// </summary>
        private void generateNewQR_Click(object sender, EventArgs e)
        {
            string qr = txtConvertQr.Text;
            if (!string.IsNullOrWhiteSpace(qr))
            {
                try
                {
                    pictureBoxQR.Visible = true;
                    pictureBoxQR.Image = GenerarImagenQR(qr);
                    txtWaitQR.Text = i18n.ready;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs the same npm install as the install button. It also re-enables its own button in
        /// the finally block, so the button is usable again on success and on failure.
        /// </summary>
        private async void btnReinstall_Click(object sender, EventArgs e)
        {
            btnReinstall.Enabled = false;
            progressBar.Visible = true;
            try
            {
                // Ruta del ejecutable de Node.exe y npm
                string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string nodeExe = Path.Combine(exePath, "nodejs", "node.exe");
                string npmCli = Path.Combine(exePath, "nodejs", "node_modules", "npm", "bin", "npm-cli.js");
                string workingDir = Path.Combine(exePath, "app", "whatsapp-api");

                // Ejecutar el comando npm run install
                await Task.Run(() =>
                {
                    Process nodeProcess = new Process();
                    nodeProcess.StartInfo.FileName = nodeExe;
                    nodeProcess.StartInfo.Arguments = $"\"{npmCli}\" install"; // Llama a npm-cli.js con Node.exe
                    nodeProcess.StartInfo.WorkingDirectory = workingDir; // ruta del whatsapp-api
                    nodeProcess.StartInfo.UseShellExecute = false; // Necesario para redirigir la salida
                    nodeProcess.StartInfo.CreateNoWindow = true; // Ejecutar sin abrir cmd
                    nodeProcess.StartInfo.RedirectStandardOutput = true;
                    nodeProcess.StartInfo.RedirectStandardError = true;
                    nodeProcess.StartInfo.EnvironmentVariables["PATH"] = Path.Combine(exePath, "nodejs") + ";" + Environment.GetEnvironmentVariable("PATH");
                    nodeProcess.Start();
                    // npm's output is read and dropped, so npm never blocks on a full pipe.
                    nodeProcess.BeginOutputReadLine();
                    nodeProcess.BeginErrorReadLine();
                    nodeProcess.WaitForExit();
                    if (nodeProcess.ExitCode != 0) throw new Exception(i18n.installationError);
                });
                ConfigHelper.EscribirConfig("wainstalled", "true");
                MessageBox.Show(this, i18n.whatsappReinstalled, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                groupBox.Enabled = true;
            }
            catch (Exception ex)
            {
                progressBar.Visible = true;
                btnReinstall.Enabled = true;
                groupBox.Enabled = false;
                MessageBox.Show(this, "Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                progressBar.Visible = false;
                btnReinstall.Enabled = true;

            }
        }

        private void showLog_CheckedChanged(object sender, EventArgs e)
        {
            // The log box lies inside the group box and covers it, so checking Log hides the
            // settings behind the server output.
            consoleLog.Visible = showLog.Checked;
        }

        private void killWaServer_Click(object sender, EventArgs e)
        {
            // Stops the server without unchecking the toggle, so the exit handler treats this stop
            // as an unexpected close.
            killServer();
        }

        
    }
}
