// Stand-in for the Regressi program, which this machine lacks. At its start it records its place
// under HKCU\Software\Regressi\Regressi "Path", where AlvaVio looks for Regressi.exe, and publishes
// the DDE service REGRESSI (topic ServeurDDE) through the NDde stand-in. Its window shows what it
// received: the text of a file given as argument (export to a Regressi file), or the clipboard's
// text on the command CLIP|ADD (export by DDE), which is also written on the standard output.
// When the service is already published by a running copy, it ends at once.
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NDde;
using NDde.Server;

static class Regressi
{
    class Serveur : DdeServer
    {
        private readonly TextBox recu;

        public Serveur(TextBox recu) : base("REGRESSI")
        {
            this.recu = recu;
        }

        protected override bool OnBeforeConnect(string topic)
        {
            return topic == "ServeurDDE";
        }

        protected override ExecuteResult OnExecute(DdeConversation conversation, string command)
        {
            if (command != "CLIP|ADD")
                return ExecuteResult.NotProcessed;
            // le presse-papier est lu après la réponse : l'expéditeur le sert depuis sa boucle de messages
            recu.BeginInvoke(new Action(() =>
            {
                recu.Text = Clipboard.GetText();
                Console.WriteLine(recu.Text);
            }));
            return ExecuteResult.Processed;
        }
    }

    [STAThread]
    static void Main(string[] args)
    {
        using (RegistryKey cle = Registry.CurrentUser.CreateSubKey("Software\\Regressi\\Regressi"))
            cle.SetValue("Path", Path.GetDirectoryName(Application.ExecutablePath) + "\\Regressi.exe");
        Form fenetre = new Form();
        fenetre.Text = "Regressi (stand-in)";
        TextBox recu = new TextBox();
        recu.Multiline = true;
        recu.ScrollBars = ScrollBars.Both;
        recu.Dock = DockStyle.Fill;
        fenetre.Controls.Add(recu);
        if (args.Length > 0)
            recu.Text = File.ReadAllText(args[0], System.Text.Encoding.GetEncoding(1252));    // fichiers Regressi : Windows-1252
        Serveur serveur = new Serveur(recu);
        try
        {
            serveur.Register();
        }
        catch (DdeException)
        {
            return;
        }
        Application.Run(fenetre);
        serveur.Unregister();
    }
}
