using System;
using System.Diagnostics;
using System.IO;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Lance un simulateur de boîtier série de stubs/serial (python3, qui ouvre sa paire de
    /// pseudo-terminaux socat liée au port demandé, /dev/ttyUSBn) et l'arrête à Dispose. Le
    /// processus de test doit avoir libptyshim.so en LD_PRELOAD (tests/run.sh) pour ouvrir le port.
    /// </summary>
    sealed class SimulateurSerie : IDisposable
    {
        readonly Process m_Process;
        /// <summary>ce que le simulateur écrit sur stderr (commandes reçues avec --trace)</summary>
        public readonly System.Text.StringBuilder Trace = new System.Text.StringBuilder();

        /// <param name="script">microorphy.py, multimex.py ou orphylab.py</param>
        /// <param name="port">lien créé pour le programme, /dev/ttyUSBn</param>
        /// <param name="options">options du simulateur (--capteurs 1,2 ...)</param>
        public SimulateurSerie(string script, string port, params string[] options)
        {
            string dossier = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "serial"));
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(dossier, script) + "\" --port " + port + " " + string.Join(" ", options));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            m_Process = Process.Start(info);
            m_Process.ErrorDataReceived += (s, e) => { lock (Trace) Trace.AppendLine(e.Data); };
            m_Process.BeginErrorReadLine();
            // le simulateur écrit une ligne quand le port existe
            if (m_Process.StandardOutput.ReadLine() == null || !File.Exists(port))
                throw new InvalidOperationException("le simulateur " + script + " n'a pas créé " + port);
        }

        public void Dispose()
        {
            // SIGTERM : le simulateur arrête son socat, qui retire le lien du port
            ProcessStartInfo kill = new ProcessStartInfo("kill", "-TERM " + m_Process.Id);
            kill.UseShellExecute = false;
            Process.Start(kill).WaitForExit();
            m_Process.WaitForExit(5000);
            m_Process.Dispose();
        }
    }
}
