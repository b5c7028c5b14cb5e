/*
 * Declares the event callback signatures and two option enums nested in BcChannelControl; METHOD
 * picks TCP/IP or serial transport, and Model_VER picks normal or demo mode.
 */
using System.Windows.Forms;
using System;
using System.Net.Sockets;
using System.IO.Ports;

namespace WinForm_Class_BC2
{
    public partial class BcChannelControl : UserControl
    {

        public delegate void ChangeDelegate(object sender, EventArgs e);
        public delegate void ReleaseDelegate(object sender, int no);
        public delegate void AbortDelegate(object sender, string portname);
        public delegate void IgnoreDelegate(object sender, string portname);
        public delegate void GuideDelegate(object sender, string message);
        public delegate void SendDelegate(object sender, string message);

        public enum METHOD : int
        {
            /// <summary>
            /// Pinned to 0, so SERIAL takes 1 and int casts stay fixed.
            /// </summary>
            TCP_IP = 0,
            SERIAL,
        }
        public enum Model_VER : int
        {
            NORMAL,
            DEMO
        }
        private delegate void Message_Byte_Delegate(byte[] data);
    }
}
