// Stand-in for the serial modem that SMS_Utility configures; the device itself is not here.
// It talks on its standard input and output (socat links them to a pty): every command and
// reply ends with CR. It keeps the device's settings, answers "@KEY=value" with OK after storing
// the value, "@KEY" with "!KEY;value", "@SAVE" keeps the current values as saved, "@REBOOT"
// returns to the saved ones; anything else gets "ERROR". The starting values are the factory
// values below, and each can be set by a KEY=value argument (for instance CSQ=75;0).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DeviceStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            var values = new Dictionary<string, string>
            {
                { "FWVER", "V1.00" },
                { "SIP", "192.168.1.1" },
                { "SPORT", "11000" },
                { "HEARTBEAT", "30" },
                { "VIP", "127.0.20.1" },
                { "ALIAS", "LANNOTRA" },
                { "TIMEINTERVAL", "50" },
                { "UARTDATAMAX", "1000" },
                // baud rate; data bits; parity code (0 none, 1 odd, 2 even); stop bits
                { "COMDATA1", "115200;8;0;1" },
                { "COMDATA2", "115200;8;0;1" },
                // signal percent; interface (0 3G/GPRS, else Ethernet)
                { "CSQ", "80;1" },
            };
            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                values[arg.Substring(0, eq)] = arg.Substring(eq + 1);
            }
            var saved = new Dictionary<string, string>(values);

            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            var line = new StringBuilder();
            int b;
            // Byte by byte: a line reader would wait for an LF after the CR.
            while ((b = input.ReadByte()) >= 0)
            {
                if (b == '\n') continue;
                if (b != '\r')
                {
                    line.Append((char)b);
                    continue;
                }
                string cmd = line.ToString().Trim();
                line.Clear();
                string reply = "ERROR";
                if (cmd == "@SAVE")
                {
                    saved = new Dictionary<string, string>(values);
                    reply = "OK";
                }
                else if (cmd == "@REBOOT")
                {
                    values = new Dictionary<string, string>(saved);
                    reply = "OK";
                }
                else if (cmd.StartsWith("@") && cmd.Contains("="))
                {
                    int eq = cmd.IndexOf('=');
                    values[cmd.Substring(1, eq - 1)] = cmd.Substring(eq + 1);
                    reply = "OK";
                }
                else if (cmd.StartsWith("@") && values.ContainsKey(cmd.Substring(1)))
                {
                    reply = "!" + cmd.Substring(1) + ";" + values[cmd.Substring(1)];
                }
                byte[] data = Encoding.ASCII.GetBytes(reply + "\r");
                output.Write(data, 0, data.Length);
                output.Flush();
            }
        }
    }
}
