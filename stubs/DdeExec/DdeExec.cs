// Stand-in for the Windows shell sending the DDE command of a file association (ddeexec), which
// this machine lacks: "mono DdeExec.exe SERVICE TOPIC COMMAND" sends COMMAND to the DDE server of
// SERVICE/TOPIC through the NDde stand-in, prints the DDE code it answered (0 = processed) and
// ends with 0 when the command was processed.
using System;
using NDde;
using NDde.Client;

static class DdeExec
{
    static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("DdeExec SERVICE SUJET COMMANDE");
            return 2;
        }
        try
        {
            using (DdeClient dde = new DdeClient(args[0], args[1]))
            {
                dde.Connect();
                int code = dde.TryExecute(args[2], 5000);
                dde.Disconnect();
                Console.WriteLine(code);
                return code == 0 ? 0 : 1;
            }
        }
        catch (DdeException err)
        {
            Console.Error.WriteLine(err.Message);
            return 1;
        }
    }
}
