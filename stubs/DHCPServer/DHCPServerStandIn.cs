// Stand-in for a DHCP server on the network: a console program that answers each DHCPDISCOVER
// coming from a loopback address with an offer naming itself (option 54), the subnet mask
// (option 1) and the lease time (option 51). It uses the network manager's own DHCP message
// classes and never answers or sends to any other address.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using HiQnetNetworkManager;

namespace DHCPServerStandIn
{
    public class Server
    {
        private const int BOOTP_SERVER_PORT = 67;
        private const byte DHCPDISCOVER = 1;
        private const byte DHCPOFFER = 2;

        private readonly IPAddress _address;
        private readonly IPAddress _mask;
        private readonly uint _leaseSeconds;
        private UdpClient _socket;

        public Server(IPAddress address, IPAddress mask, uint leaseSeconds)
        {
            _address = address;
            _mask = mask;
            _leaseSeconds = leaseSeconds;
        }

        /// <summary>
        /// Listens on port 67 for the broadcasts a DHCP client sends.
        /// </summary>
        public void Start()
        {
            _socket = new UdpClient();
            _socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _socket.Client.Bind(new IPEndPoint(IPAddress.Any, BOOTP_SERVER_PORT));
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _socket.Close();
        }

        private void Serve()
        {
            while (true)
            {
                IPEndPoint client = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try
                {
                    request = _socket.Receive(ref client);
                }
                catch (Exception)
                {
                    return;
                }
                if (!IPAddress.IsLoopback(client.Address))
                    continue;
                try
                {
                    byte[] offer = Offer(request);
                    if (offer != null)
                    {
                        _socket.Send(offer, offer.Length, client);
                        Console.WriteLine("OFFER to " + client);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// The offer answering a discover, or null for any other message.
        /// </summary>
        private byte[] Offer(byte[] request)
        {
            DHCPMessage message = new DHCPMessage();
            message.FromByteArray(request);
            bool discover = false;
            foreach (DHCPOption option in message.options)
                discover |= option.option == 53 && option.value[0] == DHCPDISCOVER;
            if (!discover)
                return null;

            byte[] lease = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)_leaseSeconds));
            message.op = 2;
            message.options = new[]
            {
                Option(53, new[] { DHCPOFFER }),
                Option(54, _address.GetAddressBytes()),
                Option(1, _mask.GetAddressBytes()),
                Option(51, lease)
            };
            return message.ToByteArray();
        }

        private static DHCPOption Option(byte code, byte[] value)
        {
            DHCPOption option = new DHCPOption();
            option.option = code;
            option.length = (byte)value.Length;
            option.value = value;
            return option;
        }

        /// <summary>
        /// Arguments: the address the offers name, the subnet mask and the lease in seconds
        /// (defaults 127.0.0.9, 255.0.0.0, 3600). Runs until a line "quit" or the end of input.
        /// </summary>
        public static int Main(string[] args)
        {
            Server server = new Server(IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.9"),
                IPAddress.Parse(args.Length > 1 ? args[1] : "255.0.0.0"), args.Length > 2 ? uint.Parse(args[2]) : 3600);
            server.Start();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
            }
            server.Stop();
            return 0;
        }
    }
}
