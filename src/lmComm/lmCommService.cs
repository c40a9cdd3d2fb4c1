/*
 * The link to the DSP device: one TCP connection to the host and port of lmConfig, carrying text
 * lines. Every request is one line and the device answers "OK ..." or "ERR ..."; READ is answered
 * with the device's data lines and a closing "END". Connect, device mode and download run on a
 * worker thread, report progress through the output handler and end through the connect-end
 * handler. While online, a PING each second watches the connection and a lost one is reported
 * through the offline handler. Parameter and EQ changes are sent as they are made while a device
 * is connected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using lmCore;
using lmUtility;

namespace lmComm
{
    public enum lmCommProcess
    {
        Connect,
        CallDeviceMode,
        DownloadData,
    }

    public class lmCommService
    {
        private static lmCommService instance;

        public static int Timeout = 3000;
        public static int PingInterval = 1000;

        private OutputInfoHandler outputInfo;
        private ConnectEndHandler connectEnd;
        private OfflineHandler offline;

        private readonly object sync = new object();
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;
        private int onlineGeneration;
        private bool isOnline;

        public static lmCommService GetInstance()
        {
            if (instance == null)
                instance = new lmCommService();
            return instance;
        }

        public bool deviceIsConnected
        {
            get { return client != null; }
        }

        public void RegisterOutputInfoHandler(OutputInfoHandler handler)
        {
            outputInfo += handler;
        }

        public void RegisterConnectEnd(ConnectEndHandler handler)
        {
            connectEnd += handler;
        }

        public void RegisterOfflineHandler(OfflineHandler handler)
        {
            offline += handler;
        }

        public void StartConnect()
        {
            lmConfig config = lmConfig.GetInstance();
            Run(lmCommProcess.Connect, delegate
            {
                Output(Text("Connecting", config.deviceHost, config.devicePort));
                Open(config.deviceHost, config.devicePort);
                Output(Text("Connected", Request("HELLO").Substring(2).Trim()));
                ReadAll();
            });
        }

        public void StartCallDeviceMode(int modeIndex)
        {
            Run(lmCommProcess.CallDeviceMode, delegate
            {
                Output(Text("SwitchingMode", modeIndex + 1));
                Request("MODE " + modeIndex);
                lmModules.GetInstance().system.deviceMode = (short)modeIndex;
                ReadAll();
            });
        }

        public void StartDownloadData2Device()
        {
            Run(lmCommProcess.DownloadData, delegate
            {
                List<string> lines = new List<string>(lmModules.GetInstance().Export());
                Output(Text("Downloading", lines.Count));
                lock (sync)
                {
                    foreach (string line in lines)
                        Request(line);
                }
            });
        }

        /// <summary>
        /// Runs one process on a worker thread. A failed connect closes the link again; any
        /// failure is reported as a line and as a false end.
        /// </summary>
        private void Run(lmCommProcess process, ThreadStart work)
        {
            Thread thread = new Thread(delegate ()
            {
                bool ok = true;
                try
                {
                    work();
                    Output(Text("Done"));
                }
                catch (Exception ex)
                {
                    ok = false;
                    Output(Text("CommFailed", ex.GetBaseException().Message));
                    if (process == lmCommProcess.Connect || !(ex is InvalidDataException))
                        Close();
                }
                if (connectEnd != null)
                    connectEnd(ok, process);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Open(string host, int port)
        {
            TcpClient c = new TcpClient();
            if (!c.ConnectAsync(host, port).Wait(Timeout))
            {
                c.Close();
                throw new TimeoutException(host + ":" + port);
            }
            c.ReceiveTimeout = Timeout;
            c.SendTimeout = Timeout;
            NetworkStream stream = c.GetStream();
            lock (sync)
            {
                reader = new StreamReader(stream);
                writer = new StreamWriter(stream);
                writer.AutoFlush = true;
                writer.NewLine = "\n";
                client = c;
            }
        }

        /// <summary>
        /// Reads all the device holds into the modules.
        /// </summary>
        private void ReadAll()
        {
            Output(Text("ReadingData"));
            lock (sync)
            {
                Write("READ");
                string line;
                while ((line = ReadLine()) != "END")
                    lmModules.GetInstance().Import(line);
            }
        }

        /// <summary>
        /// One request and its answer. A refused request throws InvalidDataException; a broken
        /// link throws IOException.
        /// </summary>
        private string Request(string line)
        {
            lock (sync)
            {
                Write(line);
                string answer = ReadLine();
                if (!answer.StartsWith("OK"))
                    throw new InvalidDataException(answer);
                return answer;
            }
        }

        private void Write(string line)
        {
            if (writer == null)
                throw new IOException("not connected");
            writer.WriteLine(line);
        }

        private string ReadLine()
        {
            string line = reader.ReadLine();
            if (line == null)
                throw new IOException("connection closed");
            return line;
        }

        private void Close()
        {
            lock (sync)
            {
                if (client != null)
                    client.Close();
                client = null;
                reader = null;
                writer = null;
            }
        }

        public void StartOnline()
        {
            int generation;
            lock (sync)
            {
                isOnline = true;
                generation = ++onlineGeneration;
            }
            Thread thread = new Thread(delegate ()
            {
                while (true)
                {
                    Thread.Sleep(PingInterval);
                    lock (sync)
                    {
                        if (!isOnline || generation != onlineGeneration)
                            return;
                    }
                    if (!Send("PING"))
                        return;
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void StopOnline()
        {
            lock (sync)
            {
                isOnline = false;
            }
        }

        public void Disconnect()
        {
            StopOnline();
            Close();
        }

        public void StopService()
        {
            Disconnect();
        }

        public void UpdateModuleEQ(int moduleIndex, lmEQ.lmEQ eq)
        {
            Send(lmModuleBase.FormatEQ(moduleIndex, eq));
        }

        public void UpdateModuleParam(int moduleIndex, string name, int value)
        {
            Send(lmModuleBase.FormatParam(moduleIndex, name, value));
        }

        /// <summary>
        /// Sends a line while a device is connected. A broken link is closed and reported offline;
        /// a refused line only is not applied on the device.
        /// </summary>
        private bool Send(string line)
        {
            if (!deviceIsConnected)
                return false;
            try
            {
                Request(line);
                return true;
            }
            catch (InvalidDataException)
            {
                return true;
            }
            catch (Exception)
            {
                bool wasConnected = deviceIsConnected;
                Disconnect();
                if (wasConnected && offline != null)
                    offline();
                return false;
            }
        }

        private void Output(string info)
        {
            if (outputInfo != null)
                outputInfo(info);
        }

        private static string Text(string key, params object[] args)
        {
            return string.Format(lmResource.GetInstance()._strDict[key], args);
        }
    }
}
