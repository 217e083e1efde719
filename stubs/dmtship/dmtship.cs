// Stand-in for the store's front end (dmtship.exe), another program: as the front end it is the
// Remoting client of the service. It prints the service's counts, and with an argument sets
// SendFlag to it (1 starts a session).
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

static class Program
{
    static void Main(string[] args)
    {
        ChannelServices.RegisterChannel(new TcpClientChannel(), false);
        NorleRio.CommObject comm = (NorleRio.CommObject)Activator.GetObject(typeof(NorleRio.CommObject), "tcp://localhost:8082/CommService");
        if (args.Length > 0)
        {
            comm.SendFlag = int.Parse(args[0]);
        }
        Console.WriteLine("AddressCount {0}", comm.AddressCount);
        Console.WriteLine("CustomerCount {0}", comm.CustomerCount);
        Console.WriteLine("FileCount {0}", comm.FileCount);
        Console.WriteLine("MessageCount {0}", comm.MessageCount);
    }
}
