using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// Every test shares the output folder (config.ini, app/, nodejs/): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinN8N.Tests
{
    /// <summary>A local HTTP server on 127.0.0.1 that answers each request with responder(path and query) and keeps the paths.</summary>
    sealed class ServidorHttp : IDisposable
    {
        private readonly System.Net.HttpListener listener = new System.Net.HttpListener();
        public readonly List<string> Pedidos = new List<string>();
        public readonly string Url;

        public ServidorHttp(Func<string, Tuple<int, string>> responder)
        {
            var libre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            libre.Start();
            Url = $"http://127.0.0.1:{((System.Net.IPEndPoint)libre.LocalEndpoint).Port}";
            libre.Stop();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var ctx = await listener.GetContextAsync();
                    lock (Pedidos) Pedidos.Add(ctx.Request.RawUrl);
                    var respuesta = responder(ctx.Request.RawUrl);
                    byte[] cuerpo = System.Text.Encoding.UTF8.GetBytes(respuesta.Item2);
                    ctx.Response.StatusCode = respuesta.Item1;
                    ctx.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                    ctx.Response.Close();
                }
            });
        }

        public void Dispose() => listener.Close();
    }

    /// <summary>
    /// The test's output folder stands in for the program's: WinN8n.exe and Updater.exe sit in it
    /// and read its config.ini. Forms run on a thread of their own with a message loop, where a
    /// timer answers each message box with its first button and keeps its text.
    /// </summary>
    static class Entorno
    {
        public static readonly string Salida = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        public static readonly string Repo = BuscarRepo();
        public static readonly List<string> Mensajes = new List<string>();

        static Entorno()
        {
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Directory.CreateDirectory(Path.Combine(Salida, "nodejs", "node_modules"));
            Sh($"ln -sfn \"$(readlink -f \"$(command -v node)\")\" '{Salida}/nodejs/node.exe'");
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        static string BuscarRepo()
        {
            string dir = Salida;
            while (!File.Exists(Path.Combine(dir, "WinN8N.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public static string Ruta(params string[] partes) => Path.Combine(new[] { Salida }.Concat(partes).ToArray());

        public static void Config(params string[] lineas) => File.WriteAllLines(Ruta("config.ini"), lineas);

        public static void Sh(string comando)
        {
            var psi = new ProcessStartInfo("bash", "-c \"" + comando.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$") + "\"")
            {
                UseShellExecute = false
            };
            using (var p = Process.Start(psi)) p.WaitForExit();
        }

        /// <summary>npm-cli.js: this machine's npm, or a script that prints two lines and records its arguments in npm-args.txt of its working folder;
        /// with npm-falla there, it then prints more than a pipe holds and fails.</summary>
        public static void Npm(bool real)
        {
            string npm = Ruta("nodejs", "node_modules", "npm");
            Sh($"rm -rf '{npm}'");
            if (real)
            {
                Sh($"ln -sfn \"$(npm root -g)/npm\" '{npm}'");
                return;
            }
            Directory.CreateDirectory(Path.Combine(npm, "bin"));
            File.WriteAllText(Path.Combine(npm, "bin", "npm-cli.js"),
                "console.log('added 1 package'); console.error('npm warn falso');\n" +
                "require('fs').writeFileSync('npm-args.txt', process.argv.slice(2).join(' '));\n" +
                "if (require('fs').existsSync('npm-falla')) { for (let i = 0; i < 1000; i++) console.log('npm error ' + 'x'.repeat(70)); process.exitCode = 1; }\n");
        }

        /// <summary>app/node_modules/n8n/bin/n8n: records its environment in env.json beside it and keeps running, without the "accessible" line.</summary>
        public static void N8nFalso()
        {
            string bin = Ruta("app", "node_modules", "n8n", "bin");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "n8n"),
                "require('fs').writeFileSync(__dirname + '/env.json', JSON.stringify(process.env));\n" +
                "console.log('n8n ' + process.argv[2]); setInterval(() => {}, 1000);\n");
            File.Delete(Path.Combine(bin, "env.json"));
        }

        public static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        public static object Llamar(object o, string metodo, params object[] args) =>
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        public static void Clic(object o, string metodo) => Llamar(o, metodo, null, EventArgs.Empty);

        public static async Task Esperar(Func<bool> condicion, int segundos = 30)
        {
            var limite = DateTime.Now.AddSeconds(segundos);
            while (!condicion())
            {
                if (DateTime.Now > limite) throw new TimeoutException("La condición no se cumplió a tiempo");
                await Task.Delay(100);
            }
        }

        static readonly List<Form> vistos = new List<Form>();

        static bool HayMensajes() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired);

        /// <summary>Keeps the text of each message box of this thread once and clicks its first button
        /// until it closes, painting it first (a box closed while its paint is pending upsets libgdiplus).</summary>
        public static void CerrarMensajes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name != "MessageBoxForm" || f.InvokeRequired || !f.Visible) continue;
                lock (vistos)
                {
                    vistos.RemoveAll(v => v.IsDisposed);
                    if (!vistos.Contains(f))
                    {
                        vistos.Add(f);
                        lock (Mensajes) Mensajes.Add(Campo<string>(f, "msgbox_text"));
                    }
                }
                foreach (Control c in f.Controls) c.Update();
                f.Update();
                Campo<Button[]>(f, "buttons").First(b => b != null).PerformClick();
            }
        }

        /// <summary>Runs accion on a new UI thread, with message boxes answered; alTick runs on each tick.</summary>
        public static void EnHilo(Action accion, Action alTick = null)
        {
            ContextoUI();
            Exception error = null;
            var hilo = new Thread(() =>
            {
                var cerrador = new System.Windows.Forms.Timer { Interval = 150 };
                cerrador.Tick += (s, e) => { CerrarMensajes(); alTick?.Invoke(); };
                cerrador.Start();
                try { accion(); }
                catch (Exception ex) { error = ex; }
                cerrador.Dispose();
            });
            hilo.SetApartmentState(ApartmentState.STA);
            lock (Mensajes) Mensajes.Clear();
            hilo.Start();
            if (!hilo.Join(90000)) throw new TimeoutException("El hilo de la interfaz no terminó");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Mono's WindowsFormsSynchronizationContext posts to the first thread that made one (also through
        // Application.Run), so it is made before any other and every form test runs on this one UI thread.
        static SynchronizationContext contextoUI;

        static SynchronizationContext ContextoUI()
        {
            if (contextoUI != null) return contextoUI;
            var listo = new ManualResetEventSlim();
            var hilo = new Thread(() =>
            {
                contextoUI = new WindowsFormsSynchronizationContext();
                // Mono's message loops would otherwise put back the context this thread had before (none)
                // when they end, and later awaits would go on in the thread pool.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(contextoUI);
                var cerrador = new System.Windows.Forms.Timer { Interval = 150 };
                cerrador.Tick += (s, e) => CerrarMensajes();
                cerrador.Start();
                listo.Set();
                while (true) Application.Run();
            }) { IsBackground = true };
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            if (!listo.Wait(60000)) throw new TimeoutException("El hilo de la interfaz no arrancó");
            return contextoUI;
        }

        /// <summary>Runs cuerpo on the UI thread, with message boxes answered.</summary>
        public static void EnUI(Func<Task> cuerpo)
        {
            Exception error = null;
            var fin = new ManualResetEventSlim();
            ContextoUI().Post(async _ =>
            {
                try
                {
                    await Esperar(() => !HayMensajes());
                    lock (Mensajes) Mensajes.Clear();
                    await cuerpo();
                }
                catch (Exception ex) { error = ex; }
                fin.Set();
            }, null);
            if (!fin.Wait(90000)) throw new TimeoutException("La prueba no terminó en el hilo de la interfaz");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static bool Vivo(int pid) =>
            File.Exists($"/proc/{pid}/stat") && !File.ReadAllText($"/proc/{pid}/stat").Contains(") Z ");

        public static string Mensaje(int i) { lock (Mensajes) return Mensajes[i]; }
        public static int CantidadMensajes { get { lock (Mensajes) return Mensajes.Count; } }
    }
}
