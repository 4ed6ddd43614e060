/*
 * Tests the Updater in two ways. Its private ExtraerZip is called by reflection on archives built
 * on the fly. Updater.exe is also run under mono against a ServidorHttp serving version.json, and
 * the version rule is judged by which paths the process requested. The upd alias reaches the
 * Updater assembly's Updater.Updater class.
 */
extern alias upd;

using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using static WinN8N.Tests.Entorno;

namespace WinN8N.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// Builds an archive at the test root in which each entry holds "contenido de " plus its
        /// name. The old file is deleted first because ZipArchiveMode.Create fails on an existing
        /// file.
        /// </summary>
        static string Zip(string nombre, params string[] entradas)
        {
            string zip = Ruta(nombre);
            File.Delete(zip);
            using (var archivo = ZipFile.Open(zip, ZipArchiveMode.Create))
                foreach (string entrada in entradas)
                    using (var escritor = new StreamWriter(archivo.CreateEntry(entrada).Open()))
                        escritor.Write("contenido de " + entrada);
            return zip;
        }

        [Fact]
        public void ExtraerZipReemplazaArchivosYRechazaEntradasFueraDelDestino()
        {
            string destino = Ruta("destino-zip");
            // The destination is emptied and given an a.txt reading "viejo", so an overwrite can
            // be seen.
            if (Directory.Exists(destino)) Directory.Delete(destino, true);
            Directory.CreateDirectory(destino);
            File.WriteAllText(Path.Combine(destino, "a.txt"), "viejo");
            EnUI(async () =>
            {
                var u = new upd::Updater.Updater();
                // Extraction replaces a.txt and creates the sub folder for sub/b.txt.
                Llamar(u, "ExtraerZip", Zip("bueno.zip", "a.txt", "sub/b.txt"), destino);
                Assert.Equal("contenido de a.txt", File.ReadAllText(Path.Combine(destino, "a.txt")));
                Assert.True(File.Exists(Path.Combine(destino, "sub", "b.txt")));

                // The entry "../fuera.txt" would land outside destino. ExtraerZip throws an
                // IOException, which reflection wraps in a TargetInvocationException, and nothing
                // is written in the parent folder.
                var error = Assert.Throws<TargetInvocationException>(() => Llamar(u, "ExtraerZip", Zip("malo.zip", "../fuera.txt"), destino));
                Assert.IsType<IOException>(error.InnerException);
                Assert.False(File.Exists(Ruta("fuera.txt")));
                await Task.CompletedTask;
            });
        }

        [Fact]
        public void SoloUnaVersionRemotaMasNuevaSigueConLaActualizacion()
        {
            string zip = null;
            // version.json announces 1.2.0 with the URL held in zip, and any other path gets 404.
            // zip is set after the server exists because the URL needs the server's address.
            using (var espejo = new ServidorHttp(ruta => ruta == "/version.json"
                ? Tuple.Create(200, "{\"version\":\"1.2.0\",\"url\":\"" + zip + "\",\"notes\":\"\"}")
                : Tuple.Create(404, "")))
            {
                zip = espejo.Url + "/falta.zip";
                // A local 1.2.0 equals the remote, so only version.json may be requested. A local
                // 1.1.0 is older, so falta.zip must be requested after it.
                foreach (var caso in new[] { Tuple.Create("1.2.0", false), Tuple.Create("1.1.0", true) })
                {
                    // Pedidos is cleared under its lock, the same object the server records
                    // requests on.
                    lock (espejo.Pedidos) espejo.Pedidos.Clear();
                    Config("version=" + caso.Item1, "mirror=" + espejo.Url + "/version.json");
                    // Updater.exe runs as users run it; its answer stays on screen, so what it asked the mirror tells the rule.
                    using (var updater = Process.Start(new ProcessStartInfo("mono", $"\"{Ruta("Updater.exe")}\"") { UseShellExecute = false }))
                    {
                        try
                        {
                            // The loop waits up to 30 seconds for the first request, then allows 2
                            // more seconds for a possible zip request before comparing.
                            var limite = DateTime.Now.AddSeconds(30);
                            while (!espejo.Pedidos.Contains("/version.json") && DateTime.Now < limite) Thread.Sleep(100);
                            Thread.Sleep(2000);
                            Assert.Equal(new[] { "/version.json" }.Concat(caso.Item2 ? new[] { "/falta.zip" } : new string[0]), espejo.Pedidos);
                        }
                        finally
                        {
                            // The process stays open on its answer, so it is killed after each
                            // case.
                            updater.Kill();
                        }
                    }
                    // The zip returns 404, so even in the newer case the saved version stays as it
                    // was.
                    Assert.Equal(caso.Item1, ConfigHelper.LeerConfig("version"));
                }
            }
        }
    }
}
