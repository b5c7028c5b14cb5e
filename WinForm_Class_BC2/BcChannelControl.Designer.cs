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
			if (this.model_ver == BcChannelControl.Model_VER.NORMAL)
			{
				this.InitializeComponent();
				return;
			}
			this.InitializeComponent_2();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnl_Base = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsl_Data = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsl_Connect = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.pnl_Connect = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.pic_Win_No_1 = new System.Windows.Forms.PictureBox();
			this.lbl_Comm = new System.Windows.Forms.Label();
			this.cmb_Port = new System.Windows.Forms.ComboBox();
			this.btn_Open = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cmb_Rate = new System.Windows.Forms.ComboBox();
			this.lbl_Channel = new System.Windows.Forms.Label();
			this.cmb_Set_Index = new System.Windows.Forms.ComboBox();
			this.lbl_S_Use_Title = new System.Windows.Forms.Label();
			this.lbl_System_Use = new System.Windows.Forms.Label();
			this.lbl_Count_Title = new System.Windows.Forms.Label();
			this.lbl_Base_Count = new System.Windows.Forms.Label();
			this.lbl_CNT_T_Title = new System.Windows.Forms.Label();
			this.lbl_Count_Timer = new System.Windows.Forms.Label();
			this.lbl_Work_R_Title = new System.Windows.Forms.Label();
			this.lbl_Work_Reset = new System.Windows.Forms.Label();
			this.lbl_Rev_Title = new System.Windows.Forms.Label();
			this.lbl_REV_Timer = new System.Windows.Forms.Label();
			this.lbl_Sys_Set_Title = new System.Windows.Forms.Label();
			this.lbl_System_Set = new System.Windows.Forms.Label();
			this.lbl_OVR_SHRT_Title = new System.Windows.Forms.Label();
			this.lbl_Over_Short = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lbl_Ope_Lock = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_Ignore_Time = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pic_Reset_Count = new System.Windows.Forms.PictureBox();
			this.cmb_Command = new System.Windows.Forms.ComboBox();
			this.btn_Send = new System.Windows.Forms.Button();
			this.btn_Clear = new System.Windows.Forms.Button();
			this.lst_Rcv_Msg = new System.Windows.Forms.ListBox();
			this.txt_Dummy = new System.Windows.Forms.TextBox();
			this.pnl_Data = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.pic_Win_No_2 = new System.Windows.Forms.PictureBox();
			this.pic_Work = new System.Windows.Forms.PictureBox();
			this.lbl_Work = new System.Windows.Forms.Label();
			this.pic_Lever_Ope = new System.Windows.Forms.PictureBox();
			this.lbl_Lever_Ope = new System.Windows.Forms.Label();
			this.pic_Lever = new System.Windows.Forms.PictureBox();
			this.lbl_Lever = new System.Windows.Forms.Label();
			this.pic_Torque = new System.Windows.Forms.PictureBox();
			this.lbl_Torque = new System.Windows.Forms.Label();
			this.pic_Reset = new System.Windows.Forms.PictureBox();
			this.lbl_Reset = new System.Windows.Forms.Label();
			this.lbl_Count = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lbl_Base_No = new System.Windows.Forms.Label();
			this.lbl_Time = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lbl_Result = new System.Windows.Forms.Label();
			this.gp_Color = new System.Windows.Forms.GroupBox();
			this.pic_Yellow = new System.Windows.Forms.PictureBox();
			this.pic_Gold = new System.Windows.Forms.PictureBox();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.pic_LemonChiffon = new System.Windows.Forms.PictureBox();
			this.pic_Green_Yellow = new System.Windows.Forms.PictureBox();
			this.pic_Dark_Green = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pic_Red = new System.Windows.Forms.PictureBox();
			this.pic_Pink = new System.Windows.Forms.PictureBox();
			this.pic_DarkGray = new System.Windows.Forms.PictureBox();
			this.pic_Gainsboro = new System.Windows.Forms.PictureBox();
			this.pic_PowderBlue = new System.Windows.Forms.PictureBox();
			this.pic_SteelBlue = new System.Windows.Forms.PictureBox();
			this.tmr_Reset = new System.Windows.Forms.Timer(this.components);
			this.tmr_Response = new System.Windows.Forms.Timer(this.components);
			this.tsl_Timer = new System.Windows.Forms.Timer(this.components);
			this.tmr_Torque = new System.Windows.Forms.Timer(this.components);
			this.tmr_Port_Check = new System.Windows.Forms.Timer(this.components);
			this.tmr_Combp_Sel = new System.Windows.Forms.Timer(this.components);
			this.pnl_Base.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.pnl_Connect.SuspendLayout();
			this.pnl_Data.SuspendLayout();
			this.gp_Color.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_Win_No_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Reset_Count)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Win_No_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Work)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Lever_Ope)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Lever)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Torque)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Reset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Yellow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Gold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_LemonChiffon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Green_Yellow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Dark_Green)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Red)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Pink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_DarkGray)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Gainsboro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_PowderBlue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_SteelBlue)).BeginInit();
			this.SuspendLayout();
			// 
			// pnl_Base
			// 
			this.pnl_Base.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnl_Base.BackColor = System.Drawing.Color.Ivory;
			this.pnl_Base.Controls.Add(this.pnl_Connect);
			this.pnl_Base.Controls.Add(this.pnl_Data);
			this.pnl_Base.Location = new System.Drawing.Point(58, 0);
			this.pnl_Base.Name = "pnl_Base";
			this.pnl_Base.Size = new System.Drawing.Size(296, 460);
			this.pnl_Base.TabIndex = 1;
			this.pnl_Base.Resize += new System.EventHandler(this.pnl_Base_Resize);
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolStrip1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsl_Data,
				this.toolStripSeparator1,
				this.tsl_Connect,
				this.toolStripSeparator2,
				this.toolStripLabel1});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(58, 462);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsl_Data
			// 
			this.tsl_Data.Name = "tsl_Data";
			this.tsl_Data.Size = new System.Drawing.Size(56, 19);
			this.tsl_Data.Text = "Data";
			this.tsl_Data.Click += new System.EventHandler(this.tsl_Data_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(56, 6);
			// 
			// tsl_Connect
			// 
			this.tsl_Connect.Name = "tsl_Connect";
			this.tsl_Connect.Size = new System.Drawing.Size(56, 19);
			this.tsl_Connect.Text = "Connect";
			this.tsl_Connect.Click += new System.EventHandler(this.tsl_Connect_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(56, 6);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(56, 0);
			// 
			// pnl_Connect
			// 
			this.pnl_Connect.BackColor = System.Drawing.Color.Ivory;
			this.pnl_Connect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_Connect.Controls.Add(this.label11);
			this.pnl_Connect.Controls.Add(this.pic_Win_No_1);
			this.pnl_Connect.Controls.Add(this.lbl_Comm);
			this.pnl_Connect.Controls.Add(this.cmb_Port);
			this.pnl_Connect.Controls.Add(this.btn_Open);
			this.pnl_Connect.Controls.Add(this.label1);
			this.pnl_Connect.Controls.Add(this.cmb_Rate);
			this.pnl_Connect.Controls.Add(this.lbl_Channel);
			this.pnl_Connect.Controls.Add(this.cmb_Set_Index);
			this.pnl_Connect.Controls.Add(this.lbl_S_Use_Title);
			this.pnl_Connect.Controls.Add(this.lbl_System_Use);
			this.pnl_Connect.Controls.Add(this.lbl_Count_Title);
			this.pnl_Connect.Controls.Add(this.lbl_Base_Count);
			this.pnl_Connect.Controls.Add(this.lbl_CNT_T_Title);
			this.pnl_Connect.Controls.Add(this.lbl_Count_Timer);
			this.pnl_Connect.Controls.Add(this.lbl_Work_R_Title);
			this.pnl_Connect.Controls.Add(this.lbl_Work_Reset);
			this.pnl_Connect.Controls.Add(this.lbl_Rev_Title);
			this.pnl_Connect.Controls.Add(this.lbl_REV_Timer);
			this.pnl_Connect.Controls.Add(this.lbl_Sys_Set_Title);
			this.pnl_Connect.Controls.Add(this.lbl_System_Set);
			this.pnl_Connect.Controls.Add(this.lbl_OVR_SHRT_Title);
			this.pnl_Connect.Controls.Add(this.lbl_Over_Short);
			this.pnl_Connect.Controls.Add(this.label7);
			this.pnl_Connect.Controls.Add(this.lbl_Ope_Lock);
			this.pnl_Connect.Controls.Add(this.label2);
			this.pnl_Connect.Controls.Add(this.lbl_Ignore_Time);
			this.pnl_Connect.Controls.Add(this.label3);
			this.pnl_Connect.Controls.Add(this.pic_Reset_Count);
			this.pnl_Connect.Controls.Add(this.cmb_Command);
			this.pnl_Connect.Controls.Add(this.btn_Send);
			this.pnl_Connect.Controls.Add(this.btn_Clear);
			this.pnl_Connect.Controls.Add(this.lst_Rcv_Msg);
			this.pnl_Connect.Controls.Add(this.txt_Dummy);
			this.pnl_Connect.Location = new System.Drawing.Point(1, 1);
			this.pnl_Connect.Name = "pnl_Connect";
			this.pnl_Connect.Size = new System.Drawing.Size(292, 456);
			this.pnl_Connect.TabIndex = 0;
			this.pnl_Connect.MouseEnter += new System.EventHandler(this.pnl_Connect_MouseEnter);
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label11.Location = new System.Drawing.Point(6, 6);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(120, 24);
			this.label11.TabIndex = 1;
			this.label11.Text = "BC2-COM";
			// 
			// pic_Win_No_1
			// 
			this.pic_Win_No_1.Location = new System.Drawing.Point(242, 2);
			this.pic_Win_No_1.Name = "pic_Win_No_1";
			this.pic_Win_No_1.Size = new System.Drawing.Size(42, 42);
			this.pic_Win_No_1.TabIndex = 2;
			this.pic_Win_No_1.TabStop = false;
			this.pic_Win_No_1.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Win_No_Paint);
			// 
			// lbl_Comm
			// 
			this.lbl_Comm.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Comm.Location = new System.Drawing.Point(6, 36);
			this.lbl_Comm.Name = "lbl_Comm";
			this.lbl_Comm.Size = new System.Drawing.Size(44, 20);
			this.lbl_Comm.TabIndex = 3;
			this.lbl_Comm.Text = "Port";
			// 
			// cmb_Port
			// 
			this.cmb_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Port.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmb_Port.FormattingEnabled = true;
			this.cmb_Port.Location = new System.Drawing.Point(50, 32);
			this.cmb_Port.Name = "cmb_Port";
			this.cmb_Port.Size = new System.Drawing.Size(104, 26);
			this.cmb_Port.TabIndex = 4;
			this.cmb_Port.SelectedIndexChanged += new System.EventHandler(this.cmb_Port_SelectedIndexChanged);
			this.cmb_Port.MouseEnter += new System.EventHandler(this.cmb_Port_MouseEnter);
			this.cmb_Port.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
			// 
			// btn_Open
			// 
			this.btn_Open.BackColor = System.Drawing.Color.PeachPuff;
			this.btn_Open.Enabled = false;
			this.btn_Open.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btn_Open.Location = new System.Drawing.Point(160, 30);
			this.btn_Open.Name = "btn_Open";
			this.btn_Open.Size = new System.Drawing.Size(76, 28);
			this.btn_Open.TabIndex = 5;
			this.btn_Open.Text = "Connect";
			this.btn_Open.UseVisualStyleBackColor = false;
			this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
			this.btn_Open.MouseEnter += new System.EventHandler(this.btn_Open_MouseEnter);
			this.btn_Open.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(6, 66);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 20);
			this.label1.TabIndex = 6;
			this.label1.Text = "Count timer rate(R)";
			// 
			// cmb_Rate
			// 
			this.cmb_Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Rate.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmb_Rate.FormattingEnabled = true;
			this.cmb_Rate.Items.AddRange(new object[] {
				"±0%",
				"±5%",
				"±10%",
				"±15%",
				"±20%"});
			this.cmb_Rate.Location = new System.Drawing.Point(160, 62);
			this.cmb_Rate.Name = "cmb_Rate";
			this.cmb_Rate.Size = new System.Drawing.Size(70, 26);
			this.cmb_Rate.TabIndex = 7;
			this.cmb_Rate.SelectedIndexChanged += new System.EventHandler(this.cmb_Rate_SelectedIndexChanged);
			this.cmb_Rate.MouseEnter += new System.EventHandler(this.cmb_Rate_MouseEnter);
			this.cmb_Rate.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
			// 
			// lbl_Channel
			// 
			this.lbl_Channel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Channel.Location = new System.Drawing.Point(236, 66);
			this.lbl_Channel.Name = "lbl_Channel";
			this.lbl_Channel.Size = new System.Drawing.Size(48, 20);
			this.lbl_Channel.TabIndex = 8;
			this.lbl_Channel.Text = "Model";
			// 
			// cmb_Set_Index
			// 
			this.cmb_Set_Index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Set_Index.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmb_Set_Index.FormattingEnabled = true;
			this.cmb_Set_Index.Items.AddRange(new object[] {
				"1",
				"2",
				"3",
				"4",
				"5"});
			this.cmb_Set_Index.Location = new System.Drawing.Point(236, 90);
			this.cmb_Set_Index.Name = "cmb_Set_Index";
			this.cmb_Set_Index.Size = new System.Drawing.Size(48, 26);
			this.cmb_Set_Index.TabIndex = 9;
			this.cmb_Set_Index.SelectedIndexChanged += new System.EventHandler(this.cmb_Set_Index_SelectedIndexChanged);
			this.cmb_Set_Index.Click += new System.EventHandler(this.cmb_Set_Index_Click);
			// 
			// lbl_S_Use_Title
			// 
			this.lbl_S_Use_Title.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_S_Use_Title.Location = new System.Drawing.Point(6, 97);
			this.lbl_S_Use_Title.Name = "lbl_S_Use_Title";
			this.lbl_S_Use_Title.Size = new System.Drawing.Size(150, 20);
			this.lbl_S_Use_Title.TabIndex = 10;
			this.lbl_S_Use_Title.Text = "Use all function(P)";
			// 
			// lbl_System_Use
			// 
			this.lbl_System_Use.BackColor = System.Drawing.Color.White;
			this.lbl_System_Use.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_System_Use.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_System_Use.Location = new System.Drawing.Point(160, 96);
			this.lbl_System_Use.Name = "lbl_System_Use";
			this.lbl_System_Use.Size = new System.Drawing.Size(124, 21);
			this.lbl_System_Use.TabIndex = 11;
			this.lbl_System_Use.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_System_Use.Click += new System.EventHandler(this.lbl_System_Use_Click);
			this.lbl_System_Use.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_System_Use.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// lbl_Count_Title
			// 
			this.lbl_Count_Title.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Count_Title.Location = new System.Drawing.Point(6, 121);
			this.lbl_Count_Title.Name = "lbl_Count_Title";
			this.lbl_Count_Title.Size = new System.Drawing.Size(150, 20);
			this.lbl_Count_Title.TabIndex = 12;
			this.lbl_Count_Title.Text = "Count(n)";
			// 
			// lbl_Base_Count
			// 
			this.lbl_Base_Count.BackColor = System.Drawing.Color.White;
			this.lbl_Base_Count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Base_Count.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Base_Count.Location = new System.Drawing.Point(160, 120);
			this.lbl_Base_Count.Name = "lbl_Base_Count";
			this.lbl_Base_Count.Size = new System.Drawing.Size(124, 21);
			this.lbl_Base_Count.TabIndex = 13;
			this.lbl_Base_Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Base_Count.Click += new System.EventHandler(this.lbl_Other_Click);
			this.lbl_Base_Count.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_Base_Count.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// lbl_CNT_T_Title
			// 
			this.lbl_CNT_T_Title.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_CNT_T_Title.Location = new System.Drawing.Point(6, 145);
			this.lbl_CNT_T_Title.Name = "lbl_CNT_T_Title";
			this.lbl_CNT_T_Title.Size = new System.Drawing.Size(150, 20);
			this.lbl_CNT_T_Title.TabIndex = 14;
			this.lbl_CNT_T_Title.Text = "Count timer(c/C)";
			// 
			// lbl_Count_Timer
			// 
			this.lbl_Count_Timer.BackColor = System.Drawing.Color.White;
			this.lbl_Count_Timer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Count_Timer.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Count_Timer.Location = new System.Drawing.Point(160, 144);
			this.lbl_Count_Timer.Name = "lbl_Count_Timer";
			this.lbl_Count_Timer.Size = new System.Drawing.Size(124, 21);
			this.lbl_Count_Timer.TabIndex = 15;
			this.lbl_Count_Timer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Count_Timer.Click += new System.EventHandler(this.lbl_Other_Click);
			this.lbl_Count_Timer.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_Count_Timer.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// lbl_Work_R_Title
			// 
			this.lbl_Work_R_Title.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Work_R_Title.Location = new System.Drawing.Point(6, 169);
			this.lbl_Work_R_Title.Name = "lbl_Work_R_Title";
			this.lbl_Work_R_Title.Size = new System.Drawing.Size(150, 20);
			this.lbl_Work_R_Title.TabIndex = 16;
			this.lbl_Work_R_Title.Text = "Work reset timer(t)";
			// 
			// lbl_Work_Reset
			// 
			this.lbl_Work_Reset.BackColor = System.Drawing.Color.White;
			this.lbl_Work_Reset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Work_Reset.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Work_Reset.Location = new System.Drawing.Point(160, 168);
			this.lbl_Work_Reset.Name = "lbl_Work_Reset";
			this.lbl_Work_Reset.Size = new System.Drawing.Size(124, 21);
			this.lbl_Work_Reset.TabIndex = 17;
			this.lbl_Work_Reset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Work_Reset.Click += new System.EventHandler(this.lbl_Other_Click);
			this.lbl_Work_Reset.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_Work_Reset.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// lbl_Rev_Title
			// 
			this.lbl_Rev_Title.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Rev_Title.Location = new System.Drawing.Point(6, 193);
			this.lbl_Rev_Title.Name = "lbl_Rev_Title";
			this.lbl_Rev_Title.Size = new System.Drawing.Size(150, 20);
			this.lbl_Rev_Title.TabIndex = 18;
			this.lbl_Rev_Title.Text = "Rev. count timer(r)";
			// 
			// lbl_REV_Timer
			// 
			this.lbl_REV_Timer.BackColor = System.Drawing.Color.White;
			this.lbl_REV_Timer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_REV_Timer.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_REV_Timer.Location = new System.Drawing.Point(160, 192);
			this.lbl_REV_Timer.Name = "lbl_REV_Timer";
			this.lbl_REV_Timer.Size = new System.Drawing.Size(124, 21);
			this.lbl_REV_Timer.TabIndex = 19;
			this.lbl_REV_Timer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_REV_Timer.Click += new System.EventHandler(this.lbl_Other_Click);
			this.lbl_REV_Timer.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_REV_Timer.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// lbl_Sys_Set_Title
			// 
			this.lbl_Sys_Set_Title.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Sys_Set_Title.Location = new System.Drawing.Point(6, 217);
			this.lbl_Sys_Set_Title.Name = "lbl_Sys_Set_Title";
			this.lbl_Sys_Set_Title.Size = new System.Drawing.Size(150, 20);
			this.lbl_Sys_Set_Title.TabIndex = 20;
			this.lbl_Sys_Set_Title.Text = "System set(d)";
			// 
			// lbl_System_Set
			// 
			this.lbl_System_Set.BackColor = System.Drawing.Color.White;
			this.lbl_System_Set.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_System_Set.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_System_Set.Location = new System.Drawing.Point(160, 216);
			this.lbl_System_Set.Name = "lbl_System_Set";
			this.lbl_System_Set.Size = new System.Drawing.Size(124, 21);
			this.lbl_System_Set.TabIndex = 21;
			this.lbl_System_Set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_System_Set.Click += new System.EventHandler(this.lbl_Other_Click);
			this.lbl_System_Set.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_System_Set.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// lbl_OVR_SHRT_Title
			// 
			this.lbl_OVR_SHRT_Title.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_OVR_SHRT_Title.Location = new System.Drawing.Point(6, 241);
			this.lbl_OVR_SHRT_Title.Name = "lbl_OVR_SHRT_Title";
			this.lbl_OVR_SHRT_Title.Size = new System.Drawing.Size(150, 20);
			this.lbl_OVR_SHRT_Title.TabIndex = 22;
			this.lbl_OVR_SHRT_Title.Text = "Over/Short time(U)";
			// 
			// lbl_Over_Short
			// 
			this.lbl_Over_Short.BackColor = System.Drawing.Color.White;
			this.lbl_Over_Short.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Over_Short.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Over_Short.Location = new System.Drawing.Point(160, 240);
			this.lbl_Over_Short.Name = "lbl_Over_Short";
			this.lbl_Over_Short.Size = new System.Drawing.Size(124, 21);
			this.lbl_Over_Short.TabIndex = 23;
			this.lbl_Over_Short.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Over_Short.Click += new System.EventHandler(this.lbl_Other_Click);
			this.lbl_Over_Short.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_Over_Short.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.Location = new System.Drawing.Point(6, 265);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(150, 20);
			this.label7.TabIndex = 24;
			this.label7.Text = "Operation lock(o)";
			// 
			// lbl_Ope_Lock
			// 
			this.lbl_Ope_Lock.BackColor = System.Drawing.Color.White;
			this.lbl_Ope_Lock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Ope_Lock.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Ope_Lock.Location = new System.Drawing.Point(160, 264);
			this.lbl_Ope_Lock.Name = "lbl_Ope_Lock";
			this.lbl_Ope_Lock.Size = new System.Drawing.Size(124, 21);
			this.lbl_Ope_Lock.TabIndex = 25;
			this.lbl_Ope_Lock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Ope_Lock.Click += new System.EventHandler(this.lbl_Ope_Lock_Click);
			this.lbl_Ope_Lock.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_Ope_Lock.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(6, 289);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(150, 20);
			this.label2.TabIndex = 26;
			this.label2.Text = "Trq. up ignore time(G)";
			// 
			// lbl_Ignore_Time
			// 
			this.lbl_Ignore_Time.BackColor = System.Drawing.Color.White;
			this.lbl_Ignore_Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Ignore_Time.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Ignore_Time.Location = new System.Drawing.Point(160, 288);
			this.lbl_Ignore_Time.Name = "lbl_Ignore_Time";
			this.lbl_Ignore_Time.Size = new System.Drawing.Size(124, 21);
			this.lbl_Ignore_Time.TabIndex = 27;
			this.lbl_Ignore_Time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Ignore_Time.Click += new System.EventHandler(this.lbl_Other_Click);
			this.lbl_Ignore_Time.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
			this.lbl_Ignore_Time.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(6, 316);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(150, 20);
			this.label3.TabIndex = 28;
			this.label3.Text = "Reset count";
			// 
			// pic_Reset_Count
			// 
			this.pic_Reset_Count.Location = new System.Drawing.Point(160, 314);
			this.pic_Reset_Count.Name = "pic_Reset_Count";
			this.pic_Reset_Count.Size = new System.Drawing.Size(22, 22);
			this.pic_Reset_Count.TabIndex = 29;
			this.pic_Reset_Count.TabStop = false;
			this.pic_Reset_Count.Tag = "Gray";
			this.pic_Reset_Count.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_LED_Paint);
			this.pic_Reset_Count.Click += new System.EventHandler(this.pic_Reset_Count_Click);
			this.pic_Reset_Count.MouseEnter += new System.EventHandler(this.pic_Reset_Count_MouseEnter);
			this.pic_Reset_Count.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
			// 
			// cmb_Command
			// 
			this.cmb_Command.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmb_Command.FormattingEnabled = true;
			this.cmb_Command.Location = new System.Drawing.Point(6, 346);
			this.cmb_Command.Name = "cmb_Command";
			this.cmb_Command.Size = new System.Drawing.Size(130, 26);
			this.cmb_Command.TabIndex = 30;
			this.cmb_Command.SelectedIndexChanged += new System.EventHandler(this.cmb_Command_SelectedIndexChanged);
			this.cmb_Command.TextChanged += new System.EventHandler(this.cmb_Command_TextChanged);
			this.cmb_Command.MouseEnter += new System.EventHandler(this.cmb_Command_MouseEnter);
			this.cmb_Command.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
			// 
			// btn_Send
			// 
			this.btn_Send.BackColor = System.Drawing.Color.PeachPuff;
			this.btn_Send.Enabled = false;
			this.btn_Send.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btn_Send.Location = new System.Drawing.Point(142, 344);
			this.btn_Send.Name = "btn_Send";
			this.btn_Send.Size = new System.Drawing.Size(68, 28);
			this.btn_Send.TabIndex = 31;
			this.btn_Send.Text = "Send";
			this.btn_Send.UseVisualStyleBackColor = false;
			this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
			this.btn_Send.MouseEnter += new System.EventHandler(this.btn_Send_MouseEnter);
			this.btn_Send.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
			// 
			// btn_Clear
			// 
			this.btn_Clear.BackColor = System.Drawing.Color.SandyBrown;
			this.btn_Clear.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btn_Clear.Location = new System.Drawing.Point(216, 344);
			this.btn_Clear.Name = "btn_Clear";
			this.btn_Clear.Size = new System.Drawing.Size(68, 28);
			this.btn_Clear.TabIndex = 32;
			this.btn_Clear.Text = "Clear";
			this.btn_Clear.UseVisualStyleBackColor = false;
			this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
			this.btn_Clear.MouseEnter += new System.EventHandler(this.btn_Clear_MouseEnter);
			this.btn_Clear.MouseLeave += new System.EventHandler(this.Obj_MouseLeave);
			// 
			// lst_Rcv_Msg
			// 
			this.lst_Rcv_Msg.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lst_Rcv_Msg.FormattingEnabled = true;
			this.lst_Rcv_Msg.IntegralHeight = false;
			this.lst_Rcv_Msg.ItemHeight = 18;
			this.lst_Rcv_Msg.Location = new System.Drawing.Point(6, 378);
			this.lst_Rcv_Msg.Name = "lst_Rcv_Msg";
			this.lst_Rcv_Msg.Size = new System.Drawing.Size(278, 66);
			this.lst_Rcv_Msg.TabIndex = 33;
			// 
			// txt_Dummy
			// 
			this.txt_Dummy.Location = new System.Drawing.Point(-40, 378);
			this.txt_Dummy.Name = "txt_Dummy";
			this.txt_Dummy.Size = new System.Drawing.Size(20, 19);
			this.txt_Dummy.TabIndex = 34;
			this.txt_Dummy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Dummy_KeyPress);
			// 
			// pnl_Data
			// 
			this.pnl_Data.BackColor = System.Drawing.Color.Ivory;
			this.pnl_Data.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_Data.Controls.Add(this.label10);
			this.pnl_Data.Controls.Add(this.pic_Win_No_2);
			this.pnl_Data.Controls.Add(this.pic_Work);
			this.pnl_Data.Controls.Add(this.lbl_Work);
			this.pnl_Data.Controls.Add(this.pic_Lever_Ope);
			this.pnl_Data.Controls.Add(this.lbl_Lever_Ope);
			this.pnl_Data.Controls.Add(this.pic_Lever);
			this.pnl_Data.Controls.Add(this.lbl_Lever);
			this.pnl_Data.Controls.Add(this.pic_Torque);
			this.pnl_Data.Controls.Add(this.lbl_Torque);
			this.pnl_Data.Controls.Add(this.pic_Reset);
			this.pnl_Data.Controls.Add(this.lbl_Reset);
			this.pnl_Data.Controls.Add(this.lbl_Count);
			this.pnl_Data.Controls.Add(this.label4);
			this.pnl_Data.Controls.Add(this.lbl_Base_No);
			this.pnl_Data.Controls.Add(this.lbl_Time);
			this.pnl_Data.Controls.Add(this.label5);
			this.pnl_Data.Controls.Add(this.lbl_Result);
			this.pnl_Data.Location = new System.Drawing.Point(1, 1);
			this.pnl_Data.Name = "pnl_Data";
			this.pnl_Data.Size = new System.Drawing.Size(292, 456);
			this.pnl_Data.TabIndex = 1;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label10.Location = new System.Drawing.Point(6, 6);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 24);
			this.label10.TabIndex = 0;
			this.label10.Text = "BC2-COM";
			// 
			// pic_Win_No_2
			// 
			this.pic_Win_No_2.Location = new System.Drawing.Point(242, 2);
			this.pic_Win_No_2.Name = "pic_Win_No_2";
			this.pic_Win_No_2.Size = new System.Drawing.Size(42, 42);
			this.pic_Win_No_2.TabIndex = 1;
			this.pic_Win_No_2.TabStop = false;
			this.pic_Win_No_2.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Win_No_Paint);
			// 
			// pic_Work
			// 
			this.pic_Work.Location = new System.Drawing.Point(10, 64);
			this.pic_Work.Name = "pic_Work";
			this.pic_Work.Size = new System.Drawing.Size(40, 40);
			this.pic_Work.TabIndex = 2;
			this.pic_Work.TabStop = false;
			this.pic_Work.Tag = "Gray";
			this.pic_Work.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_LED_Paint);
			// 
			// lbl_Work
			// 
			this.lbl_Work.Font = new System.Drawing.Font("メイリオ", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Work.Location = new System.Drawing.Point(4, 108);
			this.lbl_Work.Name = "lbl_Work";
			this.lbl_Work.Size = new System.Drawing.Size(56, 18);
			this.lbl_Work.TabIndex = 3;
			this.lbl_Work.Text = "Work";
			this.lbl_Work.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pic_Lever_Ope
			// 
			this.pic_Lever_Ope.Location = new System.Drawing.Point(72, 64);
			this.pic_Lever_Ope.Name = "pic_Lever_Ope";
			this.pic_Lever_Ope.Size = new System.Drawing.Size(40, 40);
			this.pic_Lever_Ope.TabIndex = 4;
			this.pic_Lever_Ope.TabStop = false;
			this.pic_Lever_Ope.Tag = "Gray";
			this.pic_Lever_Ope.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_LED_Paint);
			// 
			// lbl_Lever_Ope
			// 
			this.lbl_Lever_Ope.Font = new System.Drawing.Font("メイリオ", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Lever_Ope.Location = new System.Drawing.Point(66, 108);
			this.lbl_Lever_Ope.Name = "lbl_Lever_Ope";
			this.lbl_Lever_Ope.Size = new System.Drawing.Size(56, 18);
			this.lbl_Lever_Ope.TabIndex = 5;
			this.lbl_Lever_Ope.Text = "Operate";
			this.lbl_Lever_Ope.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pic_Lever
			// 
			this.pic_Lever.Location = new System.Drawing.Point(134, 64);
			this.pic_Lever.Name = "pic_Lever";
			this.pic_Lever.Size = new System.Drawing.Size(40, 40);
			this.pic_Lever.TabIndex = 6;
			this.pic_Lever.TabStop = false;
			this.pic_Lever.Tag = "Gray";
			this.pic_Lever.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_LED_Paint);
			// 
			// lbl_Lever
			// 
			this.lbl_Lever.Font = new System.Drawing.Font("メイリオ", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Lever.Location = new System.Drawing.Point(128, 108);
			this.lbl_Lever.Name = "lbl_Lever";
			this.lbl_Lever.Size = new System.Drawing.Size(56, 18);
			this.lbl_Lever.TabIndex = 7;
			this.lbl_Lever.Text = "Lever";
			this.lbl_Lever.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pic_Torque
			// 
			this.pic_Torque.Location = new System.Drawing.Point(196, 64);
			this.pic_Torque.Name = "pic_Torque";
			this.pic_Torque.Size = new System.Drawing.Size(40, 40);
			this.pic_Torque.TabIndex = 8;
			this.pic_Torque.TabStop = false;
			this.pic_Torque.Tag = "Gray";
			this.pic_Torque.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_LED_Paint);
			// 
			// lbl_Torque
			// 
			this.lbl_Torque.Font = new System.Drawing.Font("メイリオ", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Torque.Location = new System.Drawing.Point(190, 108);
			this.lbl_Torque.Name = "lbl_Torque";
			this.lbl_Torque.Size = new System.Drawing.Size(56, 18);
			this.lbl_Torque.TabIndex = 9;
			this.lbl_Torque.Text = "Torque";
			this.lbl_Torque.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pic_Reset
			// 
			this.pic_Reset.Location = new System.Drawing.Point(258, 64);
			this.pic_Reset.Name = "pic_Reset";
			this.pic_Reset.Size = new System.Drawing.Size(40, 40);
			this.pic_Reset.TabIndex = 10;
			this.pic_Reset.TabStop = false;
			this.pic_Reset.Tag = "Gray";
			this.pic_Reset.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_LED_Paint);
			// 
			// lbl_Reset
			// 
			this.lbl_Reset.Font = new System.Drawing.Font("メイリオ", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Reset.Location = new System.Drawing.Point(252, 108);
			this.lbl_Reset.Name = "lbl_Reset";
			this.lbl_Reset.Size = new System.Drawing.Size(56, 18);
			this.lbl_Reset.TabIndex = 11;
			this.lbl_Reset.Text = "Reset";
			this.lbl_Reset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_Count
			// 
			this.lbl_Count.Font = new System.Drawing.Font("メイリオ", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Count.Location = new System.Drawing.Point(6, 140);
			this.lbl_Count.Name = "lbl_Count";
			this.lbl_Count.Size = new System.Drawing.Size(140, 64);
			this.lbl_Count.TabIndex = 12;
			this.lbl_Count.Text = "0";
			this.lbl_Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(148, 164);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(20, 36);
			this.label4.TabIndex = 13;
			this.label4.Text = "/";
			// 
			// lbl_Base_No
			// 
			this.lbl_Base_No.Font = new System.Drawing.Font("メイリオ", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Base_No.Location = new System.Drawing.Point(168, 160);
			this.lbl_Base_No.Name = "lbl_Base_No";
			this.lbl_Base_No.Size = new System.Drawing.Size(80, 40);
			this.lbl_Base_No.TabIndex = 14;
			this.lbl_Base_No.Text = "0";
			this.lbl_Base_No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_Time
			// 
			this.lbl_Time.Font = new System.Drawing.Font("メイリオ", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Time.Location = new System.Drawing.Point(6, 216);
			this.lbl_Time.Name = "lbl_Time";
			this.lbl_Time.Size = new System.Drawing.Size(180, 56);
			this.lbl_Time.TabIndex = 15;
			this.lbl_Time.Text = "0";
			this.lbl_Time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(190, 240);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 24);
			this.label5.TabIndex = 16;
			this.label5.Text = "ms";
			// 
			// lbl_Result
			// 
			this.lbl_Result.Font = new System.Drawing.Font("メイリオ", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Result.Location = new System.Drawing.Point(10, 290);
			this.lbl_Result.Name = "lbl_Result";
			this.lbl_Result.Size = new System.Drawing.Size(274, 80);
			this.lbl_Result.TabIndex = 17;
			this.lbl_Result.Text = "";
			this.lbl_Result.BackColor = System.Drawing.Color.White;
			this.lbl_Result.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gp_Color
			// 
			this.gp_Color.Controls.Add(this.pic_Yellow);
			this.gp_Color.Controls.Add(this.pic_Gold);
			this.gp_Color.Controls.Add(this.pictureBox9);
			this.gp_Color.Controls.Add(this.pic_LemonChiffon);
			this.gp_Color.Controls.Add(this.pic_Green_Yellow);
			this.gp_Color.Controls.Add(this.pic_Dark_Green);
			this.gp_Color.Controls.Add(this.pictureBox7);
			this.gp_Color.Controls.Add(this.pictureBox8);
			this.gp_Color.Controls.Add(this.pic_Red);
			this.gp_Color.Controls.Add(this.pic_Pink);
			this.gp_Color.Controls.Add(this.pic_DarkGray);
			this.gp_Color.Controls.Add(this.pic_Gainsboro);
			this.gp_Color.Controls.Add(this.pic_PowderBlue);
			this.gp_Color.Controls.Add(this.pic_SteelBlue);
			this.gp_Color.Location = new System.Drawing.Point(30, 300);
			this.gp_Color.Name = "gp_Color";
			this.gp_Color.Size = new System.Drawing.Size(150, 60);
			this.gp_Color.TabIndex = 2;
			this.gp_Color.TabStop = false;
			this.gp_Color.Text = "Color";
			this.gp_Color.Visible = false;
			// 
			// pic_Yellow
			// 
			this.pic_Yellow.BackColor = System.Drawing.Color.Yellow;
			this.pic_Yellow.Location = new System.Drawing.Point(6, 16);
			this.pic_Yellow.Name = "pic_Yellow";
			this.pic_Yellow.Size = new System.Drawing.Size(16, 16);
			this.pic_Yellow.TabIndex = 0;
			this.pic_Yellow.TabStop = false;
			// 
			// pic_Gold
			// 
			this.pic_Gold.BackColor = System.Drawing.Color.Gold;
			this.pic_Gold.Location = new System.Drawing.Point(26, 16);
			this.pic_Gold.Name = "pic_Gold";
			this.pic_Gold.Size = new System.Drawing.Size(16, 16);
			this.pic_Gold.TabIndex = 1;
			this.pic_Gold.TabStop = false;
			// 
			// pictureBox9
			// 
			this.pictureBox9.Location = new System.Drawing.Point(46, 16);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(16, 16);
			this.pictureBox9.TabIndex = 2;
			this.pictureBox9.TabStop = false;
			// 
			// pic_LemonChiffon
			// 
			this.pic_LemonChiffon.BackColor = System.Drawing.Color.LemonChiffon;
			this.pic_LemonChiffon.Location = new System.Drawing.Point(66, 16);
			this.pic_LemonChiffon.Name = "pic_LemonChiffon";
			this.pic_LemonChiffon.Size = new System.Drawing.Size(16, 16);
			this.pic_LemonChiffon.TabIndex = 3;
			this.pic_LemonChiffon.TabStop = false;
			// 
			// pic_Green_Yellow
			// 
			this.pic_Green_Yellow.BackColor = System.Drawing.Color.GreenYellow;
			this.pic_Green_Yellow.Location = new System.Drawing.Point(86, 16);
			this.pic_Green_Yellow.Name = "pic_Green_Yellow";
			this.pic_Green_Yellow.Size = new System.Drawing.Size(16, 16);
			this.pic_Green_Yellow.TabIndex = 4;
			this.pic_Green_Yellow.TabStop = false;
			// 
			// pic_Dark_Green
			// 
			this.pic_Dark_Green.BackColor = System.Drawing.Color.DarkGreen;
			this.pic_Dark_Green.Location = new System.Drawing.Point(106, 16);
			this.pic_Dark_Green.Name = "pic_Dark_Green";
			this.pic_Dark_Green.Size = new System.Drawing.Size(16, 16);
			this.pic_Dark_Green.TabIndex = 5;
			this.pic_Dark_Green.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Location = new System.Drawing.Point(126, 16);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(16, 16);
			this.pictureBox7.TabIndex = 6;
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Location = new System.Drawing.Point(6, 36);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(16, 16);
			this.pictureBox8.TabIndex = 7;
			this.pictureBox8.TabStop = false;
			// 
			// pic_Red
			// 
			this.pic_Red.BackColor = System.Drawing.Color.Red;
			this.pic_Red.Location = new System.Drawing.Point(26, 36);
			this.pic_Red.Name = "pic_Red";
			this.pic_Red.Size = new System.Drawing.Size(16, 16);
			this.pic_Red.TabIndex = 8;
			this.pic_Red.TabStop = false;
			// 
			// pic_Pink
			// 
			this.pic_Pink.BackColor = System.Drawing.Color.Pink;
			this.pic_Pink.Location = new System.Drawing.Point(46, 36);
			this.pic_Pink.Name = "pic_Pink";
			this.pic_Pink.Size = new System.Drawing.Size(16, 16);
			this.pic_Pink.TabIndex = 9;
			this.pic_Pink.TabStop = false;
			// 
			// pic_DarkGray
			// 
			this.pic_DarkGray.BackColor = System.Drawing.Color.DarkGray;
			this.pic_DarkGray.Location = new System.Drawing.Point(66, 36);
			this.pic_DarkGray.Name = "pic_DarkGray";
			this.pic_DarkGray.Size = new System.Drawing.Size(16, 16);
			this.pic_DarkGray.TabIndex = 10;
			this.pic_DarkGray.TabStop = false;
			// 
			// pic_Gainsboro
			// 
			this.pic_Gainsboro.BackColor = System.Drawing.Color.Gainsboro;
			this.pic_Gainsboro.Location = new System.Drawing.Point(86, 36);
			this.pic_Gainsboro.Name = "pic_Gainsboro";
			this.pic_Gainsboro.Size = new System.Drawing.Size(16, 16);
			this.pic_Gainsboro.TabIndex = 11;
			this.pic_Gainsboro.TabStop = false;
			// 
			// pic_PowderBlue
			// 
			this.pic_PowderBlue.BackColor = System.Drawing.Color.PowderBlue;
			this.pic_PowderBlue.Location = new System.Drawing.Point(106, 36);
			this.pic_PowderBlue.Name = "pic_PowderBlue";
			this.pic_PowderBlue.Size = new System.Drawing.Size(16, 16);
			this.pic_PowderBlue.TabIndex = 12;
			this.pic_PowderBlue.TabStop = false;
			// 
			// pic_SteelBlue
			// 
			this.pic_SteelBlue.BackColor = System.Drawing.Color.SteelBlue;
			this.pic_SteelBlue.Location = new System.Drawing.Point(126, 36);
			this.pic_SteelBlue.Name = "pic_SteelBlue";
			this.pic_SteelBlue.Size = new System.Drawing.Size(16, 16);
			this.pic_SteelBlue.TabIndex = 13;
			this.pic_SteelBlue.TabStop = false;
			// 
			// tmr_Reset
			// 
			this.tmr_Reset.Interval = 500;
			this.tmr_Reset.Tick += new System.EventHandler(this.tmr_Reset_Tick);
			// 
			// tmr_Response
			// 
			this.tmr_Response.Interval = 3000;
			this.tmr_Response.Tick += new System.EventHandler(this.tmr_Response_Tick);
			// 
			// tsl_Timer
			// 
			this.tsl_Timer.Interval = 10;
			this.tsl_Timer.Tick += new System.EventHandler(this.tsl_Timer_Tick);
			// 
			// tmr_Torque
			// 
			this.tmr_Torque.Interval = 500;
			this.tmr_Torque.Tick += new System.EventHandler(this.tmr_Reset_Tick);
			// 
			// tmr_Port_Check
			// 
			this.tmr_Port_Check.Interval = 1000;
			this.tmr_Port_Check.Tick += new System.EventHandler(this.tmr_Port_Check_Tick);
			// 
			// tmr_Combp_Sel
			// 
			this.tmr_Combp_Sel.Interval = 100;
			this.tmr_Combp_Sel.Tick += new System.EventHandler(this.tmr_Combp_Sel_Tick);
			// 
			// BcChannelControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Ivory;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.gp_Color);
			this.Controls.Add(this.pnl_Base);
			this.Controls.Add(this.toolStrip1);
			this.Name = "BcChannelControl";
			this.Size = new System.Drawing.Size(356, 464);
			this.Load += new System.EventHandler(this.BcChannelControl_Load);
			this.pnl_Base.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.pnl_Connect.ResumeLayout(false);
			this.pnl_Connect.PerformLayout();
			this.pnl_Data.ResumeLayout(false);
			this.pnl_Data.PerformLayout();
			this.gp_Color.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pic_Win_No_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Reset_Count)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Win_No_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Work)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Lever_Ope)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Lever)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Torque)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Reset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Yellow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Gold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_LemonChiffon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Green_Yellow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Dark_Green)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Red)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Pink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_DarkGray)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_Gainsboro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_PowderBlue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_SteelBlue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void InitializeComponent_2()
		{
			this.InitializeComponent();
			ArrayList controls = new ArrayList(this.Controls);
			ArrayList fonts = new ArrayList();
			for (int i = 0; i < controls.Count; i++)
			{
				controls.AddRange(((Control)controls[i]).Controls);
				fonts.Add(((Control)controls[i]).Font);
			}
			this.Scale(new SizeF(1.5F, 1.5F));
			for (int i = 0; i < controls.Count; i++)
			{
				Font font = (Font)fonts[i];
				((Control)controls[i]).Font = new Font(font.FontFamily, font.Size * 1.5F, font.Style);
			}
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
					this.rcv_Msg.Add("Disconnected.");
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
			this.rcv_Msg.Add(msg);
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

		private void BcChannelControl_Load(object sender, EventArgs e)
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
								this.cmb_Command_TextChanged(this.cmb_Command, e);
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
					float value;
					if (parts.Length > 1 && float.TryParse(parts[1], out value))
					{
						if (this.driver_type == "Timer")
						{
							parts[1] = string.Format("{0:0.00}", value);
						}
						else
						{
							parts[1] = string.Format("{0:000}", value);
						}
						this.Set_Command = parts[0] + ":" + parts[1];
					}
					else
					{
						this.btn_Send.Enabled = false;
						this.btn_Send.BackColor = Color.PeachPuff;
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
			if ((this.Set_Command.IndexOf("Sc:", 0) >= 0 || this.Set_Command.IndexOf("SC:", 0) >= 0) && this.lbl_Count_Timer.Text.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length == 2)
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
	}
}
