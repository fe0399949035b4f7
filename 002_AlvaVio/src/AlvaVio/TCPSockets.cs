/*
 * Runs either a TCP server or a TCP client and reports traffic through OnConnectDevice and
 * OnReceiveData. In server mode, StartServer starts an accept thread. For each connection, that
 * thread starts a reader thread, which takes the new socket from shared fields under an
 * AutoResetEvent handshake, registers it in ListeClients and reads until "+++", peer close or
 * error. In client mode, StartClient starts a thread that connects, reads from the stream and
 * raises events, while the caller waits two seconds for the connection. Envoi routes outgoing data
 * to the server stream and to listed clients with a matching endpoint. StopSocket sends "+++",
 * then closes sockets and aborts threads.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

namespace AlvaVio
{
    public class TCPSockets
    {
        //variable locale
        private IPAddress AdresseLocale = IPAddress.Any;
        /// <summary>
        /// Server address parsed by StartClient and read by EcouteServeur.
        /// </summary>
        private IPAddress adresseIP;
        /// <summary>
        /// Endpoint text of the most recently accepted connection.
        /// </summary>
        public string adresseClient;
        /// <summary>
        /// Set by EcouteServeur once Connect succeeds; StartClient checks it after its wait.
        /// </summary>
        public bool ConnectToServeur = false;
        /// <summary>
        /// Synchronized list with one Client entry per live server-side connection. Each reader
        /// thread adds and removes its own entry, and StopSocket clears the list.
        /// </summary>
        private ArrayList ListeClients;

        /// <summary>
        /// Shared between the accept loop and EcouteClient, which copies it at startup. The accept
        /// loop waits for that copy before accepting the next connection.
        /// </summary>
        private Thread threadClient;
        /// <summary>
        /// An AutoResetEvent releases one WaitOne per Set and then resets itself, so each accepted
        /// connection needs its own Set.
        /// </summary>
        private AutoResetEvent clientLu = new AutoResetEvent(false);

        /// <summary>
        /// Pairs a socket with the thread reading it, so that StopSocket can close and abort both.
        /// </summary>
        public struct Client
        {
            public Socket Socket;
            public Thread Thread;
        }

        /// <summary>
        /// Runs the accept loop, ConnexionClient.
        /// </summary>
        private Thread vigile;

        /// <summary>
        /// Last accepted socket. Being non-null also makes Envoi and StopSocket take their server
        /// branch.
        /// </summary>
        private Socket socketServeur;
        private TcpClient socketClient;
        private TcpListener myListener;
        /// <summary>
        /// Client-mode stream; when it is non-null, Envoi writes to the server.
        /// </summary>
        private NetworkStream nsClient;
        /// <summary>
        /// Checked by both the accept loop and the client read loop.
        /// </summary>
        private bool stop;
        private int Port;
        /// <summary>
        /// FIFO queues drained by ReceivedString and ReceivedBuffer.
        /// </summary>
        private Queue reception;
        private Queue receptionBuff;
        /// <summary>
        /// Text of the last Connect failure, shown by StartClient.
        /// </summary>
        private string ErreurMessage = "";

        public delegate void ConnectDevice(object sender, string IP, bool Connect);
        public event ConnectDevice OnConnectDevice;

        public delegate void ReceiveData(object sender, string IP, string Message);
        public event ReceiveData OnReceiveData;

        public bool FirstConnect;
        public bool ErreurPort;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TCPSockets()
        {
            //récupère l'adresse ip locale
            AdresseLocale = GetIpLocale();
            //prépare la liste des clients
            ListeClients = ArrayList.Synchronized(new ArrayList());
            //prépare la liste de réception
            reception = new Queue();
            receptionBuff = new Queue();
            // Default no-op handlers keep both events non-null, so raising them with no outside
            // subscriber does not throw.
            OnReceiveData += new ReceiveData(OnReceiveDataDefaut);
            OnConnectDevice += new ConnectDevice(OnConnectDeviceDefaut);
        }

        private void OnReceiveDataDefaut(object sender, string IP, string Message) { }

        private void OnConnectDeviceDefaut(object sender, string IP, bool Connect) { }

        /// <summary>
        /// Démarre le serveur
        /// </summary>
        public void StartServer(int myPort)
        {
            // Returns at once. The listener starts on the new thread, so ErreurPort can only turn
            // true after this call has returned.
            ErreurPort = false;
            stop = false;
            Port = myPort;
            vigile = new Thread(new ThreadStart(ConnexionClient));
            vigile.Start();
        }

        private void ConnexionClient()
        {
            //demarre le service, sur toutes les adresses du poste (réseau de la classe et 127.0.0.1)
            myListener = new TcpListener(IPAddress.Any, Port);
            try 
            {
                myListener.Start();
            }
            catch
            {
                // Flags that the port could not be opened, then aborts the accept thread itself.
                ErreurPort = true;
                vigile.Abort();
                return;
            }
            //attente tant qu'il n'y a pas d'ordre d'arrêt
            while (!stop)
            {
                try
                {
                    //un client essaie de se connecter
                    socketServeur = myListener.AcceptSocket();

                    //lance le thread qui va gérer ce client
                    threadClient = new Thread(new ThreadStart(this.EcouteClient));
                    // The endpoint is read from socketServeur before the reader thread copies it.
                    adresseClient = socketServeur.RemoteEndPoint.ToString();
                    threadClient.Priority = ThreadPriority.Highest;
                    threadClient.Start();
                    // Blocks until the reader thread has copied socketServeur and threadClient.
                    // Without this, the next accept could overwrite them before the reader thread
                    // reads them.
                    clientLu.WaitOne();
                }
                catch { }
            }
        }

        /// <summary>
        /// Ecoute sur le thread du reseau de ce client
        /// </summary>
        private void EcouteClient()
        {
            // Stays true while this connection is alive; the close branches clear it.
            bool local_stop = true;
            //Ajoute ce client dans la liste
            Client client;
            client.Thread = threadClient;
            client.Socket = socketServeur;
            clientLu.Set();
            ListeClients.Add(client);

            // Events for this connection are raised on its own reader thread, not on the thread
            // that created the object.
            OnConnectDevice(this, client.Socket.RemoteEndPoint.ToString(), true);

            // Set to true each time a connection is registered.
            FirstConnect = true;
            //tant qu'il n'y a pas d'ordre d'arrêt
            while (local_stop)
            {
                try
                {
                    string sBuffer = "";
                    Byte[] buffer = new Byte[2048];
                    //lit ce qu'envoie le client
                    int NBlus = client.Socket.Receive(buffer);
                    // Receive returns 0 when the peer closes gracefully, which produces the empty
                    // string handled by the close branch. ISO-8859-1 maps each byte to one
                    // character.
                    sBuffer = Encoding.GetEncoding("iso-8859-1").GetString(buffer, 0, NBlus);

                    // Each Receive call delivers one chunk of at most 2048 bytes, so sender
                    // message boundaries are not preserved. A chunk containing "+++" anywhere ends
                    // the connection.
                    if (!string.IsNullOrEmpty(sBuffer))
                    {
                        //trouve la signature de fin de connexion du client
                        if (sBuffer.Length >= 3 && sBuffer.Contains("+++"))
                        {
                            //cherche le client dans la liste
                            for (int i = 0; i < ListeClients.Count; i++)
                            {
                                Client cli = (Client)ListeClients[i];
                                // The entry is found by socket reference, because the struct copy
                                // held by this thread is not the list element.
                                if (cli.Socket == client.Socket)
                                {
                                    //ferme la connexion
                                    OnConnectDevice(this, client.Socket.RemoteEndPoint.ToString(), false);

                                    client.Socket.Close();
                                    //supprime de la liste
                                    try
                                    {
                                        // Another thread can change the list between the search
                                        // and the removal, so a failed removal is ignored.
                                        ListeClients.RemoveAt(i);
                                    }
                                    catch { }
                                    //fin de cette connexion
                                    local_stop = false;
                                }
                            }
                        }
                        else
                        {
                            //transmet les données reçues
                            for (int i = 0; i < ListeClients.Count; i++)
                            {
                                Client cli = (Client)ListeClients[i];
                                // Data is delivered only while this connection is still listed;
                                // after StopSocket clears the list, received chunks are dropped.
                                if (cli.Socket == client.Socket)
                                    OnReceiveData(this, cli.Socket.RemoteEndPoint.ToString(), sBuffer);
                            }
                        }
                    }
                    //ferme simplement la connexion
                    else
                    {
                        for (int i = 0; i < ListeClients.Count; i++)
                        {
                            Client cli = (Client)ListeClients[i];
                            if (cli.Socket == client.Socket)
                            {
                                //ferme la connexion
                                OnConnectDevice(this, client.Socket.RemoteEndPoint.ToString(), false);

                                client.Socket.Close();
                                //supprime de la liste
                                try
                                {
                                    ListeClients.RemoveAt(i);
                                }
                                catch { }
                                //fin de cette connexion
                                local_stop = false;
                            }
                        }
                    }
                }
                catch 
                {
                    //ferme simplement la connexion
                    for (int i = 0; i < ListeClients.Count; i++)
                    {
                        // Reached on receive errors, including a socket closed by StopSocket. The
                        // entry is removed the same way as in the close branches.
                        Client cli = (Client)ListeClients[i];
                        if (cli.Socket == client.Socket)
                        {
                            //ferme la connexion
                            OnConnectDevice(this, client.Socket.RemoteEndPoint.ToString(), false);
                            cli.Socket.Close();
                            //supprime de la liste
                            try
                            {
                                ListeClients.RemoveAt(i);
                            }
                            catch { }
                            //fin de cette connexion
                            local_stop = false;
                        }
                    }
                }
            }
        }

        public int ClientNumber()
        {
            // Number of currently registered server-side connections.
            return ListeClients.Count;
        }

        /// <summary>
        /// Démarre le client
        /// </summary>
        public void StartClient(string ip, int myPort)
        {
            // Starts the connect-and-read thread, then waits a fixed time for the connection
            // result.
            Port = myPort;
            this.stop = false;
            adresseIP = IPAddress.Parse(ip);
            ConnectToServeur = false;
            threadClient = new Thread(this.EcouteServeur);
            threadClient.Start();
            //attend deux secondes
            long stop = Environment.TickCount + 2000;
            // This local stop is a deadline in milliseconds, separate from the field. The wait
            // always lasts the full 2000 ms, even when the connection succeeds sooner. DoEvents
            // keeps the calling thread's window messages flowing during the wait.
            while (stop > Environment.TickCount)
                Application.DoEvents();
            if (ConnectToServeur == false)
            {
                // No connection after 2 s: the thread is aborted and the Connect error text, if
                // any, is shown.
                threadClient.Abort();
                MessageBox.Show("Erreur de connexion au serveur distant\n"+ErreurMessage);
            }
        }

        /// <summary>
        /// Client receive loop. A received "+++", the end of the stream (server closed) or any
        /// read error closes the stream and calls StopSocket, which also aborts this thread.
        /// </summary>
        private void EcouteServeur()
        {
            ErreurMessage = "";
            socketClient = new TcpClient();
            try
            {
                // On failure, Connect throws, and the outer catch records the message for
                // StartClient.
                socketClient.Connect(adresseIP, Port);
                ConnectToServeur = true;
                if (socketClient != null)
                {
                    nsClient = socketClient.GetStream();

                    while (!stop)
                    {

                        byte[] receive = new Byte[2048];
                        try
                        {
                            //lit un paquet réseau
                            int NBlus = nsClient.Read(receive, 0, receive.Length);
                            // Decoded as ASCII. Here only a chunk that is exactly "+++" ends the
                            // session, and a read of 0 bytes means the server closed.
                            string buf2 = System.Text.Encoding.ASCII.GetString(receive, 0, NBlus);
                            if (NBlus == 0 || buf2 == "+++")
                            {
                                //ferme le paquet
                                nsClient.Close();
                                nsClient = null;
                                StopSocket();
                            }
                            else
                            {
                                OnReceiveData(this, "0.0.0.0", buf2);
                            }
                        }
                        catch
                        {
                            //ferme le paquet
                            nsClient.Close();
                            nsClient = null;
                            StopSocket();
                        }
                    }
                }
            }
            catch(Exception e) 
            {
                ErreurMessage = e.Message; 
            }
        }

        /// <summary>
        /// Retourne l'IP associé au réseau principal
        /// </summary>
        /// <returns></returns>
        public System.Net.IPAddress GetIpLocale()
        {
            // Returns the first host address whose text contains a dot, which is the IPv4 form,
            // since IPv6 text uses colons. Falls back to IPAddress.Any.
            System.Net.IPHostEntry he = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            foreach (System.Net.IPAddress add in he.AddressList)
            {
                //IP v4
                if (add.ToString().Contains("."))
                {
                    return (add);
                }
            }
            return IPAddress.Any;
        }

        public string ReceivedString()
        {
            // Returns "" when nothing is queued; otherwise returns the oldest entry. An emptied
            // queue is replaced by a new one.
            if (reception.Count == 0)
                return "";
            string ret = (string)reception.Dequeue();
            if (reception.Count == 0)
                reception = new Queue();
            return ret;
        }

        public byte[] ReceivedBuffer()
        {
            byte[] ret = new byte[0];
            // Returns an empty array when nothing is queued; otherwise returns the oldest entry.
            if (receptionBuff.Count == 0)
                return new byte[0];
            ret = (byte[])(receptionBuff.Dequeue());
            if (receptionBuff.Count == 0)
                receptionBuff = new Queue();
            return ret;
        }

        /// <summary>
        /// Envoi un message aux clients
        /// </summary>
        /// <param name="texte">Message à envoyer</param>
        public void Envoi(string client, string texte)
        {
            if (nsClient != null)
            {
                // Client mode encodes into a fixed 2048-byte array, so a texte longer than 2048
                // characters makes GetBytes throw. Characters outside ASCII are encoded as '?'.
                // Only the n encoded bytes are written.
                byte[] envoic = new byte[2048];
                int n = System.Text.Encoding.ASCII.GetBytes(texte, 0, texte.Length, envoic, 0);
                nsClient.Write(envoic, 0, n);
            }
            //c'est un serveur
            if (socketServeur != null)
            {
                //envoi au client concerné
                lock (ListeClients.SyncRoot)
                for (int i = 0; i < ListeClients.Count; i++)
                {
                    // The lock keeps reader threads from removing entries during the loop. client
                    // must equal the endpoint text passed to the events; null matches no entry.
                    // Send failures are ignored.
                    Client cli = (Client)ListeClients[i];
                    //teste si a meme client
                    if (cli.Socket.RemoteEndPoint.ToString() == client)
                    {
                        try
                        {
                            // ASCII uses one byte per character, so texte.Length equals the byte
                            // count.
                            cli.Socket.Send(Encoding.ASCII.GetBytes(texte), texte.Length, SocketFlags.None);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Byte version with the same routing and no size limit. In client mode a write failure
        /// propagates; in server mode it is ignored.
        /// </summary>
        public void Envoi(string client, ref byte[] outbytes)
        {
            if (nsClient != null)
            {
                nsClient.Write(outbytes, 0, outbytes.Length);
            }
            //c'est un serveur
            if (socketServeur != null)
            {
                //envoi au client concerné
                lock (ListeClients.SyncRoot)
                for (int i = 0; i < ListeClients.Count; i++)
                {
                    Client cli = (Client)ListeClients[i];
                    //teste si a meme client
                    if (cli.Socket.RemoteEndPoint.ToString() == client)
                    {
                        try
                        {
                            cli.Socket.Send(outbytes, outbytes.Length, SocketFlags.None);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Stop le serveur ou le client
        /// </summary>
        public void StopSocket()
        {
            // stop is set first so both read loops exit, and so the exception AcceptSocket throws
            // once the listener stops ends the accept loop. The "+++" is sent with a null client,
            // so it reaches the server in client mode, while in server mode no listed entry
            // matches. Each later step has its own try, so one failure does not skip the rest.
            stop = true;

            try
            {
                if ((nsClient != null) || (socketServeur != null))
                    Envoi(null, "+++");
            }
            catch { }

            //Est-ce un serveur ?
            if (ListeClients.Count > 0)
            {
                for (int i = 0; i < ListeClients.Count; i++)
                {
                    try
                    {
                        Client cli = (Client)ListeClients[i];
                        // Closing the socket first unblocks any pending Receive on the reader
                        // thread being aborted.
                        cli.Socket.Close();
                        cli.Thread.Abort();
                    }
                    catch { }
                }
                ListeClients.Clear();
            }
            //ferme l'ecouteur
            if (myListener != null)
            {
                try
                {
                    myListener.Stop();
                    myListener = null;
                }
                catch { }
            }
            //stop la vigile
            if (vigile != null)
            {
                try
                {
                    vigile.Abort();
                    vigile = null;
                }
                catch { }
            }
            //stop le client serveur
            if (threadClient != null)
            {
                try
                {
                    threadClient.Abort();
                    threadClient = null;
                }
                catch { }
            }
            // The connection objects are closed and set to null, so Envoi no longer routes to them
            // and a second StopSocket skips them.
            if (socketClient != null)
            {
                try
                {
                    socketClient.Close();
                    socketClient = null;
                }
                catch { }
            }
            if (socketServeur != null)
            {
                try
                {
                    socketServeur.Close();
                    socketServeur = null;
                }
                catch { }
            }
            if (nsClient != null)
            {
                try
                {
                    nsClient.Close();
                    nsClient = null;
                }
                catch { }
            }
        }
    }
}
