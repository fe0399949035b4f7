/*
 * Receives UDP datagrams on a background thread, raises OnReceiveData for each non-empty one, and
 * sends text or bytes to an "address:port" string. StartServer resets the flags, stores the port
 * and starts the listener thread. ConnexionClient opens the UdpClient, then blocks on Receive
 * until stop is set. StopSocket sets stop and closes threads and sockets. Closing the UdpClient
 * makes the pending Receive throw, and the loop then exits on stop. The Envoi overloads send over
 * UDP only after the listener thread has created socketClient.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace AlvaVio
{
    public class xUDPSockets
    {
        public DateTime overflow;
        public bool FirstConnect;
        /// <summary>
        /// ErreurPort becomes true when the UdpClient cannot be created, for example when the port
        /// is already bound. StartServer resets it to false.
        /// </summary>
        public bool ErreurPort;
        /// <summary>
        /// StopSocket casts each entry to Client, so anything stored here must be a boxed Client.
        /// </summary>
        private ArrayList ListeClients;

        public struct Client
        {
            public Socket Socket;
            public Thread Thread;
        }

        // --- Delegates ---
        public delegate void ReceiveData(object sender, String IP, String Message);

        // --- Event Declaration ---
        public event ReceiveData OnReceiveData;

        private Thread threadClient;
        private Thread vigile;
        private Socket socketServeur;
        private UdpClient socketClient;
        private TcpListener myListener;
        private NetworkStream nsClient;
        private bool stop;
        private int Port;
        private Queue reception;
        private Queue receptionBuff;

        public xUDPSockets()
        {
            ListeClients = new System.Collections.ArrayList();
            reception = new System.Collections.Queue();
            receptionBuff = new System.Collections.Queue();
            // The no-op handler keeps OnReceiveData non-null, so ConnexionClient can invoke it
            // without a null check even when no one else has subscribed.
            OnReceiveData += new ReceiveData(OnReceiveDataDefaut);
        }

        private void OnReceiveDataDefaut(object sender, string IP, string Message)
        {
        }

        /// <summary>
        /// Port du serveur
        /// </summary>
        /// <param name="myPort">Numéro du port</param>
        public void StartServer(int myPort)
        {
            // The socket is opened later on the new thread, so ErreurPort may still read false
            // right after StartServer returns.
            ErreurPort = false;
            stop = false;
            Port = myPort;
            vigile = new Thread(ConnexionClient);
            vigile.Priority = ThreadPriority.AboveNormal;
            vigile.Start();
        }

        /// <summary>
        /// Port du serveur
        /// </summary>
        public void StartServer()
        {
            ErreurPort = false;
            stop = false;
            // Port -1 tells ConnexionClient to create the UdpClient without binding it to a chosen
            // port.
            Port = -1;
            vigile = new Thread(ConnexionClient);
            vigile.Priority = ThreadPriority.AboveNormal;
            vigile.Start();
        }

        private void ConnexionClient()
        {
            // Receive fills ep with the sender's endpoint. Its ToString gives the "address:port"
            // text that the Envoi overloads split back apart.
            IPEndPoint ep = null;

            try
            {
                if (Port < 0)
                    socketClient = new UdpClient();
                else
                    socketClient = new UdpClient(Port);
            }
            catch (SocketException)
            {
                // The thread ends without entering the loop, and callers learn of the failure only
                // through ErreurPort.
                ErreurPort = true;
                return;
            }
            while (!stop)
            {
                string result = "";

                // Every exception is swallowed here, including one thrown by an event handler and
                // the one caused by StopSocket closing the socket, so listening continues until
                // stop is set.
                try
                {
                    byte[] rcvBytes = socketClient.Receive(ref ep);
                    int k = rcvBytes.Length;
                    // ISO-8859-1 maps each byte to one char from U+0000 to U+00FF, so a 10-byte
                    // datagram becomes a 10-char string with every byte value preserved.
                    result = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(rcvBytes, 0, k);
                    if (!string.IsNullOrEmpty(result))
                    {
                        // Handlers run on this listener thread, not on the UI thread.
                        OnReceiveData(this, ep.ToString(), result);
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Returns the oldest queued string, or "" when the queue is empty. Once the last item is
        /// taken, the queue is replaced with a fresh one.
        /// </summary>
        public String ReceivedString()
        {
            if (reception.Count == 0)
                return "";
            String buffer = (string)reception.Dequeue();
            if (reception.Count == 0)
                reception = new Queue();
            return (buffer);
        }


        /// <summary>
        /// Works like ReceivedString but returns a zero-length array when nothing is queued.
        /// </summary>
        public Byte[] ReceivedBuffer()
        {
            byte[] buffer = new byte[0];

            if (receptionBuff.Count == 0)
                return new byte[0];
            buffer = (Byte[])receptionBuff.Dequeue();
            if (receptionBuff.Count == 0)
                receptionBuff = new Queue();
            return (buffer);
        }

        /// <summary>
        /// adresseClient is split at its first colon: "host:2000" gives IP "host" and port "2000".
        /// The text is written to the stream first if one exists, then sent over UDP.
        /// </summary>
        public void Envoi(string adresseClient, String texte)
        {
            if (nsClient != null)
            {
                Byte[] outbytes = new byte[2048];

                int nbBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(texte, 0, texte.Length, outbytes, 0);
                nsClient.Write(outbytes, 0, nbBytes);
            }
            if (socketClient != null)
            {
                try
                {
                    string IP = adresseClient.Substring(0, adresseClient.IndexOf(":"));
                    string port = adresseClient.Substring(IP.Length + 1);
                    byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(texte);
                    // ASCII encoding yields one byte per char, with '?' for characters outside
                    // ASCII, so texte.Length equals sendBytes.Length.
                    socketClient.Send(sendBytes, texte.Length, IP, int.Parse(port));
                }
                catch (Exception ex)
                {
                    // A parse or send failure is kept only in this local, so the caller gets no
                    // sign that sending failed.
                    string msgErr = ex.Message;
                }
            }
        }


        /// <summary>
        /// Splits the address the same way as the string overload, but reports errors in a
        /// MessageBox, which blocks the calling thread until the box is dismissed.
        /// </summary>
        public void Envoi(string adresseClient, ref Byte[] outbytes)
        {
            if (nsClient != null)
                nsClient.Write(outbytes, 0, outbytes.Length);
            if (socketClient != null)
            {
                try
                {
                    string IP = adresseClient.Substring(0, adresseClient.IndexOf(":"));
                    string port = adresseClient.Substring(IP.Length + 1);
                    socketClient.Send(outbytes, outbytes.Length, IP, int.Parse(port));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Arret des communications sur le socket.
        /// </summary>
        public void StopSocket()
        {
            // stop is set first so that the receive loop exits once closing the socket makes
            // Receive fail.
            stop = true;
            if (ListeClients.Count != 0)
            {
                for (int i = 0; i < ListeClients.Count; i++)
                {
                    // Each entry is closed inside its own try, so a failure on one client does not
                    // stop the rest from being closed.
                    try
                    {
                        Client Info = (Client)ListeClients[i];
                        Info.Socket.Close();
                        Info.Thread.Abort();
                    }
                    catch
                    { }
                }
                ListeClients.Clear();
            }
            if (myListener != null)
            {
                try
                {
                    myListener.Stop();
                    myListener = null;
                }
                catch
                {
                }
            }

            if (vigile != null)
            {
                try
                {
                    // If Abort throws, the error is ignored, and closing socketClient below still
                    // ends the loop through stop.
                    vigile.Abort();
                    vigile = null;
                }
                catch
                {
                }
            }
            if (threadClient != null)
            {
                try
                {
                    threadClient.Abort();
                    threadClient = null;
                }
                catch
                {
                }
            }
            if (socketClient != null)
            {
                try
                {
                    // Closing wakes the blocking Receive, and setting the field to null makes
                    // Envoi skip its UDP branch.
                    socketClient.Close();
                    socketClient = null;
                }
                catch
                {
                }
            }
            if (socketServeur != null)
            {
                try
                {
                    socketServeur.Close();
                    socketServeur = null;
                }
                catch
                {
                }
            }
            if (nsClient != null)
            {
                try
                {
                    nsClient.Close();
                    // Setting nsClient to null makes both Envoi overloads skip the stream write.
                    nsClient = null;
                }
                catch
                {
                }
            }
        }


    }
}
