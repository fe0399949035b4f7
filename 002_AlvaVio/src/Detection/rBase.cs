using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace Detection
{
    /// <summary>
    /// Balayage des ports série à la recherche des interfaces connectées.
    /// Chaque port est ouvert (9600 bauds, comme les classes interfaces), on envoie la commande
    /// d'identification "Þ" (0xDE) que InterfaceMOrphy / miniCAPTO utilisent pour lire la version,
    /// et la réponse (terminée par '\r') est remontée par OnScan sous forme d'un sInterface.
    /// Le balayage tourne en tâche de fond ; isEnd passe à true quand tous les ports sont testés.
    /// </summary>
    class rBase
    {
        public struct sInterface
        {
            public string strCOM;       // nom du port (COM3, /dev/ttyUSB0 ...)
            public string strVersion;   // réponse de l'interface à la commande de version
        }

        public delegate void onscan(object value);
        public event onscan OnScan;

        const int VITESSE = 9600;
        const byte CMD_VERSION = 0xDE;      // "Þ"
        const int TIMEOUT_REPONSE = 1500;   // ms d'attente de la réponse complète

        private volatile bool _isEnd = true;
        private readonly object _verrou = new object();

        /// <summary>Vrai quand le balayage est terminé (ou n'a pas été lancé).</summary>
        public bool isEnd
        {
            get { return _isEnd; }
        }

        /// <summary>
        /// Lance le balayage de tous les ports série du système en tâche de fond.
        /// strCOM : port supplémentaire à tester s'il n'est pas dans la liste du système
        /// (port configuré, lien vers un pseudo-terminal ...).
        /// </summary>
        public void Start(string strCOM = "")
        {
            List<string> ports = new List<string>();
            try
            {
                foreach (string p in SerialPort.GetPortNames())
                    if (!ports.Contains(p)) ports.Add(p);
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(strCOM) && !ports.Contains(strCOM))
                ports.Add(strCOM);

            _isEnd = false;
            Thread th = new Thread(delegate() { Balayage(ports); });
            th.IsBackground = true;
            th.Start();
        }

        // Un thread par port : un port muet ne retarde pas les autres.
        private void Balayage(List<string> ports)
        {
            List<Thread> liste = new List<Thread>();
            try
            {
                foreach (string p in ports)
                {
                    string port = p;
                    Thread th = new Thread(delegate() { TestePort(port); });
                    th.IsBackground = true;
                    th.Start();
                    liste.Add(th);
                }
                foreach (Thread th in liste)
                    th.Join();
            }
            finally
            {
                _isEnd = true;
            }
        }

        private void TestePort(string strPort)
        {
            string strVersion = "";
            SerialPort port = null;
            try
            {
                port = new SerialPort(strPort, VITESSE, Parity.None, 8, StopBits.One);
                port.Encoding = Encoding.GetEncoding(28591);    // octets 0..255 tels quels
                port.ReadTimeout = 200;
                port.WriteTimeout = 500;
                port.Open();
                try
                {
                    port.DiscardInBuffer();
                }
                catch
                {
                }
                port.Write(new byte[] { CMD_VERSION }, 0, 1);

                StringBuilder sb = new StringBuilder();
                int debut = Environment.TickCount;
                while (Environment.TickCount - debut < TIMEOUT_REPONSE)
                {
                    // pas d'attente dans ReadByte : sous Mono, son attente (poll) repart de zéro à chaque
                    // passage du ramasse-miettes, et un port muet pouvait bloquer le balayage sans fin
                    if (port.BytesToRead == 0)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    int c;
                    try
                    {
                        c = port.ReadByte();
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    if (c < 0 || c == '\r')
                        break;
                    sb.Append((char)c);
                }
                strVersion = sb.ToString().Trim();
            }
            catch
            {
                strVersion = "";        // port absent, occupé ou en erreur
            }
            finally
            {
                try
                {
                    if (port != null)
                    {
                        if (port.IsOpen) port.Close();
                        port.Dispose();
                    }
                }
                catch
                {
                }
            }

            if (strVersion.Length == 0)
                return;

            sInterface si = new sInterface();
            si.strCOM = strPort;
            si.strVersion = strVersion;
            // Les abonnés (listes) ne sont pas prévus pour plusieurs threads : un appel à la fois.
            lock (_verrou)
            {
                onscan h = OnScan;
                if (h != null)
                    h(si);
            }
        }
    }
}
