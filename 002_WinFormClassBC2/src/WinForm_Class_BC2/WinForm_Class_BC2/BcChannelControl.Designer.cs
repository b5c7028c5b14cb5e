using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
namespace WinForm_Class_BC2
{
	public partial class BcChannelControl : UserControl
	{
		public BcChannelControl(BcChannelControl.Model_VER model)
		{
			this.model_ver = model;
			if (this.model_ver == BcChannelControl.Model_VER.VER_1)
			{
				this.InitializeComponent();
				return;
			}
			this.InitializeComponent_2();
		}

		public string Driver_Type
		{
			get
			{
				return this.driver_type;
			}
			set
			{
				this.driver_type = value;
				if (this.driver_type == "Pulse")
				{
					this.lbl_CNT_T_Title.Text = "Count pulse(c/C)";
					this.label5.Text = "pulse";
					return;
				}
				this.lbl_CNT_T_Title.Text = "Count timer(c/C)";
				this.label5.Text = "ms";
			}
		}

		public event BcChannelControl.GuideDelegate GuideMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.guideHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.guideHandler -= value;
			}
		}

		private void Guide_Message(string message)
		{
			if (this.guideHandler != null)
			{
				this.guideHandler(this, message);
			}
		}

		public event BcChannelControl.ReleaseDelegate Release_RmtTCP
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.releaseHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.releaseHandler -= value;
			}
		}

		private void Release_rmt_TCP(int no)
		{
			if (this.releaseHandler != null)
			{
				this.releaseHandler(this, no);
				if (this.tcp_flag)
				{
					this.Message_String("Disconnected.");
				}
			}
		}

		public event BcChannelControl.SendDelegate SendMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.sendHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.sendHandler -= value;
			}
		}

		private void Send_Message(string message)
		{
			if (this.sendHandler != null)
			{
				this.sendHandler(this, message);
			}
		}

		public event BcChannelControl.ChangeDelegate DriverType_Change
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.driverTypeChangeHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.driverTypeChangeHandler -= value;
			}
		}

		private void Driver_Type_Change(EventArgs e)
		{
			if (this.driverTypeChangeHandler != null)
			{
				this.driverTypeChangeHandler(this, e);
			}
		}

		public event BcChannelControl.AbortDelegate Aborted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.abortHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.abortHandler -= value;
			}
		}

		private void Abort_Message(string portname)
		{
			if (this.abortHandler != null)
			{
				this.abortHandler(this, portname);
			}
		}

		public event BcChannelControl.IgnoreDelegate IgnoreDetected
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.ignoreHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ignoreHandler -= value;
			}
		}

		private void Ignore_Message(string portname)
		{
			if (this.ignoreHandler != null)
			{
				this.ignoreHandler(this, portname);
			}
		}

		public int Remote_ID
		{
			get
			{
				return this.remote_id;
			}
			set
			{
				this.remote_id = value;
			}
		}

		public string Set_Rmt_IP_Addr
		{
			get
			{
				return this.rmt_ip_addr;
			}
			set
			{
				this.rmt_ip_addr = value;
				if (value == "")
				{
					this.btn_Open.Enabled = false;
					this.btn_Open.BackColor = Color.PeachPuff;
					return;
				}
				this.btn_Open.Enabled = true;
				this.btn_Open.BackColor = Color.SandyBrown;
			}
		}

		public Socket MySocket
		{
			get
			{
				return this.mySock;
			}
			set
			{
				this.mySock = value;
			}
		}

		public void Set_Comm_Method(BcChannelControl.METHOD method)
		{
			this.comm_method = method;
			this.lst_Rcv_Msg.Items.Clear();
			for (int i = 0; i < this.lbl_Array.Length; i++)
			{
				this.lbl_Array[i].Text = "";
			}
			if (this.comm_method == BcChannelControl.METHOD.SERIAL)
			{
				this.label11.Text = "BC2-COM";
				this.label10.Text = this.label11.Text;
				this.cmb_Port.Items.Clear();
				this.tmr_Port_Check_Tick(this.tmr_Port_Check, new EventArgs());
				this.tmr_Port_Check.Enabled = true;
				this.pic_Win_No_1.Visible = false;
				this.pic_Win_No_2.Visible = false;
				this.lbl_Comm.Visible = true;
				this.cmb_Port.Visible = true;
				this.btn_Open.Text = "Connect";
				if (this.cmb_Port.Items.Count > 0)
				{
					this.btn_Open.Enabled = true;
					this.btn_Open.BackColor = Color.SandyBrown;
					return;
				}
				this.btn_Open.Enabled = false;
				this.btn_Open.BackColor = Color.PeachPuff;
				return;
			}
			else
			{
				this.tmr_Port_Check.Enabled = false;
				this.label11.Text = "BC2-LAN";
				this.label10.Text = this.label11.Text;
				this.tcp_flag = false;
				this.pic_Win_No_1.Visible = true;
				this.pic_Win_No_2.Visible = true;
				this.lbl_Comm.Visible = false;
				this.cmb_Port.Visible = false;
				this.btn_Open.Text = "Release";
				if (this.rmt_ip_addr == "")
				{
					this.btn_Open.Enabled = false;
					this.btn_Open.BackColor = Color.PeachPuff;
					return;
				}
				this.btn_Open.Enabled = true;
				this.btn_Open.BackColor = Color.SandyBrown;
				return;
			}
		}

		public string SetFolder
		{
			set
			{
				this.Folder = value;
			}
		}

		public void rcv_Message(string msg, bool first_rcv)
		{
			if (first_rcv)
			{
				this.First_Recieve();
			}
			base.BeginInvoke(new BcChannelControl.Message_String_Delegate(this.Message_String), new object[] { msg });
		}

		public bool SerialStatus
		{
			get
			{
				return this.sr_Port.Status == Serial_Port.Serial.STATUS.Open;
			}
		}

		public void Serial_Close()
		{
			this.Serial_Close_Proc();
			if (!this.tsl_Connect.Visible)
			{
				this.tsl_Connect_Click(this.tsl_Connect, new EventArgs());
			}
		}

		public bool port_Check
		{
			get
			{
				return this.tmr_Port_Check.Enabled;
			}
			set
			{
				this.tmr_Port_Check.Enabled = value;
			}
		}

		private void UserControl2_Load(object sender, EventArgs e)
		{
			if (this.comm_method == BcChannelControl.METHOD.SERIAL)
			{
				this.pic_Win_No_1.Visible = false;
				this.pic_Win_No_2.Visible = false;
			}
			else
			{
				this.pic_Win_No_1.Visible = true;
				this.pic_Win_No_2.Visible = true;
			}
			this.cmb_Rate.Text = "±5%";
			this.pnl_Base_Resize(this.pnl_Base, e);
			this.pnl_Data.Visible = false;
			this.pnl_Connect.Visible = false;
			this.pnl_Connect.BringToFront();
			this.lbl_Base_No.Text = "0";
			this.lbl_Count.Text = "0";
			this.lbl_Time.Text = "0";
			this.lbl_Result.Text = "";
			this.lbl_Channel.Visible = false;
			this.cmb_Set_Index.Visible = false;
			this.Count_Timer[0] = "";
			this.Count_Timer[1] = "";
			this.lbl_Array[0] = this.lbl_System_Use;
			this.lbl_Array[1] = this.lbl_Base_Count;
			this.lbl_Array[2] = this.lbl_Count_Timer;
			this.lbl_Array[3] = this.lbl_Work_Reset;
			this.lbl_Array[4] = this.lbl_REV_Timer;
			this.lbl_Array[5] = this.lbl_System_Set;
			this.lbl_Array[6] = this.lbl_Over_Short;
			this.lbl_Array[7] = this.lbl_Ope_Lock;
			this.lbl_Array[8] = this.lbl_Ignore_Time;
			this.pic_Array[0] = this.pic_Work;
			this.pic_Array[1] = this.pic_Lever_Ope;
			this.pic_Array[2] = this.pic_Lever;
			this.pic_Array[3] = this.pic_Torque;
			this.pic_Array[4] = this.pic_Reset;
			this.Set_Comm_Method(this.comm_method);
			this.cmb_Command.Items.Clear();
			for (int i = 0; i < this.command.Length; i++)
			{
				string setCommand = this.command[i].Replace("Q", "S") + ":";
				this.cmb_Command.Items.Add(setCommand);
				if (i < 3)
				{
					this.lbl_Array[i].Tag = setCommand;
					this.lbl_Array[i].Text = "";
				}
				else if (i >= 4)
				{
					this.lbl_Array[i - 1].Tag = setCommand;
					this.lbl_Array[i - 1].Text = "";
				}
			}
			if (this.comm_method == BcChannelControl.METHOD.SERIAL && this.btn_Open.Text == "DisConn.")
			{
				this.btn_Open_Click(this.btn_Open, e);
			}
			this.pnl_Connect.Visible = true;
			this.tsl_Connect_Click(this.tsl_Connect, e);
			this.sr_Port.ReceiveMessage += new Serial_Port.Serial.ReceiveDelegate(this.sr_Port_ReceiveMessage);
			this.sr_Port.Aborted += new Serial_Port.Serial.AbortDelegate(this.sr_Port_Aborted);
			this.tmr_TCP_Check.Interval = Conect_Check_Time;
			this.tmr_TCP_Check.Tick += new EventHandler(this.tmr_TCP_Check_Tick);
		}

		private void tmr_Port_Check_Tick(object sender, EventArgs e)
		{
			ArrayList removedPorts = new ArrayList();
			string[] portNames = SerialPort.GetPortNames();
			foreach (string item in this.cmb_Port.Items)
			{
				if (Array.IndexOf(portNames, item) < 0)
				{
					removedPorts.Add(item);
				}
			}
			if (removedPorts.Count > 0)
			{
				for (int i = 0; i < removedPorts.Count; i++)
				{
					this.cmb_Port.Items.Remove(removedPorts[i].ToString());
				}
				if (this.cmb_Port.Text == "")
				{
					if (this.btn_Open.Text == "DisConn.")
					{
						this.btn_Open_Click(this.btn_Open, e);
					}
					if (this.cmb_Port.Items.Count > 0)
					{
						this.cmb_Port.SelectedIndex = 0;
					}
					else
					{
						this.btn_Open.Enabled = false;
						this.btn_Open.BackColor = Color.Silver;
					}
				}
			}
			foreach (string portName in portNames)
			{
				if (this.cmb_Port.Items.IndexOf(portName) < 0)
				{
					this.cmb_Port.Items.Add(portName);
				}
			}
			if (this.cmb_Port.Text == "")
			{
				if (this.cmb_Port.Items.Count > 0)
				{
					this.cmb_Port.SelectedIndex = 0;
					this.btn_Open.Enabled = true;
					this.btn_Open.BackColor = Color.SandyBrown;
					return;
				}
				this.btn_Open.Enabled = false;
				this.btn_Open.BackColor = Color.Silver;
			}
		}

		private void tsl_Timer_Tick(object sender, EventArgs e)
		{
			Panel panel = (Panel)this.tsl_Timer.Tag;
			if (panel.Left - 50 > 0)
			{
				panel.Left -= 50;
				return;
			}
			panel.Left = 1;
			this.tsl_Timer.Enabled = false;
		}

		private void tsl_Data_Click(object sender, EventArgs e)
		{
			this.tsl_Data.Enabled = false;
			this.tsl_Connect.Enabled = true;
			this.pnl_Connect.Visible = false;
			this.pnl_Data.Visible = true;
			this.pnl_Data.Left = this.pnl_Connect.Width;
			this.pnl_Data.BringToFront();
			this.tsl_Timer.Tag = this.pnl_Data;
			this.tsl_Timer.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		private void tsl_Connect_Click(object sender, EventArgs e)
		{
			this.tsl_Connect.Enabled = false;
			this.tsl_Data.Enabled = true;
			this.pnl_Connect.Visible = true;
			this.pnl_Data.Visible = false;
			this.pnl_Connect.Left = this.pnl_Data.Width;
			this.pnl_Connect.BringToFront();
			this.tsl_Timer.Tag = this.pnl_Connect;
			this.tsl_Timer.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		private void tmr_Reset_Tick(object sender, EventArgs e)
		{
			Timer timer = (Timer)sender;
			timer.Enabled = false;
			PictureBox picture = (PictureBox)timer.Tag;
			picture.Tag = "Gray";
			picture.Refresh();
		}

		private void tmr_Response_Tick(object sender, EventArgs e)
		{
			this.tmr_Response.Enabled = false;
			this.Send_Command = new ArrayList();
			string message = "There is no response.\t\r\nPlease check the connection of the " + this.cmb_Port.Text + " port.\t";
			string caption = "Serial Port Connection";
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		private void btn_Open_Click(object sender, EventArgs e)
		{
			this.txt_Dummy.Focus();
			if (this.comm_method == BcChannelControl.METHOD.SERIAL)
			{
				if (this.btn_Open.Text == "Connect")
				{
					string message;
					try
					{
						this.port_name = this.cmb_Port.Text;
						if (!this.sr_Port.Open_Proc(this.port_name, 38400, Serial_Port.Serial.PARITY.None))
						{
							message = this.cmb_Port.Text + " can not open.\t";
							MessageBox.Show(message, "COM Port Open", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else if (this.SaveFile_Open_Close(true, this.cmb_Port.Text + "_"))
						{
							for (int i = 0; i < this.pic_Array.Length; i++)
							{
								this.pic_Array[i].Tag = "Gray";
								this.pic_Array[i].Refresh();
							}
							for (int i = 0; i < this.lbl_Array.Length; i++)
							{
								this.lbl_Array[i].BackColor = Color.White;
								this.lbl_Array[i].Text = "";
							}
							this.Initialize_Flag = false;
							this.ignore_detect = true;
							this.rcv_Msg = new ArrayList();
							this.Send_Command = new ArrayList();
							this.Send_Command.Add("INIT");
							this.btn_Open.Text = "DisConn.";
							this.btn_Clear_Click(sender, e);
							if (this.cmb_Command.Text != "")
							{
								this.btn_Send.Enabled = true;
								this.btn_Send.BackColor = Color.SandyBrown;
							}
							this.cmb_Set_Index.Enabled = true;
							this.cmb_Port.Enabled = false;
							this.lbl_Result.BackColor = Color.White;
							this.lbl_Count.Text = "0";
							this.lbl_Time.Text = "0";
							this.pic_Reset_Count.Tag = "Gray";
							this.pic_Reset_Count.Refresh();
							this.lst_Rcv_Msg.Items.Clear();
							this.Refresh();
							this.sr_Port.Buf_Clear();
							this.tmr_Response.Enabled = true;
							this.sr_Port.Send(this.Send_Command[0].ToString());
							this.btn_Open_MouseEnter(this.btn_Open, e);
						}
						else
						{
							this.Serial_Close_Proc();
							message = string.Format("Data collection file for {0:0} can not open.\r\nPlease connect again to close the file.\t\r\n\r\n{1:0}", this.port_name, this.FileName);
							string caption = string.Format("Data Collection file for {0:0}", this.port_name);
							MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					catch
					{
						message = this.cmb_Port.Text + "  can not open.\t\r\n\r\nPlease check " + this.cmb_Port.Text + " port.";
						MessageBox.Show(message, "COM Port Open", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.Serial_Close_Proc();
					}
				}
				else
				{
					this.Serial_Close_Proc();
					this.btn_Open_MouseEnter(this.btn_Open, e);
				}
			}
			else
			{
				this.btn_Open.Enabled = false;
				this.btn_Open.BackColor = Color.PeachPuff;
				this.Release_rmt_TCP(this.remote_id);
			}
		}

		private void btn_Open_MouseEnter(object sender, EventArgs e)
		{
			if (this.comm_method == BcChannelControl.METHOD.SERIAL)
			{
				if (this.btn_Open.Text == "Connect")
				{
					this.Guide_Message("Open the " + this.cmb_Port.Text + ".");
					this.Cursor = Cursors.Hand;
					return;
				}
				this.Guide_Message("Close the " + this.cmb_Port.Text + ".");
				this.Cursor = Cursors.Hand;
				return;
			}
			this.Guide_Message("Deallocate the connected equipment.");
			this.Cursor = Cursors.Hand;
		}

		private void Obj_MouseLeave(object sender, EventArgs e)
		{
			this.Guide_Message("");
			this.Cursor = Cursors.Default;
		}

		private void Serial_Close_Proc()
		{
			if (this.sr_Port.Status == Serial_Port.Serial.STATUS.Open)
			{
				this.sr_Port.Close_Proc();
			}
			this.btn_Open.Text = "Connect";
			for (int i = 0; i < this.lbl_Array.Length; i++)
			{
				this.lbl_Array[i].BackColor = Color.White;
			}
			this.cmb_Command.Text = "";
			this.cmb_Set_Index.Enabled = false;
			this.pic_Work.Tag = "Gray";
			this.pic_Work.Refresh();
			this.pic_Lever_Ope.Tag = "Gray";
			this.pic_Lever_Ope.Refresh();
			this.btn_Send.Enabled = false;
			this.btn_Send.BackColor = Color.PeachPuff;
			this.cmb_Port.Enabled = true;
			this.SaveFile_Open_Close(false, "");
		}

		private void cmb_Command_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.sr_Port.Status == Serial_Port.Serial.STATUS.Open || (this.mySock != null && this.mySock.Connected))
			{
				int index = 0;
				for (; index < this.lbl_Array.Length; index++)
				{
					if (this.lbl_Array[index].Tag.ToString() == this.cmb_Command.Text)
					{
						this.tmr_Combp_Sel.Tag = index;
						this.tmr_Combp_Sel.Enabled = true;
						break;
					}
				}
				if (index == this.lbl_Array.Length)
				{
					for (int i = 0; i < this.lbl_Array.Length; i++)
					{
						this.lbl_Array[i].BackColor = Color.White;
					}
				}
			}
		}

		private void cmb_Command_MouseEnter(object sender, EventArgs e)
		{
			this.Guide_Message("Select the set command, and set parameter.");
			this.Cursor = Cursors.Hand;
		}

		private void cmb_Command_TextChanged(object sender, EventArgs e)
		{
			if (this.cmb_Command.Text == "")
			{
				for (int i = 0; i < this.lbl_Array.Length; i++)
				{
					this.lbl_Array[i].BackColor = Color.White;
				}
				this.btn_Send.Enabled = false;
				this.btn_Send.BackColor = Color.PeachPuff;
				this.txt_Dummy.Focus();
				return;
			}
			if (this.sr_Port.Status == Serial_Port.Serial.STATUS.Open || (this.mySock != null && this.mySock.Connected))
			{
				this.btn_Send.Enabled = true;
				this.btn_Send.BackColor = Color.SandyBrown;
				string[] parts = this.cmb_Command.Text.Split(':');
				if (parts[0] == "Sc" || parts[0] == "SC")
				{
					this.lbl_Array[2].Tag = parts[0] + ":";
					if (parts.Length > 1 && parts[1] != "")
					{
						if (this.driver_type == "Timer")
						{
							parts[1] = string.Format("{0:0.00}", float.Parse(parts[1]));
						}
						else
						{
							parts[1] = string.Format("{0:000}", float.Parse(parts[1]));
						}
						this.Set_Command = parts[0] + ":" + parts[1];
					}
					return;
				}
				this.Set_Command = this.cmb_Command.Text;
			}
		}

		private void tmr_Combp_Sel_Tick(object sender, EventArgs e)
		{
			this.tmr_Combp_Sel.Enabled = false;
			int index = (int)this.tmr_Combp_Sel.Tag;
			if (index == 2 || index == this.lbl_Array.Length)
			{
				index = 2;
				if (this.cmb_Command.Text == "Sc:")
				{
					this.cmb_Command.Text = ":";
				}
				else
				{
					this.cmb_Command.Text = "Sc:";
				}
			}
			this.lbl_Other_Click(this.lbl_Array[index], e);
		}

		private void cmb_Port_MouseEnter(object sender, EventArgs e)
		{
			this.Guide_Message("Select COM port.");
			this.Cursor = Cursors.Hand;
		}

		private void cmb_Port_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.txt_Dummy.Focus();
		}

		private void cmb_Rate_MouseEnter(object sender, EventArgs e)
		{
			if (this.driver_type == "Pulse")
			{
				this.Guide_Message("Select count pulse min/max rate.");
			}
			else
			{
				this.Guide_Message("Select count timer min/max rate.");
			}
			this.Cursor = Cursors.Hand;
		}

		private void cmb_Rate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comm_method == BcChannelControl.METHOD.SERIAL && this.sr_Port.Status == Serial_Port.Serial.STATUS.Open)
			{
				string rateCommand = "SR:" + this.cmb_Rate.Text.Replace("%", "").Replace("±", "");
				this.Send_Command_Message(rateCommand);
			}
			this.txt_Dummy.Focus();
			this.Cursor = Cursors.Default;
		}

		private void btn_Send_Click(object sender, EventArgs e)
		{
			float minimum;
			float maximum;
			bool valid = true;
			this.txt_Dummy.Focus();
			if (this.Set_Command.IndexOf("Sc:", 0) >= 0 || this.Set_Command.IndexOf("SC:", 0) >= 0)
			{
				if (this.Set_Command.IndexOf("Sc:", 0) >= 0)
				{
					string[] current = this.lbl_Count_Timer.Text.Replace("s", "").Trim().Split('/');
					maximum = float.Parse(current[1]);
					minimum = float.Parse(this.cmb_Command.Text.Replace("Sc:", ""));
				}
				else
				{
					string[] current = this.lbl_Count_Timer.Text.Replace("s", "").Trim().Split('/');
					minimum = float.Parse(current[0]);
					maximum = float.Parse(this.cmb_Command.Text.Replace("SC:", ""));
				}
				if (minimum > maximum)
				{
					string message;
					string caption;
					if (this.Set_Command.IndexOf("Sc:", 0) >= 0)
					{
						message = "The mimimum value must be less than or equal the maximum value.";
						caption = this.lbl_CNT_T_Title.Text.Replace("/C", "") + " set error";
					}
					else
					{
						message = "The maximum value must be greater than or equal the minimum value.";
						caption = this.lbl_CNT_T_Title.Text.Replace("c/", "") + " set error";
					}
					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					valid = false;
				}
			}
			if (valid)
			{
				this.Send_Command_Message(this.Set_Command.Replace(".", ""));
			}
		}

		private void btn_Send_MouseEnter(object sender, EventArgs e)
		{
			this.Guide_Message("Send the \"" + this.cmb_Command.Text + "\" message.");
			this.Cursor = Cursors.Hand;
		}

		private void btn_Clear_Click(object sender, EventArgs e)
		{
			this.txt_Dummy.Focus();
			this.lst_Rcv_Msg.Items.Clear();
		}

		private void btn_Clear_MouseEnter(object sender, EventArgs e)
		{
			this.Guide_Message("Clear the received message.");
			this.Cursor = Cursors.Hand;
		}

		private const int Conect_Check_Time = 20000;

		private const char Char_CR = '\r';

		private const char Char_LF = '\n';

		private ArrayList rcv_Msg = new ArrayList();

		private bool Initialize_Flag;

		private bool ignore_detect;

		private string driver_type = "";

		private Serial_Port.Serial sr_Port = new Serial_Port.Serial();

		private BcChannelControl.Model_VER model_ver;

		private BcChannelControl.METHOD comm_method;

		private string port_name;

		private int remote_id = -1;

		private string rmt_ip_addr = "";

		private Socket mySock;

		private bool tcp_flag;

		private string Folder = "";

		private string FileName = "";

		private Encoding enc = Encoding.GetEncoding("UTF-8");

		private string[] Count_Timer = new string[2];

		private string Set_Command;

		private BcChannelControl.GuideDelegate guideHandler;

		private BcChannelControl.ReleaseDelegate releaseHandler;

		private BcChannelControl.SendDelegate sendHandler;

		private BcChannelControl.ChangeDelegate driverTypeChangeHandler;

		private BcChannelControl.AbortDelegate abortHandler;

		private BcChannelControl.IgnoreDelegate ignoreHandler;

		private double Send_Delay = 50.0;

		private Label[] lbl_Array = new Label[9];

		private PictureBox[] pic_Array = new PictureBox[5];

		private string[] command = new string[]
		{
		"QP",
		"Qn",
		"Qc",
		"QC",
		"Qt",
		"Qr",
		"Qd",
		"QU",
		"Qo",
		"QG"
		};

		private string TYPE_Res_Msg = "QS";

		private ArrayList Send_Command = new ArrayList();

		private Timer tmr_Reset;

		private Timer tmr_Response;

		private Timer tmr_TCP_Check = new Timer();

		private IContainer components;

		private Panel pnl_Base;

		private ToolStrip toolStrip1;

		private ToolStripLabel tsl_Data;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripLabel tsl_Connect;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripLabel toolStripLabel1;

		private GroupBox gp_Color;

		private PictureBox pic_Yellow;

		private PictureBox pic_Gold;

		private PictureBox pictureBox9;

		private PictureBox pic_LemonChiffon;

		private PictureBox pic_Green_Yellow;

		private PictureBox pic_Dark_Green;

		private PictureBox pictureBox7;

		private PictureBox pictureBox8;

		private PictureBox pic_Red;

		private PictureBox pic_Pink;

		private PictureBox pic_DarkGray;

		private PictureBox pic_Gainsboro;

		private Panel pnl_Connect;

		private Label lbl_Over_Short;

		private Label lbl_System_Set;

		private Label lbl_REV_Timer;

		private Label lbl_Work_Reset;

		private Label lbl_Count_Timer;

		private Label lbl_Base_Count;

		private Label lbl_System_Use;

		private Label lbl_OVR_SHRT_Title;

		private Label lbl_Sys_Set_Title;

		private Label lbl_Rev_Title;

		private Label lbl_Work_R_Title;

		private Label lbl_CNT_T_Title;

		private Label lbl_Count_Title;

		private Label lbl_S_Use_Title;

		private Button btn_Send;

		private ComboBox cmb_Command;

		private Button btn_Clear;

		private ListBox lst_Rcv_Msg;

		private Button btn_Open;

		private Label lbl_Comm;

		private Label label1;

		private Panel pnl_Data;

		private Label lbl_Reset;

		private PictureBox pic_Reset;

		private Label lbl_Work;

		private Label lbl_Torque;

		private Label lbl_Lever;

		private PictureBox pic_Torque;

		private PictureBox pic_Lever;

		private PictureBox pic_Work;

		private Label label5;

		private Label lbl_Time;

		private Label lbl_Base_No;

		private Label label4;

		private Label lbl_Count;

		private Label lbl_Result;

		private Timer tsl_Timer;

		private Label label7;

		private Label lbl_Ope_Lock;

		private PictureBox pic_Reset_Count;

		private TextBox txt_Dummy;

		private Timer tmr_Torque;

		private Label lbl_Ignore_Time;

		private Label label2;

		private Timer tmr_Port_Check;

		private PictureBox pic_PowderBlue;

		private PictureBox pic_SteelBlue;

		private Timer tmr_Combp_Sel;

		private Label lbl_Lever_Ope;

		private PictureBox pic_Lever_Ope;

		private ComboBox cmb_Set_Index;

		private Label lbl_Channel;

		private Label label10;

		private Label label11;

		private ComboBox cmb_Port;

		private PictureBox pic_Win_No_1;

		private PictureBox pic_Win_No_2;

		private ComboBox cmb_Rate;

		private Label label3;

		public delegate void GuideDelegate(object sender, string message);

		public delegate void ReleaseDelegate(object sender, int no);

		public delegate void SendDelegate(object sender, string message);

		public delegate void ChangeDelegate(object sender, EventArgs e);

		public delegate void AbortDelegate(object sender, string portname);

		public delegate void IgnoreDelegate(object sender, string portname);
	}
}
