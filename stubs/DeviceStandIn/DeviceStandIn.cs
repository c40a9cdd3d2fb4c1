/*
 * STAND-IN for the DSP device, which is hardware and is not here. It listens on this machine only
 * (127.0.0.1, port 5025 or the first argument) and speaks the line protocol of lmComm: HELLO,
 * PING, MODE n, READ (answered by the held lines and END), and the "P ..." and "EQ ..." lines
 * that set a parameter or a band. It keeps what it is sent, one store per device mode, prints
 * each line it stores, and answers READ with the store of the current mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    public class DeviceStandIn
    {
        public const int ModeCount = 5;

        private readonly TcpListener listener;
        private readonly List<SortedDictionary<string, string>> stores = new List<SortedDictionary<string, string>>();
        private int mode;
        public bool Verbose = true;

        public DeviceStandIn(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            for (int i = 0; i < ModeCount; i++)
                stores.Add(new SortedDictionary<string, string>());
        }

        public static void Main(string[] args)
        {
            DeviceStandIn device = new DeviceStandIn(args.Length > 0 ? int.Parse(args[0]) : 5025);
            device.Start();
            Console.WriteLine("DSP device stand-in listening on 127.0.0.1:" + ((IPEndPoint)device.listener.LocalEndpoint).Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        /// <summary>
        /// The line held under a key of the current mode ("P 1 hpfFreq", "EQ 1 0 3"), or null.
        /// </summary>
        public string Held(string key)
        {
            lock (stores)
            {
                string line;
                return stores[mode].TryGetValue(key, out line) ? line : null;
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread thread = new Thread(delegate () { Serve(client); });
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    writer.NewLine = "\n";
                    writer.AutoFlush = true;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        writer.WriteLine(Answer(line.Trim()));
                }
            }
            catch (IOException)
            {
            }
        }

        public string Answer(string line)
        {
            string[] parts = line.Split(' ');
            lock (stores)
            {
                switch (parts[0])
                {
                    case "HELLO":
                        return "OK DSP device stand-in";
                    case "PING":
                        return "OK";
                    case "MODE":
                        int m;
                        if (parts.Length != 2 || !int.TryParse(parts[1], out m) || m < 0 || m >= ModeCount)
                            return "ERR bad mode";
                        mode = m;
                        return "OK";
                    case "READ":
                        List<string> lines = new List<string>(stores[mode].Values);
                        lines.Add("END");
                        return string.Join("\n", lines.ToArray());
                    case "P":
                        return Store(parts, 4, 3);
                    case "EQ":
                        return Store(parts, 9, 4);
                    default:
                        return "ERR unknown request";
                }
            }
        }

        /// <summary>
        /// Keeps a line of the given length under its first keyLength words.
        /// </summary>
        private string Store(string[] parts, int length, int keyLength)
        {
            if (parts.Length != length)
                return "ERR bad line";
            string line = string.Join(" ", parts);
            stores[mode][string.Join(" ", parts, 0, keyLength)] = line;
            if (Verbose)
                Console.WriteLine("mode " + (mode + 1) + ": " + line);
            return "OK";
        }
    }
}
