// Test helpers: start the program's windows, pump their messages, answer their modal boxes,
// reach their private members, and link a pty to the driver stand-in.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BC2_Driver_Stub;
using Counter_Display_BC2;
using WinForm_Class_BC2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    /// <summary>
    /// Reaches both public and private instance members.
    /// </summary>
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>Texts of the message boxes shown (and closed) so far</summary>
    public static readonly List<string> Boxes = new List<string>();

    static Ui()
    {
        // Starts one background thread that looks every 50 ms for visible MessageBoxForm windows,
        // records each as "title: text", and closes it on its own thread with BeginInvoke. Tag
        // marks a box as seen, so a box still open on the next pass is not recorded twice. An
        // InvalidOperationException while enumerating OpenForms is ignored.
        var closer = new Thread(() =>
        {
            while (true)
            {
                try
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.Tag == null)
                        {
                            f.Tag = "seen";
                            lock (Boxes) Boxes.Add(f.Text + ": " + Get<string>(f, "msgbox_text"));
                            f.BeginInvoke((Action)f.Close);
                        }
                    }
                }
                catch (InvalidOperationException) { }
                Thread.Sleep(50);
            }
        });
        closer.IsBackground = true;
        closer.Start();
    }

    public static T Get<T>(object o, string name)
    {
        // Walks from the runtime type up through its base types, trying a field and then a
        // property at each level, so private members declared on a base class are found.
        for (var t = o.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(name, All);
            if (f != null) return (T)f.GetValue(o);
            var p = t.GetProperty(name, All);
            if (p != null) return (T)p.GetValue(o);
        }
        throw new MissingMemberException(o.GetType().Name, name);
    }

    public static void Set(object o, string name, object value)
    {
        // Looks only on the runtime type itself, unlike Get.
        o.GetType().GetField(name, All).SetValue(o, value);
    }

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, All).Invoke(o, args);
    }

    public static void Click(object o, string handler)
    {
        // The sender is the member named by the handler without "_Click", so "btn_Set_Click"
        // passes the btn_Set field.
        Call(o, handler, Get<object>(o, handler.Replace("_Click", "")), EventArgs.Empty);
    }

    /// <summary>Pumps the window messages until the condition holds</summary>
    public static void Until(Func<bool> done, int ms = 8000)
    {
        // The condition is tested before the deadline, so a condition that is already true returns
        // at once. DoEvents runs pending messages, timers and BeginInvoke calls for forms on this
        // thread while waiting.
        var end = DateTime.Now.AddMilliseconds(ms);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static void Wait(int ms)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
    }

    public static string Box(string text)
    {
        Until(() => { lock (Boxes) return Boxes.Any(b => b.Contains(text)); });
        // Returns the newest recorded box that contains the text.
        lock (Boxes) return Boxes.Last(b => b.Contains(text));
    }

    public static string Dir()
    {
        // A new GUID name gives each call its own empty folder.
        var dir = Path.Combine(Path.GetTempPath(), "bc2_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>Starts the main window as Program.Main does, with a manage file of these lines</summary>
    public static Form_Main Main(string dir, params string[] manage)
    {
        File.WriteAllLines(Path.Combine(dir, "Manage.txt"), manage);
        var main = new Form_Main(Path.Combine(dir, "Manage.txt"));
        main.Show();
        // Returns once every channel has created the first label of lbl_Array, then pumps messages
        // for 100 ms more.
        Until(() => Channels(main).All(c => Get<Label[]>(c, "lbl_Array")[0] != null));
        Wait(100);
        return main;
    }

    public static BcChannelControl[] Channels(Form_Main main)
    {
        return Get<BcChannelControl[]>(main, "Channel");
    }

    /// <summary>Opens the Environment Setting dialog owned by the main window (shown without a modal loop)</summary>
    public static Form_Set_Special Dialog(Form_Main main)
    {
        var dialog = new Form_Set_Special();
        dialog.Owner = main;
        // Show rather than ShowDialog keeps the test thread free. Main's frm_Set field is then
        // pointed at the dialog.
        dialog.Show();
        Until(() => dialog.Visible);
        Set(main, "frm_Set", dialog);
        return dialog;
    }

    public static BC2_Driver Driver(string type)
    {
        var driver = new BC2_Driver(type);
        driver.Start(0);
        return driver;
    }

    /// <summary>Links /dev/ttyS<n> to the driver with the stand-in script (socat)</summary>
    public static Process Link(int n, int port)
    {
        var script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/serial_link.sh"));
        // Removing an old link first means the wait below can only see the link this script
        // creates for pty n and the TCP port.
        File.Delete("/dev/ttyS" + n);
        var p = Process.Start(new ProcessStartInfo("sh", script + " " + n + " " + port) { UseShellExecute = false });
        Until(() => File.Exists("/dev/ttyS" + n));
        return p;
    }

    public static void Kill(Process p)
    {
        // SIGTERM, so that socat removes its link
        Process.Start("kill", p.Id.ToString()).WaitForExit();
        // Waits up to 2 s for the script to exit.
        p.WaitForExit(2000);
    }
}
