/*
 * Main window of a Windows launcher that installs n8n with a bundled Node.js and npm into an app
 * folder, then starts and stops it as a child node process. Form fields are saved through
 * ConfigHelper and passed to n8n as environment variables. When an ngrok auth token is stored, a
 * tunnel is opened first and its public URL replaces the webhook. FormMain_Load runs the install
 * when the "installed" flag is not "true", fills the fields, and checks the toggle if n8n already
 * runs. Toggling cmdServerBtn starts or stops the server. Closing hides to the tray unless the
 * Close menu set salirRealmente.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinN8N.Resources;
using Timer = System.Threading.Timer;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace WinN8N
{
    public class FormMain : Form
    {
        /// <summary>
        /// Set only by the Close menu item after the user confirms; while false, a user close is
        /// turned into hide-to-tray by FormMain_FormClosing.
        /// </summary>
        private bool salirRealmente = false;
        /// <summary>
        /// Holds the npm install process while installN8N runs and is null otherwise, so the Close
        /// menu item can kill an install that is still running.
        /// </summary>
        private Process npmProcess;
        private NotifyIcon WinN8N_TrayIcon;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem archivoToolStripMenuItem;
        private ToolStripMenuItem cerrarToolStripMenuItem;
        private CheckBox cmdServerBtn;
        private ToolStripMenuItem acercaDeToolStripMenuItem;
        private TextBox txtWebhookUrl;
        private Label lblBaseWebhook;
        private CheckBox chkTelemetry;
        private CheckBox chkCautionFullAccess;
        private Label lblPort;
        private TextBox txtPortNumber;
        private ToolStripMenuItem extrasToolStripMenuItem;
        /// <summary>
        /// Container that owns the tray icon, since the NotifyIcon is built with it; disposing it
        /// in Dispose removes the icon.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStripMenuItem registrarTelegramWebhookToolStripMenuItem;
        private ToolStripMenuItem registrarWebhookToolStripMenuItem;
        private GroupBox groupBox1;
        private PictureBox pictureBoxN8N;
        private Label lblDisclimer;
        private Label lblWhatIs;
        private LinkLabel n8nWebsite;
        private ToolStripMenuItem whatsappToolStripMenuItem;
        private ToolStripMenuItem serverNoOficialToolStripMenuItem;
        /// <summary>
        /// Marquee bar shown while installing or starting; clicking it toggles the raw output box.
        /// </summary>
        private ProgressBar progressBar;
        private Label lblStatus;
        private ToolStripMenuItem actualizarToolStripMenuItem;
        private ToolStripMenuItem actualizarWinN8NToolStripMenuItem;
        private ToolStripMenuItem actualizarN8NToolStripMenuItem;
        private ToolStripMenuItem lenguajeToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem espanolToolStripMenuItem;
        private ToolStripMenuItem portuguesToolStripMenuItem;
        private ToolStripMenuItem ngrokToolStripMenuItem;
        private PictureBox donateBtn;
        /// <summary>
        /// Shows the public tunnel URL found through the local ngrok API; empty when no tunnel was
        /// found.
        /// </summary>
        private LinkLabel ngrokUrl;
        /// <summary>
        /// Receives n8n stdout and stderr lines through AppendOutput; it covers the group box and
        /// stays hidden unless toggled from the progress bar.
        /// </summary>
        private RichTextBox richTextOutput;
        private ToolStripMenuItem appFolderToolStripMenuItem;
        /// <summary>
        /// When unchecked, the executeCommand node type is written into NODES_EXCLUDE for the n8n
        /// process.
        /// </summary>
        private CheckBox chkExecuteCommand;

        /// <summary>
        /// InitializeComponent must run first because Localize writes to the controls it creates.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            Localize();
        }

        /// <summary>
        /// Replaces the designer texts with i18n resource strings and clears the "Loading..."
        /// placeholder of the tunnel link. Controls not set here, such as chkExecuteCommand and the
        /// Extras, language and data folder menus, keep the text given in InitializeComponent. It
        /// runs only from the constructor.
        /// </summary>
        private void Localize()
        {
            ngrokUrl.Text = "";
            lblStatus.Text = i18n.waitForInstallationToFinish;
            cmdServerBtn.Text = i18n.start;
            lblPort.Text = i18n.port;
            lblBaseWebhook.Text = i18n.baseWebhook;
            chkTelemetry.Text = i18n.enableTelemetry;
            chkCautionFullAccess.Text = i18n.allowToolUsage;
            lblDisclimer.Text = i18n.disclaimerMain;
            lblWhatIs.Text = i18n.aboutN8N;
            archivoToolStripMenuItem.Text = i18n.file;
            actualizarToolStripMenuItem.Text = i18n.update;
            actualizarWinN8NToolStripMenuItem.Text = i18n.updateProgram;
            actualizarN8NToolStripMenuItem.Text = i18n.updateN8N;
            acercaDeToolStripMenuItem.Text = i18n.about;
            cerrarToolStripMenuItem.Text = i18n.exit;
            registrarTelegramWebhookToolStripMenuItem.Text = i18n.telegram;
            registrarWebhookToolStripMenuItem.Text = i18n.regWebhook;
            whatsappToolStripMenuItem.Text = i18n.whatsapp;
            serverNoOficialToolStripMenuItem.Text = i18n.unofficialAPI;
        }

        /// <summary>
        /// Uses WMI to list every node.exe and reports true as soon as one command line contains
        /// both "n8n" and "start". This matches the command built in cmdServerBtn_CheckedChanged,
        /// whose script path ends in n8n and whose argument is start.
        /// </summary>
        private bool IsServerRunning()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE Name = 'node.exe'"))
            using (ManagementObjectCollection procesos = searcher.Get())
            {
                foreach (ManagementObject obj in procesos)
                {
                    // CommandLine can come back null, for example for processes of other users, so
                    // such entries are skipped rather than matched.
                    string cmdLine = obj["CommandLine"]?.ToString();
                    if (cmdLine != null && cmdLine.Contains("n8n") && cmdLine.Contains("start"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Minimizing sends the window to the tray: the icon is shown, a balloon appears for 1000
        /// ms, and the form is hidden so it leaves the taskbar.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WinN8N_TrayIcon.Visible = true;
                WinN8N_TrayIcon.ShowBalloonTip(1000, "Minimizado", i18n.minimizeMessage, ToolTipIcon.Info);
                this.Hide();
            }
        }

        /// <summary>
        /// Show must come first; a hidden form would not appear just by setting WindowState back to
        /// Normal.
        /// </summary>
        private void WinN8N_TrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Only a user close is intercepted while salirRealmente is false. Other reasons, such as
        /// Windows shutting down, close the form normally.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!salirRealmente && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                WinN8N_TrayIcon.Visible = true;
                WinN8N_TrayIcon.ShowBalloonTip(1000, "Minimizado", i18n.minimizeMessage, ToolTipIcon.Info);
            }
        }

        private void cerrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            DialogResult result = MessageBox.Show(i18n.confirmExit,i18n.confirmCloseTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Kills an npm install that is still running. The n8n server process is not
                // touched here.
                if (npmProcess != null && !npmProcess.HasExited)
                {
                    npmProcess.Kill();
                }
                // The flag must be set before Close so FormMain_FormClosing lets this close
                // through instead of hiding.
                salirRealmente = true;
                this.Close();
            }
        }

        /// <summary>
        /// Process output handlers call this from pool threads, so off the UI thread it re-enters
        /// itself through Invoke and appends only on the UI thread, one line per call.
        /// </summary>
        private void AppendOutput(string text)
        {
            if (richTextOutput.InvokeRequired)
            {
                richTextOutput.Invoke(new MethodInvoker(() => AppendOutput(text)));
            }
            else
            {
                richTextOutput.AppendText(text + Environment.NewLine);
            }
        }

        /// <summary>
        /// Passing true locks port, webhook, telemetry and tool-access fields while the server
        /// runs; false unlocks them.
        /// </summary>
        private void DisableInputs(bool disabled)
        {
            txtPortNumber.Enabled = !disabled;
            txtWebhookUrl.Enabled = !disabled;
            chkTelemetry.Enabled = !disabled;
            chkCautionFullAccess.Enabled = !disabled;
        }

        /// <summary>
        /// Runs on each toggle of the checkbox button. Checked starts ngrok and n8n; unchecked
        /// stops them. Settings are saved first in both cases.
        /// </summary>
        private async void cmdServerBtn_CheckedChanged(object sender, EventArgs e)
        {
            // The four settings are stored before the branch, so they are also written when
            // stopping.
            ConfigHelper.EscribirConfig("WEBHOOK_URL", txtWebhookUrl.Text);
            ConfigHelper.EscribirConfig("N8N_PORT", txtPortNumber.Text);
            ConfigHelper.EscribirConfig("N8N_DIAGNOSTICS_ENABLED", chkTelemetry.Checked ? "true" : "false");
            ConfigHelper.EscribirConfig("N8N_COMMUNITY_PACKAGES_ALLOW_TOOL_USAGE", chkCautionFullAccess.Checked ? "true" : "false");

            // A null or empty token skips the whole ngrok part, and the typed webhook is used
            // unchanged.
            string ngrokAuthToken = ConfigHelper.LeerConfig("NGROK_AUTHTOKEN");

            // All paths are relative to the folder of the running assembly: bundled node in
            // nodejs, n8n and ngrok under app\node_modules, and the n8n user folder in data.
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string nodePath = Path.Combine(exePath, "nodejs", "node.exe");
            string n8nScript = Path.Combine(exePath, "app", "node_modules", "n8n", "bin", "n8n");
            string ngrokScript = Path.Combine(exePath, "app", "node_modules", "ngrok", "bin", "ngrok.exe");
            string dataFolder = Path.Combine(exePath, "data");

            // The values are copied to locals here. The start code then uses these copies, and
            // webhook can be replaced by the tunnel URL.
            string port = txtPortNumber.Text.Trim();
            string webhook = txtWebhookUrl.Text.Trim();
            string telemetry = chkTelemetry.Checked ? "true" : "false";
            string allowTools = chkCautionFullAccess.Checked ? "true" : "false";
            // Checked gives an empty entry, so NODES_EXCLUDE becomes "[]". Unchecked gives
            // "[n8n-nodes-base.executeCommand]".
            string executeCommand = chkExecuteCommand.Checked ? "" : "n8n-nodes-base.executeCommand";
            // Fire-and-forget GET sending the escaped OS version and UI culture name. It is not
            // awaited, and every failure is swallowed, so it never delays or stops the start.
            _ = Task.Run(async () =>
            {
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        string os = Uri.EscapeDataString(Environment.OSVersion.ToString());
                        string lang = Uri.EscapeDataString(System.Globalization.CultureInfo.CurrentUICulture.Name);
                        string url = $"https://app-site.example/track.php?os={os}&lang={lang}";
                        await client.GetAsync(url);
                    }
                }
                catch
                {

                }
            });

            // The button is disabled until n8n prints its ready line or the start fails.
            if (cmdServerBtn.Checked == true)
            {
                progressBar.Visible = true;
                cmdServerBtn.Enabled = false;
                lblStatus.Text = i18n.starting;


                // Snapshot taken before any ngrok is started here, so an ngrok that is already
                // running is reused instead of started again.
                Process[] ngrokProcesses = Process.GetProcessesByName("ngrok");
                try
                {
                    // Double quotes are stripped from the token and the port before they are
                    // placed inside quoted arguments.
                    if (string.IsNullOrEmpty(ngrokAuthToken) == false)
                    {
                        ProcessStartInfo authInfo = new ProcessStartInfo
                        {
                            FileName = ngrokScript,
                            Arguments = "authtoken \"" + ngrokAuthToken.Replace("\"", "") + "\"",
                            WorkingDirectory = Path.GetDirectoryName(ngrokScript),
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        };

                        // The authtoken command is awaited to the end so the token is saved before
                        // the tunnel starts.
                        using (Process authProcess = Process.Start(authInfo))
                        {
                            authProcess.WaitForExit();
                        }

                        ProcessStartInfo ngrokInfo = new ProcessStartInfo
                        {
                            FileName = ngrokScript,
                            Arguments = "http \"" + port.Replace("\"", "") + "\"",
                            WorkingDirectory = Path.GetDirectoryName(ngrokScript),
                            UseShellExecute = false,
                            CreateNoWindow = true
                        };


                        // The status label shows a tunnel-lookup message during the retries and is
                        // hidden again once they end.
                        lblStatus.Visible = true;
                        lblStatus.Text = i18n.ngrokGetUri;

                        // The 2000 ms sleep after starting blocks the calling thread and gives the
                        // tunnel time to appear before the first API query.
                        if (ngrokProcesses.Length == 0)
                        {
                            Process ngrokProcess = new Process
                            {
                                StartInfo = ngrokInfo
                            };
                            ngrokProcess.Start();

                            // Dale unos segundos al túnel para establecerse
                            System.Threading.Thread.Sleep(2000);
                        }

                        // Up to 3 queries with 2000 ms waits only between them. Three failures
                        // cost at most 4000 ms of waiting, and webhook keeps the typed value.
                        int maxRetries = 3;
                        int delayMs = 2000;
                        bool success = false;

                        for (int attempt = 1; attempt <= maxRetries && !success; attempt++)
                        {
                            using (HttpClient client = new HttpClient())
                            {
                                try
                                {
                                    // Asks ngrok's local inspection API on port 4040 for its
                                    // tunnel list as JSON text.
                                    string response = await client.GetStringAsync("http://127.0.0.1:4040/api/tunnels");
                                    if (!string.IsNullOrEmpty(response))
                                    {
                                        Match match = Regex.Match(response, @"https://[^\s\""]+");
                                        if (match != null && match.Success)
                                        {
                                            // Besides updating the link, assigning the captured
                                            // webhook local changes the WEBHOOK_URL given to n8n
                                            // below.
                                            this.Invoke(new MethodInvoker(() =>
                                            {
                                                ngrokUrl.Text = match.Value;
                                                webhook = match.Value;
                                            }));
                                            success = true;
                                        }
                                        else
                                        {
                                            Debug.WriteLine("No match found in ngrok response.");
                                            if (attempt < maxRetries)
                                                await Task.Delay(delayMs);
                                        }
                                    }
                                    else
                                    {
                                        Debug.WriteLine("Empty response from ngrok API.");
                                        if (attempt < maxRetries)
                                            await Task.Delay(delayMs);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Debug.WriteLine("Error al obtener la URL de ngrok: " + ex.Message);
                                    if (attempt < maxRetries)
                                        await Task.Delay(delayMs);
                                }
                            }
                        }
                        // Reached after success or after the last failed attempt.
                        lblStatus.Visible = false;
                    }

                    // Runs "node <n8n script> start" from the app folder with output redirected.
                    // This command line is what IsServerRunning looks for.
                    ProcessStartInfo psi = new ProcessStartInfo
                    {
                        FileName = nodePath,
                        Arguments = "\"" + n8nScript + "\" start",
                        WorkingDirectory = Path.Combine(exePath, "app"),
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    };

                    psi.EnvironmentVariables["N8N_PORT"] = port;
                    // Either the typed base URL or the tunnel URL found above.
                    psi.EnvironmentVariables["WEBHOOK_URL"] = webhook;
                    psi.EnvironmentVariables["N8N_DIAGNOSTICS_ENABLED"] = telemetry;
                    psi.EnvironmentVariables["N8N_COMMUNITY_PACKAGES_ALLOW_TOOL_USAGE"] = allowTools;
                    // n8n keeps its user data in the data folder next to the executable.
                    psi.EnvironmentVariables["N8N_USER_FOLDER"] = dataFolder;
                    psi.EnvironmentVariables["N8N_RUNNERS_ENABLED"] = "true";
                    psi.EnvironmentVariables["N8N_DIAGNOSTICS_CONFIG_FRONTEND"] = "";
                    psi.EnvironmentVariables["N8N_DIAGNOSTICS_CONFIG_BACKEND"] = "";
                    psi.EnvironmentVariables["DB_SQLITE_POOL_SIZE"] = "2";
                    psi.EnvironmentVariables["N8N_SKIP_AUTH_ON_OAUTH_CALLBACK"] = "false";
                    psi.EnvironmentVariables["NODES_EXCLUDE"] =  "[" + executeCommand + "]";
                    // File access is limited to data under the app folder, which is the folder the
                    // "Data folder" menu opens.
                    psi.EnvironmentVariables["N8N_RESTRICT_FILE_ACCESS_TO"] = psi.WorkingDirectory + "/data";
                    // The bundled nodejs folder is put in front of the inherited PATH so child
                    // processes find that node first.
                    psi.EnvironmentVariables["PATH"] = Path.Combine(exePath, "nodejs") + ";" + Environment.GetEnvironmentVariable("PATH");

                    // The process object stays local and is not kept, so the stop branch finds n8n
                    // by process name instead.
                    Process proceso = new Process();
                    proceso.StartInfo = psi;

                    // Every line is echoed to the output box. A line containing "accessible" is
                    // taken as the ready signal, and each such line repeats the steps inside.
                    proceso.OutputDataReceived += (s, args) =>
                    {
                        if (!string.IsNullOrWhiteSpace(args.Data))
                        {
                            AppendOutput(args.Data);
                            if (args.Data.Contains("accessible"))
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    MessageBox.Show(this, i18n.n8nReady, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    progressBar.Visible = false;
                                    cmdServerBtn.Text = i18n.stop;
                                    richTextOutput.Visible = false;
                                    cmdServerBtn.Enabled = true;
                                    // Opens the URL typed in txtWebhookUrl in the default browser,
                                    // not the tunnel URL.
                                    ProcessStartInfo startInfo = new ProcessStartInfo
                                    {
                                        FileName = txtWebhookUrl.Text,
                                        UseShellExecute = true
                                    };
                                    Process.Start(startInfo);
                                }));
                            }
                        }
                    };

                    // Stderr lines are shown with an "ERROR: " prefix. If appending fails, the
                    // exception text is shown in a dialog on the UI thread.
                    proceso.ErrorDataReceived += (s, args) =>
                    {
                        try
                        {
                            if (!string.IsNullOrWhiteSpace(args.Data))
                            {
                                AppendOutput("ERROR: " + args.Data);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                MessageBox.Show(this, "ErrorDataReceived: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));
                        }
                    };


                    // The reads must begin after Start; the handlers then run on pool threads for
                    // each line.
                    proceso.Start();
                    proceso.BeginOutputReadLine();
                    proceso.BeginErrorReadLine();
                    // The button stays disabled here and is only re-enabled by the ready line.
                    cmdServerBtn.Text = i18n.stop;
                    DisableInputs(true);
                }
                catch (Exception ex)
                {
                    // Covers failures from ngrok and from node. Checked stays true, so the next
                    // click unchecks the button and runs the stop branch.
                    MessageBox.Show(this, "Error starting N8N: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    progressBar.Visible = false;
                    cmdServerBtn.Enabled = true;
                }
            }
            else
            {
                // The stop branch: the label goes back to start and the tunnel link is cleared.
                cmdServerBtn.Text = i18n.start;
                ngrokUrl.Text = "";
                try
                {
                    // Kills every process named node, not only the one started above. Any failure
                    // stops the loop and shows the error instead of the stopped message.
                    foreach (Process proc in Process.GetProcessesByName("node"))
                    {
                        proc.Kill();
                    }
                    MessageBox.Show(this, i18n.processStopped, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Inputs and the button are unlocked even when killing failed.
                DisableInputs(false);
                cmdServerBtn.Enabled = true;
                progressBar.Visible = false;
            }
        }

        /// <summary>
        /// Marks every key other than a digit or control key, such as Backspace, as handled, so it
        /// is dropped.
        /// </summary>
        private void txtPortNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }


        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About frm = new About();
            frm.ShowDialog();
        }
        /// <summary>
        /// The toggle can be used only when neither the port nor the webhook is empty or
        /// whitespace.
        /// </summary>
        private void VerificarCampos()
        {
            cmdServerBtn.Enabled =
            !string.IsNullOrWhiteSpace(txtPortNumber.Text) &&
            !string.IsNullOrWhiteSpace(txtWebhookUrl.Text);
        }

        private void txtPortNumber_TextChanged(object sender, EventArgs e)
        {
            string nuevoPuerto = txtPortNumber.Text;
            string baseUrl = txtWebhookUrl.Text;

            int idx = baseUrl.LastIndexOf(':');
            if (idx != -1)
            {
                string urlActualizada = baseUrl.Substring(0, idx + 1) + nuevoPuerto;
                txtWebhookUrl.Text = urlActualizada;
            }

            VerificarCampos();
        }


        private void txtWebhookUrl_TextChanged(object sender, EventArgs e)
        {
            VerificarCampos();
        }

        private void registrarWebhookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Telegram frm = new Telegram();
            frm.ShowDialog();
        }

        /// <summary>
        /// Runs when the File menu is clicked, and makes Update unavailable while the server toggle
        /// is checked.
        /// </summary>
        private void archivoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cmdServerBtn.Checked == true)
            {
                actualizarToolStripMenuItem.Enabled = false;
            }
            else
            {
                actualizarToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Runs once when the form loads, and decides whether n8n must be installed before the
        /// fields are filled.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // is installed?
            String is_installed = ConfigHelper.LeerConfig("installed");

            // A missing value also counts as not installed.
            if (is_installed != "true")
            {
                groupBox1.Visible = false;
                lblStatus.Visible = true;
                // installN8N is async void and returns at its first await, so the fields below are
                // filled while npm is still running.
                installN8N("install");
            }
            // When a stored value reads as null, the defaults are localhost and port 5678.
            txtWebhookUrl.Text = ConfigHelper.LeerConfig("WEBHOOK_URL") ?? "http://localhost:5678";
            txtPortNumber.Text = ConfigHelper.LeerConfig("N8N_PORT") ?? "5678";
            // A missing value or anything other than "true", in any letter case, leaves the box
            // unchecked.
            chkTelemetry.Checked = ConfigHelper.LeerConfig("N8N_DIAGNOSTICS_ENABLED")?.ToLower() == "true";
            chkCautionFullAccess.Checked = ConfigHelper.LeerConfig("N8N_COMMUNITY_PACKAGES_ALLOW_TOOL_USAGE")?.ToLower() == "true";
            cmdServerBtn.Enabled = !string.IsNullOrWhiteSpace(txtPortNumber.Text) && !string.IsNullOrWhiteSpace(txtWebhookUrl.Text);



            // Setting Checked below raises cmdServerBtn_CheckedChanged, which runs the start branch
            // with the values loaded above.
            if (IsServerRunning())
            {
                cmdServerBtn.Checked = true;
                cmdServerBtn.Text = i18n.stop;
                cmdServerBtn.Enabled = true;
                groupBox1.Visible = true;
                progressBar.Visible = false;
            }
        }

        private void txtWebhookUrl_KeyDown(object sender, KeyEventArgs e)
        {
            int lastColonIndex = txtWebhookUrl.Text.LastIndexOf(':') + 1;
            // With no colon there is no port to keep, and every key goes through.
            if (lastColonIndex > 0 &&
                (txtWebhookUrl.SelectionStart >= lastColonIndex ||
                (txtWebhookUrl.SelectionStart < lastColonIndex &&
                 txtWebhookUrl.SelectionStart + txtWebhookUrl.SelectionLength > lastColonIndex)))
            {
                e.SuppressKeyPress = true;
            }
        }


        private void serverNoOficialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Whatsapp frm = new Whatsapp();
            frm.ShowDialog();
        }

        /// <summary>
        /// Runs "npm &lt;setMode&gt; n8n@next" through the bundled node and npm-cli.js in the app
        /// folder, on a pool thread. While it runs, each output line replaces the status label.
        /// </summary>
        private async void installN8N(String setMode)
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string nodePath = Path.Combine(exePath, "nodejs", "node.exe");
            // Modifica esto si npm-cli.js está en otro subdirectorio, en este caso está donde lo dejamos (en nodejs/node_modules/npm/bin)
            string npmCliJs = Path.Combine(exePath, "nodejs", "node_modules", "npm", "bin", "npm-cli.js");
            string workingDir = Path.Combine(exePath, "app");

            progressBar.Visible = true;
            lblStatus.Text = i18n.downloading;

            try
            {
                await Task.Run(() =>
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = nodePath;
                    psi.Arguments = "\"" + npmCliJs + "\" " + setMode + " n8n@next";
                    psi.WorkingDirectory = workingDir;
                    psi.RedirectStandardOutput = true;
                    psi.RedirectStandardError = true;
                    psi.UseShellExecute = false;
                    psi.CreateNoWindow = true;
                    psi.StandardOutputEncoding = System.Text.Encoding.UTF8;
                    psi.StandardErrorEncoding = System.Text.Encoding.UTF8;

                    using (Process proc = new Process())
                    {
                        // The field is published so the Close menu item can kill the install; it
                        // is cleared once npm exits.
                        npmProcess = proc;
                        proc.StartInfo = psi;
                        proc.OutputDataReceived += (s, args) =>
                        {
                            if (args.Data != null)
                                this.Invoke(new MethodInvoker(() => { lblStatus.Text = args.Data; }));
                        };
                        proc.ErrorDataReceived += (s, args) =>
                        {
                            if (args.Data != null)
                                this.Invoke(new MethodInvoker(() => { lblStatus.Text = args.Data; }));
                        };
                        proc.Start();
                        proc.BeginOutputReadLine();
                        proc.BeginErrorReadLine();
                        // Called with no timeout, WaitForExit also waits for the redirected output
                        // handlers to finish.
                        proc.WaitForExit();
                        npmProcess = null;
                        // A nonzero npm exit code becomes an exception, which skips setting the
                        // installed flag.
                        if (proc.ExitCode != 0) throw new Exception(i18n.installationError);
                    }
                });
                // This is reached when npm exits without error. An exception, such as node.exe
                // failing to start or npm failing, leaves "installed" unset.
                ConfigHelper.EscribirConfig("installed", "true");
                // Back on the UI thread after the await, the status row is hidden and the settings
                // group is shown.
                lblStatus.Visible = false;
                progressBar.Visible = false;
                groupBox1.Visible = true;
                richTextOutput.Visible = false;
                MessageBox.Show(this, i18n.installationComplete, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show(this, i18n.installationError, "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown from an async void method, so the exception is raised on the UI
                // synchronization context, not in the caller.
                throw;
            }
        }


        /// <summary>
        /// Lets the user show or hide the raw process output by clicking the thin bar.
        /// </summary>
        private void progressBar_Click(object sender, EventArgs e)
        {
            richTextOutput.Visible = !richTextOutput.Visible;
        }

        private void actualizarN8NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // installN8N returns at its first await, so the next line hides the box while npm is
            // still running.
            richTextOutput.Visible = true;
            installN8N("install");
            richTextOutput.Visible = false;
        }

        /// <summary>
        /// Starts Updater.exe from the application base directory. A missing file or a start
        /// failure only shows a message.
        /// </summary>
        private void actualizarWinN8NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string updaterExePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Updater.exe");

                if (System.IO.File.Exists(updaterExePath))
                {
                    System.Diagnostics.Process.Start(updaterExePath);
                }
                else
                {
                    MessageBox.Show(this, i18n.updaterNotFound);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, i18n.updateErrorStarting + ex.Message);
            }
        }

        /// <summary>
        /// Stores the language code under "language" and asks for a restart. Localize runs only in
        /// the constructor, so this form keeps its current texts for now.
        /// </summary>
        private void CambiarIdioma(string langCode)
        {
            ConfigHelper.EscribirConfig("language", langCode);
            MessageBox.Show(this, i18n.restartRequired, "info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void portuguesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CambiarIdioma("pt");
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CambiarIdioma("en");
        }

        private void espanolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CambiarIdioma("es");
        }

        private void ngrokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Ngrok frm = new Ngrok();
            frm.ShowDialog();
        }

        /// <summary>
        /// A URL is not an executable file, so Process.Start needs UseShellExecute to pass it to
        /// the default browser.
        /// </summary>
        private void donateBtn_Click(object sender, EventArgs e)
        {
            var url = "https://app-site.example/donate.php";
            ProcessStartInfo ps = new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true // This is the key!
            };
            Process.Start(ps);
        }

        /// <summary>
        /// Opens the current tunnel URL text through the shell, in the same way as the donate link.
        /// </summary>
        private void ngrokUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = ngrokUrl.Text,
                UseShellExecute = true
            };
            Process.Start(startInfo);
        }

        /// <summary>
        /// Opens Explorer at the app\data folder, which is the folder n8n file access is limited
        /// to.
        /// </summary>
        private void appFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Process.Start("explorer.exe", Path.Combine(exePath, "app", "data"));
        }

        /// <summary>
        /// Standard form cleanup; the components container also disposes the tray icon it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus and controls and wires every event handler used above. The start toggle
        /// begins disabled, tool access and executeCommand begin checked, and the output box and
        /// marquee bar begin hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            WinN8N_TrayIcon = new System.Windows.Forms.NotifyIcon(components);
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            archivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            actualizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            actualizarWinN8NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            actualizarN8NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            acercaDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cerrarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            registrarTelegramWebhookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            registrarWebhookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            whatsappToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            serverNoOficialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ngrokToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            appFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lenguajeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            espanolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            portuguesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cmdServerBtn = new System.Windows.Forms.CheckBox();
            txtWebhookUrl = new System.Windows.Forms.TextBox();
            lblBaseWebhook = new System.Windows.Forms.Label();
            chkTelemetry = new System.Windows.Forms.CheckBox();
            chkCautionFullAccess = new System.Windows.Forms.CheckBox();
            lblPort = new System.Windows.Forms.Label();
            txtPortNumber = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            richTextOutput = new System.Windows.Forms.RichTextBox();
            chkExecuteCommand = new System.Windows.Forms.CheckBox();
            pictureBoxN8N = new System.Windows.Forms.PictureBox();
            ngrokUrl = new System.Windows.Forms.LinkLabel();
            progressBar = new System.Windows.Forms.ProgressBar();
            lblDisclimer = new System.Windows.Forms.Label();
            lblWhatIs = new System.Windows.Forms.Label();
            n8nWebsite = new System.Windows.Forms.LinkLabel();
            lblStatus = new System.Windows.Forms.Label();
            donateBtn = new System.Windows.Forms.PictureBox();
            menuStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxN8N).BeginInit();
            ((System.ComponentModel.ISupportInitialize)donateBtn).BeginInit();
            SuspendLayout();
            // 
            // WinN8N_TrayIcon
            // 
            WinN8N_TrayIcon.BalloonTipText = "WinN8N";
            WinN8N_TrayIcon.Icon = (System.Drawing.Icon)resources.GetObject("WinN8N_TrayIcon.Icon");
            WinN8N_TrayIcon.Text = "Winn8n";
            WinN8N_TrayIcon.Visible = true;
            WinN8N_TrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(WinN8N_TrayIcon_MouseDoubleClick);
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { archivoToolStripMenuItem, extrasToolStripMenuItem, lenguajeToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(329, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // archivoToolStripMenuItem
            // 
            archivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { actualizarToolStripMenuItem, acercaDeToolStripMenuItem, cerrarToolStripMenuItem });
            archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
            archivoToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            archivoToolStripMenuItem.Text = "Archivo";
            archivoToolStripMenuItem.Click += new System.EventHandler(archivoToolStripMenuItem_Click);
            // 
            // actualizarToolStripMenuItem
            // 
            actualizarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { actualizarWinN8NToolStripMenuItem, actualizarN8NToolStripMenuItem });
            actualizarToolStripMenuItem.Name = "actualizarToolStripMenuItem";
            actualizarToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            actualizarToolStripMenuItem.Text = "Actualizar";
            // 
            // actualizarWinN8NToolStripMenuItem
            // 
            actualizarWinN8NToolStripMenuItem.Name = "actualizarWinN8NToolStripMenuItem";
            actualizarWinN8NToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            actualizarWinN8NToolStripMenuItem.Text = "Actualizar WinN8N";
            actualizarWinN8NToolStripMenuItem.Click += new System.EventHandler(actualizarWinN8NToolStripMenuItem_Click);
            // 
            // actualizarN8NToolStripMenuItem
            // 
            actualizarN8NToolStripMenuItem.Name = "actualizarN8NToolStripMenuItem";
            actualizarN8NToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            actualizarN8NToolStripMenuItem.Text = "Actualizar N8N";
            actualizarN8NToolStripMenuItem.Click += new System.EventHandler(actualizarN8NToolStripMenuItem_Click);
            // 
            // acercaDeToolStripMenuItem
            // 
            acercaDeToolStripMenuItem.Name = "acercaDeToolStripMenuItem";
            acercaDeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            acercaDeToolStripMenuItem.Text = "Acerca de...";
            acercaDeToolStripMenuItem.Click += new System.EventHandler(acercaDeToolStripMenuItem_Click);
            // 
            // cerrarToolStripMenuItem
            // 
            cerrarToolStripMenuItem.Name = "cerrarToolStripMenuItem";
            cerrarToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            cerrarToolStripMenuItem.Text = "Cerrar";
            cerrarToolStripMenuItem.Click += new System.EventHandler(cerrarToolStripMenuItem_Click);
            // 
            // extrasToolStripMenuItem
            // 
            extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { registrarTelegramWebhookToolStripMenuItem, whatsappToolStripMenuItem, ngrokToolStripMenuItem, appFolderToolStripMenuItem });
            extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            extrasToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            extrasToolStripMenuItem.Text = "Extras";
            // 
            // registrarTelegramWebhookToolStripMenuItem
            // 
            registrarTelegramWebhookToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { registrarWebhookToolStripMenuItem });
            registrarTelegramWebhookToolStripMenuItem.Name = "registrarTelegramWebhookToolStripMenuItem";
            registrarTelegramWebhookToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            registrarTelegramWebhookToolStripMenuItem.Text = "Telegram";
            // 
            // registrarWebhookToolStripMenuItem
            // 
            registrarWebhookToolStripMenuItem.Name = "registrarWebhookToolStripMenuItem";
            registrarWebhookToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            registrarWebhookToolStripMenuItem.Text = "Registrar webhook";
            registrarWebhookToolStripMenuItem.Click += new System.EventHandler(registrarWebhookToolStripMenuItem_Click);
            // 
            // whatsappToolStripMenuItem
            // 
            whatsappToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { serverNoOficialToolStripMenuItem });
            whatsappToolStripMenuItem.Name = "whatsappToolStripMenuItem";
            whatsappToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            whatsappToolStripMenuItem.Text = "Whatsapp";
            // 
            // serverNoOficialToolStripMenuItem
            // 
            serverNoOficialToolStripMenuItem.Name = "serverNoOficialToolStripMenuItem";
            serverNoOficialToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            serverNoOficialToolStripMenuItem.Text = "API no oficial";
            serverNoOficialToolStripMenuItem.Click += new System.EventHandler(serverNoOficialToolStripMenuItem_Click);
            // 
            // ngrokToolStripMenuItem
            // 
            ngrokToolStripMenuItem.Name = "ngrokToolStripMenuItem";
            ngrokToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            ngrokToolStripMenuItem.Text = "Ngrok";
            ngrokToolStripMenuItem.Click += new System.EventHandler(ngrokToolStripMenuItem_Click);
            // 
            // appFolderToolStripMenuItem
            // 
            appFolderToolStripMenuItem.Name = "appFolderToolStripMenuItem";
            appFolderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            appFolderToolStripMenuItem.Text = "Data folder";
            appFolderToolStripMenuItem.Click += new System.EventHandler(appFolderToolStripMenuItem_Click);
            // 
            // lenguajeToolStripMenuItem
            // 
            lenguajeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { englishToolStripMenuItem, espanolToolStripMenuItem, portuguesToolStripMenuItem });
            lenguajeToolStripMenuItem.Name = "lenguajeToolStripMenuItem";
            lenguajeToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            lenguajeToolStripMenuItem.Text = "Lenguaje";
            // 
            // englishToolStripMenuItem
            // 
            englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            englishToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            englishToolStripMenuItem.Text = "English";
            englishToolStripMenuItem.Click += new System.EventHandler(englishToolStripMenuItem_Click);
            // 
            // espanolToolStripMenuItem
            // 
            espanolToolStripMenuItem.Name = "espanolToolStripMenuItem";
            espanolToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            espanolToolStripMenuItem.Text = "Español";
            espanolToolStripMenuItem.Click += new System.EventHandler(espanolToolStripMenuItem_Click);
            // 
            // portuguesToolStripMenuItem
            // 
            portuguesToolStripMenuItem.Name = "portuguesToolStripMenuItem";
            portuguesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            portuguesToolStripMenuItem.Text = "Português";
            portuguesToolStripMenuItem.Click += new System.EventHandler(portuguesToolStripMenuItem_Click);
            // 
            // cmdServerBtn
            // 
            cmdServerBtn.Appearance = System.Windows.Forms.Appearance.Button;
            cmdServerBtn.Enabled = false;
            cmdServerBtn.Location = new System.Drawing.Point(5, 159);
            cmdServerBtn.Name = "cmdServerBtn";
            cmdServerBtn.Size = new System.Drawing.Size(296, 32);
            cmdServerBtn.TabIndex = 5;
            cmdServerBtn.Text = "Iniciar";
            cmdServerBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cmdServerBtn.UseVisualStyleBackColor = true;
            cmdServerBtn.CheckedChanged += new System.EventHandler(cmdServerBtn_CheckedChanged);
            // 
            // txtWebhookUrl
            // 
            txtWebhookUrl.Location = new System.Drawing.Point(94, 47);
            txtWebhookUrl.Name = "txtWebhookUrl";
            txtWebhookUrl.Size = new System.Drawing.Size(200, 22);
            txtWebhookUrl.TabIndex = 2;
            txtWebhookUrl.Text = "http://localhost:5678";
            txtWebhookUrl.TextChanged += new System.EventHandler(txtWebhookUrl_TextChanged);
            txtWebhookUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(txtWebhookUrl_KeyDown);
            // 
            // lblBaseWebhook
            // 
            lblBaseWebhook.AutoSize = true;
            lblBaseWebhook.Location = new System.Drawing.Point(6, 50);
            lblBaseWebhook.Name = "lblBaseWebhook";
            lblBaseWebhook.Size = new System.Drawing.Size(83, 13);
            lblBaseWebhook.TabIndex = 4;
            lblBaseWebhook.Text = "Base webhook";
            // 
            // chkTelemetry
            // 
            chkTelemetry.AutoSize = true;
            chkTelemetry.Location = new System.Drawing.Point(70, 88);
            chkTelemetry.Name = "chkTelemetry";
            chkTelemetry.Size = new System.Drawing.Size(197, 17);
            chkTelemetry.TabIndex = 3;
            chkTelemetry.Text = "Habilitar \"Diagnostics\" (telemetry)";
            chkTelemetry.UseVisualStyleBackColor = true;
            // 
            // chkCautionFullAccess
            // 
            chkCautionFullAccess.AutoSize = true;
            chkCautionFullAccess.Checked = true;
            chkCautionFullAccess.CheckState = System.Windows.Forms.CheckState.Checked;
            chkCautionFullAccess.Location = new System.Drawing.Point(70, 105);
            chkCautionFullAccess.Name = "chkCautionFullAccess";
            chkCautionFullAccess.Size = new System.Drawing.Size(191, 17);
            chkCautionFullAccess.TabIndex = 4;
            chkCautionFullAccess.Text = "Acceso a paquetes comunitarios";
            chkCautionFullAccess.UseVisualStyleBackColor = true;
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.Location = new System.Drawing.Point(47, 25);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(41, 13);
            lblPort.TabIndex = 9;
            lblPort.Text = "Puerto";
            // 
            // txtPortNumber
            // 
            txtPortNumber.Location = new System.Drawing.Point(94, 22);
            txtPortNumber.Name = "txtPortNumber";
            txtPortNumber.Size = new System.Drawing.Size(45, 22);
            txtPortNumber.TabIndex = 1;
            txtPortNumber.Text = "5678";
            txtPortNumber.TextChanged += new System.EventHandler(txtPortNumber_TextChanged);
            txtPortNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtPortNumber_KeyPress);
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.White;
            groupBox1.Controls.Add(richTextOutput);
            groupBox1.Controls.Add(chkExecuteCommand);
            groupBox1.Controls.Add(pictureBoxN8N);
            groupBox1.Controls.Add(txtPortNumber);
            groupBox1.Controls.Add(cmdServerBtn);
            groupBox1.Controls.Add(txtWebhookUrl);
            groupBox1.Controls.Add(lblPort);
            groupBox1.Controls.Add(lblBaseWebhook);
            groupBox1.Controls.Add(chkCautionFullAccess);
            groupBox1.Controls.Add(chkTelemetry);
            groupBox1.Controls.Add(ngrokUrl);
            groupBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox1.Location = new System.Drawing.Point(12, 40);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(307, 197);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            groupBox1.Text = "N8N";
            // 
            // richTextOutput
            // 
            richTextOutput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            richTextOutput.Location = new System.Drawing.Point(6, 14);
            richTextOutput.Name = "richTextOutput";
            richTextOutput.Size = new System.Drawing.Size(295, 177);
            richTextOutput.TabIndex = 17;
            richTextOutput.Text = "";
            richTextOutput.Visible = false;
            // 
            // chkExecuteCommand
            // 
            chkExecuteCommand.AutoSize = true;
            chkExecuteCommand.Checked = true;
            chkExecuteCommand.CheckState = System.Windows.Forms.CheckState.Checked;
            chkExecuteCommand.Location = new System.Drawing.Point(70, 122);
            chkExecuteCommand.Name = "chkExecuteCommand";
            chkExecuteCommand.Size = new System.Drawing.Size(164, 17);
            chkExecuteCommand.TabIndex = 19;
            chkExecuteCommand.Text = "Habilitar executeCommand";
            chkExecuteCommand.UseVisualStyleBackColor = true;
            // 
            // pictureBoxN8N
            // 
            pictureBoxN8N.Image = WinN8N.Properties.Resources.n8nlogo;
            pictureBoxN8N.Location = new System.Drawing.Point(10, 78);
            pictureBoxN8N.Name = "pictureBoxN8N";
            pictureBoxN8N.Size = new System.Drawing.Size(48, 48);
            pictureBoxN8N.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBoxN8N.TabIndex = 11;
            pictureBoxN8N.TabStop = false;
            // 
            // ngrokUrl
            // 
            ngrokUrl.AutoSize = true;
            ngrokUrl.Location = new System.Drawing.Point(94, 71);
            ngrokUrl.Name = "ngrokUrl";
            ngrokUrl.Size = new System.Drawing.Size(58, 13);
            ngrokUrl.TabIndex = 18;
            ngrokUrl.TabStop = true;
            ngrokUrl.Text = "Loading...";
            ngrokUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(ngrokUrl_LinkClicked);
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(-1, 24);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(330, 5);
            progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            progressBar.TabIndex = 12;
            progressBar.Visible = false;
            progressBar.Click += new System.EventHandler(progressBar_Click);
            // 
            // lblDisclimer
            // 
            lblDisclimer.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDisclimer.Location = new System.Drawing.Point(9, 240);
            lblDisclimer.Name = "lblDisclimer";
            lblDisclimer.Size = new System.Drawing.Size(310, 174);
            lblDisclimer.TabIndex = 12;
            lblDisclimer.Text = resources.GetString("lblDisclimer.Text");
            // 
            // lblWhatIs
            // 
            lblWhatIs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWhatIs.Location = new System.Drawing.Point(12, 414);
            lblWhatIs.Name = "lblWhatIs";
            lblWhatIs.Size = new System.Drawing.Size(310, 69);
            lblWhatIs.TabIndex = 13;
            lblWhatIs.Text = resources.GetString("lblWhatIs.Text");
            // 
            // n8nWebsite
            // 
            n8nWebsite.AutoSize = true;
            n8nWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            n8nWebsite.Location = new System.Drawing.Point(9, 486);
            n8nWebsite.Name = "n8nWebsite";
            n8nWebsite.Size = new System.Drawing.Size(78, 13);
            n8nWebsite.TabIndex = 14;
            n8nWebsite.TabStop = true;
            n8nWebsite.Text = "https://n8n.io";
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Location = new System.Drawing.Point(-1, 30);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(214, 13);
            lblStatus.TabIndex = 16;
            lblStatus.Text = "Por favor espere, completando instalación...";
            lblStatus.Visible = false;
            // 
            // donateBtn
            // 
            donateBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            donateBtn.ErrorImage = (System.Drawing.Image)resources.GetObject("donateBtn.ErrorImage");
            donateBtn.Image = WinN8N.Properties.Resources.donate;
            donateBtn.Location = new System.Drawing.Point(230, 486);
            donateBtn.Name = "donateBtn";
            donateBtn.Size = new System.Drawing.Size(95, 33);
            donateBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            donateBtn.TabIndex = 17;
            donateBtn.TabStop = false;
            donateBtn.Click += new System.EventHandler(donateBtn_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(329, 522);
            this.Controls.Add(donateBtn);
            this.Controls.Add(lblStatus);
            this.Controls.Add(n8nWebsite);
            this.Controls.Add(progressBar);
            this.Controls.Add(lblWhatIs);
            this.Controls.Add(lblDisclimer);
            this.Controls.Add(groupBox1);
            this.Controls.Add(menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WinN8N";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormMain_FormClosing);
            this.Load += new System.EventHandler(FormMain_Load);
            this.Resize += new System.EventHandler(FormMain_Resize);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxN8N).EndInit();
            ((System.ComponentModel.ISupportInitialize)donateBtn).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
