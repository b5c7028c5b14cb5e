/*
 * Edits the parameter sets of up to five models in a grid, saves and loads them as a text file,
 * and sends one chosen model to the selected driver devices over serial ports or TCP/IP.
 * Form_Setting_Load builds the setting grid from Term_Data and the result grid from the selected
 * ports; clicking a complete column header picks the model, and Set turns that column into an
 * ordered command list. Each device gets its own IO_PORTS entry: it is sent QT, its TYPE reply is
 * checked against the driver type, and then commands go out one at a time, each matching reply
 * marking a result cell OK while a 300 ms timeout marks it NG. Serial callbacks are marshalled
 * onto the form's thread with BeginInvoke, and TCP/IP replies arrive through TCP_Rcv_Msg. The
 * setting file path, driver type, communication method and TCP connections are shared with the
 * owner, Form_Main.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;
using System.IO.Ports;
using System.Net.Sockets;
using System.Diagnostics;
using WinForm_Class_BC2;

namespace Counter_Display_BC2
{
    public partial class Form_Set_Special : Form
    {
        #region Font and color definition

        /// <summary>
        /// Named colours for cells, buttons and headers; Grid_Display paints headers and the No and
        /// Term columns with Title_Back_Color and selected cells with Select_Back_Color.
        /// </summary>
        static Color White = Color.White;
        static Color Black = Color.Black;
        static Color Red = Color.Red;
        static Color Light_Red = Color.FromArgb(255, 224, 192);
        static Color Light_Yellow = Color.FromArgb(255, 255, 192);
        static Color Light_Green = Color.FromArgb(224, 255, 224);
        static Color Light_Blue = Color.FromArgb(224, 255, 255);
        static Color Light_Violet = Color.FromArgb(192, 192, 255);
        static Color Light_Gray = Color.Gainsboro;
        static Color Dark_Gray = Color.Gray;

        static Color Select_BC = Light_Red;
        static Color Title_BC = Light_Blue;
        static Color Select_Back_Color = Light_Red;
        static Color Title_Back_Color = Light_Blue;

        static Color UT_5 = Color.Silver;
        static Color UT_10 = Color.FromArgb(224, 224, 224);
        static Color UT_10_Over = Color.White;

        /// <summary>
        /// Color_Invalid shades the maximum cell of a model column whose minimum is larger than its
        /// maximum.
        /// </summary>
        static Color Color_Invalid = Color.PeachPuff;
        static Color Color_Effect = Color.Crimson;
        static Color Color_NonSel = Color.Pink;

        #endregion

        #region CommUnication variable

        /// <summary>
        /// Texts written into result cells: X when a serial port cannot be opened, NG on a timeout
        /// or an unexpected reply, and Type Err. when the device's TYPE reply names another driver
        /// type; the caption set in dGV_Set_ColumnHeaderMouseClick explains the same three.
        /// </summary>
        private const string Non_Connect = "X";
        private const string NG_Msg = "NG";
        private const string Type_Err = "Type Err.";

        #region Encording method

        /// <summary>
        /// Encoding of the setting file: UTF-8 until Read_File replaces it with the encoding
        /// detected in the opened file, and Save_File writes with whatever it holds, so a loaded
        /// file is written back in its own encoding.
        /// </summary>
        Encoding enc =  Encoding.GetEncoding("UTF-8");

        #endregion

        #endregion

        #region Setting item value

        /// <summary>
        /// Row titles of the setting grid and keys of the setting file; Read_File matches keys
        /// against them case-insensitively. The Timer and Pulse variants of rate, min and max carry
        /// the same letter in parentheses.
        /// </summary>
        private const string term_Cnt_Tmr_Rate = "Count timer rate(R)";
        private const string term_All_Func = "Use all function(P)";
        private const string term_Count = "Count(n)";
        private const string term_Cnt_Tmr_Min = "Count timer min(c)";
        private const string term_Cnt_Tmr_Max = "Count timer max(C)";
        private const string term_WRK_Rst_Tmr = "Work reset timer(t)";
        private const string term_Rev_Cnt_Tmr = "Rev. count timer(r)";
        private const string term_System_Set = "System set(d)";
        private const string term_Ovr_Shrt = "Over/Short time(U)";
        private const string term_Ope_Lock = "Operation lock(o)";
        private const string term_Trq_Ign = "Trq. up ignore time(G)";
        private const string term_Cnt_Pls_Rate = "Count pulse rate(R)";
        private const string term_Cnt_Pls_Min = "Count pulse min(c)";
        private const string term_Cnt_Pls_Max = "Count pulse max(C)";

        /// <summary>
        /// Row order of both grids and of the command list: row n of dGV_Set and Disp_Dt shows
        /// Term_Data[n], and MakeUp_SendCommand and dGV_Set_CellEndEdit address rows by these fixed
        /// indices. mnu_Driver_Type_Click swaps entries 0, 3 and 4 between the Timer and Pulse
        /// names.
        /// </summary>
        private string[] Term_Data = new string[]
        {
            term_Cnt_Tmr_Rate,
            term_All_Func,
            term_Count,
            term_Cnt_Tmr_Min,
            term_Cnt_Tmr_Max,
            term_WRK_Rst_Tmr,
            term_Rev_Cnt_Tmr,
            term_System_Set,
            term_Ovr_Shrt,
            term_Ope_Lock,
            term_Trq_Ign
        };

        /// <summary>
        /// Defaults for a new model, one per Term_Data row; filled from Default_Timer or
        /// Default_Pulse by mnu_Driver_Type_Click and written into column 2 when no setting file is
        /// in use.
        /// </summary>
        private string[] Default_Value = new string[11];

        /// <summary>
        /// Timer defaults, already in the display format dGV_Set_CellEndEdit produces, e.g. "0.30
        /// s" with two decimals for the count timer limits.
        /// </summary>
        private string[] Default_Timer = 
        {
            "0",
            "On",
            "5",
            "0.30 s",
            "0.80 s",
            "1.0 s",
            "0.4 s",
            "03",
            "3",
            "UnLock",
            "0.0 s",
        };

        /// <summary>
        /// Pulse defaults differ from the Timer ones only in rows 3 and 4, which hold whole pulse
        /// counts without a unit.
        /// </summary>
        private string[] Default_Pulse = 
        {
            "0",
            "On",
            "5",
            "67",
            "120",
            "1.0 s",
            "0.4 s",
            "03",
            "3",
            "UnLock",
            "0.0 s",
        };

        #endregion

        #region Private valiables

        /// <summary>
        /// Owner form, taken from Owner in Form_Setting_Load; it holds the setting file path,
        /// driver type, communication method and TCP connections that this form reads and updates.
        /// </summary>
        private Form_Main frm_Main;
        /// <summary>
        /// Ports queued for removal by btn_Release_Click and consumed by item_Remove_Proc, which
        /// replaces it with an empty list afterwards.
        /// </summary>
        private ArrayList Del_Port = new ArrayList();

        /// <summary>
        /// Set when the file, driver type or model selection changes; on closing it makes Form_Main
        /// save its management file.
        /// </summary>
        private bool save_flag;
        /// <summary>
        /// Copy of Form_Main.tcp_ip_info, created only with TCP/IP; entry n belongs to the device
        /// listed as Dev_(n+1).
        /// </summary>
        private Form_Main.TCPIP_INFO[] tcpip_info;

        /// <summary>
        /// Holds Set_Dt and, once Grid_List has run, Disp_Dt; both grids bind to it by table name.
        /// </summary>
        private DataSet Disp_Ds;
        /// <summary>
        /// Setting_List table behind dGV_Set: 11 rows, columns No, Term and Model_1 to Model_5, all
        /// strings, where an empty string means not entered.
        /// </summary>
        private DataTable Set_Dt; 
        /// <summary>
        /// Set_Port_List table behind dGV_Result: the same rows plus one column per selected port,
        /// named after the port; send results are written into it at row send_p.
        /// </summary>
        private DataTable Disp_Dt;
        /// <summary>
        /// Width of dGV_Result as laid out, read in Form_Setting_Load; item_Remove_Proc caps the
        /// grid at it. The height is captured right after the first Grid_List call and restored
        /// when the grid fits.
        /// </summary>
        private int dGV_Result_Width;
        private int dGV_Result_Height;

        /// <summary>
        /// Grid column index of the chosen model (2 = Model 1 ... 6 = Model 5), set by clicking a
        /// complete column header; 0 means none chosen, which keeps Set disabled.
        /// </summary>
        private int Select_Col; 

        /// <summary>
        /// Commands built from the chosen column by MakeUp_SendCommand, one per Term_Data row in
        /// the same order, so send_p indexes both this list and the result rows.
        /// </summary>
        private ArrayList Set_Command; 

        /// <summary>
        /// Model cell last clicked in dGV_Set, moved along by dGV_Set_KeyDown as the arrow keys
        /// move; Sel_Col 0 means no cell is tracked.
        /// </summary>
        private int Sel_Row;
        private int Sel_Col;

        /// <summary>
        /// Text of the button whose process is running ("Set" or "Read"); replies and timeouts are
        /// handled according to which one it equals.
        /// </summary>
        private string Proc_Kind;

        /// <summary>
        /// First pattern number met while reading, used by Str_Response to stop the cycle once it
        /// comes round again; MakeUp_SendCommand sets it to Select_Col - 1 while it is still 0.
        /// </summary>
        private int Start_Pattern;
        /// <summary>
        /// Grid column receiving the values of the pattern being read: the pattern number from an
        /// Aa reply plus one.
        /// </summary>
        private int Read_Col;

        /// <summary>
        /// Per-device state of one Set run, one entry per selected port in list order; entry n
        /// writes into result column n + 2.
        /// </summary>
        private struct IO_PORTS
        {
            /// <summary>
            /// True when the device needs no more handling: before its port opens, after its last
            /// OK, on NG or timeout; Result_Check waits until every entry is true.
            /// </summary>
            public bool finish_flag; 
            public Socket sock; 
            public string dev_no; 
            /// <summary>
            /// Serial port of the device; only created with the serial method, so it stays null
            /// with TCP/IP.
            /// </summary>
            public Serial_Port.Serial sr_port; 
            public string Port_Name; 
            /// <summary>
            /// Index of the command awaiting a reply, into Set_Command and into the Disp_Dt rows.
            /// </summary>
            public int send_p;
            public int col; 
            /// <summary>
            /// Last command sent; its prefix with S turned into A is the reply prefix OK_Response
            /// expects.
            /// </summary>
            public string send_msg;
            /// <summary>
            /// Replies waiting for OK_Response, which takes them oldest first.
            /// </summary>
            public ArrayList rcv_msg;
            /// <summary>
            /// 300 ms reply timeout; its Tag holds the entry index so chk_timer_Tick can find the
            /// device.
            /// </summary>
            public Timer chk_timer;
            /// <summary>
            /// True until the device's TYPE reply matches and again once the device finishes; while
            /// true, command replies are not queued (serial ones are reported NG instead).
            /// </summary>
            public bool Ignore_Flag;
        } 
        /// <summary>
        /// Created anew by every Set and null before the first one, which
        /// Form_Set_Special_FormClosing checks for.
        /// </summary>
        IO_PORTS[] IO_Manage;

        /// <summary>
        /// Column names, header texts, widths and alignments for dGV_Set, passed together to
        /// Grid_Display; the four arrays have one entry per grid column.
        /// </summary>
        private string[] Set_Term;
        private string[] Set_Name;
        private int[] Set_Width;
        private DataGridViewContentAlignment[] Set_Position;

        /// <summary>
        /// The same four arrays for dGV_Result, rebuilt by Grid_List from the selected ports and
        /// reused by Grid_ReBind.
        /// </summary>
        private string[] Disp_Term;
        private string[] Display_Name;
        private int[] Disp_Width;
        private DataGridViewContentAlignment[] Disp_Position;

        #endregion

        #region Delegate methods

        #region Display information

        private delegate void Message_Striing(string msg);

        #endregion
    
        #region Response informatino

        /// <summary>
        /// Device index and the text to show in its result cell, handed to NG_Response, also
        /// through BeginInvoke from the serial callback.
        /// </summary>
        private struct RES_INFO
        {
            public int no;
            public string msg;
        } 

        private delegate void Message_String_Delegate(string data);

        /// <summary>
        /// Delegate types for marshalling serial-port callbacks onto the form's thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void Rcv_OK_Delegate(int n);

        private delegate void Rcv_NG_Delegate(RES_INFO res_info);

        private delegate void Send_Delagate(int id);

        private delegate void Port_Abort_Delegate(string portname);

        #endregion

        #endregion

        #region Public methods

        /// <summary>
        /// Creates only the controls; grids, lists and tables are built in Form_Setting_Load, which
        /// needs the owner.
        /// </summary>
        public Form_Set_Special()
        {
            InitializeComponent();
        }

        /// <summary>
        /// TCP/IP response reception
        /// </summary>
        public void TCP_Rcv_Msg(int no, string msg)
        {
            // Looks up the device entry named Dev_<no>. If no Set has run yet IO_Manage is null,
            // the loop throws and the outer catch writes the error and message to the console.
            try
            {
                int end_p;
                string dev_no;

                // e.g. no = 3 gives "Dev_3", the same text the device lists and dev_no use.
                dev_no = "Dev_" + no.ToString();

                for (end_p = 0; end_p < IO_Manage.Length; end_p++)
                {
                    if (IO_Manage[end_p].dev_no == dev_no)
                    {
                        // Any reply stops the timeout; the branches below start it again only by
                        // sending another command.
                        IO_Manage[end_p].chk_timer.Enabled = false;

                        if (Proc_Kind == btn_Read.Text)
                        {
                            Str_Response(msg);
                            break;
                        }
                        else if (Proc_Kind == btn_Set.Text)
                        {
                            IO_Manage[end_p].chk_timer.Enabled = false;

                            try
                            {
                                String[] sData;
                                sData = msg.Split(':');
                                // Replies reaching a device that is already finished are dropped.
                                if (IO_Manage[end_p].finish_flag)
                                {
                                    //This device is not being set
                                }
                                else if (msg.IndexOf("TYPE:", 0) == 0)
                                {
                                    // A TYPE reply answers QT: when its second field equals the
                                    // selected driver type the command list starts, otherwise the
                                    // device ends with Type Err.; e.g. "TYPE:Timer" matches only
                                    // while Setting_Driver_Type is "Timer".
                                    if (frm_Main.Setting_Driver_Type == sData[1])
                                    {
                                        Send_Timer(end_p);
                                    }
                                    else
                                    {
                                        RES_INFO res_info = new RES_INFO();
                                        res_info.no = end_p;
                                        res_info.msg = Type_Err;
                                        NG_Response(res_info);
                                    }
                                }
                                else if (!IO_Manage[end_p].Ignore_Flag)
                                {
                                    // Unlike the serial path, a reply arriving while Ignore_Flag
                                    // is set is dropped here without an NG.
                                    IO_Manage[end_p].rcv_msg.Add(msg);
                                    OK_Response(end_p);
                                }
                                break;
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.Message);
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\n" + msg);
            }
        }

        /// <summary>
        /// TCP / IP connection
        /// </summary>
        public void TCP_Connect(int no)
        {
            // Rebuilds the device list from Form_Main's connections. The list is cleared first, so
            // the IndexOf check finds nothing and the rebuild always runs; devices already in the
            // selected list are listed again as well. tcpip_info exists only when
            // Form_Setting_Load took the TCP/IP branch.
            lst_COM_Port.Items.Clear();

            string item = string.Format("Dev_{0:0}", no);
            int index = lst_COM_Port.Items.IndexOf(item);
            if (index < 0)
            {
                for (int n = 0; n < tcpip_info.Length; n++)
                {
                    tcpip_info[n] = frm_Main.tcp_ip_info[n];
                    if (tcpip_info[n].sock != null && tcpip_info[n].sock.Connected)
                    {
                        item = string.Format("Dev_{0:0}", n + 1);
                        lst_COM_Port.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// TCP / IP connection is disabled
        /// Delete from selected channel
        /// </summary>
        public void TCP_Disconect(int no)
        {
            // Removes the lost device from the available list; with no = 2 the item is "Dev_2".
            string item = string.Format("Dev_{0:0}", no);
            int index = lst_COM_Port.Items.IndexOf(item);
            if (index >= 0)
            {
                lst_COM_Port.Items.Remove(item);
            }

            //While a Set runs the device stays selected: its timer shows it NG
            index = lst_Sel_Port.Items.IndexOf(item);
            // Only while the selected list is enabled, that is while no Set is running: selecting
            // the device and running the release handler drops it from the selected list and its
            // result column.
            if (index >= 0 && lst_Sel_Port.Enabled)
            {
                lst_Sel_Port.SelectedItem = item;
                btn_Release_Click(btn_Release, new EventArgs());
            }
        }

        #endregion

        #region Event control

        //======================================
        //  Form_Load
        //======================================
        private void Form_Setting_Load(object sender, EventArgs e)
        {
            // Read before any resizing, so item_Remove_Proc can cap the result grid at this width.
            dGV_Result_Width = dGV_Result.Width;

            // The form must be shown with a Form_Main owner; the handlers reach all shared state
            // through frm_Main.
            frm_Main = (Form_Main)Owner;
            stb_Guide_Msg.Text = "";
            btn_Read.Visible = false;

            // Applying the driver type first fills Default_Value and the Timer/Pulse row titles
            // before the tables are built; Set_Dt and Disp_Dt are still null, so that handler only
            // sets titles, defaults and the form caption here.
            if (frm_Main.Setting_Driver_Type == "Timer")
            {
               mnu_Driver_Type_Click(mnu_Timer_Ver, e);
            }
            else
            {
               mnu_Driver_Type_Click(mnu_Pulse_Ver, e);
            }


            #region List variable definition
            // Five model columns; each array holds No and Term plus one entry per model, so index
            // n + 2 is model n + 1.
            int item_no = 5;

            Set_Term = new string[item_no + 2];     
            Set_Name = new string[item_no + 2];     
            Set_Width = new int[item_no + 2];       
            Set_Position = new DataGridViewContentAlignment[item_no + 2]; 

            Set_Term[0] = "No";
            Set_Term[1] = "Term";
            for (int n = 0; n < item_no; n++)
            {
                Set_Term[n + 2] = "Model_" + string.Format("{0:0}", n + 1);
            }

            Set_Name[0] = "No";
            Set_Name[1] = "Setting Term";
            for (int n = 0; n < item_no; n++)
            {
                // Header text shown to the user, e.g. "Model_1" becomes "Model 1"; Save_File
                // writes this text into each section header and Read_File reads the number back
                // from it.
                Set_Name[n + 2] = Set_Term[n + 2].Replace("_", " ");
            }

            Set_Width[0] = 40;
            Set_Width[1] = 160;
            for (int n = 0; n < item_no; n++)
            {
                Set_Width[n + 2] = 70; 
            }

            Set_Position[0] = DataGridViewContentAlignment.MiddleRight;
            Set_Position[1] = DataGridViewContentAlignment.MiddleLeft;
            for (int n = 0; n < item_no; n++)
            {
                Set_Position[n + 2] = DataGridViewContentAlignment.MiddleRight; 
            }

            // Column names come from Set_Term, so Model_1 is table and grid column 2.
            Set_Dt = new DataTable();
            Set_Dt.TableName = "Setting_List";
            for (int n = 0; n < Set_Term.Length; n++)
            {
                Set_Dt.Columns.Add(Set_Term[n]);
            }

            Disp_Ds = new DataSet();
            Disp_Ds.Tables.Add(Set_Dt);

            /*Display configuration information setting form data rows set*/
            for (int i = 0; i < Term_Data.Length; i++)
            {
                DataRow row = Set_Dt.NewRow();
                row[Set_Term[0]] = string.Format("{0:0}", (i + 1));
                row[Set_Term[1]] = Term_Data[i];
                for (int j = 2; j < Set_Term.Length; j++)
                {
                    // Cells start as empty strings rather than DBNull, because the rest of the
                    // form tests Value.ToString() == "" for not entered.
                    row[j] = "";
                }
                Set_Dt.Rows.Add(row);
            }
            
            dGV_Set.DataSource = Disp_Ds; 
            dGV_Set.DataMember = Set_Dt.TableName; 
            // Grid_Display returns the width of the visible columns plus one: 40 + 160 + 5 × 70 +
            // 1 = 551, so the grid becomes 553 wide.
            int final_x = Grid_Display(dGV_Set, Set_Width, Set_Position, Set_Term, Set_Name);
            // Freezing No and Term keeps the row titles in view when the model columns scroll
            // sideways.
            dGV_Set.Columns[1].Frozen = true;

            //Width setting of DataGridView control
            dGV_Set.Width = final_x + 2;

            //Cell alignment and rate selection combo box
            for (int n = 2; n < item_no + 2; n++)
            {
                // Rows 1, 7 and 9 (all function, system set, operation lock) are centred in every
                // model column.
                dGV_Set[n, 1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dGV_Set[n, 7].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dGV_Set[n, 9].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Row 0 of each model column becomes a drop-down limited to the rates 0, 5, 10, 15
                // and 20, the same values dGV_Set_CellEndEdit accepts; it is drawn as a combo box
                // only in the current cell.
                DataGridViewComboBoxCell Cmb = new DataGridViewComboBoxCell();
                Cmb.DisplayStyleForCurrentCellOnly = true;
                Cmb.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Cmb.FlatStyle = FlatStyle.Standard;
                Cmb.ValueMember = string.Format("Rate_{0:0}", (n - 1));
                Cmb.Items.Add("0");
                Cmb.Items.Add("5");
                Cmb.Items.Add("10");
                Cmb.Items.Add("15");
                Cmb.Items.Add("20");
                this.dGV_Set[n, 0] = Cmb;
            }
            #endregion

            // Builds Disp_Dt and dGV_Result; no ports are selected yet, so the result grid has
            // only No and Term.
            Grid_List();

            #region Setting of serial port information
            // Read after Grid_List, so it records the height Grid_List gave the empty result grid
            // (that of dGV_Set, since 201 is below 798).
            dGV_Result_Height = dGV_Result.Height;
            if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL)
            {
                lbl_Sel_List.Text = "Selected Port";
                lbl_Base_List.Text = "Port List";
                // Fills the available list from the system's serial ports.
                Port_Listup();
            }
            else
            {
                // With TCP/IP the port menu is hidden and only devices whose socket is connected
                // are offered, named Dev_1, Dev_2 ... by their index in tcp_ip_info plus one.
                mnu_Port.Visible = false;
                lbl_Sel_List.Text = "Selected Dev.";
                lbl_Base_List.Text = "Device List";

                lst_COM_Port.Items.Clear();
                lst_Sel_Port.Items.Clear();

                //Acquiring TCP/IP connection destination
                tcpip_info = new Form_Main.TCPIP_INFO[frm_Main.tcp_ip_info.Length];

                for (int n = 0; n < tcpip_info.Length; n++)
                {
                    tcpip_info[n] = frm_Main.tcp_ip_info[n];

                    if (tcpip_info[n].sock != null && tcpip_info[n].sock.Connected)
                    {
                        string item = string.Format("Dev_{0:0}", n + 1);
                        lst_COM_Port.Items.Add(item);
                    }
                }
            }
            #endregion

            #region Reads system setting information

            // A remembered setting file that no longer exists is forgotten, so the form starts
            // with defaults instead.
            if (frm_Main.Setting_File != "")
            {
                FileInfo Fi = new FileInfo(frm_Main.Setting_File);
                if (Fi.Exists)
                {
                    Read_File(frm_Main.Setting_File);
                }
                else
                {
                    frm_Main.Setting_File = "";
                }
            }

            lbl_File.Text = frm_Main.Setting_File;

            /*When it is a new display*/
            if (frm_Main.Setting_File == "")
            {
                // Only column 2 (Model 1) gets defaults; the other model columns stay empty.
                for (int i = 0; i < Default_Value.Length; i++)
                {
                    dGV_Set[2, i].Value = Default_Value[i];
                }
            }
            #endregion

            Cur_Cell_ReLease(dGV_Set);
            // Cleared last, discarding the true set by the driver-type call above, so merely
            // opening the form does not make Form_Main save its management file.
            save_flag = false;
        }

        //======================================
        //  Form_Shown
        //======================================
        private void Form_Setting_Shown(object sender, EventArgs e)
        {
            #region Display setting information 1st column
            // With a setting file loaded, the current cell is cleared once more after the form
            // appears, and Save As is enabled.
            if (frm_Main.Setting_File != "")
            {
                Cur_Cell_ReLease(dGV_Set);
                mnu_SaveAs.Enabled = true;
            }
            #endregion
        }

        //======================================
        //  Form_FormClosing()
        //======================================
        private void Form_Set_Special_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Once a Set has run, every device timer is disposed and every serial port still open
            // is closed, so no tick or serial callback reaches the closing form.
            if (IO_Manage != null)
            {
                //Release the timers and terminate the serial port
                for (int n = 0; n < IO_Manage.Length; n++)
                {
                    IO_Manage[n].chk_timer.Dispose();
                    if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL
                        && IO_Manage[n].sr_port.Status == Serial_Port.Serial.STATUS.Open)
                    {
                        IO_Manage[n].sr_port.Close_Proc();
                    }
                }
            }

            // Changes to the file, driver type or model make Form_Main write its management file.
            if (save_flag)
            {
                frm_Main.Save_Managefile();
            }
        }

        //======================================
        //  txt_Dummy_KeyPress()
        //======================================
        private void txt_Dummy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every key typed while focus is parked in txt_Dummy, where item_Remove_Proc
            // and dGV_Set_KeyDown move focus to get it off the grids.
            e.Handled = true;
        }


        #endregion

        #region Action process by menu operation

        #region File (F)
        //------------------------------
        // File(F)-Open(O)
        //------------------------------
        private void mnu_Open_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Model File";
            openFileDialog1.Filter = "Text File(*.txt)|*.txt";

            // The dialog starts in the current file's folder with its name preselected when a file
            // is shown.
            if (lbl_File.Text != "")
            {
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(lbl_File.Text);
                openFileDialog1.FileName = Path.GetFileName(lbl_File.Text);
            }
            else
            {
                openFileDialog1.FileName = "";
            }

            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The chosen file becomes Form_Main's setting file at once, before it is read.
                frm_Main.Setting_File = openFileDialog1.FileName;

                save_flag = true;
                // Resets the model choice, so Set stays disabled until a column header is clicked
                // again.
                Select_Col = 0;
                lbl_File.Text = frm_Main.Setting_File;

                Clear_BackColor();

                // Every model cell is emptied, so values from the previous file cannot survive in
                // columns the new file lacks.
                for (int n = 0; n < dGV_Set.Rows.Count; n++)
                {
                    for (int m = 2; m < dGV_Set.Columns.Count; m++)
                    {
                        dGV_Set[m, n].Value = "";
                    }
                }

                Cur_Cell_ReLease(dGV_Set);

                Read_File(frm_Main.Setting_File);

                /*If the reading result is invalid*/
                if (dGV_Set[2, dGV_Set.Rows.Count - 1].Value.ToString() == "")
                {
                    // The last row of column 2 serves as the marker: when the read left it empty
                    // (for instance the file has no Model 1 section), column 2 is filled with the
                    // defaults.
                    for (int i = 0; i < Default_Value.Length; i++)
                    {
                        dGV_Set[2, i].Value = Default_Value[i];
                    }
                }

                Cur_Cell_ReLease(dGV_Set);

                mnu_SaveAs.Enabled = true;
            }
        }

        //------------------------------
        // File(F)-Save (S)
        //------------------------------
        private void mnu_Save_Click(object sender, EventArgs e)
        {
            // Clearing the current cell first ends any edit in progress, so the value being typed
            // is written with the rest.
            Cur_Cell_ReLease(dGV_Set);
            Save_File(frm_Main.Setting_File);
        }

        //------------------------------
        // File(F)-Save As (A)
        //------------------------------
        private void mnu_SaveAs_Click(object sender, EventArgs e)
        {
           saveFileDialog1.Filter = "Text File(*.txt)|*.txt";

            // Proposes the current file's name, or Pulse_Model_1.txt / Timer_Model_1.txt by driver
            // type for a new file.
            if (frm_Main.Setting_File != "")
            {
                saveFileDialog1.FileName = Path.GetFileName(frm_Main.Setting_File).Replace(@"\", "");
            }
            else if (frm_Main.Setting_Driver_Type == "Pulse")
            {
                saveFileDialog1.FileName = "Pulse_Model_1.txt";
            }
            else
            {
                saveFileDialog1.FileName = "Timer_Model_1.txt";
            }

            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Set even when the write fails, so closing still asks Form_Main to save.
                save_flag = true;

                // Only a successful write adopts the new path and enables Save.
                if (Save_File(saveFileDialog1.FileName))
                {
                    frm_Main.Setting_File = saveFileDialog1.FileName;
                    lbl_File.Text = frm_Main.Setting_File;
                    mnu_Save.Enabled = true;
                }
            }
        }

        //======================================
        //  Read_File()
        //======================================
        private void Read_File(string file)
        {
            string[] lines, items;
            int n, m;
            // Target grid column for key lines; it starts at 0 and becomes -1 after an unusable
            // header, which makes the key lines that follow be skipped until the next good header.
            int col = 0;

            // The encoding is detected and kept in enc; the whole text is then read and split into
            // lines with carriage returns removed, so CRLF and LF files read alike.
            enc = JCode_Detect.JCode.GetCode(file);

            StreamReader sr = new StreamReader(file, enc);
            lines = sr.ReadToEnd().Replace("\r", "").Split('\n');
            sr.Close();

            foreach (string line in lines)
            {
                if (line == "")
                {
                    continue;
                }

                if (line.IndexOf("//", 0) >= 0)
                {
                    //Header line of each model column (the lines under any other comment are skipped)
                    items = line.Split(' ');
                    // A header such as "// Model 1 Setting Information" splits into "//", "Model",
                    // "1", ...; items[2] = 1 maps to grid column 2. A missing, non-numeric or
                    // out-of-range number (below 1 or above 5) disables the section.
                    if (items.Length < 3 || !int.TryParse(items[2], out col) || col < 1 || col > dGV_Set.Columns.Count - 2)
                    {
                        col = -1;
                        continue;
                    }
                    col = col + 1;
                    // The section's column is emptied first, so keys missing from the file leave
                    // blanks rather than old values.
                    for (n = 0; n < dGV_Set.Rows.Count; n++)
                    {
                        dGV_Set[col, n].Value = "";
                    }
                }
                else if (col >= 0)
                {
                    // A key line such as "Count(n)=5" is split at '=' and matched
                    // case-insensitively against the current Term_Data, so rows named for the
                    // other driver type match nothing and are ignored.
                    items = line.Split('=');
                    for (m = 0; m < dGV_Set.Rows.Count; m++)
                    {
                        if (Term_Data[m].ToUpper() == items[0].ToUpper())
                        {
                            switch (Term_Data[m])
                            {
                                case term_Cnt_Pls_Rate:
                                case term_Cnt_Tmr_Rate:
                                case term_All_Func:
                                case term_Count:
                                case term_System_Set:
                                case term_Ope_Lock:
                                    // Rate, function, count, system set and lock are stored as
                                    // written, even when empty.
                                    Set_Dt.Rows[m][col] = items[1];
                                    break;

                                case term_Cnt_Pls_Min:
                                case term_Cnt_Pls_Max:
                                    // Pulse limits are whole counts without a unit; an empty value
                                    // leaves the cell blank.
                                    if (items[1] != "")
                                    {
                                        Set_Dt.Rows[m][col] = items[1];
                                    }
                                    break;

                                case term_Cnt_Tmr_Min:
                                case term_Cnt_Tmr_Max:
                                case term_WRK_Rst_Tmr:
                                case term_Rev_Cnt_Tmr:
                                    if (items[1] != "")
                                    {
                                        // Timer values get the unit back: "0.30" becomes "0.30 s",
                                        // reversing what Save_File strips.
                                        Set_Dt.Rows[m][col] = items[1] + " s";
                                    }
                                    break;

                                case term_Ovr_Shrt:
                                    if (items[1] != "")
                                    {
                                        // Over/short is normalised through int.Parse, e.g. "03"
                                        // becomes "3".
                                        Set_Dt.Rows[m][col] = string.Format("{0:0}", int.Parse(items[1]));
                                    }
                                    break;

                                case term_Trq_Ign:
                                    if (items[1] != "")
                                    {
                                        Set_Dt.Rows[m][col] = items[1] + " s";
                                    }
                                    break;

                                default:
                                    break;
                            }
                            break;
                        }
                    }
                }
            }

            // Once a file has been read, Save to the same path becomes available.
            mnu_Save.Enabled = true;
        }

        //======================================
        //  Save_File()
        //======================================
        private bool Save_File(string filename)
        {
            bool ret;

            try
            {
                int n, m;
                // Overwrites the file (append is false) in the encoding held in enc.
                StreamWriter sw = new StreamWriter(filename, false, enc);

                // One section per model column, headed by its header text ("// Model 1 Setting
                // Information"), which Read_File parses back.
                for (m = 2; m < dGV_Set.Columns.Count; m++)
                {
                    sw.WriteLine("// " + dGV_Set.Columns[m].HeaderText + " Setting Information");
                    for (n = 0; n < dGV_Set.Rows.Count; n++)
                    {
                        string str = dGV_Set[m, n].Value.ToString();
                        // "ms" and "s" are stripped, so "0.30 s" is written as "0.30" while
                        // "UnLock" stays as it is; each line reads Term=value, e.g. "Count timer
                        // min(c)=0.30".
                        str = str.Replace("ms", "").Replace("s", "").Trim();
                        sw.WriteLine(Term_Data[n] + "=" + str);
                    }
                }

                sw.Close();
                ret = true;
            }
            catch
            {
                // Any failure, such as the file being open elsewhere, shows the same message and
                // returns false, so Save As keeps the previous path.
                string mes = "Can not be saved in the specified file because it is in use.";
                string tit = "File save";
                MessageBox.Show(mes, tit, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ret = false;
            }

            return ret;
        }

        //------------------------------
        // File (F)-Exit (X)
        //------------------------------
        private void mnu_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Port (P)

        //------------------------------
        // Port(P)
        //------------------------------
        private void mnu_Port_Click(object sender, EventArgs e)
        {
            // Re-reads the serial ports; Port_Listup also empties the selected list.
            Port_Listup();
        }

        private void mnu_Port_MouseEnter(object sender, EventArgs e)
        {
            stb_Guide_Msg.Text = "Make  a list of serial port.";
        }

        #endregion

        #region Driver_Type (D)

        //------------------------------
        // Driver_Type (D)
        //------------------------------
         private void mnu_Driver_Type_Click(object sender, EventArgs e)
        {
            // Shared by both menu items; any sender other than mnu_Timer_Ver selects Pulse.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            mnu_Timer_Ver.Checked = false;
            mnu_Pulse_Ver.Checked = false;
            // Exactly one of the two items ends up checked.
            item.Checked = true;

            int n;

            if (item == mnu_Timer_Ver)
            {
                frm_Main.Setting_Driver_Type = "Timer";
                // Only rows 0, 3 and 4 differ between the types; their titles switch between the
                // timer and pulse names.
                Term_Data[0] = term_Cnt_Tmr_Rate;
                Term_Data[3] = term_Cnt_Tmr_Min;
                Term_Data[4] = term_Cnt_Tmr_Max;

                for (n = 0; n < Default_Value.Length; n++)
                {
                    Default_Value[n] = Default_Timer[n];
                }
            }
            else
            {
                frm_Main.Setting_Driver_Type = "Pulse";
                Term_Data[0] = term_Cnt_Pls_Rate;
                Term_Data[3] = term_Cnt_Pls_Min;
                Term_Data[4] = term_Cnt_Pls_Max;

                for (n = 0; n < Default_Value.Length; n++)
                {
                    Default_Value[n] = Default_Pulse[n];
                }
            }

            // e.g. "Environment Setting BC2 (Pulse)".
            this.Text = string.Format("Environment Setting BC2 ({0:0})", frm_Main.Setting_Driver_Type);

            save_flag = true;

            // Set_Dt is null during Form_Setting_Load, so this part runs only when the user
            // switches type later.
            if (Set_Dt != null)
            { 
                Set_Dt.Rows[0][1] = Term_Data[0];
                Set_Dt.Rows[3][1] = Term_Data[3];
                Set_Dt.Rows[4][1] = Term_Data[4];

                // Without a file, Model 1 is reset to the new defaults; with a file it is read
                // again, so the rows whose titles changed pick up the values saved under the new
                // names.
                if (lbl_File.Text == "")
                {
                    try
                    {
                        for (int m = 0; m < Default_Value.Length; m++)
                        {
                            Set_Dt.Rows[m][2] = Default_Value[m];
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    Read_File(frm_Main.Setting_File);
                }
            }

            // The result grid shows the same row titles and is updated to match.
            if (Disp_Dt != null)
            {
                Disp_Dt.Rows[0][1] = Term_Data[0];
                Disp_Dt.Rows[3][1] = Term_Data[3];
                Disp_Dt.Rows[4][1] = Term_Data[4];
            }

            // Resets list selections, highlights, results and the Set button, as a click on the
            // panel does.
            panel1_Click(panel1, e);
        }

        //======================================
        //  Port_Listup()
        //======================================
        private void Port_Listup()
        {
            int n;

            // Both lists are emptied, so ports selected before are dropped from the selected list.
            string[] sPorts = SerialPort.GetPortNames();
            lst_COM_Port.Items.Clear();
            lst_Sel_Port.Items.Clear();

            //Select the COM port
            ArrayList sorted_port = new ArrayList(sPorts);

            // Sorted with Port_Comparer so that COM2 comes before COM10.
            sorted_port.Sort(new Port_Comparer());

            //Select existing COM ports
            for (n = 0; n < sorted_port.Count; n++)
            {
                lst_COM_Port.Items.Add(sorted_port[n]);
            }

        }
        #endregion

        #endregion

        #region Selection channel (List box on the right)

        //======================================
        //  panel1_Click()
        //         All columns deleted event
        //======================================
        private void panel1_Click(object sender, EventArgs e)
        {
            // Clearing a selection raises SelectedIndexChanged, whose handlers then disable Select
            // and Release.
            lst_COM_Port.SelectedIndex = -1;
            lst_Sel_Port.SelectedIndex = -1;
            Cur_Cell_ReLease(dGV_Set);
            // Clear_BackColor also empties the result cells and restores the default caption.
            Clear_BackColor();
            btn_Set.Enabled = false;
            btn_Set.BackColor = Color.PeachPuff;
        }

        //======================================
        //  lst_Avail_Port_MouseEnter()
        //======================================
        private void lst_COM_Port_MouseEnter(object sender, EventArgs e)
        {
            // The guide text and hand cursor depend on whether any port is there to pick.
            if (lst_COM_Port.Items.Count > 0)
            {
                stb_Guide_Msg.Text = "After selecting the COM port, click the \"Select\" button. Will be registered in \"Selected Port\".";
                this.Cursor = Cursors.Hand;
            }
            else
            {
                stb_Guide_Msg.Text = "There are no available COM port.";
            }
        }

        //======================================
        //  lst_Avail_Port_SelectedIndexChanged()
        //======================================
        private void lst_COM_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Select is usable only while at least one available port is highlighted.
            if (lst_COM_Port.SelectedItems.Count > 0)
            {
                btn_Select.Enabled = true;
                btn_Select.BackColor = Color.SandyBrown;
            }
            else
            {
                btn_Select.Enabled = false;
                btn_Select.BackColor = Color.PeachPuff;
            }
        }

        //======================================
        //  lst_Select_Port_MouseEnter()
        //======================================
        private void lst_Sel_Port_MouseEnter(object sender, EventArgs e)
        {
            if (lst_Sel_Port.Items.Count > 0)
            {
                stb_Guide_Msg.Text = "After selecting the COM port, click the \"Release\" button. Will be released from \"Selected Port\".";
                this.Cursor = Cursors.Hand;
            }
        }

        //======================================
        //  lst_Select_Port_SerectedIndexChanged()
        //======================================
        private void lst_Sel_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Release is usable only while at least one selected port is highlighted.
            if (lst_Sel_Port.SelectedItems.Count > 0)
            {
                btn_Release.Enabled = true;
                btn_Release.BackColor = Color.SandyBrown;
            }
            else
            {
                btn_Release.Enabled = false;
                btn_Release.BackColor = Color.PeachPuff;
            }
        }

        //======================================
        //  btn_Select_Click()
        //======================================
        private void btn_Select_Click(object sender, EventArgs e)
        {
            int n, m;
            string disp_title;

            if (lst_COM_Port.SelectedItems.Count > 0)
            {
                #region Adjusted selected port

                // The new selected list is the old one plus each highlighted port not already in
                // it, so choosing a port twice adds no duplicate.
                ArrayList selected_port = new ArrayList();

                // Serial names are ordered with Port_Comparer; TCP/IP device names use ArrayList's
                // default sort.
                if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL)
                {
                    #region Serial Method

                    //List after registered coordinate
                    for (n = 0; n < lst_Sel_Port.Items.Count; n++)
                    {
                        selected_port.Add(lst_Sel_Port.Items[n].ToString());
                    }

                    //Chosen COM port coordinates
                    foreach (string item in lst_COM_Port.SelectedItems)
                    {
                        int index = lst_Sel_Port.Items.IndexOf(item);
                        if (index < 0)
                        {
                            selected_port.Add(item);
                        }
                    }

                    //Sorting the contents of the arraylist
                    selected_port.Sort(new Port_Comparer());
                    #endregion
                }
                else
                {
                    #region TCP / IP method
                    //List after Device left
                    for (n = 0; n < lst_Sel_Port.Items.Count; n++)
                    {
                        selected_port.Add(lst_Sel_Port.Items[n].ToString());
                    }

                    //Deviced condition
                    foreach (string item in lst_COM_Port.SelectedItems)
                    {
                        int index = lst_Sel_Port.Items.IndexOf(item);
                        if (index < 0)
                        {
                            selected_port.Add(item);
                        }
                    }

                    //Sorting the contents of the arraylist
                    selected_port.Sort();
                    #endregion
                }

                //Change list box for selected channel
                lst_Sel_Port.Items.Clear();
                // The selected list box is refilled from the merged, sorted list.
                for (n = 0; n < selected_port.Count; n++)
                {
                    lst_Sel_Port.Items.Add(selected_port[n]);
                }
                #endregion

                #region Disabling status of various devices

                // Highlights are cleared and both move buttons disabled until the user picks
                // again; Send_Data_Check then decides whether Set fits the new selection.
                lst_COM_Port.SelectedItems.Clear();
                btn_Select.Enabled = false;
                btn_Select.BackColor = Color.PeachPuff;

                btn_Release.Enabled = false;
                btn_Release.BackColor = Color.PeachPuff;
                Send_Data_Check();
                #endregion

                #region Selected channel setting table change process

                // Disp_Dt exists after Form_Setting_Load; the other branch builds it from scratch
                // through Grid_List.
                if (Disp_Dt != null)
                {
                    /*Delete the columns*/
                    for (n = Disp_Dt.Columns.Count - 1; n >= 2; n--)
                    {
                        // Port columns are removed from the last one down, so lower indices stay
                        // valid, then re-added in the new order; the grid is rebound after each
                        // change so its columns follow the table.
                        Disp_Dt.Columns.RemoveAt(n);
                    }
                    Grid_ReBind();

                    /*Table Column Add*/
                    for (n = 0; n < lst_Sel_Port.Items.Count; n++)
                    {
                        disp_title = lst_Sel_Port.Items[n].ToString();
                        Disp_Dt.Columns.Add(disp_title);
                        Grid_ReBind();

                        // Each new port column is 65 wide, matching Disp_Width in Grid_List.
                        dGV_Result.Columns[n + 2].Width = 65;
                        Cur_Cell_ReLease(dGV_Result);
                    }

                    /*Horizontal alignment of table colum*/
                    for (m = 0; m < dGV_Result.Rows.Count; m++)
                    {
                        for (n = 2; n < dGV_Result.Columns.Count; n++)
                        {
                            // Every port cell is centred, as Grid_List does through Disp_Position.
                            dGV_Result[n, m].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Cur_Cell_ReLease(dGV_Result);
                        }
                    }

                    /*Change size of display table*/
                    dGV_Result.Width = dGV_Result.Columns[0].Width + dGV_Result.Columns[1].Width + 3 + (lst_Sel_Port.Items.Count * 65);

                    // Width is No + Term + 3 + 65 per port: with 3 ports 40 + 160 + 3 + 195 = 398.
                    // Beyond 798 the width is capped and the height grows by 18.
                    if (dGV_Result.Width > 798)
                    {
                        dGV_Result.Width = 798;
                        dGV_Result.Height += 18;
                    }

                    dGV_Result.Refresh();
                    Cur_Cell_ReLease(dGV_Result);

                    // Reading is offered only with exactly one selected port.
                    if (lst_Sel_Port.Items.Count == 1)
                    {
                        btn_Read.Enabled = true;
                        btn_Read.BackColor = Color.SandyBrown;
                    }
                    else
                    {
                        btn_Read.Enabled = false;
                        btn_Read.BackColor = Color.PeachPuff;
                    }
                }
                else
                {
                    Grid_List();
                }
                #endregion

                Cur_Cell_ReLease(dGV_Result);
            }
        }

        private void btn_Select_MouseEnter(object sender, EventArgs e)
        {
            stb_Guide_Msg.Text = "Selected COM ports will be target COM port.";
            this.Cursor = Cursors.Hand;
        }

        //======================================
        //  btn_Release_Click()
        //======================================
        private void btn_Release_Click(object sender, EventArgs e)
        {
            // Collects the highlighted selected ports for item_Remove_Proc; TCP_Disconect runs
            // this handler too after selecting a lost device.
            Del_Port = new ArrayList();

            foreach (String item in lst_Sel_Port.SelectedItems)
            {
                Del_Port.Add(item);
            }

            lst_COM_Port.SelectedItems.Clear();
            item_Remove_Proc();

        }

        private void btn_Release_MouseEnter(object sender, EventArgs e)
        {
            stb_Guide_Msg.Text = "Selected COM ports will be exclude from \"Slected Port\".";
            this.Cursor = Cursors.Hand;
        }

        //======================================
        //  item_Remove_Proc()
        //======================================
        private void item_Remove_Proc()
        {
            int n, m;

            //Delete the Selected Port Column
            for (n = 0; n < Del_Port.Count; n++)
            {
                // Each released name is removed from the selected list and from Disp_Dt; the
                // column search stops at the first match.
                string Del_Item = Del_Port[n].ToString();

                lst_Sel_Port.Items.Remove(Del_Item);

                // dGV_Result and Disp_Dt have the same column count here, since Grid_ReBind brings
                // the grid in step after each column change.
                for (m = 2; m < dGV_Result.Columns.Count; m++)
                {
                    if (Disp_Dt.Columns[m].ColumnName == Del_Item)
                    {
                        Disp_Dt.Columns.RemoveAt(m);
                        Grid_ReBind();
                        Cur_Cell_ReLease(dGV_Result);
                        break;
                    }
                }
            }

            for (m = 0; m < dGV_Result.Rows.Count; m++)
            {
                for (n = 2; n < dGV_Result.Columns.Count; n++)
                {
                    dGV_Result[n, m].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    Cur_Cell_ReLease(dGV_Result);
                }
            }

            // Moves keyboard focus off the grids onto txt_Dummy.
            txt_Dummy.Select();

            dGV_Result.Refresh();
            // 203 is the width Grid_List gives with no ports (201 + 2); e.g. 2 remaining ports
            // give 333. Past the width read at load the grid is capped and heightened by 18,
            // otherwise its height returns to the stored value.
            dGV_Result.Width = 203 + (Disp_Dt.Columns.Count - 2) * 65;
            if (dGV_Result.Width > dGV_Result_Width)
            {
                dGV_Result.Width = dGV_Result_Width;
                dGV_Result.Height += 18;
            }
            else
            {
                dGV_Result.Height = dGV_Result_Height;
            }

            Cur_Cell_ReLease(dGV_Result);

            // The queue is emptied, so a later call cannot remove the same ports again.
            Del_Port = new ArrayList();
            btn_Release.Enabled = false;
            btn_Release.BackColor = Color.PeachPuff;
            Send_Data_Check();
            // As after selecting, Read is offered only with exactly one selected port.
            if (lst_Sel_Port.Items.Count == 1)
            {
                btn_Read.Enabled = true;
                btn_Read.BackColor = Color.SandyBrown;
            }
            else
            {
                btn_Read.Enabled = false;
                btn_Read.BackColor = Color.PeachPuff;
            }
        }

        #endregion

        #region Transmission process

        //======================================
        //  Obj_MouseLeave()
        //======================================
        private void Obj_MouseLeave(object sender, EventArgs e)
        {
            // Shared MouseLeave handler: clears the guide text and restores the cursor the
            // MouseEnter handlers change.
            stb_Guide_Msg.Text = "";
            this.Cursor = Cursors.Default;
        }

        //======================================
        //  btn_Set_Click()
        //======================================
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Marks the run as a Set, so replies and timeouts are treated as command
            // acknowledgements.
            Proc_Kind = btn_Set.Text;
            int n, m, p;
            string mes, tit;

            // The chosen model's minimum may not exceed its maximum: "0.80 s" against "0.30 s"
            // fails, the maximum cell is shaded and nothing is sent.
            bool limit_flag = Check_Min_Max_Val(Select_Col);
            if (!limit_flag)
            {
                for (m = 0; m < dGV_Set.Rows.Count; m++)
                {
                    dGV_Set[Select_Col, m].Style.BackColor = White;
                }
                dGV_Set[Select_Col, 4].Style.BackColor = Color_Invalid;
                mes = "The maximum value must be greater than or equal the minimum value.";
                tit = dGV_Set[1, 4].Value.ToString() + " set error";
                MessageBox.Show(mes, tit, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Set and both lists stay disabled until Result_Check finds every device finished, so
            // the selection cannot change during a run.
            btn_Set.Enabled = false;
            btn_Set.BackColor = Color.PeachPuff;

            lst_COM_Port.Enabled = false;

            lst_Sel_Port.Enabled = false;

            // Refreshing paints the disabled state before the rest of this handler runs.
            btn_Set.Refresh();
            lst_COM_Port.Refresh();
            lst_Sel_Port.Refresh();

            // The model is saved before sending: without a file the Save As dialog opens (and may
            // be cancelled), otherwise the current file is overwritten.
            if (frm_Main.Setting_File == "")
            {
                mnu_SaveAs_Click(mnu_SaveAs, e);
            }
            else
            {
                Save_File(frm_Main.Setting_File);
            }
            // Form_Main receives the column index as text, e.g. "2" for Model 1.
            frm_Main.Setting_Model = Select_Col.ToString();

            #region Clear display column
            // Old results are cleared and their text colour reset before the new run.
            for (m = 0; m < dGV_Result.Rows.Count; m++)
            {
                for (n = 2; n < dGV_Result.Columns.Count; n++)
                {
                    dGV_Result[n, m].Value = "";
                    dGV_Result[n, m].Style.ForeColor = Black;
                }
            }
            Cur_Cell_ReLease(dGV_Result);
            dGV_Result.Refresh();
            #endregion

            //Send command creation
            MakeUp_SendCommand();

            #region Set each send channel information

            //Setting of control device
            n = lst_Sel_Port.Items.Count;
            // A fresh entry per selected port; index n matches list item n and result column n +
            // 2.
            IO_Manage = new IO_PORTS[n];

            // Every device is first sent QT; its TYPE reply decides whether the command list
            // follows.
            string sTxt = "QT";   
            for (n = 0; n < lst_Sel_Port.Items.Count; n++)
            {
                #region Time-out time

                // Each device has its own 300 ms reply timeout, tagged with its index.
                IO_Manage[n].chk_timer = new Timer();
                IO_Manage[n].chk_timer.Tick -= new EventHandler(chk_timer_Tick);
                IO_Manage[n].chk_timer.Tick += new EventHandler(chk_timer_Tick);
                IO_Manage[n].chk_timer.Interval = 300; 
                IO_Manage[n].chk_timer.Tag = n;

                #endregion

                #region Variable assignment
                IO_Manage[n].send_p = 0;
                IO_Manage[n].col = n; 
                // Both flags start true: replies are ignored until the TYPE check passes, and a
                // device whose port never opens counts as finished.
                IO_Manage[n].Ignore_Flag = true;
                IO_Manage[n].finish_flag = true;
                IO_Manage[n].rcv_msg = new ArrayList(); 
                #endregion

                if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL)
                {
                    #region Serial port settings and open

                    string sPort_name = lst_Sel_Port.Items[n].ToString();
                    // The port is opened at 38400 baud without parity; its ID is the entry index,
                    // which sr_port_ReceiveMessage uses to find the device.
                    IO_Manage[n].sr_port = new Serial_Port.Serial();

                    //Assignment of reception buffer
                    IO_Manage[n].sr_port.ID = n;
                    // Removing before adding keeps the same handler from being subscribed twice.
                    IO_Manage[n].sr_port.ReceiveMessage -= new Serial_Port.Serial.ReceiveDelegate(sr_port_ReceiveMessage); 
                    IO_Manage[n].sr_port.ReceiveMessage += new Serial_Port.Serial.ReceiveDelegate(sr_port_ReceiveMessage); 
                    IO_Manage[n].sr_port.Aborted -= new Serial_Port.Serial.AbortDelegate(sr_port_Aborted); 
                    IO_Manage[n].sr_port.Aborted += new Serial_Port.Serial.AbortDelegate(sr_port_Aborted); 

                    //Port name registration
                    IO_Manage[n].Port_Name = sPort_name;

                    //Read buffer clear
                    IO_Manage[n].sr_port.Buf_Clear();

                    //Open serial port
                    bool res = IO_Manage[n].sr_port.Open_Proc
                        (sPort_name, 38400, Serial_Port.Serial.PARITY.None);

                    //Sent to the control device if the serial port is successfully opened
                    if (res)
                    {
                        // Only an opened port takes part in the run.
                        IO_Manage[n].finish_flag = false;

                        //Processing when the status of serial port is normal
                        if (IO_Manage[n].sr_port.Status == Serial_Port.Serial.STATUS.Open)
                        {
                            //Message sent
                            if (IO_Manage[n].sr_port.Send(sTxt))
                            {
                                IO_Manage[n].chk_timer.Enabled = true;
                            }
                            else
                            {
                                IO_Manage[n].finish_flag = true;
                                // A failed send ends the device at once and reports the port to
                                // Form_Main.
                                port_Aborted(sPort_name);
                            }
                        }
                    }
                    else
                    {
                        // A port that cannot be opened shows X in the first row of its column and
                        // stays finished.
                        dGV_Result[n + 2, 0].Value = Non_Connect; 
                        Cur_Cell_ReLease(dGV_Result);
                        IO_Manage[n].send_msg = "";
                    }
                    #endregion
                }
                else
                {
                    #region Transmission and reception preparation process of TCP / IP

                    // "Dev_3" gives index 2 into tcpip_info; the device uses the socket Form_Main
                    // connected.
                    p = int.Parse(lst_Sel_Port.Items[n].ToString().Replace("Dev_", "")) - 1;
                    IO_Manage[n].sock = tcpip_info[p].sock;
                    IO_Manage[n].dev_no = lst_Sel_Port.Items[n].ToString();
                    IO_Manage[n].finish_flag = false;

                    //Message sent
                    TCP_Send_Message(n, sTxt);

                    //Sending confirmation message
                    IO_Manage[n].chk_timer.Enabled = true; 
                    #endregion
                }

            }
            #endregion

            // Re-enables Set at once when no device is pending, e.g. when no serial port could be
            // opened; otherwise the handlers call it as each device finishes.
            Result_Check(); 
        }

        private void btn_Set_MouseEnter(object sender, EventArgs e)
        {
            stb_Guide_Msg.Text = "Send the message to the selected COM ports.";
            this.Cursor = Cursors.Hand;
        }

        //======================================
        //  Display of status information
        //======================================
        #region Display of status information

        private void btn_Read_MouseEnter(object sender, EventArgs e)
        {
            stb_Guide_Msg.Text = "Read the setting value of the selected port.";
            this.Cursor = Cursors.Hand;
        }

        private void btn_Read_Click(object sender, EventArgs e)
        {
        }

        private void dGV_Set_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 2)
            {
                // The guide text is the row title without its last three characters, which drops
                // the letter in parentheses: "Count(n)" gives "Count".
                string str = dGV_Set[1, e.RowIndex].Value.ToString();
                str = str.Substring(0, str.Length - 3);
                stb_Guide_Msg.Text = "Set the \"" + str + "\"";
                this.Cursor = Cursors.Hand;
            }
            else
            {
                stb_Guide_Msg.Text = "";
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region When changing the input value
        //======================================
        //  dGV_Set_ColumnHeaderMouseClick
        //   Column Delection
        //======================================
        private void dGV_Set_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView target = (DataGridView)sender;

            // Only model columns (index 2 and up) can be chosen.
            if (e.ColumnIndex >= 2)
            {
                int m;

                #region Whether the setting data input is complete
                int sel_col = e.ColumnIndex;
                // m reaches Rows.Count only when no cell of the column is empty.
                for (m = 0; m < target.Rows.Count; m++)
                {
                    Cur_Cell_ReLease(target);

                    if (target[sel_col, m].Value.ToString() == "")
                    {
                        break;
                    }
                }
                #endregion

                #region In case of setting data input is completed
                if (m == target.Rows.Count)
                {
                    // The column becomes the model to send even when its limits fail the check
                    // below.
                    Select_Col = e.ColumnIndex;

                    #region Check the minimum and maximum input values

                    bool limit_flag = Check_Min_Max_Val(Select_Col);
                    if (limit_flag)
                    {
                        // All model cells are whitened and then the chosen column shaded, so just
                        // one column stands out.
                        for (int n = 2; n < target.Columns.Count; n++)
                        {
                            for (m = 0; m < target.Rows.Count; m++)
                            {
                                target[n, m].Style.BackColor = White;
                            }
                        }

                        for (m = 0; m < target.Rows.Count; m++)
                        {
                            target[Select_Col, m].Style.BackColor = Color.SandyBrown;
                        }

                        // The result caption names the model and explains X, NG and Type Err.
                        lbl_Set_Title.Text = "Setting status of \"" + target.Columns[Select_Col].HeaderText + 
                            "\"\r\n             (X = Connection error, NG = No or invalid response, Type Err. = Driver type different)";
                    }
                    else
                    {
                        target[Select_Col, 4].Style.BackColor = Color_Invalid;
                        string mes = "The maximum value must be greater than or equal the minimum value.";
                        string tit = target[1, 4].Value.ToString() + " set error";
                        MessageBox.Show(mes, tit, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    Cur_Cell_ReLease(target);
                    #endregion
                }
                else
                {
                    // e.g. "Please set all the values of Model 2."; Select_Col keeps its previous
                    // value.
                    string mes = string.Format("Please set all the values of {0:0}.", target.Columns[sel_col].HeaderText);
                    string tit = "Selection criteria for model";
                    MessageBox.Show(mes, tit, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                #endregion

                #region Buttons status
     
                // Set is enabled whenever ports are selected, whatever the checks above found.
                if (lst_Sel_Port.Items.Count > 0)
                {
                    btn_Set.Enabled = true;
                    btn_Set.BackColor = Color.SandyBrown;
                }
                else
                {
                    btn_Set.Enabled = false;
                    btn_Set.BackColor = Color.PeachPuff;
                }
                #endregion

                Cur_Cell_ReLease(target);
            }
        }

        //======================================
        //  dGV_Set_CellEndEdit()
        //======================================
        private void dGV_Set_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView sample = (DataGridView)sender;
            int n = e.RowIndex;
            int m = e.ColumnIndex;
            int ret;
            int tmp;
            int tmp2;
            float tmp_f;

            // "ms" and "s" are stripped and the text trimmed, so "0.3 s", "0.3s" and "0.3" are
            // read alike; an accepted value is written back to Set_Dt in display format, a
            // rejected or unparsable one as an empty string.
            string str = sample[m, n].Value.ToString().Replace("ms", "").Replace("s", "").Trim();

            if (str != "")
            {
                try
                {
                    #region Make number entry data input area
                    // Cases follow the Term_Data row order; grid row and column indices equal
                    // table indices because the columns are not sortable.
                    switch (n)
                    {
                        case 0: //Rate
                            switch (str)
                            {
                                case "0":
                                case "5":
                                case "10":
                                case "15":
                                case "20":
                                    // Only the five listed rates are kept.
                                    Set_Dt.Rows[n][m] = str;
                                    break;
                                default:
                                    Set_Dt.Rows[n][m] = "";
                                    break;
                            }
                            break;

                        case 1: //All function
                            // Case-insensitive: "on" is stored as "On".
                            if (str.ToUpper() == "ON")
                            {
                                Set_Dt.Rows[n][m] = "On";
                            }
                            else if (str.ToUpper() == "OFF")
                            {
                                Set_Dt.Rows[n][m] = "Off";
                            }
                            else
                            {
                                Set_Dt.Rows[n][m] = "";
                            }
                            break;

                        case 2: //Count
                            // 1 to 99, "05" is stored as "5"; text such as "abc" throws and the
                            // catch empties the cell.
                            ret = int.Parse(str);
                            if (ret > 0 && ret < 100)
                            {
                                Set_Dt.Rows[n][m] = string.Format("{0:0}", ret);
                            }
                            else
                            {
                                Set_Dt.Rows[n][m] = "";
                            }
                            break;

                        case 3: //Min.
                        case 4: //Max.
                            // Pulse limits are whole counts 0 to 9999; timer limits are seconds
                            // below 10 with two decimals, e.g. "0.3" becomes "0.30 s".
                            if (frm_Main.Setting_Driver_Type == "Pulse")
                            {
                                ret = int.Parse(str);
                                if (0 <= ret && ret < 10000)
                                {
                                    Set_Dt.Rows[n][m] = string.Format("{0:0}", ret);
                                }
                                else
                                {
                                    Set_Dt.Rows[n][m] = "";
                                }
                            }
                            else
                            {
                                tmp_f = float.Parse(str);
                                if (0 <= tmp_f && tmp_f < 10.0)
                                {
                                    Set_Dt.Rows[n][m] = string.Format("{0:0.00} s", tmp_f);
                                }
                                else
                                {
                                    Set_Dt.Rows[n][m] = "";
                                }
                            }
                            break;

                        case 5: //WRK_Reset_Timer
                            // 0 to below 4 s with one decimal: "1" becomes "1.0 s".
                            tmp_f = float.Parse(str);
                            if (0 <= tmp_f && tmp_f < 4.0)
                            {
                                Set_Dt.Rows[n][m] = string.Format("{0:0.0} s", tmp_f);
                            }
                            else
                            {
                                Set_Dt.Rows[n][m] = "";
                            }
                            break;

                        case 6: //Rev.count timer
                            // 0.1 to 1.0 s inclusive, so "0.05" is rejected.
                            tmp_f = float.Parse(str);
                            if (0.1 <= tmp_f && tmp_f <= 1.0)
                            {
                                Set_Dt.Rows[n][m] = string.Format("{0:0.0} s", tmp_f);
                            }
                            else
                            {
                                Set_Dt.Rows[n][m] = "";
                            }
                            break;

                        case 7: //System set
                            // The tens digit must be below 4 and the units digit 2 or 3: "13"
                            // gives tens 1 and units 3 and is kept; "3" is stored as "03"; "24"
                            // and "42" are rejected.
                            tmp = int.Parse(str);
                            tmp2 = tmp / 10;
                            tmp = tmp % 10;
                            if (tmp2 < 4 && (tmp == 2 || tmp == 3))
                            {
                                Set_Dt.Rows[n][m] = string.Format("{0:00}", int.Parse(str));
                            }
                            else
                            {
                                Set_Dt.Rows[n][m] = "";
                            }
                            break;

                        case 8: //Over / Short
                            // Whole numbers 0 to 3.
                            ret = int.Parse(str);
                            if (0 <= ret && ret < 4)
                            {
                                Set_Dt.Rows[n][m] = string.Format("{0:0}", ret);
                            }
                            else
                            {
                                Set_Dt.Rows[n][m] = "";
                            }
                           break;

                        case 9: //Operation lock
                            // "lock" becomes "Lock" and "unlock" "UnLock".
                            if (str.ToUpper() == "LOCK")
                            {
                                Set_Dt.Rows[n][m] = "Lock";
                            }
                            else if (str.ToUpper() == "UNLOCK")
                            {
                                Set_Dt.Rows[n][m] = "UnLock";
                            }
                            else
                            {
                                Set_Dt.Rows[n][m] = "";
                            }
                            break;

                        case 10: //Trq. up ignore
                            // 0 to below 10 s with one decimal: "2.5" is stored as "2.5 s".
                            tmp_f = float.Parse(str);
                            if (0 <= tmp_f && tmp_f < 10)
                            {
                                Set_Dt.Rows[n][m] = string.Format("{0:0.0} s", tmp_f);
                            }
                            else
                            {
                                Set_Dt.Rows[n][m] = "";
                            }
                            break;
                    }
                    #endregion

                    // Set availability is rechecked only when no exception was thrown.
                    Send_Data_Check();
                }
                catch
                {
                    //The input data is set to empty if the input data is not conformed
                    Set_Dt.Rows[n][m] = "";
                }
            }
            else
            {
                Set_Dt.Rows[n][m] = "";
            }
        }
        #endregion

        #region Deselect of cell
        //======================================
        //  dGV_Set_CellMouseClick()
        //======================================
        private void dGV_Set_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView target = (DataGridView)sender;

            // A click on No or Term clears the current cell after the click has been handled and
            // stops key tracking; a click in a model column starts tracking that cell for
            // dGV_Set_KeyDown.
            if (e.ColumnIndex < 2)
            {
                // The timer's Tag tells tmr_Cur_Release_Tick which grid to clear.
                tmr_Cur_Release.Tag = target;
                tmr_Cur_Release.Enabled = true;
                Sel_Row = 0;
                Sel_Col = 0;
            }
            else
            {
                Sel_Row = e.RowIndex;
                Sel_Col = e.ColumnIndex;
            }
        }

        //======================================
        //  dGV_Set_CellMouseDown()
        //======================================
        private void dGV_Set_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView target = (DataGridView)sender;

            // Pressing on the title columns or on the header row (RowIndex -1) also schedules
            // clearing the current cell.
            if (e.ColumnIndex < 2 || e.RowIndex < 0)
            {
                tmr_Cur_Release.Tag = target;
                tmr_Cur_Release.Enabled = true;
            }
        }

        //======================================
        //  dGV_Set_Leave()
        //======================================
        private void dGV_Set_Leave(object sender, EventArgs e)
        {
            // On leaving the grid, tracking stops and the current cell is cleared through the
            // timer.
            DataGridView target = (DataGridView)sender;
            stb_Guide_Msg.Text = "";
            Sel_Row = 0;
            Sel_Col = 0;

            tmr_Cur_Release.Tag = target;
            tmr_Cur_Release.Enabled = true;
        }
        #endregion

        //======================================
        //  dGV_Set_KeyDown
        //======================================
        private void dGV_Set_KeyDown(object sender, KeyEventArgs e)
        {
            // Active only while a model cell is tracked (Sel_Col above 0).
            if (Sel_Row >= 0 && Sel_Col > 0)
            {
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        // Delete empties the tracked cell.
                        dGV_Set[Sel_Col, Sel_Row].Value = "";
                        break;

                    case Keys.Down:
                        // The arrow keys follow the grid's own move; at the last row, above the
                        // top row, past the last column or left of the model columns, focus is
                        // parked in txt_Dummy instead.
                        if (Sel_Row + 1 < dGV_Set.Rows.Count)
                        {
                            Sel_Row++;
                        }
                        else
                        {
                            txt_Dummy.Select();
                        }
                        break;

                    case Keys.Up:
                        Sel_Row--;
                        if (Sel_Row < 0)
                        {
                            Sel_Row = 0;
                            txt_Dummy.Select();
                        }
                        break;

                    case Keys.Right:
                        if (Sel_Col + 1 < dGV_Set.Columns.Count)
                        {
                            Sel_Col++;
                        }
                        else
                        {
                            txt_Dummy.Select();
                        }
                        break;

                    case Keys.Left:
                        // Moving left out of the model columns sets Sel_Col to 0, which turns
                        // tracking off until the next click.
                        Sel_Col--;
                        if (Sel_Col < 2)
                        {
                            Sel_Col = 0;
                            txt_Dummy.Select();
                        }
                        break;

                    default:
                        break;
                }
                // Recomputed after every key, since Delete may have emptied a needed cell.
                Send_Data_Check();
            }
        }

        //======================================
        //  dGV_Result_ColumnHeaderMouseClick
        //    Time column display change
        //======================================
        private void dGV_Result_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView target = (DataGridView)sender;
            // Header clicks on the result grid only clear its current cell; no column is chosen
            // there.
            Cur_Cell_ReLease(target);
        }

        private void dGV_Result_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView target = (DataGridView)sender;
            // Any press on the result grid schedules clearing its current cell, so results do not
            // keep a selection.
            tmr_Cur_Release.Tag = target;
            tmr_Cur_Release.Enabled = true;
        }

        //======================================
        //  dGV_Result_CellMouseEnter()
        //======================================
        private void dGV_Result_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 2)
            {
                string str = dGV_Result[1, e.RowIndex].Value.ToString();
                str = str.Substring(0, str.Length - 3);
                // Every result cell gets the same guide text and the default cursor.
                stb_Guide_Msg.Text = "Display the result of setting.";
                this.Cursor = Cursors.Default;
            }
            else
            {
                stb_Guide_Msg.Text = "";
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Timer process

        //======================================
        //  tmr_Cur_Release_Tick()
        //======================================
        private void tmr_Cur_Release_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops itself, then clears the current cell of the grid stored in
            // Tag. With a 1 ms interval this runs just after the mouse or focus handler that
            // started it has returned.
            tmr_Cur_Release.Enabled = false;
            DataGridView target = (DataGridView)tmr_Cur_Release.Tag;
            Cur_Cell_ReLease(target);
        }
        #endregion

        #region Error check by communication
        //======================================
        //  Minimum / maximum input value check
        //======================================
        private bool Check_Min_Max_Val(int sel_col)
        {
            float min, max;
            bool ret;
            // False when either limit is empty; otherwise both are parsed after dropping the "s"
            // unit and compared, so "0.30 s" and "0.80 s" pass, equal values pass, and pulse
            // counts "120" and "67" fail.
            if (dGV_Set[sel_col, 3].Value.ToString() != "" && dGV_Set[sel_col, 4].Value.ToString() != "")
            {
                min = float.Parse(dGV_Set[sel_col, 3].Value.ToString().Replace("s", "").Trim());
                max = float.Parse(dGV_Set[sel_col, 4].Value.ToString().Replace("s", "").Trim());

                if (min <= max)
                {
                    ret = true;
                }
                else
                {
                    ret = false;

                }
            }
            else
            {
                ret = false;
            }
            return ret;

        }

        //======================================
        //  Complete confirmation of send command
        //======================================
        private void Result_Check()
        {
            int m;
            bool chk_flag = true;

            // A device is pending while its finish_flag is false.
            for (m = 0; m < IO_Manage.Length; m++)
            {
                if (IO_Manage[m].finish_flag == false)
                {
                    chk_flag = false;
                    break;
                }
            }

            // All finished, ports selected and a model chosen: Set, Read and both lists become
            // usable; otherwise Set stays disabled, while Read is enabled in both branches.
            if (chk_flag && lst_Sel_Port.Items.Count > 0 && Select_Col >= 2)
            {
                btn_Set.Enabled = true;
                btn_Set.BackColor = Color.SandyBrown;
                btn_Read.Enabled = true;
                btn_Read.BackColor = Color.SandyBrown;
                lst_COM_Port.Enabled = true;
                lst_Sel_Port.Enabled = true;
            }
            else
            {
                btn_Set.Enabled = false;
                btn_Set.BackColor = Color.PeachPuff;
                btn_Read.Enabled = true;
                btn_Read.BackColor = Color.SandyBrown;
            }
        }

        //======================================
        //  Status confirmation of transmission message
        //======================================
        private void Send_Data_Check()
        {
            #region Check of input condition

            int n = 0, m = 0;
            bool ret = false;
            // Looks for any model column with no empty cell; it need not be the chosen column.
            for (m = 2; m < dGV_Set.Columns.Count; m++)
            {
                for (n = 0; n < dGV_Set.Rows.Count; n++)
                {
                    if (dGV_Set[m, n].Value.ToString() == "")
                    { break; }
                }
                if (n == dGV_Set.Rows.Count)
                {
                    ret = true;
                    break;
                }
            }
            #endregion

            #region Display button control

            // Set needs such a column, at least one selected port and a chosen model.
            if (ret && lst_Sel_Port.Items.Count > 0 && Select_Col >= 2)
            {
                btn_Set.Enabled = true;
                btn_Set.BackColor = Color.SandyBrown;
            }
            else
            {
                btn_Set.Enabled = false;
                btn_Set.BackColor = Color.PeachPuff;
            }
            #endregion

        }
        #endregion

        #region Editorial method functions

        //======================================
        //  Create a command to interpret possession
        //======================================
        private void MakeUp_SendCommand()
        {
            string stm;

            Set_Command = new ArrayList();

            // Builds nothing unless the chosen column is a grid column with every cell filled;
            // Set_Command is then left empty.
            if (Select_Col < dGV_Set.Columns.Count)
            {
                int n = 0;

                for (n = 0; n < dGV_Set.Rows.Count; n++)
                {
                    if (dGV_Set[Select_Col, n].Value.ToString() == "")
                    {
                        break;
                    }
                }
                Cur_Cell_ReLease(dGV_Set);

                if (n == dGV_Set.Rows.Count)
                {
                    stm = dGV_Set[Select_Col, 0].Value.ToString();
                    // Each command is two letters, a colon and the value, in Term_Data row order:
                    // rate "10" gives "SR:10".
                    Set_Command.Add(string.Format("SR:{0:0}", int.Parse(stm)));

                    stm = dGV_Set[Select_Col, 1].Value.ToString();
                    // "On" gives SP:0, anything else SP:1.
                    if (stm == @"On")
                    {
                        Set_Command.Add("SP:0");
                    }
                    else
                    {
                        Set_Command.Add("SP:1");
                    }

                    stm = dGV_Set[Select_Col, 2].Value.ToString();
                    // Count is padded to two digits: "5" gives "Sn:05".
                    Set_Command.Add(string.Format("Sn:{0:00}", int.Parse(stm)));

                    stm = dGV_Set[Select_Col, 3].Value.ToString().Replace(".", "").Replace("s", "").Trim();
                    // The decimal point and unit are dropped and the digits sent as they stand, so
                    // the cell's decimals set the scale: "0.30 s" gives "Sc:30", a pulse count
                    // "67" gives "Sc:67".
                    Set_Command.Add(string.Format("Sc:{0:00}", int.Parse(stm)));

                    stm = dGV_Set[Select_Col, 4].Value.ToString().Replace(".", "").Replace("s", "").Trim();
                    Set_Command.Add(string.Format("SC:{0:00}", int.Parse(stm)));

                    stm = dGV_Set[Select_Col, 5].Value.ToString().Replace(".", "").Replace("s", "").Trim();
                    // "1.0 s" gives "St:10"; "0.4 s" gives "04", parsed as 4 and padded back to
                    // "Sr:04".
                    Set_Command.Add(string.Format("St:{0:00}", int.Parse(stm)));

                    stm = dGV_Set[Select_Col, 6].Value.ToString().Replace(".", "").Replace("s", "").Trim();
                    Set_Command.Add(string.Format("Sr:{0:00}", int.Parse(stm)));

                    stm = dGV_Set[Select_Col, 7].Value.ToString().Replace(".", "");
                    // System set keeps two digits, "03" giving "Sd:03"; over/short is sent as one
                    // digit, "3" giving "SU:3".
                    Set_Command.Add(string.Format("Sd:{0:00}", int.Parse(stm)));

                    stm = dGV_Set[Select_Col, 8].Value.ToString().Replace(".", "");
                    Set_Command.Add(string.Format("SU:{0:0}", int.Parse(stm)));

                    stm = dGV_Set[Select_Col, 9].Value.ToString().Replace(".", "");
                    // Lock gives So:1, anything else So:0.
                    if (stm == @"Lock")
                    {
                        Set_Command.Add("So:1");
                    }
                    else
                    {
                        Set_Command.Add("So:0");
                    }

                    stm = dGV_Set[Select_Col, 10].Value.ToString().Replace(".", "").Replace("s", "").Trim();
                    // "0.0 s" gives "SG:00"; eleven commands in all, one per result row.
                    Set_Command.Add(string.Format("SG:{0:00}", int.Parse(stm)));
                    Cur_Cell_ReLease(dGV_Set);

                    // The first model column used, minus one, becomes the starting pattern for the
                    // read cycle: column 2 gives 1.
                    if (Start_Pattern == 0)
                    {
                        Start_Pattern = Select_Col - 1;
                    }
                }
            }
        }

        //======================================
        //  Clear only background color
        //======================================
        private void Clear_BackColor()
        {
            int m, n;

            // Whitens the model cells of dGV_Set, empties every port cell of dGV_Result and
            // restores the default caption.
            for (m = 0; m < dGV_Set.Rows.Count; m++)
            {
                for (n = 2; n < dGV_Set.Columns.Count; n++)
                {
                    dGV_Set[n, m].Style.BackColor = Color.White;
                }
            }

            for (m = 0; m < dGV_Result.Rows.Count; m++)
            {
                for (n = 2; n < dGV_Result.Columns.Count; n++)
                {
                    dGV_Result[n, m].Value = "";
                }
            }
            Cur_Cell_ReLease(dGV_Result);

            lbl_Set_Title.Text = "Comment";
        }

        //======================================
        //  Set list to display
        //======================================
        private void Grid_List()
        {
            int n, m;

            #region List variable Definition

            // Builds the result table from the current selected list: No, Term and one 65-wide
            // centred column per port, named after it.
            int col_num = lst_Sel_Port.Items.Count + 2;
            Disp_Term = new string[col_num];       
            Display_Name = new string[col_num];    
            Disp_Width = new int[col_num];         
            Disp_Position = new DataGridViewContentAlignment[col_num];

            Disp_Term[0] = "No";
            Disp_Term[1] = "Term";
            for (n = 0; n < lst_Sel_Port.Items.Count; n++)
            {
                Disp_Term[n + 2] = lst_Sel_Port.Items[n].ToString();
            }

            Display_Name[0] = "No";
            Display_Name[1] = "Setting Term";
            for (n = 0; n < lst_Sel_Port.Items.Count; n++)
            {
                Display_Name[n + 2] = lst_Sel_Port.Items[n].ToString();
            }

            Disp_Width[0] = 40;
            Disp_Width[1] = 160;
            for (n = 0; n < lst_Sel_Port.Items.Count; n++)
            {
                Disp_Width[n + 2] = 65; 
            }

            Disp_Position[0] = DataGridViewContentAlignment.MiddleRight;
            Disp_Position[1] = DataGridViewContentAlignment.MiddleLeft;
            for (n = 0; n < lst_Sel_Port.Items.Count; n++)
            {
                Disp_Position[n + 2] = DataGridViewContentAlignment.MiddleCenter;
            }

            Disp_Dt = new DataTable();
            Disp_Dt.TableName = "Set_Port_List";
            for (m = 0; m < Disp_Term.Length; m++)
            {
                Disp_Dt.Columns.Add(Disp_Term[m]);
            }

            // A DataSet refuses a second table of the same name, so this method runs only while
            // Disp_Dt is null (Form_Setting_Load, or btn_Select_Click in that state).
            Disp_Ds.Tables.Add(Disp_Dt);

            #endregion

            /*Display configuration information setting form data rows set*/
            for (int i = 0; i < Term_Data.Length; i++)
            {
                DataRow row = Disp_Dt.NewRow();
                row[Disp_Term[0]] = string.Format("{0:0}", (i + 1));
                row[Disp_Term[1]] = Term_Data[i];
                for (int j = 2; j < Disp_Term.Length; j++)
                {
                    // Port cells start as empty strings, as in Set_Dt.
                    row[j] = "";
                }
                Disp_Dt.Rows.Add(row);
            }

            dGV_Result.DataSource = Disp_Ds; 
            dGV_Result.DataMember = Disp_Dt.TableName; 
            // With no ports final_x = 40 + 160 + 1 = 201, making the grid 203 wide.
            int final_x = Grid_Display(dGV_Result, Disp_Width, Disp_Position, Disp_Term, Display_Name);
            dGV_Result.Columns[1].Frozen = true;
            Cur_Cell_ReLease(dGV_Result);

            //Width setting of DataGridView control
            dGV_Result.Width = final_x + 2;
            // A grid narrower than 798 takes dGV_Set's height; a wider one takes the stored result
            // height.
            if (final_x < 798)
            {
                dGV_Result.Height = dGV_Set.Height;
            }
            else
            {
                dGV_Result.Height = dGV_Result_Height;
            }
        }

        //======================================
        //  Grid_ReBind()
        //    Mono's grid does not follow the columns of its table
        //======================================
        private void Grid_ReBind()
        {
            // When the table's column count has changed, resetting DataMember makes the grid
            // regenerate its columns from Disp_Dt; widths, names and styles from the arrays built
            // by Grid_List are applied again and every port column set to 65. Nothing happens when
            // the counts agree.
            if (dGV_Result.Columns.Count != Disp_Dt.Columns.Count)
            {
                dGV_Result.DataMember = "";
                dGV_Result.DataMember = Disp_Dt.TableName;
                Grid_Display(dGV_Result, Disp_Width, Disp_Position, Disp_Term, Display_Name);
                for (int n = 2; n < dGV_Result.Columns.Count; n++)
                {
                    dGV_Result.Columns[n].Width = 65;
                }
            }
        }

        //======================================
        //  Grid_Display()
        //======================================
        private int Grid_Display(DataGridView dGView, int[] col_width, DataGridViewContentAlignment[] disp_pos, string[] term_name, string[] disp_name)
        {
            // Row headers are turned off first, so the width sum below always starts at 0.
            dGView.EnableHeadersVisualStyles = false;
            dGView.RowHeadersVisible = false;

            int n;

            if (dGView.RowHeadersVisible)
            {
                n = dGView.RowHeadersWidth;
            }
            else
            {
                n = 0;
            }

            // One entry of each array per column, so the grid needs at least col_width.Length
            // columns; a width of 0 hides its column and leaves it out of the sum.
            for (int m = 0; m < col_width.Length; m++)
            {
                dGView.Columns[m].Width = col_width[m]; 

                if (col_width[m] == 0)
                {
                    dGView.Columns[m].Visible = false;
                }
                else
                {
                    n += dGView.Columns[m].Width;
                }

                dGView.Columns[m].HeaderText = disp_name[m];
                dGView.Columns[m].Name = term_name[m];
                dGView.Columns[m].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (m == 0 || m == 1)
                {
                    // No and Term get the title colour, data columns white.
                    dGView.Columns[m].DefaultCellStyle.BackColor = Title_Back_Color;
                }
                else
                {
                    dGView.Columns[m].DefaultCellStyle.BackColor = White;
                }

                // Edits that leave a cell empty store "" instead of DBNull, keeping the
                // Value.ToString() == "" tests valid.
                dGView.Columns[m].DefaultCellStyle.DataSourceNullValue = "";
                dGView.Columns[m].DefaultCellStyle.Alignment = disp_pos[m];
                // Not sortable, so grid row n stays table row n, which the handlers rely on.
                dGView.Columns[m].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            #region Data grid configuration

            dGView.MultiSelect = false; 

            dGView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Header height is one and a half times the font height.
            dGView.ColumnHeadersHeight = (int)(dGView.Font.Height * 1.5);
            dGView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGView.ColumnHeadersDefaultCellStyle.BackColor = Title_Back_Color;
            dGView.RowHeadersDefaultCellStyle.BackColor = Title_Back_Color;
            dGView.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dGView.DefaultCellStyle.SelectionBackColor = Select_Back_Color;
            dGView.DefaultCellStyle.SelectionForeColor = Black;
            dGView.AllowUserToResizeColumns = false;
            dGView.AllowUserToResizeRows = false;

            dGView.AllowUserToAddRows = false;      
            dGView.AllowUserToDeleteRows = false;   
            dGView.AllowUserToResizeColumns = false;
            dGView.AllowUserToResizeRows = false;
            #endregion

            // Total visible width plus one, e.g. 551 for dGV_Set.
            return n + 1;
        }

        //======================================
        //  Cur_Cell_ReLease()
        //======================================
        private void Cur_Cell_ReLease(DataGridView dGView)
        {
            try
            {
                // Setting CurrentCell to null ends any edit and removes the highlight; exceptions
                // from the grid are ignored so any handler can call this.
                dGView.CurrentCell = null;
            }
            catch
            { }
        }
        #endregion

        #region Timer process

        //======================================
        //  chk_timer_Tick()
        //======================================
        private void chk_timer_Tick(object sender, EventArgs e)
        {
            // One-shot per wait: each send restarts the timer, so a tick means the device did not
            // answer within 300 ms.
            Timer target = (Timer)sender;
            target.Enabled = false;

            int num, m;

            if (Proc_Kind == btn_Set.Text)
            {
                #region Display NG
                // The Tag gives the device index; NG goes into the row of the command that went
                // unanswered.
                num = int.Parse(target.Tag.ToString());
                m = IO_Manage[num].send_p;
                Disp_Dt.Rows[m][num + 2] = NG_Msg;
                Cur_Cell_ReLease(dGV_Result);
                dGV_Result.Refresh();

                // The device is finished: later replies are ignored and its serial port is closed.
                IO_Manage[num].Ignore_Flag = true;
                IO_Manage[num].finish_flag = true;
                if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL
                    && IO_Manage[num].sr_port.Status == Serial_Port.Serial.STATUS.Open)
                {
                    IO_Manage[num].sr_port.Close_Proc();
                }
                #endregion
            }
            else
            {
                #region Display of report at rear time
                // Outside a Set, a timeout ends reading from the first device: the serial port is
                // closed, a message shown and the setting grid restored from the file or the
                // defaults.
                string msg;
                if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL)
                {
                    IO_Manage[0].sr_port.Close_Proc(); 
                    msg = "No response from " + IO_Manage[0].Port_Name + " port.";
                }
                else
                {
                    msg = "No response from " + IO_Manage[0].dev_no + ".";
                }

                string tit = "Read setting data";
                MessageBox.Show(msg, tit, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                if (frm_Main.Setting_File == "")
                {
                    for (m = 0; m < Default_Value.Length; m++)
                    {
                        dGV_Set[2, m].Value = Default_Value[m];
                    }
                }
                else
                {
                    Read_File(frm_Main.Setting_File);
                }
                Cur_Cell_ReLease(dGV_Set);

                lbl_Set_Title.Text = "Comment";
                #endregion
            }

            // Lets Set and the lists become usable once the last device has finished.
            Result_Check(); 
        }
        #endregion

        #region Receive Process
        //======================================
        //  Serial port receive process
        //======================================
        private void sr_port_ReceiveMessage(object sender, string message)
        {
            // Runs in the serial port's receive callback; everything touching grids or timers is
            // queued to the form's thread with BeginInvoke.
            Rcv_OK_Delegate ok_del = new Rcv_OK_Delegate(OK_Response);

            Rcv_NG_Delegate ng_del = new Rcv_NG_Delegate(NG_Response);

            Send_Delagate send_del = new Send_Delagate(Send_Timer);

            RES_INFO res_info = new RES_INFO();

            Serial_Port.Serial sr_port = (Serial_Port.Serial)sender;
            // The sender's ID is the device index set in btn_Set_Click.
            int num = sr_port.ID;

            // A TYPE reply naming the selected driver type starts the commands through Send_Timer;
            // another type ends the device with Type Err.
            if (message.IndexOf("TYPE:", 0) == 0)
            {
                String[] sData = message.Split(':');

                if (frm_Main.Setting_Driver_Type == sData[1])
                {
                    this.BeginInvoke(send_del, num);
                }
                else
                {
                    res_info.no = num;
                    res_info.msg = Type_Err;
                    this.BeginInvoke(ng_del, res_info);
                }

            }
            else if (!IO_Manage[num].Ignore_Flag)
            {
                #region Receive OK
                // The reply is queued here and OK_Response works through the queue on the form's
                // thread.
                IO_Manage[num].rcv_msg.Add(message);
                this.BeginInvoke(ok_del, num);
                #endregion
            }
            else
            {
                #region Receive NG
                // A reply while Ignore_Flag is set shows NG.
                res_info.no = num;
                res_info.msg = NG_Msg;
                this.BeginInvoke(ng_del, res_info);
                #endregion
            }

            Application.DoEvents();
        }

        //======================================
        //  sr_port_Aborted
        //======================================
        private void sr_port_Aborted(object sender, string portname)
        {
            // Moves the abort onto the form's thread before Form_Main handles the port.
            Port_Abort_Delegate finish = new Port_Abort_Delegate(port_Aborted);
            this.BeginInvoke(finish, portname);
        }

        //======================================
        //  port_Aborted
        //======================================
        private void port_Aborted(string portname)
        {
            frm_Main.COM_Abort_Process(portname);
        }

        /// <summary>
        /// sendTimer ()
        /// </summary>
        private void Send_Timer(int n)
        {
            // Called once the TYPE check passes: starts at command 0, clears Ignore_Flag so
            // replies are accepted, sends the command and starts the 300 ms timer.
            IO_Manage[n].chk_timer.Enabled = false;
            IO_Manage[n].send_p = 0;

            if (IO_Manage[n].Ignore_Flag)
            {
                IO_Manage[n].Ignore_Flag = false;
            }

            string stm = Set_Command[IO_Manage[n].send_p].ToString();
            IO_Manage[n].send_msg = stm; 

            if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL)
            {
                #region Serial data sending process


                // A failed serial send finishes the device and reports the port as aborted.
                if (IO_Manage[n].sr_port.Send(stm))
                {
                    IO_Manage[n].chk_timer.Enabled = true;
                }
                else
                {
                    IO_Manage[n].finish_flag = true;
                    port_Aborted(IO_Manage[n].Port_Name);
                }
                #endregion
            }
            else
            {
                #region TCP / IP data sending process

                TCP_Send_Message(n, stm);

                //Start timer to confirm the completion
                IO_Manage[n].chk_timer.Enabled = true;
                #endregion
            }
        }

        /// <summary>
        /// OK_Response()
        /// </summary>
        private void OK_Response(int n)
        {
            int m;
            RES_INFO res_info = new RES_INFO();

            // Works through queued replies oldest first while the device still accepts them; an NG
            // or the last OK sets Ignore_Flag and ends the loop.
            IO_Manage[n].chk_timer.Enabled = false;

            while (IO_Manage[n].rcv_msg.Count > 0 && !IO_Manage[n].Ignore_Flag)
            {
                if (!IO_Manage[n].Ignore_Flag)
                {
                    #region Reply to receive message analysis
                    string[] rcv_dt;
                    string[] sent_dt;
                    string stm;

                    rcv_dt = IO_Manage[n].rcv_msg[0].ToString().Split(':');
                    IO_Manage[n].rcv_msg.RemoveAt(0);

                    sent_dt = IO_Manage[n].send_msg.Split(':');

                    // The expected reply prefix is the sent prefix with S replaced by A: after
                    // "Sn:05" an "An" reply counts as OK. Every S is replaced, so "SR" expects
                    // "AR".
                    if (sent_dt[0].Replace("S", "A") == rcv_dt[0])
                    {
                        #region Normal acceptance of individual command

                        //Display of transmission result
                        m = IO_Manage[n].send_p;
                        // OK goes into the row of the acknowledged command.
                        Disp_Dt.Rows[m][n + 2] = "OK";
                        dGV_Result[n + 2, m].Style.ForeColor = Black;

                        Cur_Cell_ReLease(dGV_Result);
                        dGV_Result.Refresh();

                        //Complete determination
                        if (m == Disp_Dt.Rows.Count - 1)
                        {
                            // The OK for the last row (index 10) completes the device: replies are
                            // ignored from now on, the serial port is closed and Result_Check may
                            // re-enable the controls.
                            IO_Manage[n].Ignore_Flag = true;
                            IO_Manage[n].finish_flag = true; 

                            if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL
                                && IO_Manage[n].sr_port.Status == Serial_Port.Serial.STATUS.Open)
                            {
                                IO_Manage[n].sr_port.Close_Proc();
                            }

                            Result_Check();
                        }
                        else if(sent_dt[0] != "SR")
                        {
                            // Any acknowledged command other than SR moves send_p on and sends the
                            // next one; after SR the next command waits for a separate AC reply,
                            // handled below.
                            IO_Manage[n].send_p++;
                            stm = Set_Command[IO_Manage[n].send_p].ToString();
                            IO_Manage[n].send_msg = stm;

                            #region In case of serial method

                            if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL
                                && IO_Manage[n].sr_port.Status == Serial_Port.Serial.STATUS.Open)
                            {
                                if (IO_Manage[n].sr_port.Send(stm))
                                {
                                    IO_Manage[n].chk_timer.Enabled = true;
                                }
                                else
                                {
                                    IO_Manage[n].finish_flag = true;
                                    port_Aborted(IO_Manage[n].Port_Name);
                                }
                            }
                            #endregion
                            #region In case of TCP/IP method

                            else
                            {
                                TCP_Send_Message(n, stm);

                                //Start timer to confirm the completion
                                IO_Manage[n].chk_timer.Enabled = true;
                            }
                            #endregion
                        }

                        #endregion
                    }
                    else if (sent_dt[0] == "SR" && (rcv_dt[0] == "Ac" || rcv_dt[0] == "AC"))
                    {
                        #region Retrying setting operation when error has occurred

                        #region Action

                        //Performing the following command
                        if (rcv_dt[0] == "AC")
                        {
                            // After SR, an AC reply sends the next command; an Ac reply is
                            // accepted without sending anything.
                            IO_Manage[n].send_p++;
                            stm = Set_Command[IO_Manage[n].send_p].ToString();
                            IO_Manage[n].send_msg = stm;

                            if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL)
                            {
                                #region In case of serial method

                                if (IO_Manage[n].sr_port.Send(stm))
                                {
                                    IO_Manage[n].chk_timer.Enabled = true;
                                }
                                else
                                {
                                    IO_Manage[n].finish_flag = true;
                                    port_Aborted(IO_Manage[n].Port_Name);
                                }
                                #endregion
                            }
                            else
                            {
                                #region In case of TCP / IP method

                                TCP_Send_Message(n, stm);

                                //Start timer to confirm the completion
                                IO_Manage[n].chk_timer.Enabled = true;
                                #endregion
                            }
                        }
                        #endregion

                        #endregion
                    }
                    else
                    {
                        #region NG
                        // Any other reply ends the device with NG in the row of the pending
                        // command.
                        res_info.no = n;
                        res_info.msg = NG_Msg;
                        NG_Response(res_info);
                        #endregion
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// NG_Response ()
        /// </summary>
        private void NG_Response(RES_INFO res_info)
        {
            int m;
            int n = res_info.no; 
            string msg = res_info.msg;

            // Stops the wait, finishes the device, writes the message into the row of the pending
            // command, closes its serial port and rechecks the controls; Type Err. lands in row 0
            // because no command has been sent yet.
            IO_Manage[n].chk_timer.Enabled = false;
            IO_Manage[n].finish_flag = true; 
            IO_Manage[n].Ignore_Flag = true;

            m = IO_Manage[n].send_p;
            Disp_Dt.Rows[m][n + 2] = msg;
            Cur_Cell_ReLease(dGV_Result);
            dGV_Result.Refresh();

            if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL
                && IO_Manage[n].sr_port.Status == Serial_Port.Serial.STATUS.Open)
            {
                IO_Manage[n].sr_port.Close_Proc();
            }

            Result_Check();
        }

        #region Response analysis of reading command

        /// <summary>
        /// Str_Response ()
        /// </summary>
        private void Str_Response(string str)
        {
            string[] sDt;

            // Handles one read reply of the form code:value; the carriage return is removed first
            // so the value parses.
            string msg = str.Replace("\r", "");

            sDt = msg.Split(':');

            switch (sDt[0])
            {
                case "Aa":      //varify
                    // Aa names the pattern being read; its values go into grid column pattern + 1,
                    // and the first pattern seen is kept in Start_Pattern.
                    int n = int.Parse(sDt[1]);
                    if (Start_Pattern == 0)
                    {
                        Start_Pattern = n;
                    }
                    Read_Col = n + 1;

                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "AP":      //On / Off
                    // "0" shows On, anything else Off.
                    if (sDt[1] == "0")
                    {
                        dGV_Set[Read_Col, 0].Value = "On";
                    }
                    else
                    {
                        dGV_Set[Read_Col, 0].Value = "Off";
                    }
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "An":      //Count value
                    dGV_Set[Read_Col, 1].Value = string.Format("{0:0}", int.Parse(sDt[1]));
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "Ac":      //Count timer (Min)
                    // Hundredths of a second: "30" becomes "0.30 s".
                    dGV_Set[Read_Col, 2].Value = string.Format("{0:f2} s", (int.Parse(sDt[1]) / 100f));
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "AC":      //Count timer (Max)
                    dGV_Set[Read_Col, 3].Value = string.Format("{0:f2} s", (int.Parse(sDt[1]) / 100f));
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "At":      //WRK_Reset_Timer
                    // Tenths of a second: "10" becomes "1.0 s".
                    dGV_Set[Read_Col, 4].Value = string.Format("{0:f1} s", (int.Parse(sDt[1]) / 10f));
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "Ar":      //Rev. count timer 
                    dGV_Set[Read_Col, 5].Value = string.Format("{0:f1} s", (int.Parse(sDt[1]) / 10f));
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "Ad":      //System setting
                    // Two digits: "3" becomes "03".
                    dGV_Set[Read_Col, 6].Value = string.Format("{0:D2}", int.Parse(sDt[1]));
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "AU":      //Over / Short
                    dGV_Set[Read_Col, 7].Value = string.Format("{0:0}", int.Parse(sDt[1]));
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "Ao":      //Locking operation
                     // 0 shows UnLock, any other number Lock.
                     if (int.Parse(sDt[1]) == 0)
                    {
                        dGV_Set[Read_Col, 8].Value = "UnLock";
                    }
                    else
                    {
                        dGV_Set[Read_Col, 8].Value = "Lock";
                    }

                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "AL":      //Enable
                    Cur_Cell_ReLease(dGV_Set);
                    break;

                case "AG":      //Trq. up ignore time
                    // AG is the last value of a pattern, in tenths: "25" becomes "2.5 s"; it also
                    // decides what is read next.
                    dGV_Set[Read_Col, 9].Value = string.Format("{0:0.0} s", (float.Parse(sDt[1]) / 10f)); 

                    #region Next command / screen clear

                    // Read_Col equals the next pattern number, since pattern n was read into
                    // column n + 1; after the last column it wraps to 1. With Start_Pattern 1,
                    // patterns 2 to 5 are requested in turn and the wrap back to 1 ends the cycle.
                    int col_idx = Read_Col;

                    if (Read_Col == dGV_Set.Columns.Count - 1)
                    {
                        col_idx = 1; // col_idx = 0 means read head(Aa). Because of this, col_idx set 1 to avoid deadlock of command
                    }

                    if (col_idx != Start_Pattern)
                    {
                        //Output next command
                        string str2 = string.Format("Sa:{0:0}", col_idx);
                        if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL)
                        {
                            // With serial, a failed send ends the cycle without a message.
                            if (IO_Manage[0].sr_port.Send(str2) == false)
                            {
                                return;
                            }
                        }
                        else
                        {
                            // With TCP/IP the request is sent only while dGV_Result is hidden.
                            if (dGV_Result.Visible == false)
                            {
                                TCP_Send_Message(0, str2);
                                return;
                            }
                        }
                    }
                    else
                    {
                        //Display screen treatment(This method is special because "btn_Read" is already disabled)
                        string str2 = string.Format("Sa:{0:0}", Start_Pattern);
                        // Back at the starting pattern: Sa selects it again, the serial port is
                        // closed or the TCP/IP timeout stopped, the result grid is shown and Set
                        // and Read are enabled.
                        if (frm_Main.Comm_Method == BcChannelControl.METHOD.SERIAL)
                        {
                            if (IO_Manage[0].sr_port.Send(str2))
                            {
                                IO_Manage[0].sr_port.Close_Proc(); 
                            }
                        }
                        else
                        {
                            if (dGV_Result.Visible == false)
                            {
                                TCP_Send_Message(0, str2);
                                IO_Manage[0].chk_timer.Enabled = false; 
                            }
                        }

                        lbl_Set_Title.Text = "Comment";
                        dGV_Result.Visible = true;
                        btn_Set.Enabled = true;
                        btn_Set.BackColor = Color.SandyBrown;
                        btn_Read.Enabled = true;
                        btn_Read.BackColor = Color.SandyBrown;
                    }
                    #endregion
                    break;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// TCP / IP transmitting process (editorial method)
        /// </summary>
        private void TCP_Send_Message(int n, string msg)
        {
            try
            {
                // Each message is written through a new NetworkStream over the device's socket,
                // encoded with Form_Main's tcp_enc and ended with a newline.
                NetworkStream ns = new NetworkStream(IO_Manage[n].sock);
                byte[] binary = frm_Main.tcp_enc.GetBytes(msg + "\n");
                ns.Write(binary, 0, binary.Length);
                ns.Flush();
            }
            catch (Exception e)
            {
                //A lost device is shown NG when its timer runs out
                Console.WriteLine(e.Message);
            }
            // Every send, failed or not, restarts the device's reply timeout.
            IO_Manage[n].chk_timer.Enabled = true;
        }

        /// <summary>
        /// Port name order (COM names in numeric order, other names as they are)
        /// </summary>
        private class Port_Comparer : IComparer
        {
            public int Compare(object x, object y)
            {
                string a = x.ToString();
                string b = y.ToString();
                // Two COM names of different length are ordered by length, so "COM2" (4) precedes
                // "COM10" (5); names of equal length, or not both COM names, are compared
                // ordinally, so "COM1" precedes "COM3".
                if (a.StartsWith("COM") && b.StartsWith("COM") && a.Length != b.Length)
                {
                    return a.Length - b.Length;
                }
                return string.CompareOrdinal(a, b);
            }
        }
    }
}
