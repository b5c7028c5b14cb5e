/*
 * Drives the Environment Setting dialog, Form_Set_Special, by calling its private event handlers
 * through Ui. The tests check the model grid dGV_Set, the saved model files, the port lists and
 * the save of the manage file on closing. An edit is a cell value followed by a direct call to the
 * end-edit handler, which keeps, normalizes or empties that value. Each test uses a new main
 * window over a fresh folder.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Counter_Display_BC2;
using Xunit;

public class DialogTests
{
    static string Cell(Form_Set_Special dialog, int col, int row)
    {
        return Ui.Get<DataGridView>(dialog, "dGV_Set")[col, row].Value.ToString();
    }

    static string Edit(Form_Set_Special dialog, int col, int row, string text)
    {
        // The handler runs as it would after a user edit, and reading the cell back shows its
        // verdict, so rejected input returns an empty string.
        Ui.Get<DataGridView>(dialog, "dGV_Set")[col, row].Value = text;
        Ui.Call(dialog, "dGV_Set_CellEndEdit", Ui.Get<DataGridView>(dialog, "dGV_Set"), new DataGridViewCellEventArgs(col, row));
        return Cell(dialog, col, row);
    }

    [Fact]
    public void Model_table_checks_each_cell_on_edit_and_Delete_clears_it()
    {
        var main = Ui.Main(Ui.Dir(), "Channel=1");
        var dialog = Ui.Dialog(main);

        // Column 3 holds Model 2. Row 0 keeps 10 but empties 7, "off" becomes "Off", and "0.5" in
        // row 3 gains two decimals and the unit to become "0.50 s".
        Assert.Equal("10", Edit(dialog, 3, 0, "10"));
        Assert.Equal("", Edit(dialog, 3, 0, "7"));
        Assert.Equal("Off", Edit(dialog, 3, 1, "off"));
        Assert.Equal("99", Edit(dialog, 3, 2, "99"));
        Assert.Equal("", Edit(dialog, 3, 2, "100"));
        Assert.Equal("0.50 s", Edit(dialog, 3, 3, "0.5"));
        Assert.Equal("", Edit(dialog, 3, 4, "10"));
        Assert.Equal("3.9 s", Edit(dialog, 3, 5, "3.9 s"));
        Assert.Equal("", Edit(dialog, 3, 6, "0.05"));
        Assert.Equal("13", Edit(dialog, 3, 7, "13"));
        Assert.Equal("", Edit(dialog, 3, 7, "14"));
        Assert.Equal("", Edit(dialog, 3, 8, "4"));
        Assert.Equal("Lock", Edit(dialog, 3, 9, "lock"));
        Assert.Equal("", Edit(dialog, 3, 10, "abc"));

        // The Delete key handler clears the cell named by the Sel_Col and Sel_Row fields, so the
        // test sets these directly.
        Ui.Set(dialog, "Sel_Col", 3);
        Ui.Set(dialog, "Sel_Row", 9);
        Ui.Call(dialog, "dGV_Set_KeyDown", Ui.Get<DataGridView>(dialog, "dGV_Set"), new KeyEventArgs(Keys.Delete));
        Assert.Equal("", Cell(dialog, 3, 9));

        // Pulse driver: min / max are pulses
        Ui.Call(dialog, "mnu_Driver_Type_Click", Ui.Get<ToolStripMenuItem>(dialog, "mnu_Pulse_Ver"), null);
        // With the Pulse type, column 2 shows 0, On, 5, 67 and 120 in rows 0 to 4. Row 4 now keeps
        // 9999 where before it emptied 10, and row 3 now rejects 0.5.
        Assert.Equal("Pulse", main.Setting_Driver_Type);
        Assert.Equal(new[] { "0", "On", "5", "67", "120" }, Enumerable.Range(0, 5).Select(r => Cell(dialog, 2, r)));
        Assert.Equal("Count pulse min(c)", Cell(dialog, 1, 3));
        Assert.Equal("9999", Edit(dialog, 3, 4, "9999"));
        Assert.Equal("", Edit(dialog, 3, 3, "0.5"));
        dialog.Close();
        main.Close();
    }

    [Fact]
    public void Model_file_is_saved_and_read_back_in_its_encoding()
    {
        var dir = Ui.Dir();
        var main = Ui.Main(dir, "Channel=1");
        var dialog = Ui.Dialog(main);
        var file = Path.Combine(dir, "Timer_Model_1.txt");
        main.Setting_File = file;
        Edit(dialog, 2, 2, "12");
        Ui.Click(dialog, "mnu_Save_Click");

        // A model takes 12 lines, a header plus one key=value line for each of rows 0 to 10, so
        // Model 2's header is at index 12. Times are saved without the " s" unit.
        var text = File.ReadAllLines(file);
        Assert.Equal("// Model 1 Setting Information", text[0]);
        Assert.Contains("Count(n)=12", text);
        Assert.Contains("Count timer min(c)=0.30", text);
        Assert.Equal("// Model 2 Setting Information", text[12]);

        // Emptying the cell first shows that Read_File restores the saved 12.
        Edit(dialog, 2, 2, "");
        Ui.Call(dialog, "Read_File", file);
        Assert.Equal("12", Cell(dialog, 2, 2));
        Assert.Equal("0.30 s", Cell(dialog, 2, 3));
        Assert.Equal("UnLock", Cell(dialog, 2, 9));

        // a model file saved on Japanese Windows (Shift_JIS) is read, and written back so
        var sjis = Encoding.GetEncoding("shift_jis");
        var jp = Path.Combine(dir, "型式.txt");
        File.WriteAllText(jp, "// Model 3 Setting Information\r\nCount(n)=7\r\n備考=ﾃｽﾄ\r\nOperation lock(o)=Lock\r\n", sjis);
        Ui.Call(dialog, "Read_File", jp);
        // Reading puts Model 3 into column 4 and leaves code page 932 (Shift_JIS) in the dialog's
        // enc field.
        Assert.Equal("7", Cell(dialog, 4, 2));
        Assert.Equal("Lock", Cell(dialog, 4, 9));
        Assert.Equal(932, Ui.Get<Encoding>(dialog, "enc").CodePage);
        dialog.Close();
        main.Close();
    }

    [Fact]
    public void Selected_ports_keep_their_order_and_get_a_result_column()
    {
        var main = Ui.Main(Ui.Dir(), "Channel=1");
        var dialog = Ui.Dialog(main);
        var ports = Ui.Get<ListBox>(dialog, "lst_COM_Port");
        Assert.Equal(System.IO.Ports.SerialPort.GetPortNames().OrderBy(p => p), ports.Items.Cast<string>().OrderBy(p => p));

        ports.Items.Clear();
        ports.Items.AddRange(new object[] { "COM10", "/dev/ttyS5", "COM2" });
        for (int i = 0; i < 3; i++) ports.SetSelected(i, true);
        // Ordinal order would put COM10 before COM2, yet the selected list ends /dev/ttyS5, COM2,
        // COM10. Each port adds a 65-pixel result column after No and Term.
        Ui.Click(dialog, "btn_Select_Click");
        var selected = Ui.Get<ListBox>(dialog, "lst_Sel_Port");
        Assert.Equal(new[] { "/dev/ttyS5", "COM2", "COM10" }, selected.Items.Cast<string>());
        Assert.Equal(new[] { "No", "Term", "/dev/ttyS5", "COM2", "COM10" },
            Ui.Get<DataTable>(dialog, "Disp_Dt").Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        var grid = Ui.Get<DataGridView>(dialog, "dGV_Result");
        Assert.Equal(new[] { 65, 65, 65 }, grid.Columns.Cast<DataGridViewColumn>().Skip(2).Select(c => c.Width));

        selected.SetSelected(1, true);
        // Releasing COM2, index 1, removes both its entry and its column, which leaves four
        // columns.
        Ui.Click(dialog, "btn_Release_Click");
        Assert.Equal(new[] { "/dev/ttyS5", "COM10" }, selected.Items.Cast<string>());
        Assert.Equal(4, Ui.Get<DataTable>(dialog, "Disp_Dt").Columns.Count);
        Assert.Equal(new[] { 65, 65 }, grid.Columns.Cast<DataGridViewColumn>().Skip(2).Select(c => c.Width));
        dialog.Close();
        main.Close();
    }

    [Fact]
    public void Closing_saves_the_manage_file_only_when_a_setting_changed()
    {
        var dir = Ui.Dir();
        var manage = Path.Combine(dir, "Manage.txt");
        var main = Ui.Main(dir, "Channel=1");
        Ui.Dialog(main).Close();
        // A close with no change leaves the manage file exactly as Ui.Main wrote it. Only the
        // driver type change below makes closing rewrite it.
        Assert.Equal(new[] { "Channel=1" }, File.ReadAllLines(manage));

        var dialog = Ui.Dialog(main);
        Ui.Call(dialog, "mnu_Driver_Type_Click", Ui.Get<ToolStripMenuItem>(dialog, "mnu_Pulse_Ver"), null);
        dialog.Close();
        Assert.Contains("Setting_Driver_Type=Pulse", File.ReadAllLines(manage));
        main.Close();
    }
}
