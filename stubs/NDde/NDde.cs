// Stand-in for NDde (DDE conversations between programs) on a machine without DDE: an in-process
// DDE. A DdeServer registers its service name in a table of this process; a DdeClient connected
// to that service hands its commands to the server's OnExecute. Connecting to a service that no
// server of this process has registered fails with a DdeException, as when no program answers.
using System;
using System.Collections.Generic;

namespace NDde
{
    public class DdeException : Exception
    {
        public DdeException(string message) : base(message)
        {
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
    /// Serveur DDE : Register publie le nom de service dans la table du processus.
    /// </summary>
    public abstract class DdeServer : IDisposable
    {
        private static readonly Dictionary<string, DdeServer> serveurs = new Dictionary<string, DdeServer>(StringComparer.OrdinalIgnoreCase);

        public string Service { get; private set; }
        public bool IsRegistered { get; private set; }

        protected DdeServer(string service)
        {
            Service = service;
        }

        public virtual void Register()
        {
            lock (serveurs)
            {
                if (IsRegistered || serveurs.ContainsKey(Service))
                    throw new DdeException("The service " + Service + " is already registered.");
                serveurs.Add(Service, this);
                IsRegistered = true;
            }
        }

        public virtual void Unregister()
        {
            lock (serveurs)
            {
                if (IsRegistered)
                    serveurs.Remove(Service);
                IsRegistered = false;
            }
        }

        public void Dispose()
        {
            Unregister();
        }

        internal static DdeServer Trouve(string service)
        {
            lock (serveurs)
            {
                DdeServer serveur;
                return serveurs.TryGetValue(service, out serveur) ? serveur : null;
            }
        }

        protected virtual bool OnBeforeConnect(string topic)
        {
            return true;
        }

        protected virtual ExecuteResult OnExecute(DdeConversation conversation, string command)
        {
            return ExecuteResult.NotProcessed;
        }

        internal bool Connecte(string topic)
        {
            return OnBeforeConnect(topic);
        }

        internal ExecuteResult Execute(DdeConversation conversation, string command)
        {
            return OnExecute(conversation, command);
        }
    }
}

namespace NDde.Client
{
    using NDde;
    using NDde.Server;

    /// <summary>
    /// Client DDE d'un service et d'un sujet.
    /// </summary>
    public class DdeClient : IDisposable
    {
        // Codes rendus par TryExecute : 0 = commande traitée
        private const int DMLERR_BUSY = 0x4001;
        private const int DMLERR_NO_CONV_ESTABLISHED = 0x400A;
        private const int DMLERR_NOTPROCESSED = 0x4009;

        private DdeServer serveur;
        private DdeConversation conversation;
        private bool libere;

        public string Service { get; private set; }
        public string Topic { get; private set; }
        public bool IsConnected { get { return conversation != null; } }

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
            DdeServer trouve = DdeServer.Trouve(Service);
            if (trouve == null || !trouve.Connecte(Topic))
                throw new DdeException("The client failed to connect to " + Service + "|" + Topic + ".");
            serveur = trouve;
            conversation = new DdeConversation(Service, Topic);
        }

        public void Disconnect()
        {
            if (libere)
                throw new ObjectDisposedException(GetType().Name);
            if (!IsConnected)
                throw new InvalidOperationException("The client is not connected.");
            serveur = null;
            conversation = null;
        }

        /// <summary>
        /// Rend 0 quand le serveur a traité la commande, un code d'erreur DDE sinon.
        /// </summary>
        public int TryExecute(string command, int timeout)
        {
            if (libere)
                throw new ObjectDisposedException(GetType().Name);
            if (!IsConnected || !serveur.IsRegistered)
                return DMLERR_NO_CONV_ESTABLISHED;
            switch (serveur.Execute(conversation, command))
            {
                case ExecuteResult.Processed: return 0;
                case ExecuteResult.TooBusy: return DMLERR_BUSY;
                default: return DMLERR_NOTPROCESSED;
            }
        }

        public void Dispose()
        {
            serveur = null;
            conversation = null;
            libere = true;
        }
    }
}
