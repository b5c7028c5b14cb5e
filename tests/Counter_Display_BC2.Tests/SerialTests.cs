using System.Collections.Generic;
using System.Linq;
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

        Assert.False(serial.Send("INIT"));
        Assert.False(new Serial().Open_Proc("/dev/ttyS_none", 38400, Serial.PARITY.None));
        Assert.True(serial.Open_Proc("/dev/ttyS94", 38400, Serial.PARITY.None));
        Assert.Equal(Serial.STATUS.Open, serial.Status);
        Assert.True(serial.Send("INIT"));
        Ui.Until(() => { lock (lines) return lines.Count == 12; });
        Assert.Equal("3 TYPE:Pulse", lines[0]);
        Assert.Equal("3 AC:120", lines[5]);

        serial.New_Line = "\r\n";
        Assert.True(serial.Send("Qn"));
        Ui.Until(() => { lock (lines) return lines.Count == 13; });
        Assert.Equal("3 An:5", lines[12]);

        Ui.Kill(link);
        Ui.Until(() => aborted != null);
        Assert.Equal("/dev/ttyS94", aborted);
        Assert.Equal(Serial.STATUS.Close, serial.Status);
        driver.Stop();
    }
}
