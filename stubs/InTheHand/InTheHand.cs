// Stand-in for 32feet.NET (InTheHand.Net.Personal, the Bluetooth API) on a machine without a
// Bluetooth stack: one local radio and no remote device in range, unless the environment
// variable ALVAVIO_BT_DEVICES lists some, as "name=address;name=address" (for example
// "Orphy GTI 1234=00:11:22:33:44:55"). Pairing and connecting work on those devices only; the
// state (paired, connected) is kept in this process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace InTheHand.Net
{
    /// <summary>
    /// Adresse Bluetooth sur 48 bits.
    /// </summary>
    public sealed class BluetoothAddress : IEquatable<BluetoothAddress>
    {
        private readonly long valeur;

        public BluetoothAddress(long address)
        {
            valeur = address & 0xFFFFFFFFFFFFL;
        }

        /// <summary>
        /// Lit "00:11:22:33:44:55", "00-11-22-33-44-55" ou "001122334455".
        /// </summary>
        public static BluetoothAddress Parse(string bluetoothString)
        {
            if (bluetoothString == null)
                throw new ArgumentNullException("bluetoothString");
            string hexa = bluetoothString.Trim().Replace(":", "").Replace("-", "");
            long v;
            if (hexa.Length != 12 || !long.TryParse(hexa, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
                throw new FormatException("bluetoothString is not a valid Bluetooth address.");
            return new BluetoothAddress(v);
        }

        public bool Equals(BluetoothAddress other) { return other != null && other.valeur == valeur; }
        public override bool Equals(object obj) { return Equals(obj as BluetoothAddress); }
        public override int GetHashCode() { return valeur.GetHashCode(); }
        public override string ToString() { return valeur.ToString("X12", CultureInfo.InvariantCulture); }
    }
}

namespace InTheHand.Net.Bluetooth
{
    using InTheHand.Net;

    public enum RadioMode
    {
        PowerOff,
        Connectable,
        Discoverable
    }

    public static class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    /// <summary>
    /// La radio locale : toujours présente, allumée et connectable au départ.
    /// </summary>
    public sealed class BluetoothRadio
    {
        private static readonly BluetoothRadio principale = new BluetoothRadio();

        public static bool IsSupported { get { return true; } }
        public static BluetoothRadio PrimaryRadio { get { return principale; } }

        public RadioMode Mode { get; set; }

        private BluetoothRadio()
        {
            Mode = RadioMode.Connectable;
        }
    }

    public static class BluetoothSecurity
    {
        /// <summary>
        /// Réussit pour un appareil à portée, radio allumée ; l'appareil est alors appairé.
        /// </summary>
        public static bool PairRequest(BluetoothAddress device, string pin)
        {
            if (device == null)
                throw new ArgumentNullException("device");
            if (BluetoothRadio.PrimaryRadio.Mode == RadioMode.PowerOff || Portee.Nom(device) == null)
                return false;
            lock (Portee.Appaires)
                Portee.Appaires.Add(device);
            return true;
        }
    }

    /// <summary>
    /// Appareils à portée (variable ALVAVIO_BT_DEVICES) et état des appareils dans ce processus.
    /// </summary>
    internal static class Portee
    {
        internal static readonly HashSet<BluetoothAddress> Appaires = new HashSet<BluetoothAddress>();
        internal static readonly HashSet<BluetoothAddress> Connectes = new HashSet<BluetoothAddress>();

        internal static List<KeyValuePair<string, BluetoothAddress>> Liste()
        {
            List<KeyValuePair<string, BluetoothAddress>> liste = new List<KeyValuePair<string, BluetoothAddress>>();
            if (BluetoothRadio.PrimaryRadio.Mode == RadioMode.PowerOff)
                return liste;
            string valeur = Environment.GetEnvironmentVariable("ALVAVIO_BT_DEVICES") ?? "";
            foreach (string element in valeur.Split(';'))
            {
                int egal = element.LastIndexOf('=');
                if (egal <= 0)
                    continue;
                try
                {
                    liste.Add(new KeyValuePair<string, BluetoothAddress>(element.Substring(0, egal).Trim(), BluetoothAddress.Parse(element.Substring(egal + 1))));
                }
                catch (FormatException)
                {
                }
            }
            return liste;
        }

        internal static string Nom(BluetoothAddress adresse)
        {
            foreach (KeyValuePair<string, BluetoothAddress> appareil in Liste())
                if (appareil.Value.Equals(adresse))
                    return appareil.Key;
            return null;
        }
    }
}

namespace InTheHand.Net.Bluetooth.AttributeIds
{
    /// <summary>
    /// Identifiants d'attributs SDP communs à tous les services.
    /// </summary>
    public static class UniversalAttributeId
    {
        public const ushort ServiceRecordHandle = 0x0000;
        public const ushort ServiceClassIdList = 0x0001;
    }
}

namespace InTheHand.Net.Sockets
{
    using System.Net.Sockets;
    using InTheHand.Net;
    using InTheHand.Net.Bluetooth;

    /// <summary>
    /// Un appareil distant, vu au moment de la découverte ou du dernier Refresh.
    /// </summary>
    public class BluetoothDeviceInfo
    {
        private readonly HashSet<Guid> services = new HashSet<Guid>();

        public BluetoothAddress DeviceAddress { get; private set; }
        public string DeviceName { get; private set; }
        public bool Authenticated { get; private set; }
        public bool Connected { get; private set; }

        public BluetoothDeviceInfo(BluetoothAddress address)
        {
            if (address == null)
                throw new ArgumentNullException("address");
            DeviceAddress = address;
            Refresh();
        }

        /// <summary>
        /// Relit le nom et l'état de l'appareil.
        /// </summary>
        public void Refresh()
        {
            DeviceName = Portee.Nom(DeviceAddress) ?? DeviceAddress.ToString();
            lock (Portee.Appaires)
            {
                Authenticated = Portee.Appaires.Contains(DeviceAddress);
                Connected = Portee.Connectes.Contains(DeviceAddress);
            }
        }

        /// <summary>
        /// Enregistre le nom courant ; l'état vient ensuite de Refresh.
        /// </summary>
        public void Update()
        {
            Refresh();
        }

        /// <summary>
        /// Active ou coupe un service de l'appareil appairé (par exemple son port série).
        /// </summary>
        public void SetServiceState(Guid service, bool state)
        {
            if (!Authenticated)
                throw new SocketException(10051);
            if (state)
                services.Add(service);
            else
                services.Remove(service);
        }
    }

    /// <summary>
    /// Client Bluetooth : découverte des appareils à portée et connexion à un service.
    /// </summary>
    public class BluetoothClient : IDisposable
    {
        private BluetoothAddress connecte;

        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices)
        {
            List<BluetoothDeviceInfo> trouves = new List<BluetoothDeviceInfo>();
            foreach (KeyValuePair<string, BluetoothAddress> appareil in Portee.Liste())
            {
                if (trouves.Count >= maxDevices)
                    break;
                trouves.Add(new BluetoothDeviceInfo(appareil.Value));
            }
            return trouves.ToArray();
        }

        /// <summary>
        /// Échoue comme un socket (hôte injoignable) quand l'appareil n'est pas à portée.
        /// </summary>
        public void Connect(BluetoothAddress address, Guid service)
        {
            if (address == null)
                throw new ArgumentNullException("address");
            if (Portee.Nom(address) == null)
                throw new SocketException(10065);
            Close();
            lock (Portee.Appaires)
                Portee.Connectes.Add(address);
            connecte = address;
        }

        public void Close()
        {
            if (connecte != null)
            {
                lock (Portee.Appaires)
                    Portee.Connectes.Remove(connecte);
                connecte = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}

namespace InTheHand.Windows.Forms
{
    using InTheHand.Net.Sockets;

    /// <summary>
    /// Boîte de choix d'un appareil parmi ceux découverts.
    /// </summary>
    public class SelectBluetoothDeviceDialog : CommonDialog
    {
        public BluetoothDeviceInfo SelectedDevice { get; private set; }

        public override void Reset()
        {
            SelectedDevice = null;
        }

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            BluetoothDeviceInfo[] appareils = new BluetoothClient().DiscoverDevices(255);
            using (Form fenetre = new Form())
            using (ListBox liste = new ListBox())
            using (Button ok = new Button())
            {
                fenetre.Text = "Select Bluetooth Device";
                fenetre.StartPosition = FormStartPosition.CenterParent;
                fenetre.ClientSize = new System.Drawing.Size(300, 240);
                liste.SetBounds(8, 8, 284, 190);
                foreach (BluetoothDeviceInfo appareil in appareils)
                    liste.Items.Add(appareil.DeviceName);
                ok.Text = "OK";
                ok.SetBounds(217, 206, 75, 26);
                ok.DialogResult = DialogResult.OK;
                fenetre.AcceptButton = ok;
                fenetre.Controls.Add(liste);
                fenetre.Controls.Add(ok);
                if (fenetre.ShowDialog(Control.FromHandle(hwndOwner)) != DialogResult.OK || liste.SelectedIndex < 0)
                    return false;
                SelectedDevice = appareils[liste.SelectedIndex];
                return true;
            }
        }
    }
}
