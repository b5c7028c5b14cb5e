/*
 * Exercises the Serial class over pseudo-terminals that Ui.Link joins through socat, either to a
 * BC2_Driver or to a local TCP listener. The tests check line events, the abort on a lost link,
 * decoding by Char_Set, and byte mode. Received lines are gathered under one lock, which the event
 * handler and the polling checks share.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Serial_Port;
using Xunit;

public class SerialTests
{
    [Fact]
    public void Serial_sends_lines_raises_a_line_event_each_and_an_abort_when_the_port_is_lost()
    {
        var driver = Ui.Driver("Pulse");
        var link = Ui.Link(94, driver.Port);
        var serial = new Serial { ID = 3, Char_Set = Serial.CHAR_SET.UTF_8 };
        var lines = new List<string>();
        string aborted = null;
        serial.ReceiveMessage += (s, m) => { lock (lines) lines.Add(((Serial)s).ID + " " + m); };
        serial.Aborted += (s, port) => aborted = port;

        // Send returns false before Open_Proc, and opening a path with no device returns false.
        Assert.False(serial.Send("INIT"));
        Assert.False(new Serial().Open_Proc("/dev/ttyS_none", 38400, Serial.PARITY.None));
        Assert.True(serial.Open_Proc("/dev/ttyS94", 38400, Serial.PARITY.None));
        Assert.Equal(Serial.STATUS.Open, serial.Status);
        Assert.True(serial.Send("INIT"));
        // INIT brings back 12 lines, each prefixed here with the sender's ID, 3.
        Ui.Until(() => { lock (lines) return lines.Count == 12; });
        Assert.Equal("3 TYPE:Pulse", lines[0]);
        Assert.Equal("3 AC:120", lines[5]);

        serial.New_Line = "\r\n";
        Assert.True(serial.Send("Qn"));
        Ui.Until(() => { lock (lines) return lines.Count == 13; });
        Assert.Equal("3 An:5", lines[12]);

        // Ending socat drops the link, so Aborted reports the port name and Status returns to
        // Close.
        Ui.Kill(link);
        Ui.Until(() => aborted != null);
        Assert.Equal("/dev/ttyS94", aborted);
        Assert.Equal(Serial.STATUS.Close, serial.Status);
        driver.Stop();
    }

    [Fact]
    public void Serial_splits_lines_at_its_New_Line_reads_them_in_its_Char_Set_and_Read_Byte_keeps_room_for_the_end_mark()
    {
        var peer = new TcpListener(IPAddress.Loopback, 0);
        peer.Start();
        var link = Ui.Link(95, ((IPEndPoint)peer.LocalEndpoint).Port);
        // Blocks until socat connects to the listener, which bound port 0 and so got a free port.
        var stream = peer.AcceptTcpClient().GetStream();
        var serial = new Serial { New_Line = "\r", Char_Set = Serial.CHAR_SET.UTF_8 };
        var lines = new List<string>();
        serial.ReceiveMessage += (s, m) => { lock (lines) lines.Add(m); };
        Assert.True(serial.Open_Proc("/dev/ttyS95", 38400, Serial.PARITY.None));

        var text = Encoding.UTF8.GetBytes("Zähler:5\r");
        stream.Write(text, 0, text.Length);
        Ui.Until(() => { lock (lines) return lines.Count == 1; });
        serial.Char_Set = Serial.CHAR_SET.ASCII;
        stream.Write(text, 0, text.Length);
        Ui.Until(() => { lock (lines) return lines.Count == 2; });
        // The ä is two bytes in UTF-8, and decoding as ASCII turns each into "?", which gives
        // "Z??hler:5".
        Assert.Equal(new[] { "Zähler:5", "Z??hler:5" }, lines);

        serial.Rcv_Byte = true;
        stream.Write(new byte[] { 1, 2, 3, 4 }, 0, 4);
        Ui.Until(() => Ui.Get<int>(serial, "write_p") == 4);
        var data = new byte[4];
        // With Rcv_Byte set, the four bytes stay buffered, so write_p is 4. Read_Byte with a
        // length of 4 copies only 3 bytes and leaves data[3] at 0.
        Assert.Equal(3, serial.Read_Byte(ref data, data.Length));
        Assert.Equal(new byte[] { 1, 2, 3, 0 }, data);
        serial.Close_Proc();
        Ui.Kill(link);
        peer.Stop();
    }
}
