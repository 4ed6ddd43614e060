/*
 * Lets only one copy of the Windows Forms app start: a later launch sees the named mutex already
 * exists, shows a notice and exits. The first launch applies the configured language, runs the
 * main form, and shows any exception in a message box.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace WinN8N
{
    static class Program
    {
        // Usamos un Mutex para bloquear instancias duplicadas
        private static Mutex mutex = null;

        [STAThread]
        static void Main()
        {
            const string appName = "WinN8N_UniqueAppInstance";
            bool createdNew;

            // Verificamos si ya existe una instancia
            mutex = new Mutex(true, appName, out createdNew);

            if (!createdNew)
            {
                // Si ya está corriendo, mostramos el aviso y salimos
                MessageBox.Show(WinN8N.Resources.i18n.programAlreadyRunning,
                                WinN8N.Resources.i18n.existingInstance,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Inicio de tu aplicación
            try
            {
                // With no saved language the empty name gives the invariant culture; an unknown
                // name throws, and the catch below reports it.
                string idioma = ConfigHelper.LeerConfig("language") ?? "";
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(idioma);
                Thread.CurrentThread.CurrentCulture = new CultureInfo(idioma);

                Application.Run(new FormMain());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
