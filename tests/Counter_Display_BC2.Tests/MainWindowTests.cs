/*
 * Starts Form_Main over manage files and checks what it builds from them. That covers one channel
 * control per channel, guide text in the main status strip, the setting dialog opened as an owned
 * modal window, the manage file written back line for line, and a larger layout for the DEMO model
 * version.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Counter_Display_BC2;
using WinForm_Class_BC2;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void Start_shows_the_channels_of_the_manage_file_and_their_guide_messages()
    {
        var main = Ui.Main(Ui.Dir(), "Comm_Method=SERIAL", "Model_Version=NORMAL", "Channel=2");
        var channels = Ui.Channels(main);
        Assert.Equal(2, Ui.Get<FlowLayoutPanel>(main, "pnl_Channel").Controls.OfType<BcChannelControl>().Count());
        Assert.Equal("BC2-COM", Ui.Get<Label>(channels[1], "label11").Text);

        // The channel's mouse-enter handler writes its guide text into the main window's status
        // label.
        Ui.Call(channels[1], "btn_Clear_MouseEnter", null, null);
        Assert.Equal("Clear the received message.", Ui.Get<ToolStripStatusLabel>(main, "stb_Guide_Msg").Text);

        // the menu opens the Environment Setting dialog as a dialog owned by the main window
        Form owner = null;
        // mnu_Setting_Click does not return until the dialog closes. This Timer ticks inside that
        // modal loop every 300 ms, records the owner, and sets DialogResult to Cancel to end the
        // loop.
        var timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<Form_Set_Special>().FirstOrDefault();
            if (dialog != null && dialog.Visible) { timer.Stop(); owner = dialog.Owner; dialog.DialogResult = DialogResult.Cancel; }
        };
        timer.Start();
        Ui.Click(main, "mnu_Setting_Click");
        Assert.Same(main, owner);
        main.Close();
    }

    [Fact]
    public void Save_Managefile_writes_back_what_the_start_read()
    {
        var dir = Ui.Dir();
        var lines = new[] { "Comm_Method=TCP_IP", "Model_Version=DEMO", "Channel=3", "Device=127.0.0.1:65001", "Device=localhost:65002",
            "Data_Folder=" + dir, "Setting_File=" + dir + "/Timer_Model_1.txt", "Setting_Driver_Type=Pulse", "Setting_Model=4" };
        File.WriteAllLines(Path.Combine(dir, "Manage.txt"), lines);
        var main = new Form_Main(Path.Combine(dir, "Manage.txt"));
        Assert.Equal(BcChannelControl.METHOD.TCP_IP, main.Comm_Method);
        // Channel=3 is given, but there are two channels, one per Device line, with the host and
        // port split at the colon.
        Assert.Equal(2, Ui.Channels(main).Length);
        Assert.Equal("localhost", main.tcp_ip_info[1].host);
        Assert.Equal(65002, main.tcp_ip_info[1].port);

        main.Setting_Model = "5";
        main.Save_Managefile();
        // The written file equals the nine lines that were read, in their order, with only
        // Setting_Model changed.
        lines[8] = "Setting_Model=5";
        Assert.Equal(lines, File.ReadAllLines(Path.Combine(dir, "Manage.txt")));
        main.Dispose();
    }

    [Fact]
    public void Demo_model_version_shows_a_larger_channel()
    {
        var normal = Ui.Main(Ui.Dir(), "Channel=1");
        var demo = Ui.Main(Ui.Dir(), "Model_Version=DEMO", "Channel=1");
        var n = Ui.Channels(normal)[0];
        var d = Ui.Channels(demo)[0];
        // DEMO scales the channel width and the count font by 1.5, allowing two pixels and one
        // point of rounding.
        Assert.InRange(d.Width, n.Width * 3 / 2 - 2, n.Width * 3 / 2 + 2);
        Assert.Equal(Ui.Get<Label>(n, "lbl_Count").Font.Size * 1.5F, Ui.Get<Label>(d, "lbl_Count").Font.Size, 1);
        Assert.InRange(Ui.Get<PictureBox>(d, "pic_Work").Width, 59, 61);
        normal.Close();
        demo.Close();
    }
}
