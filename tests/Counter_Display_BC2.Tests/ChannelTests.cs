/*
 * xUnit tests that build a Form_Main from manage-file lines, take its BcChannelControl channels
 * and check labels, buttons, LEDs, data files, message boxes and the settings the driver ends up
 * holding. Serial tests rely on the SERIAL method and a numbered /dev/ttyS port. LAN tests give
 * Comm_Method=TCP_IP with one Device line per driver. Every test closes the form at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using WinForm_Class_BC2;
using Xunit;

public class ChannelTests
{
    /// <summary>
    /// Shorthand that passes the channel and member name to Ui.Get&lt;T&gt;.
    /// </summary>
    static T C<T>(BcChannelControl channel, string name) { return Ui.Get<T>(channel, name); }

    /// <summary>
    /// Path of the day's data file in dir: the name, then today's date formatted yyyy_MM_dd, then
    /// .csv.
    /// </summary>
    static string Today(string dir, string name)
    {
        return Path.Combine(dir, name + DateTime.Today.ToString("yyyy_MM_dd") + ".csv");
    }

    [Fact]
    public void Serial_channel_connects_shows_the_settings_collects_data_and_tells_a_lost_port()
    {
        var driver = Ui.Driver("Timer");
        var link = Ui.Link(92, driver.Port);
        var dir = Ui.Dir();
        // Data_Folder points the channel at dir, where the CSV file is looked for below.
        var main = Ui.Main(dir, "Comm_Method=SERIAL", "Channel=1", "Data_Folder=" + dir);
        var channel = Ui.Channels(main)[0];
        var port = C<ComboBox>(channel, "cmb_Port");
        Ui.Until(() => port.Items.Contains("/dev/ttyS92"));
        port.SelectedItem = "/dev/ttyS92";
        C<ComboBox>(channel, "cmb_Command").Text = "Sn:7";
        Ui.Click(channel, "btn_Open_Click");

        Ui.Until(() => C<Label>(channel, "lbl_Ignore_Time").Text != "");
        Assert.Equal("DisConn.", C<Button>(channel, "btn_Open").Text);
        Assert.Equal("Timer", channel.Driver_Type);
        Assert.Equal(new[] { "On", "5", "0.30 s/0.80 s", "1.0 s", "0.4 s", "03", "3", "UnLock", "0.0 s" },
            C<Label[]>(channel, "lbl_Array").Select(l => l.Text));
        Assert.Equal("±5%", C<ComboBox>(channel, "cmb_Rate").Text);

        // a command typed before Connect is sent as it stands
        Ui.Click(channel, "btn_Send_Click");
        // The base-count label is expected to follow the Sn:7 command.
        Ui.Until(() => C<Label>(channel, "lbl_Base_Count").Text == "7");

        driver.Play("D:5,1234");
        Ui.Until(() => C<Label>(channel, "lbl_Result").Text == "Pass");
        // The data file is named after the port without its /dev/ prefix. It starts with a header
        // row, and D:5,1234 is expected to add a row ending in count 5, OK and 1234 ms.
        var rows = File.ReadAllLines(Today(dir, "ttyS92_"));
        Assert.Equal("Date Time,No,Judge,Act. Time(ms)", rows[0]);
        Assert.EndsWith(",5,OK,1234", rows[1]);

        C<ComboBox>(channel, "cmb_Rate").SelectedItem = "±10%";
        // Picking ±10% is expected to set the driver's R setting to 10, which the QR query reads
        // back here.
        Ui.Until(() => driver.Answer("QR")[0].ToString() == "AR:10");

        Ui.Kill(link);
        // The expected text is the one COM_Abort_Process builds after Channel_Aborted reports the
        // port.
        Assert.Contains("/dev/ttyS92", Ui.Box("was lost"));
        Ui.Until(() => C<Button>(channel, "btn_Open").Text == "Connect");
        Assert.False(channel.SerialStatus);
        main.Close();
        driver.Stop();
    }

    [Fact]
    public void Serial_channel_without_an_answer_shows_the_no_response_message()
    {
        // Port 0 lets the system pick a free port. This listener never answers, so the open
        // attempt is expected to end in the no-response message.
        var silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        var link = Ui.Link(93, ((IPEndPoint)silent.LocalEndpoint).Port);
        // With only Channel=1 the communication method stays at its SERIAL default.
        var main = Ui.Main(Ui.Dir(), "Channel=1");
        var channel = Ui.Channels(main)[0];
        Ui.Until(() => C<ComboBox>(channel, "cmb_Port").Items.Contains("/dev/ttyS93"));
        C<ComboBox>(channel, "cmb_Port").SelectedItem = "/dev/ttyS93";
        Ui.Click(channel, "btn_Open_Click");
        Assert.Contains("/dev/ttyS93", Ui.Box("There is no response."));
        main.Close();
        Ui.Kill(link);
        silent.Stop();
    }

    [Fact]
    public void LAN_channel_shows_the_driver_lines_and_writes_the_data_file()
    {
        var driver = Ui.Driver("Pulse");
        var dir = Ui.Dir();
        var main = Ui.Main(dir, "Comm_Method=TCP_IP", "Device=127.0.0.1:" + driver.Port, "Data_Folder=" + dir);
        var channel = Ui.Channels(main)[0];
        Ui.Until(() => C<bool>(channel, "tcp_flag"));
        Assert.True(C<Timer>(channel, "tmr_TCP_Check").Enabled);
        Assert.Equal("67/120", C<Label>(channel, "lbl_Count_Timer").Text);
        Assert.Equal("pulse", C<Label>(channel, "label5").Text);

        // The lines are played in order. The assertions expect D to give OK, E to give NG with an
        // empty count column, and R to give RV. The last result, count and time are expected from
        // R:4,900, and Over is expected as the last line of the list.
        foreach (var line in new[] { "W:1", "Lv:0", "L:1", "T", "Timer:250", "D:5,1234", "E:3,2100", "R:4,900", "Over" })
            driver.Play(line);
        Ui.Until(() => C<PictureBox>(channel, "pic_Reset_Count").Tag.ToString() == "Red");
        Assert.Equal("Exist", C<PictureBox>(channel, "pic_Work").Tag);
        Assert.Equal("Exist", C<PictureBox>(channel, "pic_Lever_Ope").Tag);
        Assert.Equal("Green", C<PictureBox>(channel, "pic_Lever").Tag);
        Assert.Equal("Red", C<PictureBox>(channel, "pic_Torque").Tag);
        Assert.Equal("Fail", C<Label>(channel, "lbl_Result").Text);
        Assert.Equal("4", C<Label>(channel, "lbl_Count").Text);
        Assert.Equal("900", C<Label>(channel, "lbl_Time").Text);
        Assert.Equal("Over", C<ListBox>(channel, "lst_Rcv_Msg").Items.Cast<string>().Last());
        // The torque LED is expected to return to Gray by itself after showing Red.
        Ui.Until(() => C<PictureBox>(channel, "pic_Torque").Tag.ToString() == "Gray");

        // A LAN data file is named Dev_ plus the device number, counted from 1.
        var rows = File.ReadAllLines(Today(dir, "Dev_1"));
        Assert.EndsWith(",5,OK,1234", rows[1]);
        Assert.EndsWith(",,NG,2100", rows[2]);
        Assert.EndsWith(",4,RV,900", rows[3]);

        // a click on the red reset-count LED sends SL
        Ui.Call(channel, "pic_Reset_Count_Click", null, EventArgs.Empty);
        Assert.Equal("Gray", C<PictureBox>(channel, "pic_Reset_Count").Tag);
        Ui.Until(() => C<ListBox>(channel, "lst_Rcv_Msg").Items.Count > 0 && driver.Answer("QP").Count == 1);

        // the received list keeps the last 100 lines
        for (int n = 0; n < 105; n++) driver.Play("Timer:" + n);
        // Waiting for 104, the last value played, makes sure all 105 lines have arrived before the
        // list is counted.
        Ui.Until(() => C<Label>(channel, "lbl_Time").Text == "104");
        Assert.Equal(100, C<ListBox>(channel, "lst_Rcv_Msg").Items.Count);

        // another driver type is taken only when the user says so
        driver.Play("TYPE:Timer");
        Assert.Contains("Do you want to change the driver type?", Ui.Box("driver-type"));
        Assert.Equal("Pulse", channel.Driver_Type);
        main.Close();
        driver.Stop();
    }

    [Fact]
    public void LAN_channel_Release_and_a_lost_device_mark_it_disconnected()
    {
        var d1 = Ui.Driver("Timer");
        var d2 = Ui.Driver("Timer");
        var main = Ui.Main(Ui.Dir(), "Comm_Method=TCP_IP", "Device=127.0.0.1:" + d1.Port, "Device=127.0.0.1:" + d2.Port);
        var channels = Ui.Channels(main);
        Ui.Until(() => channels.All(c => C<bool>(c, "tcp_flag")));
        // Remote_ID is expected to equal the device's position among the Device lines.
        Assert.Equal(1, channels[1].Remote_ID);

        Ui.Click(channels[0], "btn_Open_Click");
        // Open on a connected LAN channel is expected to disconnect it at once and disable the
        // button.
        Assert.False(C<bool>(channels[0], "tcp_flag"));
        Assert.False(C<Button>(channels[0], "btn_Open").Enabled);
        Assert.Equal("Disconnected.", C<ListBox>(channels[0], "lst_Rcv_Msg").Items.Cast<string>().Last());
        // sock returns to null only through TCP_Connect_Proc with a null socket, which the connect
        // thread calls after its read ends.
        Ui.Until(() => main.tcp_ip_info[0].sock == null);

        d2.Stop();
        // Losing the second device is expected to mark that channel disconnected and stop its
        // check timer.
        Ui.Until(() => !C<bool>(channels[1], "tcp_flag"));
        Assert.False(C<Timer>(channels[1], "tmr_TCP_Check").Enabled);
        main.Close();
        d1.Stop();
    }

    [Fact]
    public void Setting_labels_fill_the_command_and_Send_changes_the_driver()
    {
        var driver = Ui.Driver("Timer");
        var main = Ui.Main(Ui.Dir(), "Comm_Method=TCP_IP", "Device=127.0.0.1:" + driver.Port);
        var channel = Ui.Channels(main)[0];
        Ui.Until(() => C<bool>(channel, "tcp_flag"));
        var command = C<ComboBox>(channel, "cmb_Command");

        Ui.Call(channel, "lbl_Other_Click", C<Label>(channel, "lbl_Base_Count"), EventArgs.Empty);
        // Clicking a setting label is expected to fill the command box with that setting's set
        // command and its current value.
        Assert.Equal("Sn:5", command.Text);
        command.Text = "Sn:8";
        Ui.Click(channel, "btn_Send_Click");
        Ui.Until(() => C<Label>(channel, "lbl_Base_Count").Text == "8");

        // the count timer label toggles between min and max
        Ui.Call(channel, "lbl_Other_Click", C<Label>(channel, "lbl_Count_Timer"), EventArgs.Empty);
        // Successive clicks on the count-timer label alternate between the minimum (Sc) and the
        // maximum (SC).
        Assert.Equal("Sc:0.30", command.Text);
        Ui.Call(channel, "lbl_Other_Click", C<Label>(channel, "lbl_Count_Timer"), EventArgs.Empty);
        Assert.Equal("SC:0.80", command.Text);
        command.Text = "SC:0.20";
        Ui.Click(channel, "btn_Send_Click");
        // A maximum of 0.20, below the 0.30 minimum, is expected to be refused with a message box.
        Assert.Contains("maximum value must be greater", Ui.Box("maximum value"));
        command.Text = "Sc:-";
        // A value that is not a number is expected to disable Send.
        Assert.False(C<Button>(channel, "btn_Send").Enabled);
        command.Text = "SC:0.95";
        Ui.Click(channel, "btn_Send_Click");
        Ui.Until(() => C<Label>(channel, "lbl_Count_Timer").Text == "0.30 s/0.95 s");

        Ui.Call(channel, "lbl_System_Use_Click", C<Label>(channel, "lbl_System_Use"), EventArgs.Empty);
        Ui.Until(() => C<Label>(channel, "lbl_System_Use").Text == "Off");
        Ui.Call(channel, "lbl_Ope_Lock_Click", C<Label>(channel, "lbl_Ope_Lock"), EventArgs.Empty);
        Ui.Until(() => C<Label>(channel, "lbl_Ope_Lock").Text == "Lock");
        Assert.Equal("AP:1", driver.Answer("QP")[0]);
        main.Close();
        driver.Stop();
    }

    [Fact]
    public void Tool_strip_switches_and_slides_the_data_and_connect_panels()
    {
        var main = Ui.Main(Ui.Dir(), "Channel=1");
        var channel = Ui.Channels(main)[0];
        var data = C<Panel>(channel, "pnl_Data");
        Ui.Click(channel, "tsl_Data_Click");
        // Clicking Data is expected to show the data panel in place of the connect panel. The
        // panel starts to the right of its final position and slides to Left 1, where the slide
        // timer stops.
        Assert.True(data.Visible);
        Assert.False(C<Panel>(channel, "pnl_Connect").Visible);
        Assert.True(data.Left > 1);
        Ui.Until(() => data.Left == 1 && !C<Timer>(channel, "tsl_Timer").Enabled);
        // The label for the panel being shown is expected to be disabled, and to be enabled again
        // once the other panel is chosen.
        Assert.False(C<ToolStripLabel>(channel, "tsl_Data").Enabled);

        Ui.Click(channel, "tsl_Connect_Click");
        Ui.Until(() => C<Panel>(channel, "pnl_Connect").Left == 1);
        Assert.False(data.Visible);
        Assert.True(C<ToolStripLabel>(channel, "tsl_Data").Enabled);
        main.Close();
    }
}
