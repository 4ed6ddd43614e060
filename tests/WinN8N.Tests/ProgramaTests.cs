/*
 * Runs WinN8N.Program.Main by reflection on a separate thread through EnHilo. The helper hands the
 * window Main opens to a callback, closes that window, and then clears Program's static mutex so
 * the next test in this process counts as a first start. Further tests cover the saved language,
 * the single-instance message, and how ConfigHelper reads and writes config.ini lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static WinN8N.Tests.Entorno;

namespace WinN8N.Tests
{
    public class ProgramaTests
    {
        /// <summary>
        /// Program is looked up by name in FormMain's assembly; its Main and mutex are non-public
        /// statics reached by reflection.
        /// </summary>
        static readonly Type Programa = typeof(FormMain).Assembly.GetType("WinN8N.Program");

        /// <summary>Runs Program.Main as the program starts; alAbrir sees the main window, then the window closes.</summary>
        static void Iniciar(Action<FormMain> alAbrir)
        {
            // visto makes alAbrir run only on the first callback that finds the window.
            bool visto = false;
            EnHilo(() => Programa.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), () =>
            {
                // Only a visible FormMain owned by the calling thread (InvokeRequired false)
                // qualifies, so a form on another UI thread is skipped.
                var f = Application.OpenForms.OfType<FormMain>().FirstOrDefault(x => x.Visible && !x.InvokeRequired);
                if (f == null || visto) return;
                visto = true;
                alAbrir(f);
                // As File > Exit ends it (Application.Exit would also reach the other UI thread).
                typeof(FormMain).GetField("salirRealmente", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, true);
                f.Close();
            });
            // The next start in this process is a first one again.
            var campo = Programa.GetField("mutex", BindingFlags.NonPublic | BindingFlags.Static);
            ((Mutex)campo.GetValue(null))?.Dispose();
            campo.SetValue(null, null);
        }

        [Theory]
        [InlineData("", "Puerto", "Archivo", "Iniciar")]
        [InlineData("en", "Port", "File", "Start")]
        [InlineData("pt", "Porta", "Arquivo", "Iniciar")]
        public void ElIdiomaGuardadoSeAplicaATodosLosTextos(string idioma, string puerto, string archivo, string iniciar)
        {
            // An empty language gives the Spanish texts; "en" gives English and "pt" gives
            // Portuguese. Starting must show no message at all.
            Config("installed=true", "language=" + idioma);
            string[] textos = null;
            Iniciar(f => textos = new[] { "lblPort", "archivoToolStripMenuItem", "cmdServerBtn" }
                .Select(c => Campo<object>(f, c).GetType().GetProperty("Text").GetValue(Campo<object>(f, c)).ToString()).ToArray());
            Assert.Equal(new[] { puerto, archivo, iniciar }, textos);
            Assert.Empty(Mensajes);
        }

        [Fact]
        public void UnaSegundaInstanciaAvisaYTermina()
        {
            Config("installed=true");
            bool abierta = false;
            // The test holds the named mutex itself, and creado being true proves no one else held
            // it, so Main must see the app as already running.
            using (new Mutex(true, "WinN8N_UniqueAppInstance", out bool creado))
            {
                Assert.True(creado);
                EnHilo(() => Programa.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null),
                    () => abierta |= Application.OpenForms.OfType<FormMain>().Any(x => !x.InvokeRequired));
            }
            Assert.False(abierta);
            Assert.Equal(new[] { "WinN8N ya se está ejecutando." }, Mensajes);
        }

        [Fact]
        public void ConfigHelperLeeLaPrimeraClaveYEscribeEnSuLugar()
        {
            string config = Ruta("config.ini");
            File.Delete(config);
            // With no file, a read gives null, and the first write creates the file holding just
            // that line.
            Assert.Null(ConfigHelper.LeerConfig("port"));

            ConfigHelper.EscribirConfig("port", "1");
            Assert.Equal(new[] { "port=1" }, File.ReadAllLines(config));

            // Keys match exactly, so "Port" and " port" are other keys. Values are trimmed, so
            // "port= 5678 " reads as 5678. A write replaces the first match in place, keeps later
            // duplicates, and appends a new key at the end.
            File.WriteAllLines(config, new[] { "Port=9", " port=8", "port= 5678 ", "port=2" });
            Assert.Equal("5678", ConfigHelper.LeerConfig("port"));
            ConfigHelper.EscribirConfig("port", "3");
            ConfigHelper.EscribirConfig("nuevo", "x");
            Assert.Equal(new[] { "Port=9", " port=8", "port=3", "port=2", "nuevo=x" }, File.ReadAllLines(config));
        }
    }
}
