/*
 * Entry point that runs Form_Main with the manage file given as the first argument, or with
 * Manage.txt in the executable's folder when no argument is given.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Counter_Display_BC2
{
    static class Program
    {
        /// <summary>
        /// Main entry point (args[0] : manage file)
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string manage_file = Path.Combine(Application.StartupPath, "Manage.txt");
            if (args.Length > 0)
            {
                manage_file = args[0];
            }

            Application.Run(new Form_Main(manage_file));
        }
    }
}
