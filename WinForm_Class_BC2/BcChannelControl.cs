/*
 * Implements the behaviour of one channel panel that talks to a count driver over a serial port or
 * a socket. Received lines are queued by sr_Port_ReceiveMessage and drained on the UI thread by
 * Message_String. Until the driver reports its type with a TYPE: line, every other message is
 * ignored. After that, each message updates indicators, labels and combo boxes, appends result
 * rows to a dated CSV file, and retires the matching entry in Send_Command. Clicks on labels and
 * pictures either build a command in cmb_Command or send one at once through Send_Command_Message.
 * The paint handlers draw the round gradient LEDs and the device number badge from each
 * PictureBox's Tag string and from tcp_flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using System.Net.Sockets;

namespace WinForm_Class_BC2
{
    public partial class BcChannelControl : UserControl
    {
        private void pic_Reset_Count_Click(object sender, EventArgs e)
        {
            // Waits about 100 ms while Application.DoEvents keeps processing window messages, then
            // sends SL. The LED is set to Gray at once rather than when the driver's SL echo
            // arrives, although Message_String also turns it Gray on that echo.
            DateTime et = DateTime.Now.AddMilliseconds(100.0);
            while (et > DateTime.Now) Application.DoEvents();
            Send_Command_Message("SL");
            pic_Reset_Count.Tag = "Gray";
            pic_Reset_Count.Refresh();
        }

        private void pic_Reset_Count_MouseEnter(object sender, EventArgs e)
        {
            // Only a Red LED, which Message_String sets on an Over message, shows the hint and the
            // hand cursor.
            if (pic_Reset_Count.Tag.ToString() == "Red")
            {
                Guide_Message("Lock the driver is released in a click.");
                this.Cursor = Cursors.Hand;
            }
        }

        private void lbl_System_Use_Click(object sender, EventArgs e)
        {
            // Clicks do nothing unless the serial port is open or the socket is connected, so no
            // command is built without a link.
            if (sr_Port.Status == Serial_Port.Serial.STATUS.Open ||
                (mySock != null && mySock.Connected))
            {
                Label lb = sender as Label;
                string cm = lb.Tag.ToString();
                // Clears the PeachPuff highlight that lbl_Other_Click leaves on a label, and
                // empties the command box so a half-built command is not sent later.
                for (int i = 0; i < lbl_Array.Length; i++) lbl_Array[i].BackColor = Color.White;
                cmb_Command.Text = "";
                // Moving focus to txt_Dummy takes it off cmb_Command; txt_Dummy_KeyPress swallows
                // every key, so stray typing goes nowhere.
                txt_Dummy.Focus();
                cmb_Command.SelectedIndex = -1;
                // First_Recieve blanks all labels, so a click before the driver has reported this
                // setting sends nothing.
                if (lb.Text != "")
                {
                    // The label shows On when the driver reported AP:0, and a click then sends the
                    // tag followed by 1. Off sends the tag followed by 0, so each click asks for
                    // the opposite state.
                    if (lb.Text == "On") cm += "1"; else cm += "0";
                    Send_Command_Message(cm);
                }
            }
        }

        private void lbl_Ope_Lock_Click(object sender, EventArgs e)
        {
            if (sr_Port.Status == Serial_Port.Serial.STATUS.Open ||
                (mySock != null && mySock.Connected))
            {
                Label lb = sender as Label;
                string cm = lb.Tag.ToString();
                for (int i = 0; i < lbl_Array.Length; i++) lbl_Array[i].BackColor = Color.White;
                cmb_Command.Text = "";
                txt_Dummy.Focus();
                cmb_Command.SelectedIndex = -1;
                if (lb.Text != "")
                {
                    // Lock, set from an Ao message with a nonzero value, sends the tag followed by
                    // 0; UnLock sends the tag followed by 1.
                    if (lb.Text == "Lock") cm += "0"; else cm += "1";
                    Send_Command_Message(cm);
                }
            }
        }

        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            if (sr_Port.Status == Serial_Port.Serial.STATUS.Open ||
                (mySock != null && mySock.Connected))
            {
                Label lb = sender as Label;
                string tag = lb.Tag.ToString();
                // The hovered label is identified by comparing its Tag with the tags of the two
                // toggle labels; any other label gets the generic configuration hint.
                if (tag == lbl_System_Use.Tag.ToString())
                {
                    if (lb.Text == "On")
                        Guide_Message("Send the \"Not use all function\" message on click.");
                    else
                        Guide_Message("Send the \"Use all function\" message on click.");
                }
                else if (tag == lbl_Ope_Lock.Tag.ToString())
                {
                    if (lb.Text == "Lock")
                        Guide_Message("Send the \"Operation unlock\" message on click.");
                    else
                        Guide_Message("Send the \"Operation lock\" message on click.");
                }
                else
                    Guide_Message("Select the configuration command on click. Please add the parameters.");
                this.Cursor = Cursors.Hand;
            }
        }

        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            Guide_Message("");
            this.Cursor = Cursors.Default;
        }

        private void lbl_Other_Click(object sender, EventArgs e)
        {
            // Builds an editable command in cmb_Command from the label's Tag prefix and its
            // displayed value instead of sending it, and enables btn_Send so the user can adjust
            // the parameter first.
            Label lb = sender as Label;
            string cm = lb.Tag.ToString();
            string ms = lb.Text.Trim();
            for (int i = 0; i < lbl_Array.Length; i++) lbl_Array[i].BackColor = Color.White;
            // The highlight is set before the link check, so it appears even when nothing is
            // connected.
            lb.BackColor = Color.PeachPuff;

            if (sr_Port.Status == Serial_Port.Serial.STATUS.Open ||
                (mySock != null && mySock.Connected))
            {
                // The case is chosen by the control's Name, so renaming a label in the designer
                // silently drops it out of this switch.
                switch (lb.Name)
                {
                    case "lbl_Base_Count":
                        cmb_Command.Text = lb.Tag.ToString() + ms;
                        break;
                    case "lbl_Count_Timer":
                        // Needs both values of the "count/judge" pair. For example "1.50 s/"
                        // splits into one entry and the click ends here, leaving btn_Send
                        // untouched.
                        if (ms.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length < 2)
                            return;     //The driver has not reported its range yet
                        // For "1.50 s/3.00 s", removing every s and trimming gives "1.50 /3.00",
                        // which splits into "1.50 " and "3.00".
                        string[] cm_tm = ms.Replace("s", "").Trim().Split('/');
                        if (driver_type == "Timer")
                        {
                            // In Timer mode both values are reformatted to two decimals;
                            // float.Parse accepts the trailing space left by the split.
                            cm_tm[0] = string.Format("{0:0.00}", float.Parse(cm_tm[0]));
                            cm_tm[1] = string.Format("{0:0.00}", float.Parse(cm_tm[1]));
                        }
                        // Repeated clicks alternate between the two values: an empty box gets
                        // Sc:1.50, a box holding Sc: gets SC:3.00, and because IndexOf is
                        // case-sensitive SC:3.00 is not matched, so the next click goes back to
                        // Sc:1.50.
                        if (cmb_Command.Text.IndexOf("Sc:", 0) >= 0)
                            cmb_Command.Text = "SC:" + cm_tm[1].Trim();
                        else
                            cmb_Command.Text = "Sc:" + cm_tm[0].Trim();
                        break;
                    case "lbl_Work_Reset":
                    case "lbl_REV_Timer":
                        // Removes the unit, so a label showing "2.5 s" yields the tag followed by
                        // 2.5.
                        cmb_Command.Text = lb.Tag.ToString() + ms.Replace("s", "").Trim();
                        break;
                    case "lbl_System_Set":
                    case "lbl_Over_Short":
                        cmb_Command.Text = lb.Tag.ToString() + ms;
                        break;
                    case "lbl_Ignore_Time":
                        cmb_Command.Text = lb.Tag.ToString() + ms.Replace("s", "").Trim();
                        break;
                }
                btn_Send.Enabled = true;
                btn_Send.BackColor = Color.SandyBrown;
                cmb_Command.Focus();
            }
        }

        private void sr_Port_Aborted(object sender, string portname)
        {
            Abort_Message(portname);
        }

        private void sr_Port_ReceiveMessage(object sender, string message)
        {
            // sr_Port_ReceiveMessage queues the line and uses BeginInvoke to post Message_String
            // to the control's thread without waiting. Each call to Message_String drains the
            // whole queue, so later posted calls may find it empty.
            Message_String_Delegate mm = new Message_String_Delegate(Message_String);
            rcv_Msg.Add(message);
            this.BeginInvoke(mm, new object[] { message });
        }

        private delegate void Message_String_Delegate(string rcvmsg);
        private void Message_String(string rcvmsg)
        {
            // tmr_Response is stopped as soon as any data arrives.
            tmr_Response.Enabled = false;
            string dm, gm, m, c;

            // Messages are taken oldest first. An exception inside one message is caught and
            // written to the console, and the loop carries on with the next message.
            while (rcv_Msg.Count > 0)
            {
                string msg = rcv_Msg[0].ToString();
                rcv_Msg.RemoveAt(0);
                try
                {
                    dm = string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now);
                    // A TYPE: line carries the driver type after its five-character prefix, so
                    // TYPE:Timer gives Timer. It is handled even before initialisation, because it
                    // is what sets Initialize_Flag.
                    if (msg != "" && msg.IndexOf("TYPE:", 0) == 0)
                    {
                        string drive = msg.Substring(5);
                        DialogResult rst;
                        // A first report, or one equal to the current type, is accepted silently.
                        // A different type asks the user, and answering No leaves Initialize_Flag
                        // and the current type unchanged.
                        if (driver_type == "") rst = DialogResult.Yes;
                        else if (driver_type == drive) rst = DialogResult.Yes;
                        else
                        {
                            m = "The type of count-driver is different.\n\nDo you want to change the driver type?";
                            c = "Confirmation for driver-type";
                            rst = MessageBox.Show(m, c, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }
                        if (rst == DialogResult.Yes)
                        {
                            Initialize_Flag = true;
                            ignore_detect = false;
                            if (driver_type != "" && driver_type != drive)
                            {
                                // TYPE_Res_Msg is sent only when an existing type is being
                                // replaced, not on the first report.
                                Send_Command_Message(TYPE_Res_Msg);
                            }
                            // Driver_Type is assigned and Driver_Type_Change raised only for a new
                            // or different type, so a repeated identical TYPE line only re-arms
                            // the flags.
                            if (driver_type == "" || driver_type != drive)
                            {
                                Driver_Type = drive;
                                Driver_Type_Change(new EventArgs());
                            }
                        }
                    }
                    else if (!Initialize_Flag)
                    {
                        // Before a TYPE line has been accepted, Ignore_Message is reported once
                        // per run of ignored lines; ignore_detect is reset when a TYPE line is
                        // accepted.
                        if (!ignore_detect)
                        {
                            ignore_detect = true;
                            Ignore_Message(port_name);
                        }
                    }
                    else
                    {
                        // An SL echo only turns the reset LED gray and is not added to the
                        // received list.
                        if (msg == "SL")
                        {
                            pic_Reset_Count.Tag = "Gray";
                            pic_Reset_Count.Refresh();
                        }
                        else
                        {
                            while (lst_Rcv_Msg.Items.Count >= 100) lst_Rcv_Msg.Items.RemoveAt(0);
                            lst_Rcv_Msg.Items.Add(msg);
                            // Selecting the last item scrolls it into view, and clearing
                            // SelectedItem afterwards leaves no row highlighted.
                            lst_Rcv_Msg.SelectedIndex = lst_Rcv_Msg.Items.Count - 1;
                            lst_Rcv_Msg.SelectedItem = null;
                            if (msg == "Over") //カウント値故障
                            {
                                pic_Reset_Count.Tag = "Red";
                                pic_Reset_Count.Refresh();
                            }
                            else
                            {
                                // Carriage returns are removed before the line is split on colons,
                                // so sg[0] is the message code and sg[1] its value. A code that
                                // needs sg[1] but arrives without a colon throws, which skips the
                                // rest of that message.
                                string[] sg = msg.Replace("\r", "").Split(':');
                                switch (sg[0])
                                {
                                    case "Timer": //タイマカウント中
                                        // A value containing an asterisk is shown as sent;
                                        // otherwise it is parsed, so "Timer:0042" shows 42.
                                        if (sg[1].IndexOf("*", 0) >= 0)
                                            lbl_Time.Text = sg[1];
                                        else
                                            lbl_Time.Text = string.Format("{0:0}", int.Parse(sg[1]));
                                        break;
                                    case "W": //位置検出
                                        switch (sg[1])
                                        {
                                            case "0":
                                                pic_Work.Tag = "Non_Exist";
                                                pic_Work.Refresh();
                                                break;
                                            case "1":
                                                pic_Work.Tag = "Exist";
                                                pic_Work.Refresh();
                                                break;
                                            case "Err":
                                                lbl_Result.Text = "Err";
                                                lbl_Result.BackColor = Color.Red;
                                                break;
                                        }
                                        break;
                                    case "Aa": //ユーザ番号
                                        // The handler is detached around the update, because
                                        // cmb_Set_Index_SelectedIndexChanged would otherwise send
                                        // an Sa: command back for a value that came from the
                                        // driver.
                                        cmb_Set_Index.SelectedIndexChanged -= cmb_Set_Index_SelectedIndexChanged;
                                        int n = int.Parse(sg[1]);
                                        cmb_Set_Index.Text = n.ToString();
                                        cmb_Set_Index.SelectedIndexChanged += cmb_Set_Index_SelectedIndexChanged;
                                        break;
                                    case "AP": //カウンタ使用
                                        if (sg[1] == "0")
                                            lbl_System_Use.Text = "On";
                                        else
                                            lbl_System_Use.Text = "Off";
                                        break;
                                    case "An": //基準値
                                        lbl_Base_No.Text = string.Format("{0:0}", int.Parse(sg[1]));
                                        lbl_Base_Count.Text = lbl_Base_No.Text;
                                        break;
                                    case "Ac": //カウントタイマ
                                        if (driver_type == "Timer")
                                        {
                                            // Count_Timer keeps both halves of the count/judge
                                            // display. In Timer mode the raw value is in
                                            // hundredths, so Ac:150 gives "1.50 s"; otherwise the
                                            // integer is shown as it is.
                                            Count_Timer[0] = string.Format("{0:f2} s", int.Parse(sg[1]) / (float)100);
                                            lbl_Count_Timer.Text = Count_Timer[0] + "/" + Count_Timer[1];
                                        }
                                        else
                                        {
                                            Count_Timer[0] = string.Format("{0:0}", int.Parse(sg[1]));
                                            lbl_Count_Timer.Text = Count_Timer[0] + "/" + Count_Timer[1];
                                        }
                                        break;
                                    case "AC": //判定タイマ
                                        if (driver_type == "Timer")
                                        {
                                            Count_Timer[1] = string.Format("{0:f2} s", int.Parse(sg[1]) / (float)100);
                                            lbl_Count_Timer.Text = Count_Timer[0] + "/" + Count_Timer[1];
                                        }
                                        else
                                        {
                                            Count_Timer[1] = string.Format("{0:0}", int.Parse(sg[1]));
                                            lbl_Count_Timer.Text = Count_Timer[0] + "/" + Count_Timer[1];
                                        }
                                        break;
                                    case "At": //ワーク位置リセット
                                        // Values arrive in tenths, so At:25 shows "2.5 s". Ar is
                                        // scaled the same way.
                                        lbl_Work_Reset.Text = string.Format("{0:f1} s", int.Parse(sg[1]) / (float)10);
                                        break;
                                    case "Ar": //検出周期
                                        lbl_REV_Timer.Text = string.Format("{0:f1} s", int.Parse(sg[1]) / (float)10);
                                        break;
                                    case "Ad": //負荷率・位置センサメッセージ
                                        // Always shows at least two digits, so Ad:7 shows 07.
                                        lbl_System_Set.Text = string.Format("{0:D2}", int.Parse(sg[1]));
                                        break;
                                    case "AU": //過負荷／未満
                                        lbl_Over_Short.Text = string.Format("{0:0}", int.Parse(sg[1]));
                                        break;
                                    case "Ao": //操作ロック
                                        if (int.Parse(sg[1]) == 0)
                                            lbl_Ope_Lock.Text = "UnLock";
                                        else
                                            lbl_Ope_Lock.Text = "Lock";
                                        break;
                                    case "AG": //大負荷検出開始無視時間
                                        // Parsed as a float before dividing by ten, so AG:35 shows
                                        // "3.5 s".
                                        lbl_Ignore_Time.Text = string.Format("{0:0.0} s", float.Parse(sg[1]) / (float)10);
                                        break;
                                    case "AR": //判定率
                                        // Detaching keeps cmb_Rate_SelectedIndexChanged from
                                        // running for this change; AR:10 shows ±10%.
                                        cmb_Rate.SelectedIndexChanged -= cmb_Rate_SelectedIndexChanged;
                                        cmb_Rate.Text = "±" + sg[1] + "%";
                                        cmb_Rate.SelectedIndexChanged += cmb_Rate_SelectedIndexChanged;
                                        break;
                                    case "E": //NG判定
                                        lbl_Result.Text = "Fail";
                                        lbl_Result.BackColor = Color.Red;
                                        // The value has the form "x,time", and only the second
                                        // field is used. E:3,120 shows 120 and logs the row
                                        // "timestamp,,NG,120" with an empty No column.
                                        string[] sq_NG = sg[1].Split(',');
                                        try
                                        {
                                            lbl_Time.Text = string.Format("{0:0}", int.Parse(sq_NG[1]));
                                            gm = dm + ",,NG," + int.Parse(sq_NG[1]);
                                            File_Write_Msg(gm);
                                        }
                                        catch
                                        {
                                            lbl_Time.Text = sq_NG[1];
                                            gm = dm + ",,NG," + sq_NG[1];
                                            File_Write_Msg(gm);
                                        }
                                        break;
                                    case "D": //OK判定
                                        lbl_Result.Text = "Pass";
                                        lbl_Result.BackColor = Color.Green;
                                        // D:12,345 shows count 12 and time 345 and logs
                                        // "timestamp,12,OK,345". The count must parse, but the
                                        // time may fall back to raw text.
                                        string[] sq_OK = sg[1].Split(',');
                                        lbl_Count.Text = string.Format("{0:0}", int.Parse(sq_OK[0]));
                                        try
                                        {
                                            lbl_Time.Text = string.Format("{0:0}", int.Parse(sq_OK[1]));
                                            gm = dm + "," + int.Parse(sq_OK[0]) + ",OK," + int.Parse(sq_OK[1]);
                                            File_Write_Msg(gm);
                                        }
                                        catch
                                        {
                                            lbl_Time.Text = sq_OK[1];
                                            gm = dm + "," + int.Parse(sq_OK[0]) + ",OK," + sq_OK[1];
                                            File_Write_Msg(gm);
                                        }
                                        break;
                                    case "T": //過負荷検出
                                        pic_Torque.Tag = "Red";
                                        pic_Torque.Refresh();
                                        // The timer carries the PictureBox in its Tag, so its tick
                                        // handler knows which LED to act on.
                                        tmr_Torque.Tag = pic_Torque;
                                        tmr_Torque.Enabled = true;
                                        break;
                                    case "R": //リセット
                                        // A bare R resets the count, flashes the reset LED through
                                        // tmr_Reset and writes an empty line, which separates
                                        // blocks of rows in the CSV file.
                                        if (sg.Length == 1) //変位センサ
                                        {
                                            lbl_Count.Text = "0";
                                            pic_Reset.Tag = "Yellow";
                                            pic_Reset.Refresh();
                                            tmr_Reset.Tag = pic_Reset;
                                            tmr_Reset.Enabled = true;
                                            File_Write_Msg("");
                                        }
                                        else //荷重センサ
                                        {
                                            // R:C or R:E clears the result and the counters. R:E
                                            // also lights the lever-operation LED, but only while
                                            // a work piece is shown as present.
                                            if (sg.Length == 2 && (sg[1] == "C" || sg[1] == "E")) //荷重解除
                                            {
                                                lbl_Result.Text = "";
                                                lbl_Result.BackColor = Color.White;
                                                lbl_Count.Text = "0";
                                                lbl_Time.Text = "0";
                                                if (pic_Work.Tag.ToString() == "Exist" && sg[1] == "E")
                                                {
                                                    pic_Lever_Ope.Tag = "Exist";
                                                    pic_Lever_Ope.Refresh();
                                                }
                                            }
                                            else
                                            {
                                                // Any other R value is "count,time", logged with
                                                // judge RV in the same way as D.
                                                string[] rst = sg[1].Split(',');
                                                lbl_Count.Text = string.Format("{0:0}", int.Parse(rst[0]));
                                                try
                                                {
                                                    lbl_Time.Text = string.Format("{0:0}", int.Parse(rst[1]));
                                                    gm = dm + "," + int.Parse(rst[0]) + ",RV," + int.Parse(rst[1]);
                                                    File_Write_Msg(gm);
                                                }
                                                catch
                                                {
                                                    lbl_Time.Text = rst[1];
                                                    gm = dm + "," + int.Parse(rst[0]) + ",RV," + rst[1];
                                                    File_Write_Msg(gm);
                                                }
                                            }
                                        }
                                        break;
                                    case "L": //レバー
                                        switch (sg[1])
                                        {
                                            case "1":
                                                lbl_Result.Text = "";
                                                lbl_Result.BackColor = Color.White;
                                                pic_Lever.Tag = "Green";
                                                pic_Lever.Refresh();
                                                break;
                                            case "0":
                                                // When the lever returns to 0 and no base value has
                                                // been shown yet, Qn is sent to request it.
                                                if (lbl_Base_No.Text == "") Send_Command_Message("Qn");
                                                pic_Lever.Tag = "Gray";
                                                pic_Lever.Refresh();
                                                break;
                                        }
                                        break;
                                    case "Lv": //レバー操作センサ
                                        switch (sg[1])
                                        {
                                            case "1":
                                                pic_Lever_Ope.Tag = "Non_Exist";
                                                pic_Lever_Ope.Refresh();
                                                break;
                                            case "0":
                                                pic_Lever_Ope.Tag = "Exist";
                                                pic_Lever_Ope.Refresh();
                                                break;
                                        }
                                        break;
                                    case "AL": //判定結果LED判定タイマ時間
                                        break;
                                    case "Em": //エラー
                                        break;
                                    default:
                                        if (comm_method == METHOD.TCP_IP)
                                        {
                                            // Discon and lost are tested before Connect, so a line
                                            // containing both counts as a disconnect. Stopping the
                                            // keep-alive timer, clearing tcp_flag and repainting
                                            // the badges makes them draw the red cross, and
                                            // SaveFile_Open_Close(false) empties FileName so
                                            // logging stops.
                                            if (msg.IndexOf("Discon", 0) >= 0 || msg.IndexOf("lost", 0) >= 0)
                                            {
                                                tmr_TCP_Check.Enabled = false;
                                                tcp_flag = false;
                                                pic_Win_No_1.Refresh();
                                                pic_Win_No_2.Refresh();
                                                SaveFile_Open_Close(false, "");
                                            }
                                            else if (msg.IndexOf("Connect", 0) >= 0)
                                            {
                                                // A Connect line resets every indicator and counter
                                                // and opens the log file named Dev_ followed by
                                                // remote_id + 1, so remote_id 0 logs to a Dev_1
                                                // file.
                                                tcp_flag = true;
                                                pic_Work.Tag = "Gray";
                                                pic_Work.Refresh();
                                                pic_Lever_Ope.Tag = "Gray";
                                                pic_Lever_Ope.Refresh();
                                                pic_Lever.Tag = "Gray";
                                                pic_Lever.Refresh();
                                                pic_Torque.Tag = "Gray";
                                                pic_Torque.Refresh();
                                                pic_Reset.Tag = "Gray";
                                                pic_Reset.Refresh();
                                                lbl_Result.Text = "";
                                                lbl_Result.BackColor = Color.White;
                                                lbl_Count.Text = "0";
                                                lbl_Time.Text = "0";
                                                pic_Win_No_1.Refresh();
                                                pic_Win_No_2.Refresh();
                                                string tx = string.Format("Dev_{0:0}", remote_id + 1);
                                                SaveFile_Open_Close(true, tx);
                                            }
                                        }
                                        break;
                                }
                                // Retires a queued command answered by this reply. The key is the
                                // last character of the reply code, and a queued command matches
                                // when it contains that character after its first position. For
                                // example, reply Aa gives a, and Sa:3 has a at index 1, so it is
                                // removed.
                                if (Send_Command.Count > 0)
                                {
                                    int i = sg[0].Length - 1;
                                    string tyge_res = sg[0].Substring(i, 1);
                                    for (i = 0; i < Send_Command.Count; i++)
                                    {
                                        if (Send_Command[i].ToString().IndexOf(tyge_res, 0) > 0)
                                        {
                                            Send_Command.RemoveAt(i);
                                            break;
                                        }
                                    }
                                    // After a removal, i still points at the removed slot, so the
                                    // oldest remaining command is sent only when entries remain
                                    // from that slot on. When nothing matched, i equals Count and
                                    // nothing is sent.
                                    if (Send_Command.Count > 0 && i < Send_Command.Count)
                                    {
                                        Send_Command_Message(Send_Command[0].ToString());
                                    }
                                }
                            }
                        }
                        // Each processed message re-arms the TCP keep-alive timer while a
                        // connection is marked as up.
                        if (comm_method == METHOD.TCP_IP && tcp_flag) tmr_TCP_Check.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private bool File_Write_Msg(string msg)
        {
            try
            {
                // An empty FileName means no log is open, and the call still returns true.
                if (FileName != "")
                {
                    // The file is opened in append mode and closed on every line, so no writer is
                    // held between messages.
                    StreamWriter sw = new StreamWriter(FileName, true, enc);
                    sw.WriteLine(msg);
                    sw.Close();
                }
                return true;
            }
            catch
            {
                // The path is kept before btn_Open_Click runs, so the error dialog shows the file
                // that could not be written.
                string fn = FileName;
                btn_Open_Click(btn_Open, new EventArgs());
                string cm = "Data collection file can not open. Disconnect the serial communication. Please connect again to close the file.\n\n" + fn + "\t";
                string gm = string.Format("Data collection file for {0:0}", port_name);
                MessageBox.Show(cm, gm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void First_Recieve()
        {
            lst_Rcv_Msg.Items.Clear();
            for (int i = 0; i < lbl_Array.Length; i++)
                lbl_Array[i].Text = "";
            Send_Command_Message("INIT");
        }

        private bool SaveFile_Open_Close(bool flag, string name)
        {
            bool result;
            int n;

            if (flag)
            {
                if (Folder != "")
                {
                    try
                    {
                        // Path.GetFileName drops any directory part of name. The date is appended
                        // with no separator, so Dev_1 becomes Dev_1 followed by today's date in
                        // yyyy_MM_dd form and .csv.
                        FileName = Path.Combine(Folder, Path.GetFileName(name) + string.Format("{0:yyyy_MM_dd}.csv", DateTime.Today));
                        StreamWriter sw_New;
                        FileInfo fileInfo = new FileInfo(FileName);
                        if (fileInfo.Exists)
                        {
                            StreamReader sr_Last = new StreamReader(FileName, enc);
                            string lines = sr_Last.ReadToEnd();

                            // Splitting on newline leaves a trailing empty element. A file holding
                            // only the header line, "header\r\n", splits into two elements and is
                            // rewritten with a fresh header.
                            string[] buf = lines.Split('\n');
                            n = buf.Length - 1;
                            sr_Last.Close();

                            if (buf.Length <= 2)
                            {
                                sw_New = new StreamWriter(FileName, false, enc);
                                sw_New.WriteLine("Date Time,No,Judge,Act. Time(ms)");
                            }
                            else
                            {
                                sw_New = new StreamWriter(FileName, true, enc);
                                // For a file ending "...data\r\n", the last two elements are
                                // "data\r" and "", so one blank line is added to separate
                                // sessions. A file already ending with a blank line has "\r"
                                // second to last and gets none.
                                if (buf[n - 1] != "\r" && buf[n].Trim() == "")
                                {
                                    sw_New.WriteLine();
                                }
                            }
                        }
                        else
                        {
                            sw_New = new StreamWriter(FileName, false, enc);
                            sw_New.WriteLine("Date Time,No,Judge,Act. Time(ms)");
                        }
                        sw_New.Close();
                        result = true;
                    }
                    catch
                    {
                        // On failure FileName may already hold the new path, and the caller
                        // receives false.
                        result = false;
                    }
                }
                else
                {
                    // Without a configured Folder, nothing is logged, yet the result is still
                    // true.
                    FileName = "";
                    result = true;
                }
            }
            else
            {
                FileName = "";
                result = true;
            }
            return result;
        }

        private void pic_LED_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pbx = sender as PictureBox;
            Graphics g = e.Graphics;
            // The first value is always replaced. DEMO models use 12 pixels as both the cross
            // inset and the basis of the pen width, and other models use 8.
            int si = 12;

            if (model_ver == Model_VER.DEMO)
            {
                si = 12;
            }
            else
            {
                si = 8;
            }
            // The Tag string selects the colour pair. Any Tag not listed, such as Gray, falls
            // through to the plain gray circle.
            if (pbx.Tag.ToString() == "Red") //過負荷検出
            {
                Graphic_Pop_Circle(pbx, g, pic_Pink.BackColor, pic_Red.BackColor);
            }
            else if (pbx.Tag.ToString() == "Yellow") //リセット検出
            {
                Graphic_Pop_Circle(pbx, g, pic_Yellow.BackColor, pic_Gold.BackColor);
            }
            else if (pbx.Tag.ToString() == "Green") //レバー検出
            {
                Graphic_Pop_Circle(pbx, g, pic_Green_Yellow.BackColor, pic_Dark_Green.BackColor);
            }
            else if (pbx.Tag.ToString() == "Exist" || pbx.Tag.ToString() == "Effect") //存在検
            {
                Graphic_Pop_Circle(pbx, g, pic_PowderBlue.BackColor, pic_SteelBlue.BackColor);
            }
            else if (pbx.Tag.ToString() == "Non_Exist" || pbx.Tag.ToString() == "Invalid") //未存在検出
            {
                Graphic_Pop_Circle(pbx, g, pic_Gainsboro.BackColor, pic_DarkGray.BackColor);
                Point p1 = new Point(si, si);
                Point p2 = new Point(pbx.Width - si, pbx.Height - si);
                // Integer arithmetic gives a pen width of 8 for an inset of 12, and 5 for an inset
                // of 8.
                Pen pen = new Pen(Color.Red, si * 2 / 3);
                g.DrawLine(pen, p1, p2);
                g.DrawLine(pen, p1.X, p2.Y, p2.X, p1.Y);
                pen.Dispose();
            }
            else
            {
                Graphic_Pop_Circle(pbx, g, pic_Gainsboro.BackColor, pic_DarkGray.BackColor);
            }

        }

        private void Graphic_Pop_Circle(PictureBox pbx, Graphics g, Color clr1, Color clr2)
        {
            Point p1 = new Point(0, 0);
            Point p2 = new Point(pbx.Width, pbx.Height);
            // Both gradients run from the top-left to the bottom-right corner.
            LinearGradientBrush lgb1 = new LinearGradientBrush(p1, p2, Color.White, clr2);
            lgb1.GammaCorrection = true;
            // FillEllipse takes a width and height, so p2 acts as the size of the full-box outer
            // ellipse. The inner ellipse, set 1 pixel in and 2 pixels smaller, leaves a thin
            // white-to-clr2 rim around the clr1-to-clr2 body.
            g.FillEllipse(lgb1, p1.X, p1.Y, p2.X, p2.Y);
            Point p3 = new Point(1, 1);
            Point p4 = new Point(pbx.Width - 2, pbx.Height - 2);
            LinearGradientBrush lgb2 = new LinearGradientBrush(p1, p2, clr1, clr2);
            lgb2.GammaCorrection = true;
            g.FillEllipse(lgb2, p3.X, p3.Y, p4.X, p4.Y);
            lgb1.Dispose();
            lgb2.Dispose();
        }

        private void txt_Dummy_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmb_Set_Index_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Focus moves to txt_Dummy before sending. Message_String detaches this handler while
            // it writes driver values, so only user choices send Sa:.
            txt_Dummy.Select();
            string sg = "Sa:" + cmb_Set_Index.Text;
            Send_Command_Message(sg);
        }

        private void cmb_Set_Index_Click(object sender, EventArgs e)
        {
        }

        private void pnl_Connect_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnl_Base_Resize(object sender, EventArgs e)
        {
            int ml;
            // pnl_Data and pnl_Connect are given the same origin and size, so they overlap exactly
            // inside pnl_Base.
            pnl_Base.Width = this.Width - toolStrip1.Width;
            pnl_Base.Height = this.Height - 2;
            pnl_Data.Location = new Point(1, 1);
            pnl_Connect.Location = new Point(1, 1);
            pnl_Data.Width = pnl_Base.Width;
            pnl_Data.Height = pnl_Base.Height;
            pnl_Connect.Width = pnl_Data.Width;
            pnl_Connect.Height = pnl_Data.Height;
            // Spaces the five LEDs evenly with the same margin on both sides. Width 500,
            // pic_Work.Left 20 and width 60 give ml = 100, so the LEDs sit at 20, 120, 220, 320
            // and 420, and the last ends 20 pixels from the edge.
            ml = (pnl_Data.Width - pic_Work.Left * 2 - pic_Work.Width) / 4;
            pic_Lever_Ope.Left = pic_Work.Left + ml;
            pic_Lever.Left = pic_Lever_Ope.Left + ml;
            pic_Torque.Left = pic_Lever.Left + ml;
            pic_Reset.Left = pic_Torque.Left + ml;
            // Each caption is centred under its LED by aligning their midpoints.
            lbl_Work.Left = pic_Work.Left + pic_Work.Width / 2 - lbl_Work.Width / 2;
            lbl_Lever_Ope.Left = pic_Lever_Ope.Left + pic_Lever_Ope.Width / 2 - lbl_Lever_Ope.Width / 2;
            lbl_Lever.Left = pic_Lever.Left + pic_Lever.Width / 2 - lbl_Lever.Width / 2;
            lbl_Torque.Left = pic_Torque.Left + pic_Torque.Width / 2 - lbl_Torque.Width / 2;
            lbl_Reset.Left = pic_Reset.Left + pic_Reset.Width / 2 - lbl_Reset.Width / 2;
            lbl_Result.ForeColor = Color.White;
        }

        private void Send_Command_Message(string command)
        {
            // The serial port takes precedence whenever it is open, and Send_Message is used in
            // every other case.
            if (sr_Port.Status == Serial_Port.Serial.STATUS.Open)
            {
                sr_Port.Send(command);
            }
            else
            {
                Send_Message(command);
            }
        }

        private void pic_Win_No_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pbx = sender as PictureBox;
            Graphics g = e.Graphics;
            System.Drawing.Font fnt;
            string num;
            float x, y;
            int sz;

            try
            {
                if (model_ver == Model_VER.DEMO)
                {
                    sz = 12;
                    fnt = new System.Drawing.Font("ＭＳ Ｐゴシック", 48, FontStyle.Bold);
                }
                else
                {
                    sz = 8;
                    fnt = new System.Drawing.Font("ＭＳ Ｐゴシック", 24, FontStyle.Bold);
                }

                // The badge shows remote_id + 1, so remote_id 0 shows 1.
                num = string.Format("{0:0}", remote_id + 1);
                System.Drawing.StringFormat frt = new System.Drawing.StringFormat();
                SizeF size = g.MeasureString(num, fnt, 1000, frt);
                // Centres the text horizontally. Width 80 and a text width of 30 give x = 25, and
                // y is moved 2 pixels down from the vertical centre.
                x = (int)(pbx.Width - size.Width) / 2;
                y = (int)(pbx.Height - (int)size.Height) / 2 + 2;
                Graphic_Pop_Circle(pbx, g, pic_Gainsboro.BackColor, pic_DarkGray.BackColor);
                g.DrawString(num, fnt, Brushes.DarkSlateGray, x, y);
                // The red cross marks a badge whose TCP link is not flagged as up. Message_String
                // repaints the badges whenever tcp_flag changes.
                if (!tcp_flag)
                {
                    Point p1 = new Point(sz, sz);
                    Point p2 = new Point(pbx.Width - sz, pbx.Height - sz);
                    Pen pen = new Pen(Color.Red, sz * 2 / 3);
                    g.DrawLine(pen, p1, p2);
                    g.DrawLine(pen, p1.X, p2.Y, p2.X, p1.Y);
                    pen.Dispose();
                }
                fnt.Dispose();
                frt.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void tmr_TCP_Check_Tick(object sender, EventArgs e)
        {
            // Sends an empty message on each tick. Message_String stops this timer on a disconnect
            // and restarts it after each message while tcp_flag is set.
            Send_Message("");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
