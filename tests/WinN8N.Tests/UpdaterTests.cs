extern alias upd;

using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;
using static WinN8N.Tests.Entorno;

namespace WinN8N.Tests
{
    public class UpdaterTests
    {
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
            if (Directory.Exists(destino)) Directory.Delete(destino, true);
            Directory.CreateDirectory(destino);
            File.WriteAllText(Path.Combine(destino, "a.txt"), "viejo");
            EnUI(async () =>
            {
                var u = new upd::Updater.Updater();
                Llamar(u, "ExtraerZip", Zip("bueno.zip", "a.txt", "sub/b.txt"), destino);
                Assert.Equal("contenido de a.txt", File.ReadAllText(Path.Combine(destino, "a.txt")));
                Assert.True(File.Exists(Path.Combine(destino, "sub", "b.txt")));

                var error = Assert.Throws<TargetInvocationException>(() => Llamar(u, "ExtraerZip", Zip("malo.zip", "../fuera.txt"), destino));
                Assert.IsType<IOException>(error.InnerException);
                Assert.False(File.Exists(Ruta("fuera.txt")));
                await Task.CompletedTask;
            });
        }

        [Fact]
        public void SoloUnaVersionRemotaMasNuevaSigueConLaActualizacion()
        {
            using (var espejo = new ServidorHttp(ruta => ruta == "/version.json"
                ? Tuple.Create(200, "{\"version\":\"1.2.0\",\"url\":\"" + "http://127.0.0.1:1/falta.zip\",\"notes\":\"\"}")
                : Tuple.Create(404, "")))
            {
                foreach (var caso in new[] { Tuple.Create("1.2.0", "Ya tienes la última versión de WinN8n."), Tuple.Create("1.1.0", "Error en la actualización: ") })
                {
                    Config("version=" + caso.Item1, "mirror=" + espejo.Url + "/version.json");
                    EnUI(async () =>
                    {
                        new upd::Updater.Updater().Show();
                        await Esperar(() => CantidadMensajes > 0);
                    }, puedeSalir: true, segundos: 30);
                    Assert.StartsWith(caso.Item2, Mensaje(0));
                    Assert.Equal(caso.Item1, ConfigHelper.LeerConfig("version"));
                }
            }
        }
    }
}
