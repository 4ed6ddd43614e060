/*
 * Stores settings as key=value lines in config.ini beside the executable; writes replace the first
 * matching line or append one, rewriting the whole file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace WinN8N
{
    public static class ConfigHelper
    {
        // Archivo de configuración en la misma carpeta que el ejecutable
        static string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
        /// <summary>
        /// Returns null if the file or key is missing; the first matching line wins.
        /// </summary>
        public static string LeerConfig(string clave)
        {
            if (!File.Exists(configPath)) return null;
            foreach (var linea in File.ReadAllLines(configPath))
            {
                // Case-sensitive prefix match with "=" right after the key.
                if (linea.StartsWith(clave + "="))
                {
                    // For key "port" and line "port= 8080 ", skips 5 characters and trims to
                    // "8080".
                    return linea.Substring(clave.Length + 1).Trim();
                }
            }
            return null;
        }

        public static void EscribirConfig(string clave, string valor)
        {
            List<string> lineas = new List<string>();
            if (File.Exists(configPath))
                lineas = File.ReadAllLines(configPath).ToList();

            bool actualizado = false;
            for (int i = 0; i < lineas.Count; i++)
            {
                if (lineas[i].StartsWith(clave + "="))
                {
                    // Only the first match is replaced; later duplicates stay.
                    lineas[i] = clave + "=" + valor;
                    actualizado = true;
                    break;
                }
            }
            if (!actualizado)
            {
                lineas.Add(clave + "=" + valor);
            }
            File.WriteAllLines(configPath, lineas);
        }
    }
}
