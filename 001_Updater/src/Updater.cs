/*
 * Performs an in-place update of WinN8n when the form loads. It reads the local version from
 * config, fetches a remote JSON descriptor, and compares the two versions. If the remote one is
 * newer, it kills running WinN8n processes, downloads the zip to the temp folder, extracts it over
 * the updater's own directory, saves the new version and relaunches WinN8n.exe. Each step adds 10
 * to the progress bar, which starts at 10 from the designer; any exception shows an error and
 * closes the form.
 */
using System;
using System.Windows.Forms;
using System.Net.Http;
using System.Text.Json;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.IO.Compression;

namespace Updater
{
    public partial class Updater : Form
    {
        public Updater()
        {
            InitializeComponent();
        }
        public class VersionRemota
        {
            public string version { get; set; }
            public string url { get; set; }
            public string notes { get; set; }
        }
        private async Task<VersionRemota> ObtenerVersionRemotaAsync()
        {
            // A "mirror" config value replaces the default descriptor URL; a null result falls
            // back to the default.
            string urlJson = WinN8N.ConfigHelper.LeerConfig("mirror") ?? "https://vendor.example/winn8n/version.json";

            txtProgress.Text = "Buscando actualización...";
            progressBar.Value += 10;
            using (var client = new HttpClient())
            {
                string json = await client.GetStringAsync(urlJson);
                // Default serializer options match property names case-sensitively, so the JSON
                // keys must be lowercase; a missing "version" leaves remote.version null and the
                // Version constructor in Updater_Load throws.
                return JsonSerializer.Deserialize<VersionRemota>(json);
            }
        }

        private void DetenerWinN8n()
        {
            txtProgress.Text = "Buscando winn8n...";
            progressBar.Value += 10;
            var procesos = Process.GetProcessesByName("WinN8n");
            foreach (var proc in procesos)
            {
                proc.Kill();
                // Waiting for exit releases the processes' file locks before extraction overwrites
                // their files.
                proc.WaitForExit();
            }
        }

        private async Task DescargarZipAsync(string url, string destino)
        {
            txtProgress.Text = "Descargando actualización...";
            progressBar.Value += 10;
            using (var client = new HttpClient())
            {
                var data = await client.GetByteArrayAsync(url);
                // The whole archive is held in memory before it is written to disk.
                File.WriteAllBytes(destino, data);
            }
        }

        private void ExtraerZip(string zipPath, string destino)
        {
            txtProgress.Text = "Aplicando actualización...";
            progressBar.Value += 10;
            // An empty destination means the current directory; the trailing separator stops base
            // "C:\app" from also matching a sibling like "C:\app2\x".
            string baseCompleta = Path.GetFullPath(string.IsNullOrEmpty(destino) ? "." : destino);
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                baseCompleta += Path.DirectorySeparatorChar;
            }
            using (var zip = ZipFile.OpenRead(zipPath))
            {
                foreach (var entry in zip.Entries)
                {
                    string dest = Path.GetFullPath(Path.Combine(baseCompleta, entry.FullName));
                    // An entry such as "../x.dll" resolves outside the base and throws, aborting
                    // mid-extraction with earlier entries already written.
                    if (!dest.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException($"Entrada fuera de la carpeta de destino: {entry.FullName}");
                    }
                    // An empty Name means the entry is a folder (its FullName ends in "/").
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(dest);
                    }
                    else
                    {
                        // Zips need not list the folders of their files.
                        Directory.CreateDirectory(Path.GetDirectoryName(dest));
                        if (File.Exists(dest))
                        {
                            File.Delete(dest);
                        }
                        entry.ExtractToFile(dest, true);
                    }
                }
            }
        }

        private async void Updater_Load(object sender, EventArgs e)
        {
            try
            {

                string versionLocal = WinN8N.ConfigHelper.LeerConfig("version") ?? "0.0.0";
                // Obtener si hay actualización
                var remote = await ObtenerVersionRemotaAsync();
                // Comparison is numeric per component, so "1.10.0" beats "1.9.0"; a malformed
                // string like "1.2-beta" throws and is reported by the catch.
                if (new Version(remote.version) <= new Version(versionLocal))
                {
                    MessageBox.Show("Ya tienes la última versión de WinN8n.");
                    Application.Exit();
                    return;
                }

                string pathZipTemporal = Path.Combine(Path.GetTempPath(), "winn8n_update.zip");
                string pathBase = AppDomain.CurrentDomain.BaseDirectory;

                DetenerWinN8n();
                await DescargarZipAsync(remote.url, pathZipTemporal);
                ExtraerZip(pathZipTemporal, pathBase);
                File.Delete(pathZipTemporal);
                // The version is saved only after extraction and cleanup succeed, so a failed run
                // leaves the old version and retries the next time.
                WinN8N.ConfigHelper.EscribirConfig("version", remote.version);
                progressBar.Value = 100;
                MessageBox.Show(this, "WinN8n ha sido actualizado exitosamente.");
                Process.Start(Path.Combine(pathBase, "WinN8n.exe"));
                Application.Exit();
            }
            catch (Exception ex)
            {
                txtProgress.Text = "Error al actualizar, por favor intente más tarde.";
                progressBar.Value = 0;
                MessageBox.Show($"Error en la actualización: {ex.Message}");
                Close();
            }
        }
    }
}
