/*
 * Extends SerialPort so a port opened here has its saved base stream closed on dispose, even after
 * the port reports itself closed.
 */
using System.IO.Ports;
using System;
using System.IO;


namespace WinForm_Class_BC2
{
    public class SafeSerialPort : System.IO.Ports.SerialPort
    {
        private bool userOpen = false;
        private Stream SafeBaseStream;

        /// <summary>
        /// Hides rather than overrides the base Open, so only calls made through a SafeSerialPort
        /// reference record the flag and stream.
        /// </summary>
        public void Open()
        {
            base.Open();
            userOpen = true;
            SafeBaseStream = this.BaseStream;
        }

        protected override void Dispose(bool disposing)
        {

            if (userOpen && !this.IsOpen)
            {
                //We're closed, but shouldn't be
                try
                {
                    userOpen = false;
                    if (disposing) {
                        SafeBaseStream.Close();
                    }
                }
                catch (System.UnauthorizedAccessException)
                {
                }
            }
            base.Dispose(disposing);


        }

    }
}
