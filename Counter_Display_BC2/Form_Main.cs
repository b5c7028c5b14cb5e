/*
 * Main window that reads a key=value manage file, creates one BcChannelControl per channel and
 * lays them out in a grid of up to four columns. With serial communication the Channel key sets
 * the channel count. With TCP_IP each Device line gives one channel and one background thread that
 * connects, retries every three seconds after a failed connect, and reads newline-terminated
 * lines. Received lines pass through a synchronized queue for each device and are handed to the
 * channel on the UI thread, and a channel's outgoing messages are written to that device's socket.
 * Closing the form sets a flag that stops the reconnect loops, and closes serial ports and
 * sockets.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WinForm_Class_BC2;

namespace Counter_Display_BC2
{
    public partial class Form_Main : Form
    {
        #region Public variables

        /// <summary>
        /// One entry per Device line of the manage file, indexed like Channel in TCP_IP mode. host
        /// and port come from the file. sock is set only on the UI thread by TCP_Connect_Proc and
        /// is null while disconnected. Once release is true, the connect thread does not reconnect.
        /// Because this is a struct, its fields are changed through tcp_ip_info[n] itself, since a
        /// copy taken into a local would not write back.
        /// </summary>
        public struct TCPIP_INFO
        {
            public string host;
            public int port;
            public Socket sock;
            public bool release;
        }

        /// <summary>
        /// These defaults stay when the manage file lacks the key, and Save_Managefile writes these
        /// fields back under the same key names.
        /// </summary>
        public string Setting_Driver_Type = "Timer";
        public string Setting_File = "";
        public string Setting_Model = "";
        public BcChannelControl.METHOD Comm_Method = BcChannelControl.METHOD.SERIAL;
        /// <summary>
        /// Stays empty unless Read_Managefile finds Device lines, so with no manage file TCP_IP
        /// mode gets zero channels and the closing loop has no sockets to close.
        /// </summary>
        public TCPIP_INFO[] tcp_ip_info = new TCPIP_INFO[0];
        /// <summary>
        /// Decodes received lines and encodes sent messages, so both directions share one encoding.
        /// </summary>
        public Encoding tcp_enc = Encoding.GetEncoding("UTF-8");

        #endregion

        #region Private valiables

        /// <summary>
        /// Milliseconds to wait after a failed connect before trying again.
        /// </summary>
        private const int TCP_Retry_Time = 3000;

        private string Manage_File;
        private BcChannelControl.Model_VER Model_Ver = BcChannelControl.Model_VER.NORMAL;
        private int Channel_Num = 1;
        private string Data_Folder = "";
        private BcChannelControl[] Channel;
        private Form_Set_Special frm_Set;
        /// <summary>
        /// Set on the UI thread when the form closes and read by every connect thread in its loop
        /// condition, so a thread stops at its next reconnect rather than at once.
        /// </summary>
        private bool close_flag;
        /// <summary>
        /// One synchronized queue per device, created in Form_Main_Shown only in TCP_IP mode:
        /// connect threads enqueue lines and the UI thread dequeues them.
        /// </summary>
        private Queue[] tcp_rcv_queue;

        /// <summary>
        /// Delegates that move calls from worker threads onto the UI thread through Invoke and
        /// BeginInvoke.
        /// </summary>
        private delegate void TCP_Rcv_Delegate(int n);
        private delegate void TCP_Connect_Delegate(int n, Socket sock);
        private delegate void Port_Abort_Delegate(BcChannelControl channel, string portname);

        #endregion

        public Form_Main(string manage_file)
        {
            InitializeComponent();

            Manage_File = manage_file;
            // The manage file is read before any channel is built, because the channel count,
            // model version, data folder and communication method all come from it.
            Read_Managefile();

            int num = Channel_Num;
            // In TCP_IP mode the Channel key is ignored and there is one channel per Device entry,
            // so channel n and tcp_ip_info[n] always describe the same device.
            if (Comm_Method == BcChannelControl.METHOD.TCP_IP)
            {
                num = tcp_ip_info.Length;
            }

            Channel = new BcChannelControl[num];
            for (int n = 0; n < num; n++)
            {
                Channel[n] = new BcChannelControl(Model_Ver);
                Channel[n].SetFolder = Data_Folder;
                Channel[n].GuideMessage += new BcChannelControl.GuideDelegate(Channel_GuideMessage);
                Channel[n].Aborted += new BcChannelControl.AbortDelegate(Channel_Aborted);
                if (Comm_Method == BcChannelControl.METHOD.TCP_IP)
                {
                    // Remote_ID carries the device index back in the channel's events, which use
                    // it to find the socket in tcp_ip_info.
                    Channel[n].Remote_ID = n;
                    Channel[n].Set_Rmt_IP_Addr = tcp_ip_info[n].host + ":" + tcp_ip_info[n].port.ToString();
                    Channel[n].SendMessage += new BcChannelControl.SendDelegate(Channel_SendMessage);
                    Channel[n].Release_RmtTCP += new BcChannelControl.ReleaseDelegate(Channel_Release_RmtTCP);
                    Channel[n].DriverType_Change += new BcChannelControl.ChangeDelegate(Channel_DriverType_Change);
                }
                pnl_Channel.Controls.Add(Channel[n]);
            }

            // Skipped when there are no channels, since the sizing reads Channel[0]; this happens
            // in TCP_IP mode with no Device lines.
            if (num > 0)
            {
                // Example: 6 channels give col = 4 and row = (6 + 3) / 4 = 2, and 3 channels give
                // col = 3 and row = 1. The client area then fits col by row channels with their
                // margins, plus the menu strip, the status strip and 4 pixels.
                int col = Math.Min(num, 4);
                int row = (num + col - 1) / col;
                ClientSize = new System.Drawing.Size(col * (Channel[0].Width + Channel[0].Margin.Horizontal) + 4,
                    row * (Channel[0].Height + Channel[0].Margin.Vertical) + menuStrip1.Height + statusStrip1.Height + 4);
            }
        }

        #region Manage file

        //======================================
        //  Read_Managefile()
        //======================================
        private void Read_Managefile()
        {
            // Without the file the defaults stand: serial, one channel, no devices.
            if (!File.Exists(Manage_File))
            {
                return;
            }

            ArrayList devices = new ArrayList();
            foreach (string line in File.ReadAllLines(Manage_File))
            {
                // A line is split at its first '=', so a value may itself contain '='. Lines
                // without '=' and unknown keys are skipped. A repeated key overwrites the earlier
                // value, except Device, which collects every occurrence.
                int p = line.IndexOf('=');
                if (p < 0)
                {
                    continue;
                }

                string value = line.Substring(p + 1).Trim();
                switch (line.Substring(0, p).Trim())
                {
                    case "Comm_Method":
                        // Enum.Parse is case-sensitive here and throws on an unknown name, as
                        // int.Parse does for Channel, so a bad value ends the constructor with an
                        // exception.
                        Comm_Method = (BcChannelControl.METHOD)Enum.Parse(typeof(BcChannelControl.METHOD), value);
                        break;
                    case "Model_Version":
                        Model_Ver = (BcChannelControl.Model_VER)Enum.Parse(typeof(BcChannelControl.Model_VER), value);
                        break;
                    case "Channel":
                        Channel_Num = int.Parse(value);
                        break;
                    case "Device":
                        devices.Add(value);
                        break;
                    case "Data_Folder":
                        Data_Folder = value;
                        break;
                    case "Setting_File":
                        Setting_File = value;
                        break;
                    case "Setting_Driver_Type":
                        Setting_Driver_Type = value;
                        break;
                    case "Setting_Model":
                        Setting_Model = value;
                        break;
                }
            }

            tcp_ip_info = new TCPIP_INFO[devices.Count];
            for (int n = 0; n < devices.Count; n++)
            {
                string device = devices[n].ToString();
                int p = device.LastIndexOf(':');
                tcp_ip_info[n].host = device.Substring(0, p);
                tcp_ip_info[n].port = int.Parse(device.Substring(p + 1));
            }
        }

        //======================================
        //  Save_Managefile()
        //======================================
        public void Save_Managefile()
        {
            // Writes the same key=value lines that Read_Managefile parses, with one Device line
            // per tcp_ip_info entry, and replaces the whole file. Unknown keys and lines without
            // '=' from the old file are not kept.
            ArrayList lines = new ArrayList();
            lines.Add("Comm_Method=" + Comm_Method.ToString());
            lines.Add("Model_Version=" + Model_Ver.ToString());
            lines.Add("Channel=" + Channel_Num.ToString());
            for (int n = 0; n < tcp_ip_info.Length; n++)
            {
                lines.Add("Device=" + tcp_ip_info[n].host + ":" + tcp_ip_info[n].port.ToString());
            }
            lines.Add("Data_Folder=" + Data_Folder);
            lines.Add("Setting_File=" + Setting_File);
            lines.Add("Setting_Driver_Type=" + Setting_Driver_Type);
            lines.Add("Setting_Model=" + Setting_Model);

            File.WriteAllLines(Manage_File, (string[])lines.ToArray(typeof(string)));
        }

        #endregion

        #region Event control

        //======================================
        //  Form_Main_Shown
        //======================================
        private void Form_Main_Shown(object sender, EventArgs e)
        {
            for (int n = 0; n < Channel.Length; n++)
            {
                Channel[n].Set_Comm_Method(Comm_Method);
            }

            // The threads start here rather than in the constructor, because their Invoke and
            // BeginInvoke calls need the form's window handle, which exists once the form is
            // shown.
            if (Comm_Method == BcChannelControl.METHOD.TCP_IP)
            {
                tcp_rcv_queue = new Queue[tcp_ip_info.Length];
                for (int n = 0; n < tcp_ip_info.Length; n++)
                {
                    // Each queue is created before its thread starts, because the thread enqueues
                    // into it. Queue.Synchronized is needed because the worker enqueues while the
                    // UI thread dequeues.
                    tcp_rcv_queue[n] = Queue.Synchronized(new Queue());
                    Thread thread = new Thread(new ParameterizedThreadStart(TCP_Connect_Thread));
                    // A background thread does not keep the process alive after the form closes.
                    thread.IsBackground = true;
                    // The device index is the thread's argument and selects both its tcp_ip_info
                    // entry and its queue.
                    thread.Start(n);
                }
            }
        }

        //======================================
        //  Form_Main_FormClosing
        //======================================
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set first so that connect threads stop reconnecting once their current connection
            // ends.
            close_flag = true;

            for (int n = 0; n < Channel.Length; n++)
            {
                if (Channel[n].SerialStatus)
                {
                    Channel[n].Serial_Close();
                }
            }

            // Closing each socket ends the blocking read in its connect thread.
            for (int n = 0; n < tcp_ip_info.Length; n++)
            {
                if (tcp_ip_info[n].sock != null)
                {
                    tcp_ip_info[n].sock.Close();
                }
            }
        }

        //======================================
        //  mnu_Setting_Click
        //======================================
        private void mnu_Setting_Click(object sender, EventArgs e)
        {
            // frm_Set is non-null only while this modal dialog is open, so connection and receive
            // events reach the dialog only then. It is cleared after Dispose so that none reach a
            // disposed form.
            frm_Set = new Form_Set_Special();
            frm_Set.ShowDialog(this);
            frm_Set.Dispose();
            frm_Set = null;
        }

        private void Channel_GuideMessage(object sender, string message)
        {
            stb_Guide_Msg.Text = message;
        }

        #endregion

        #region Serial port

        private void Channel_Aborted(object sender, string portname)
        {
            // BeginInvoke posts the port close and the message box to the UI thread and returns at
            // once, so whatever raised Aborted is not held while the message box is open.
            this.BeginInvoke(new Port_Abort_Delegate(Port_Abort_Proc), sender, portname);
        }

        private void Port_Abort_Proc(BcChannelControl channel, string portname)
        {
            channel.Serial_Close();
            COM_Abort_Process(portname);
        }

        //======================================
        //  COM_Abort_Process
        //======================================
        public void COM_Abort_Process(string portname)
        {
            string mes = "The connection of " + portname + " port was lost.\t\r\nPlease check the " + portname + " port.";
            MessageBox.Show(mes, "COM Port", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion

        #region TCP / IP

        //======================================
        //  TCP_Connect_Thread (one a device)
        //======================================
        private void TCP_Connect_Thread(object obj)
        {
            // n is the device index passed from Form_Main_Shown.
            int n = (int)obj;

            try
            {
                // Both flags are checked only between connections. While connected, the thread
                // stays in its read until the connection ends or the socket is closed, as
                // FormClosing and Channel_Release_RmtTCP do.
                while (!close_flag && !tcp_ip_info[n].release)
                {
                    TcpClient client = new TcpClient();
                    try
                    {
                        client.Connect(tcp_ip_info[n].host, tcp_ip_info[n].port);
                    }
                    catch (SocketException)
                    {
                        client.Close();
                        // After a refused or failed connect, the thread waits TCP_Retry_Time (3000
                        // ms) and tries again.
                        Thread.Sleep(TCP_Retry_Time);
                        continue;
                    }

                    // Invoke waits until the UI thread has stored the socket, so Channel[n] has it
                    // before any received line is handed on.
                    this.Invoke(new TCP_Connect_Delegate(TCP_Connect_Proc), n, client.Client);
                    try
                    {
                        StreamReader sr = new StreamReader(client.GetStream(), tcp_enc);
                        string line;
                        // ReadLine returns null when the device closes the connection.
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line != "")
                            {
                                //Lines are handed on in order through the queue
                                tcp_rcv_queue[n].Enqueue(line);
                                // Each line posts one TCP_Rcv_Proc call, but each call drains the
                                // whole queue, so later calls may find the queue empty.
                                this.BeginInvoke(new TCP_Rcv_Delegate(TCP_Rcv_Proc), n);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    // However reading ends, the loss is reported synchronously. The loop then
                    // reconnects at once without the retry wait, unless close_flag or release is
                    // set.
                    client.Close();
                    this.Invoke(new TCP_Connect_Delegate(TCP_Connect_Proc), n, null);
                }
            }
            catch (Exception ex)
            {
                //The window is closed
                Console.WriteLine(ex.Message);
            }
        }

        //======================================
        //  TCP_Connect_Proc (sock = null : lost)
        //======================================
        private void TCP_Connect_Proc(int n, Socket sock)
        {
            // Runs on the UI thread through Invoke. A null sock marks the device disconnected in
            // both tcp_ip_info and the channel.
            tcp_ip_info[n].sock = sock;
            Channel[n].MySocket = sock;

            if (sock != null)
            {
                Channel[n].rcv_Message("Connected.", true);
                if (frm_Set != null)
                {
                    // The dialog numbers devices from 1, hence n + 1.
                    frm_Set.TCP_Connect(n + 1);
                }
            }
            else
            {
                // Lines still queued are delivered before the loss message, so they appear in the
                // order they were received.
                TCP_Rcv_Proc(n);
                Channel[n].rcv_Message("Connection lost.", false);
                if (frm_Set != null)
                {
                    frm_Set.TCP_Disconect(n + 1);
                }
            }
        }

        private void TCP_Rcv_Proc(int n)
        {
            while (tcp_rcv_queue[n].Count > 0)
            {
                string msg = (string)tcp_rcv_queue[n].Dequeue();
                Channel[n].rcv_Message(msg, false);
                if (frm_Set != null)
                {
                    frm_Set.TCP_Rcv_Msg(n + 1, msg);
                }
            }
        }

        private void Channel_SendMessage(object sender, string message)
        {
            // Remote_ID selects the device. While the device is not connected, sock is null and
            // the message is dropped.
            Socket sock = tcp_ip_info[((BcChannelControl)sender).Remote_ID].sock;
            try
            {
                if (sock != null)
                {
                    // A newline ends each message, the same framing used for received lines.
                    sock.Send(tcp_enc.GetBytes(message + "\n"));
                }
            }
            catch (Exception ex)
            {
                // A failed send is only written to the console.
                Console.WriteLine(ex.Message);
            }
        }

        private void Channel_Release_RmtTCP(object sender, int no)
        {
            // release is set before the socket is closed. When the connect thread's read then
            // ends, the thread reports the loss and leaves its loop instead of reconnecting.
            tcp_ip_info[no].release = true;
            if (tcp_ip_info[no].sock != null)
            {
                tcp_ip_info[no].sock.Close();
            }
        }

        //======================================
        //  First TYPE handshake of the channel is done
        //======================================
        private void Channel_DriverType_Change(object sender, EventArgs e)
        {
            BcChannelControl channel = (BcChannelControl)sender;
            // The connected message is repeated only while the device has a socket.
            if (tcp_ip_info[channel.Remote_ID].sock != null)
            {
                channel.rcv_Message("Connected.", false);
            }
        }

        #endregion
    }
}
