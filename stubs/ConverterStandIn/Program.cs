// Stand-in for the serial communication converter (the slave device Z-COM, COM-ML or COM-ME) at
// the far end of the serial line. It answers the polling and selecting exchanges of
// P05RkcCom1.CRkcCom1 and keeps real state (map areas and values), so download, upload and
// compare run without the device. stubs/start runs it on one end of a socat pty pair.
// Usage: mono ConverterStandIn.exe <pty path> [Z-COM|COM-ML|COM-ME]
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ConverterStandIn
{
    class Program
    {
        const byte STX = 0x02, ETX = 0x03, EOT = 0x04, ENQ = 0x05, ACK = 0x06, NAK = 0x15;

        static byte[] s_Group = new byte[65536];    // l2: group area
        static byte[] s_MapData = new byte[65536];  // l8: map-data area
        static Dictionary<string, string> s_Values = new Dictionary<string, string>();  // written and read back
        static Dictionary<string, string> s_Fixed = new Dictionary<string, string>();   // read only

        static void Main(string[] args)
        {
            string device = (1 < args.Length) ? args[1] : "Z-COM";
            Erase(s_Group);
            Erase(s_MapData);
            foreach (string id in new[] { "QZ", "QS", "QX", "QQ", "RK", "SR", "IN", "UC" })
            {
                s_Values[id] = "0";
            }
            foreach (string id in new[] { "Q6", "Q7", "Q8", "Q9" })
            {
                s_Fixed[id] = "0";
            }
            // CComMain runs the UC steps only for C0765-01..-05.
            s_Fixed["VR"] = (device == "COM-ML") ? "C0765-01" : "V1.00";
            s_Fixed["ID"] = "SRZ " + device;

            // Two streams: mono's FileStream on a pty writes what it has read back out with the
            // next write when one stream does both.
            using (FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Console.WriteLine("ConverterStandIn: " + device + " on " + args[0]);
                List<byte> frame = new List<byte>();
                byte[] last = null;
                int b;
                while (0 <= (b = input.ReadByte()))
                {
                    byte[] reply = null;
                    // The byte after ETX is the BCC, whatever its value (it may equal EOT or NAK).
                    bool isBcc = 0 < frame.Count && frame[frame.Count - 1] == ETX;
                    if (b == EOT && !isBcc)
                    {
                        frame.Clear();
                        last = null;
                        continue;
                    }
                    if (b == NAK && !isBcc)
                    {
                        reply = last;  // the host found a wrong BCC: send the reply again
                    }
                    else
                    {
                        frame.Add((byte)b);
                        int stx = frame.IndexOf(STX);
                        int etx = frame.IndexOf(ETX);
                        if (stx < 0 && b == ENQ)
                        {
                            // Polling: a a ID ENQ
                            reply = last = Poll(Encoding.ASCII.GetString(frame.ToArray(), 2, frame.Count - 3));
                        }
                        else if (0 <= stx && 0 <= etx && frame.Count == etx + 2)
                        {
                            // Selecting: a a STX ID data ETX BCC
                            byte[] f = frame.ToArray();
                            string text = Encoding.ASCII.GetString(f, stx + 1, etx - stx - 1);
                            bool ok = Bcc(f, stx + 1, etx + 1) == f[etx + 1] && Select(text);
                            reply = new[] { ok ? ACK : NAK };
                        }
                    }
                    if (reply != null)
                    {
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                        frame.Clear();
                    }
                }
            }
        }

        static void Erase(byte[] area)
        {
            for (int i = 0; i < area.Length; i++)
            {
                area[i] = 0xFF;
            }
        }

        static byte Bcc(byte[] f, int start, int end)
        {
            byte bcc = 0;
            for (int i = start; i < end; i++)
            {
                bcc ^= f[i];
            }
            return bcc;
        }

        /// <summary>l2hhhhh / l8hhhhh: the area, with the offset from the five hex digits</summary>
        static byte[] Area(string id, out int offset)
        {
            offset = 0;
            if (id.Length != 7 || (!id.StartsWith("l2") && !id.StartsWith("l8")))
            {
                return null;
            }
            offset = Convert.ToInt32(id.Substring(2), 16);
            return id.StartsWith("l2") ? s_Group : s_MapData;
        }

        /// <summary>STX ID data ETX BCC, or EOT for an unknown identifier</summary>
        static byte[] Poll(string id)
        {
            int offset;
            byte[] area = Area(id, out offset);
            string data;
            if (area != null)
            {
                data = BitConverter.ToString(area, offset, 100).Replace("-", "");
            }
            else if (!s_Values.TryGetValue(id, out data) && !s_Fixed.TryGetValue(id, out data))
            {
                return new[] { EOT };
            }
            byte[] f = Encoding.ASCII.GetBytes("\x02" + id + data + "\x03_");
            f[f.Length - 1] = Bcc(f, 1, f.Length - 1);
            return f;
        }

        /// <summary>Stores a write; false (NAK) for an unknown identifier</summary>
        static bool Select(string text)
        {
            int offset;
            byte[] area = Area(text.Substring(0, Math.Min(7, text.Length)), out offset);
            if (area != null)
            {
                for (int i = 7; i + 1 < text.Length; i += 2)
                {
                    area[offset++] = Convert.ToByte(text.Substring(i, 2), 16);
                }
                return true;
            }
            string id = text.Substring(0, 2);
            string data = text.Substring(2);
            if (id == "le")
            {
                if (data == "2") Erase(s_Group);
                if (data == "8") Erase(s_MapData);
                return data == "2" || data == "8";
            }
            if (!s_Values.ContainsKey(id))
            {
                return false;
            }
            // After UC 1 the store is complete: a read then shows status 3 after a space.
            s_Values[id] = (id == "UC" && data == "1") ? "1 3" : data;
            return true;
        }
    }
}
