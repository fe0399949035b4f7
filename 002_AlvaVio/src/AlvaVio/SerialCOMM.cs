using System;
using System.IO.Ports;

namespace AlvaVio
{
    /// <summary>
    /// Liaison série des interfaces (au-dessus de System.IO.Ports.SerialPort).
    /// Les chaînes sont des octets bruts : un caractère = un octet (0..255), dans les deux sens.
    /// Les valeurs 16 bits arrivent octet de poids faible en premier.
    /// </summary>
    class SerialCOMM
    {
        private SerialPort m_Port;

        /// <summary>
        /// Ouvre le port (8 bits, sans parité, 1 stop). LignesControle lève DTR et RTS.
        /// Retourne 1 si le port est ouvert, -1 sinon.
        /// </summary>
        public int ComOpen(string Port, int Vitesse, bool LignesControle)
        {
            ComClose();
            try
            {
                m_Port = new SerialPort(Port, Vitesse, Parity.None, 8, StopBits.One);
                m_Port.Handshake = Handshake.None;
                m_Port.ReadTimeout = 500;
                m_Port.WriteTimeout = 500;
                m_Port.Open();
            }
            catch
            {
                m_Port = null;
                return -1;
            }
            if (LignesControle)
            {
                // certains ports (pseudo-terminaux) refusent les lignes de contrôle
                try
                {
                    m_Port.DtrEnable = true;
                    m_Port.RtsEnable = true;
                }
                catch
                {
                }
            }
            try
            {
                m_Port.DiscardInBuffer();
            }
            catch
            {
            }
            return 1;
        }

        public void ComClose()
        {
            if (m_Port != null)
            {
                try
                {
                    if (m_Port.IsOpen)
                        m_Port.Close();
                }
                catch
                {
                }
                m_Port.Dispose();
                m_Port = null;
            }
        }

        public bool IsOpen()
        {
            return m_Port != null && m_Port.IsOpen;
        }

        /// <summary>
        /// Nombre d'octets reçus en attente (0 si le port est fermé).
        /// </summary>
        public int InputLen()
        {
            try
            {
                return IsOpen() ? m_Port.BytesToRead : 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Tout ce qui est déjà reçu, sans attendre ("" si rien).
        /// </summary>
        public string Read()
        {
            int n = InputLen();
            if (n <= 0)
                return "";
            byte[] tab = new byte[n];
            n = m_Port.Read(tab, 0, n);
            char[] str = new char[n];
            for (int i = 0; i < n; i++)
                str[i] = (char)tab[i];
            return new string(str);
        }

        /// <summary>
        /// Un octet (attend au plus ReadTimeout).
        /// </summary>
        public int Read8bits()
        {
            if (!IsOpen())
                return 0;
            return m_Port.ReadByte() & 0xFF;
        }

        /// <summary>
        /// Deux octets, poids faible en premier.
        /// </summary>
        public int Read16bits()
        {
            int lo = Read8bits();
            int hi = Read8bits();
            return lo + hi * 256;
        }

        /// <summary>
        /// Envoie la chaîne, un octet par caractère ; retourne le nombre d'octets envoyés
        /// (0 si le port est fermé ou si l'écriture échoue : boîtier débranché).
        /// </summary>
        public int Write(string Data)
        {
            if (!IsOpen() || string.IsNullOrEmpty(Data))
                return 0;
            byte[] tab = new byte[Data.Length];
            for (int i = 0; i < Data.Length; i++)
                tab[i] = (byte)Data[i];
            try
            {
                m_Port.Write(tab, 0, tab.Length);
            }
            catch
            {
                return 0;
            }
            return tab.Length;
        }
    }
}
