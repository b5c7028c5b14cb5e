/*
 * Sends Model 2 from the dialog to several drivers, either over TCP through the main window's
 * channels or over serial ports. The tests check the per-port results in Disp_Dt and the values
 * the drivers then report. The Set helper fills the model, picks the ports, starts the run and
 * waits for it. Odd_Driver supplies a peer that answers with the wrong code or drops the line.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Counter_Display_BC2;
using Xunit;

public class SetTests
{
    /// <summary>Selects these ports or devices and Model 2, then sets it into them</summary>
    static DataTable Set(Form_Main main, Form_Set_Special dialog, params string[] ports)
    {
        main.Setting_File = Path.Combine(Ui.Dir(), "Timer_Model_1.txt");
        var grid = Ui.Get<DataGridView>(dialog, "dGV_Set");
        // Column 3 (Model 2) is copied from column 2 in all 11 rows. Row 2 then becomes 9 and row
        // 3 becomes 0.45 s, the values later asked back from the drivers.
        for (int row = 0; row < 11; row++) grid[3, row].Value = grid[2, row].Value;
        grid[3, 2].Value = "9";
        grid[3, 3].Value = "0.45 s";

        var list = Ui.Get<ListBox>(dialog, "lst_COM_Port");
        foreach (var port in ports)
        {
            // Names not in the list, such as a path with no device, are added so they can be
            // selected.
            if (!list.Items.Contains(port)) list.Items.Add(port);
            list.SetSelected(list.Items.IndexOf(port), true);
        }
        Ui.Click(dialog, "btn_Select_Click");
        // A header click (row index -1) on column 3 chooses Model 2 and enables btn_Set. The end
        // of the run is detected by btn_Set being enabled again, waiting up to 15 s.
        Ui.Call(dialog, "dGV_Set_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(3, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        Assert.True(Ui.Get<Button>(dialog, "btn_Set").Enabled);
        Ui.Click(dialog, "btn_Set_Click");
        Ui.Until(() => Ui.Get<Button>(dialog, "btn_Set").Enabled, 15000);
        Assert.Equal("3", main.Setting_Model);
        return Ui.Get<DataTable>(dialog, "Disp_Dt");
    }

    /// <summary>A Timer driver that answers every setting command with a code it was not asked for, or drops the line at QT</summary>
    static int Odd_Driver(bool drop)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        new Thread(() =>
        {
            var client = listener.AcceptTcpClient();
            var reader = new StreamReader(client.GetStream());
            string line;
            // Serves one connection. INIT and QT get TYPE:Timer, other non-empty lines get AX:0
            // and an empty line gets nothing. With drop set, reading stops at QT and the socket
            // closes.
            while ((line = reader.ReadLine()) != null && !(drop && line == "QT"))
            {
                var answer = System.Text.Encoding.ASCII.GetBytes(line == "INIT" || line == "QT" ? "TYPE:Timer\n" : line != "" ? "AX:0\n" : "");
                client.GetStream().Write(answer, 0, answer.Length);
            }
            client.Close();
        }) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    static string[] Column(DataTable table, int col)
    {
        return table.Rows.Cast<DataRow>().Select(r => r[col].ToString()).ToArray();
    }

    [Fact]
    public void Set_over_LAN_ends_OK_on_every_row_a_driver_of_the_other_type_gives_Type_Err_and_an_odd_answer_or_a_lost_line_NG()
    {
        var d1 = Ui.Driver("Timer");
        var d2 = Ui.Driver("Timer");
        var d3 = Ui.Driver("Pulse");
        var main = Ui.Main(Ui.Dir(), "Comm_Method=TCP_IP", "Device=127.0.0.1:" + d1.Port, "Device=localhost:" + d2.Port, "Device=127.0.0.1:" + d3.Port, "Device=127.0.0.1:" + Odd_Driver(false), "Device=127.0.0.1:" + Odd_Driver(true));
        // Every channel must report tcp_flag before the dialog lists the five devices as Dev_1 to
        // Dev_5.
        Ui.Until(() => Ui.Channels(main).All(c => Ui.Get<bool>(c, "tcp_flag")));
        var dialog = Ui.Dialog(main);
        Ui.Until(() => Ui.Get<ListBox>(dialog, "lst_COM_Port").Items.Count == 5);

        var result = Set(main, dialog, "Dev_1", "Dev_2", "Dev_3", "Dev_4", "Dev_5");
        Assert.All(Column(result, 2), v => Assert.Equal("OK", v));
        Assert.All(Column(result, 3), v => Assert.Equal("OK", v));
        // Result columns 2 to 6 follow Dev_1 to Dev_5. The Pulse driver gives Type Err. and both
        // odd drivers give NG. The Timer drivers then answer An:09 for 9 and Ac:45 for 0.45 s,
        // while the Pulse driver keeps its 5.
        Assert.Equal("Type Err.", Column(result, 4)[0]);
        Assert.Equal("NG", Column(result, 5)[0]);
        Assert.Equal("NG", Column(result, 6)[0]);
        Assert.Equal("An:09", d2.Answer("Qn")[0]);
        Assert.Equal("Ac:45", d1.Answer("Qc")[0]);
        Assert.Equal("An:5", d3.Answer("Qn")[0]);

        // the socket stays open: the channel's own traffic leaves the result grid as it is
        d1.Play("D:3,1200");
        // A run played on the first driver shows Pass on its channel, while the result table keeps
        // its OK values.
        Ui.Until(() => Ui.Get<Label>(Ui.Channels(main)[0], "lbl_Result").Text == "Pass");
        Assert.All(Column(result, 2), v => Assert.Equal("OK", v));
        Assert.Equal("9", Ui.Get<Label>(Ui.Channels(main)[1], "lbl_Base_Count").Text);
        dialog.Close();
        main.Close();
        d1.Stop(); d2.Stop(); d3.Stop();
    }

    [Fact]
    public void Set_over_serial_ends_OK_and_a_port_that_cannot_open_shows_X()
    {
        var driver = Ui.Driver("Timer");
        var link = Ui.Link(91, driver.Port);
        var main = Ui.Main(Ui.Dir(), "Channel=1");
        var dialog = Ui.Dialog(main);
        Assert.Contains("/dev/ttyS91", Ui.Get<ListBox>(dialog, "lst_COM_Port").Items.Cast<string>());

        var result = Set(main, dialog, "/dev/ttyS91", "/dev/ttyS_none");
        Assert.Equal("/dev/ttyS91", result.Columns[2].ColumnName);
        Assert.All(Column(result, 2), v => Assert.Equal("OK", v));
        // The port that cannot be opened shows X in every row of its column.
        Assert.Equal("X", Column(result, 3)[0]);
        Assert.Equal("An:09", driver.Answer("Qn")[0]);
        dialog.Close();
        main.Close();
        Ui.Kill(link);
        driver.Stop();
    }
}
