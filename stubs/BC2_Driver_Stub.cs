// Stand-in for the BC2 count driver (no driver is attached here): a plain TCP server on
// 127.0.0.1 that answers the line protocol the way Counter_Display_BC2 uses it
// (see README). Lines typed on standard input go to every client as they are.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BC2_Driver_Stub
{
    public class BC2_Driver
    {
        private static readonly string[] Setting_Keys = { "R", "P", "n", "c", "C", "t", "r", "d", "U", "o", "G" };

        private readonly string driver_type;
        private readonly Hashtable setting = new Hashtable();
        private readonly ArrayList clients = new ArrayList();
        private TcpListener listener;

        public BC2_Driver(string type)
        {
            driver_type = type;
            string[] values = { "5", "0", "5", type == "Pulse" ? "67" : "30", type == "Pulse" ? "120" : "80", "10", "4", "03", "3", "0", "0" };
            for (int n = 0; n < Setting_Keys.Length; n++)
            {
                setting[Setting_Keys[n]] = values[n];
            }
            setting["a"] = "1";
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(Accept_Loop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        /// <summary>
        /// Sends a line to every connected client as it is
        /// </summary>
        public void Play(string line)
        {
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    Write(client, line);
                }
            }
        }

        private void Accept_Loop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                    {
                        clients.Add(client);
                    }
                    Thread thread = new Thread(Client_Loop);
                    thread.IsBackground = true;
                    thread.Start(client);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Client_Loop(object obj)
        {
            TcpClient client = (TcpClient)obj;
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    foreach (string answer in Answer(line.Trim()))
                    {
                        Write(client, answer);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (clients)
            {
                clients.Remove(client);
            }
            client.Close();
        }

        private static void Write(TcpClient client, string line)
        {
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(line + "\n");
                client.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The driver's answers to one command line
        /// </summary>
        public ArrayList Answer(string line)
        {
            ArrayList answers = new ArrayList();
            lock (setting)
            {
                if (line == "INIT")
                {
                    answers.Add("TYPE:" + driver_type);
                    Add_Settings(answers);
                }
                else if (line == "QT")
                {
                    answers.Add("TYPE:" + driver_type);
                }
                else if (line == "QS")
                {
                    Add_Settings(answers);
                }
                else if (line == "SL")
                {
                    answers.Add("SL");
                }
                else if (line.Length >= 2 && line[0] == 'Q' && setting.ContainsKey(line.Substring(1, 1)))
                {
                    answers.Add("A" + line.Substring(1, 1) + ":" + setting[line.Substring(1, 1)]);
                }
                else if (line.Length >= 3 && line[0] == 'S' && line[2] == ':' && setting.ContainsKey(line.Substring(1, 1)))
                {
                    string key = line.Substring(1, 1);
                    setting[key] = line.Substring(3);
                    answers.Add("A" + key + ":" + setting[key]);
                    if (key == "R")
                    {
                        answers.Add("Ac:" + setting["c"]);
                        answers.Add("AC:" + setting["C"]);
                    }
                }
            }
            return answers;
        }

        private void Add_Settings(ArrayList answers)
        {
            foreach (string key in Setting_Keys)
            {
                answers.Add("A" + key + ":" + setting[key]);
            }
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2 || (args[1] != "Timer" && args[1] != "Pulse"))
            {
                Console.Error.WriteLine("usage: mono BC2_Driver_Stub.exe <port> <Timer|Pulse>");
                Environment.Exit(2);
            }

            BC2_Driver driver = new BC2_Driver(args[1]);
            driver.Start(int.Parse(args[0]));
            Console.Error.WriteLine("BC2 driver stand-in (" + args[1] + ") on 127.0.0.1:" + driver.Port);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                driver.Play(line);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
