// Stand-in for NDde (DDE conversations between programs) on a machine without DDE: a DDE between
// the processes of one session (one X display) of this machine. A DdeServer listens on a TCP port
// of 127.0.0.1 and writes that port in a file named after its service, in the folder
// NDde-<display> of the temporary directory. A DdeClient reads the port, connects, and the
// conversation goes line by line: the client sends the topic, the server answers 1 (accepted) or 0;
// then each command is answered by its DDE code (0 = processed). Connecting to a service that no
// server has registered fails with a DdeException, as when no program answers.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NDde
{
    public class DdeException : Exception
    {
        public DdeException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Les services publiés dans la session : un fichier par service, qui tient le port du serveur.
    /// </summary>
    internal static class Session
    {
        /// <summary>
        /// Fichier où le serveur d'un service écrit son port, propre à la session (écran X).
        /// </summary>
        internal static string FichierService(string service)
        {
            string dossier = Path.Combine(Path.GetTempPath(), "NDde-" + Environment.GetEnvironmentVariable("DISPLAY"));
            Directory.CreateDirectory(dossier);
            return Path.Combine(dossier, service.ToUpperInvariant());
        }

        /// <summary>
        /// Ouvre la liaison avec le serveur d'un service, null si aucun serveur ne répond.
        /// </summary>
        internal static TcpClient Joint(string service)
        {
            int port;
            string fichier = FichierService(service);
            if (!File.Exists(fichier) || !int.TryParse(File.ReadAllText(fichier), out port))
                return null;
            try
            {
                return new TcpClient("127.0.0.1", port);
            }
            catch (SocketException)
            {
                return null;
            }
        }
    }
}

namespace NDde.Server
{
    using NDde;

    /// <summary>
    /// Conversation ouverte par un client sur un sujet du serveur.
    /// </summary>
    public sealed class DdeConversation
    {
        public string Service { get; private set; }
        public string Topic { get; private set; }

        internal DdeConversation(string service, string topic)
        {
            Service = service;
            Topic = topic;
        }
    }

    public enum ExecuteResult
    {
        NotProcessed,
        Processed,
        TooBusy
    }

    /// <summary>
    /// Serveur DDE : Register publie le nom de service pour les programmes de la session.
    /// </summary>
    public abstract class DdeServer : IDisposable
    {
        private TcpListener ecoute;

        public string Service { get; private set; }
        public bool IsRegistered { get { return ecoute != null; } }

        protected DdeServer(string service)
        {
            Service = service;
        }

        public virtual void Register()
        {
            if (IsRegistered)
                throw new DdeException("The service " + Service + " is already registered.");
            TcpClient autre = Session.Joint(Service);
            if (autre != null)
            {
                autre.Close();
                throw new DdeException("The service " + Service + " is already registered.");
            }
            ecoute = new TcpListener(IPAddress.Loopback, 0);
            ecoute.Start();
            File.WriteAllText(Session.FichierService(Service), ((IPEndPoint)ecoute.LocalEndpoint).Port.ToString());
            TcpListener liste = ecoute;
            Thread fil = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = liste.AcceptTcpClient();
                        Thread conversation = new Thread(() => Converse(client));
                        conversation.IsBackground = true;
                        conversation.Start();
                    }
                }
                catch (SocketException) { }     // Unregister arrête l'écoute
                catch (ObjectDisposedException) { }
            });
            fil.IsBackground = true;
            fil.Start();
        }

        public virtual void Unregister()
        {
            if (!IsRegistered)
                return;
            string fichier = Session.FichierService(Service);
            if (File.Exists(fichier) && File.ReadAllText(fichier) == ((IPEndPoint)ecoute.LocalEndpoint).Port.ToString())
                File.Delete(fichier);
            ecoute.Stop();
            ecoute = null;
        }

        public void Dispose()
        {
            Unregister();
        }

        protected virtual bool OnBeforeConnect(string topic)
        {
            return true;
        }

        protected virtual ExecuteResult OnExecute(DdeConversation conversation, string command)
        {
            return ExecuteResult.NotProcessed;
        }

        /// <summary>
        /// Une conversation : le sujet, puis chaque commande reçue, jusqu'à la déconnexion du client.
        /// </summary>
        private void Converse(TcpClient client)
        {
            using (client)
            {
                try
                {
                    StreamReader lecture = new StreamReader(client.GetStream());
                    StreamWriter ecriture = new StreamWriter(client.GetStream());
                    ecriture.AutoFlush = true;
                    string topic = lecture.ReadLine();
                    bool accepte = topic != null && OnBeforeConnect(topic);
                    ecriture.WriteLine(accepte ? "1" : "0");
                    if (!accepte)
                        return;
                    DdeConversation conversation = new DdeConversation(Service, topic);
                    string command;
                    while ((command = lecture.ReadLine()) != null)
                    {
                        ExecuteResult resultat;
                        try
                        {
                            resultat = OnExecute(conversation, command);
                        }
                        catch (Exception)
                        {
                            resultat = ExecuteResult.NotProcessed;      // le serveur n'a pas pu la traiter
                        }
                        switch (resultat)
                        {
                            case ExecuteResult.Processed: ecriture.WriteLine(0); break;
                            case ExecuteResult.TooBusy: ecriture.WriteLine(0x4001); break;       // DMLERR_BUSY
                            default: ecriture.WriteLine(0x4009); break;                          // DMLERR_NOTPROCESSED
                        }
                    }
                }
                catch (IOException) { }
            }
        }
    }
}

namespace NDde.Client
{
    using NDde;

    /// <summary>
    /// Client DDE d'un service et d'un sujet.
    /// </summary>
    public class DdeClient : IDisposable
    {
        // Codes rendus par TryExecute : 0 = commande traitée
        private const int DMLERR_EXECACKTIMEOUT = 0x4005;
        private const int DMLERR_NO_CONV_ESTABLISHED = 0x400A;

        private TcpClient liaison;
        private StreamReader lecture;
        private StreamWriter ecriture;
        private bool libere;

        public string Service { get; private set; }
        public string Topic { get; private set; }
        public bool IsConnected { get { return liaison != null; } }

        public DdeClient(string service, string topic)
        {
            Service = service;
            Topic = topic;
        }

        public void Connect()
        {
            if (libere)
                throw new ObjectDisposedException(GetType().Name);
            if (IsConnected)
                throw new InvalidOperationException("The client is already connected.");
            TcpClient trouve = Session.Joint(Service);
            if (trouve != null)
            {
                try
                {
                    lecture = new StreamReader(trouve.GetStream());
                    ecriture = new StreamWriter(trouve.GetStream());
                    ecriture.AutoFlush = true;
                    ecriture.WriteLine(Topic);
                    if (lecture.ReadLine() == "1")
                    {
                        liaison = trouve;
                        return;
                    }
                }
                catch (IOException) { }
                trouve.Close();
            }
            throw new DdeException("The client failed to connect to " + Service + "|" + Topic + ".");
        }

        public void Disconnect()
        {
            if (libere)
                throw new ObjectDisposedException(GetType().Name);
            if (!IsConnected)
                throw new InvalidOperationException("The client is not connected.");
            liaison.Close();
            liaison = null;
        }

        /// <summary>
        /// Rend 0 quand le serveur a traité la commande dans le délai (ms), un code d'erreur DDE sinon.
        /// </summary>
        public int TryExecute(string command, int timeout)
        {
            if (libere)
                throw new ObjectDisposedException(GetType().Name);
            if (!IsConnected)
                return DMLERR_NO_CONV_ESTABLISHED;
            try
            {
                liaison.ReceiveTimeout = timeout;
                ecriture.WriteLine(command);
                string code = lecture.ReadLine();
                return code == null ? DMLERR_NO_CONV_ESTABLISHED : int.Parse(code);
            }
            catch (IOException)
            {
                return DMLERR_EXECACKTIMEOUT;
            }
        }

        public void Dispose()
        {
            if (liaison != null)
                liaison.Close();
            liaison = null;
            libere = true;
        }
    }
}
