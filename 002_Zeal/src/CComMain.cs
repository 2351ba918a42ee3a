/*
 * Runs the serial exchanges with a slave device: CRkcCom1 sends identifier-based reads and writes
 * over the CCom1 port, whose settings come from the current mode. The port is opened with
 * StartCom. Each public Write or Read operation then starts a new thread that runs a fixed chain
 * of ReadCom and WriteCom steps, stops at the first failure, and moves PLC map or system register
 * values to or from Main.PlcMap. IsActThread, ComResult and ComProgress expose the thread's state
 * while it runs, and IsStopThread is the flag its block loops check so they can end early. EndCom
 * closes the port.
 */
using System;
using System.Threading;

using P04Com1;
using P05RkcCom1;

namespace Zeal
{
    class CComMain
    {
        /// <summary>
        /// True from the moment an operation is started until its thread finishes, including after
        /// an exception has been caught.
        /// </summary>
        public bool IsActThread
        {
            get;
            private set;
        }

        /// <summary>
        /// Checked only between blocks in WriteLoop and ReadLoop; setting it makes the loop return
        /// true, so the closing IN 0 is still sent. Every thread resets it to false when it ends.
        /// </summary>
        public bool IsStopThread
        {
            get;
            set;
        }

        /// <summary>
        /// Set by every ReadCom and WriteCom attempt, and to ComError when the port is closed or an
        /// exception is caught; starting an operation does not reset it, so it reflects the most
        /// recent exchange.
        /// </summary>
        public EnumComResult ComResult
        {
            get;
            private set;
        }

        public CProgress ComProgress
        {
            get;
            set;
        }

        /// <summary>
        /// When true, ReadCom and WriteCom report success right after the first failed attempt;
        /// StartCom resets it to false.
        /// </summary>
        public bool IsIgnoreError
        {
            get;
            set;
        }

        internal CCom1 ComPort
        {
            get;
            set;
        }
        internal CRkcCom1 RkcCom
        {
            get;
            set;
        }

        private FormMain Main
        {
            get;
            set;
        }

        /// <summary>
        /// ReadCom and WriteCom change only StrId and Str[0], so the RkcCom settings made here stay
        /// the same for every exchange.
        /// </summary>
        public CComMain(FormMain main)
        {
            Main = main;

            this.ComPort = new CCom1();
            this.ComPort.Set = Main.CurrentMode.ComSet;

            this.RkcCom = new CRkcCom1(this.ComPort);

            this.RkcCom.Address = 0;
            this.RkcCom.DataLen = 1;
            this.RkcCom.IsStrData = true;
            this.RkcCom.IsWriteCh = false;
            this.RkcCom.IsZeroSuppress = false;
            this.RkcCom.RecId = 0;

            this.IsActThread = false;
            this.IsStopThread = false;

            this.ComResult = EnumComResult.NoError;

            this.ComProgress = new CProgress();

            this.IsIgnoreError = false;
        }

        /// <summary>
        /// Returns false when Connect throws, otherwise whether the port ended up open.
        /// </summary>
        public bool StartCom()
        {
            this.IsIgnoreError = false;
            try
            {
                this.ComPort.Connect();
            }
            catch
            {
                return false;
            }
            return this.ComPort.Port.IsOpen;
        }

        public void EndCom()
        {
            this.ComPort.Disconnect();
        }

        /// <summary>
        /// Needs an open port; the device counts as supported when the ID reply contains the
        /// current slave profile's DeviceName anywhere in it.
        /// </summary>
        public bool IsSlaveDeviceSupported()
        {
            string strData;

            if (!this.ReadCom("ID", out strData))
            {
                return false;
            }

            CSlaveDeviceProfile.CDevice cDevice = Main.ZealProject.GetCurrentSlaveDeviceProfile();

            if (strData.IndexOf(cDevice.DeviceName) < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the port itself and leaves it open. Each match replaces strData, so later checks
        /// test the replaced name: Z-COM takes precedence over COM-ML, and COM-ML over COM-ME. A
        /// reply with none of them is returned as read, and an exception from Connect gives an
        /// empty string.
        /// </summary>
        public string GetSlaveDeveceType()
        {
            string strData = "";
            try
            {
                this.ComPort.Connect();

                if (this.ReadCom("ID", out strData))
                {
                    if (strData.IndexOf("Z-COM") >= 0)
                    {
                        strData = "Z-COM";
                    }
                    if (strData.IndexOf("COM-ML") >= 0)
                    {
                        strData = "COM-ML";
                    }
                    if (strData.IndexOf("COM-ME") >= 0)
                    {
                        strData = "COM-ME";
                    }
                }
            }
            catch
            {
            }
            return strData;
        }

        /// <summary>
        /// Marks the operation active before the thread starts, so IsActThread is already true when
        /// this method returns.
        /// </summary>
        public void WritePlcMapGroup()
        {
            this.IsActThread = true;
            this.IsStopThread = false;
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(WritePlcMapGroupThread));
            thread.Start();
        }

        private void WritePlcMapGroupThread()
        {
            // Progress counts one step per successful exchange: seven single writes plus one per
            // block of 100. (Length + 50) / 100 rounds the block count to the nearest whole
            // number, so Length 250 gives 6 + 3 + 1 = 10. When Count goes past the denominator,
            // GetPercent reports 100.
            ComProgress.Denominator = 6 + (Main.PlcMap.PlcMapGroup.Length + 50) / 100 + 1;
            // GetPercent(0) also resets Count, which every successful ReadCom and WriteCom
            // increments from here on.
            ComProgress.GetPercent(0);
            try
            {
                if (!this.ComPort.Port.IsOpen)
                {
                    this.ComResult = EnumComResult.ComError;
                }
                else
                {
                    // Each step runs only if all earlier ones succeeded, so the first failure
                    // skips the rest, including the closing IN 0, and leaves ComResult as that
                    // step set it.
                    bool isOk = this.WriteCom("SR", "0");

                    if (isOk) isOk = this.WriteCom("IN", "1");

                    if (isOk)
                    {
                        isOk = this.WriteCom("le", "2");
                        // The 2200 ms pause follows the le write whether or not that write
                        // succeeded.
                        this.ComPort.ThreadSleep(2200);
                    }

                    if (isOk) isOk = this.WriteCom("IN", "0");
                    if (isOk) isOk = this.WriteCom("SR", "0");
                    if (isOk) isOk = this.WriteCom("IN", "1");
                    if (isOk) isOk = this.WriteLoop("l2");
                    if (isOk) isOk = this.WriteCom("IN", "0");
                }
            }
            catch
            {
                this.ComResult = EnumComResult.ComError;
            }

            // Setting Count to the denominator makes the reported progress 100 however the
            // sequence ended.
            this.IsActThread = false;
            this.IsStopThread = false;
            this.ComProgress.GetPercent(ComProgress.Denominator);
        }

        public void WritePlcMapData()
        {
            this.IsActThread = true;
            this.IsStopThread = false;
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(WritePlcMapDataThread));
            thread.Start();
        }

        /// <summary>
        /// Same sequence as WritePlcMapGroupThread, with le 8 and the l8 blocks of PlcMapData
        /// instead of le 2 and PlcMapGroup.
        /// </summary>
        private void WritePlcMapDataThread()
        {
            ComProgress.Denominator = 6 + (Main.PlcMap.PlcMapData.Length + 50) / 100 + 1;
            ComProgress.GetPercent(0);
            try
            {
                if (!this.ComPort.Port.IsOpen)
                {
                    this.ComResult = EnumComResult.ComError;
                }
                else
                {
                    bool isOk = this.WriteCom("SR", "0");
                    if (isOk) isOk = this.WriteCom("IN", "1");

                    if (isOk)
                    {
                        isOk = this.WriteCom("le", "8");
                        this.ComPort.ThreadSleep(2200);
                    }

                    if (isOk) isOk = this.WriteCom("IN", "0");
                    if (isOk) isOk = this.WriteCom("SR", "0");
                    if (isOk) isOk = this.WriteCom("IN", "1");
                    if (isOk) isOk = this.WriteLoop("l8");
                    if (isOk) isOk = this.WriteCom("IN", "0");
                }
            }
            catch
            {
                this.ComResult = EnumComResult.ComError;
            }

            this.IsActThread = false;
            this.IsStopThread = false;
            ComProgress.GetPercent(ComProgress.Denominator);
        }

        public void WriteSystemRegister()
        {
            this.IsActThread = true;
            this.IsStopThread = false;
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(WriteSystemRegisterThread));
            thread.Start();
        }

        private void WriteSystemRegisterThread()
        {
            // Eight counted steps: SR, IN, QZ, QS, QX, QQ, RK and the closing IN. The exchanges
            // inside FramWriteComML are counted too, so Count passes 8 and GetPercent then reports
            // 100.
            this.ComProgress.Denominator = 8;
            ComProgress.GetPercent(0);
            try
            {
                if (!this.ComPort.Port.IsOpen)
                {
                    this.ComResult = EnumComResult.ComError;
                }
                else
                {
                    int i;
                    string s;

                    bool isOk = this.WriteCom("SR", "0");
                    if (isOk) isOk = this.WriteCom("IN", "1");
                    if (isOk)
                    {
                        s = "QZ";
                        i = Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ;
                        isOk = this.WriteCom(s, i.ToString());
                    }
                    if (isOk)
                    {
                        // The address is split into a high and a low part, both sent as decimal
                        // text: 0x12345 gives QS 1 and QX 9029 (0x2345). ReadSystemRegisterThread
                        // rebuilds it as QS * 0x10000 + QX.
                        i = Main.PlcMap.SystemDataRegisterAddress_QSQX / 0x10000;
                        isOk = this.WriteCom("QS", i.ToString());
                    }
                    if (isOk)
                    {
                        i = Main.PlcMap.SystemDataRegisterAddress_QSQX % 0x10000;
                        isOk = this.WriteCom("QX", i.ToString());
                    }
                    if (isOk)
                    {
                        s = "QQ";
                        i = Main.PlcMap.AddressBiasValue_QQ;
                        isOk = this.WriteCom(s, i.ToString());
                    }
                    if (isOk)
                    {
                        // Flag 1 is sent as 0 and any other value as 1; ReadSystemRegisterThread
                        // maps the reply back the same way, so 0 and 1 come back unchanged after a
                        // write and a read.
                        switch (Main.PlcMap.EnableAddressBiasFlag_RK)
                        {
                            case 1:
                                isOk = this.WriteCom("RK", "0");
                                break;
                            default:
                                isOk = this.WriteCom("RK", "1");
                                break;
                        }
                    }
                    if (isOk)
                    {
                        // Its result is not assigned to isOk, so IN 0 is sent whether or not it
                        // succeeded; the result of that last write is not kept either.
                        this.FramWriteComML();
                    }
                    if (isOk)
                    {
                        this.WriteCom("IN", "0");
                    }
                }
            }
            catch
            {
                this.ComResult = EnumComResult.ComError;
            }

            this.IsActThread = false;
            this.IsStopThread = false;
            ComProgress.GetPercent(ComProgress.Denominator);
        }

        /// <summary>
        /// Reads Q6 to Q9, keeping none of their values, and then requires the VR reply to equal
        /// one of the five listed strings exactly. It then writes UC 1 and polls UC at most 100
        /// times until the number after the first space is 3. Returns true after the poll loop
        /// whether or not 3 was seen.
        /// </summary>
        private bool FramWriteComML()
        {
            string str = "";
            if (!this.ReadCom("Q6", out str))
            {
                return false;
            }
            if (!this.ReadCom("Q7", out str))
            {
                return false;
            }
            if (!this.ReadCom("Q8", out str))
            {
                return false;
            }
            if (!this.ReadCom("Q9", out str))
            {
                return false;
            }
            if (!this.ReadCom("VR", out str))
            {
                return false;
            }
            if ((str != "C0765-01") && (str != "C0765-02") && (str != "C0765-03") && (str != "C0765-04") && (str != "C0765-05"))
            {
                return false;
            }
            if (!this.WriteCom("UC", "1"))
            {
                return false;
            }
            int num = 0;
            while (num < 100)
            {
                // A failed read leaves str empty, so no space is found and the poll simply counts.
                // Substring(index) keeps the leading space, which int.TryParse accepts, so a reply
                // such as x 3 parses to 3.
                this.ReadCom("UC", out str);
                int index = str.IndexOf(' ');
                if (0 <= index)
                {
                    int num3;
                    int.TryParse(str.Substring(index), out num3);
                    if (num3 == 3)
                    {
                        break;
                    }
                }
                num++;
            }
            return true;
        }

        /// <summary>
        /// Sends the map in blocks of 100, the last block holding the remainder. Each identifier is
        /// the id followed by the block offset as five uppercase hex digits, so offset 200 of the
        /// group map goes out as l2000C8. A stop request ends the loop with true, and an id other
        /// than l2 or l8 sends nothing and returns true.
        /// </summary>
        private bool WriteLoop(string id)
        {
            int hexStr;
            switch (id)
            {
                case "l2":
                    for (hexStr = 0; hexStr < this.Main.PlcMap.PlcMapGroup.Length; hexStr += 100)
                    {
                        if (this.IsStopThread)
                        {
                            break;
                        }
                        if ((this.Main.PlcMap.PlcMapGroup.Length - hexStr) < 100)
                        {
                            this.Main.PlcMap.PlcMapGroup.ToHexString(hexStr, this.Main.PlcMap.PlcMapGroup.Length - hexStr);
                        }
                        else
                        {
                            this.Main.PlcMap.PlcMapGroup.ToHexString(hexStr, 100);
                        }
                        if (!this.WriteCom("l2" + hexStr.ToString("X5"), this.Main.PlcMap.PlcMapGroup.HexString))
                        {
                            return false;
                        }
                    }
                    break;

                case "l8":
                    for (hexStr = 0; hexStr < this.Main.PlcMap.PlcMapData.Length; hexStr += 100)
                    {
                        if (this.IsStopThread)
                        {
                            break;
                        }
                        if ((this.Main.PlcMap.PlcMapData.Length - hexStr) < 100)
                        {
                            this.Main.PlcMap.PlcMapData.ToHexString(hexStr, this.Main.PlcMap.PlcMapData.Length - hexStr);
                        }
                        else
                        {
                            this.Main.PlcMap.PlcMapData.ToHexString(hexStr, 100);
                        }
                        if (!this.WriteCom("l8" + hexStr.ToString("X5"), this.Main.PlcMap.PlcMapData.HexString))
                        {
                            return false;
                        }
                    }
                    break;
            }
            return true;
        }

        public void ReadPlcMap()
        {
            this.IsActThread = true;
            this.IsStopThread = false;
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(ReadPlcMapThread));
            thread.Start();
        }

        private void ReadPlcMapThread()
        {
            // Counted steps: SR, IN, one read per group block, one per data block, and the closing
            // IN.
            ComProgress.Denominator = 2 + (this.Main.PlcMap.PlcMapGroup.Length + 50) / 100 + (this.Main.PlcMap.PlcMapData.Length + 50) / 100 + 1;
            ComProgress.GetPercent(0);
            try
            {
                if (!this.ComPort.Port.IsOpen)
                {
                    this.ComResult = EnumComResult.ComError;
                }
                else
                {
                    bool isOk = this.WriteCom("SR", "0");
                    if (isOk) isOk = this.WriteCom("IN", "1");
                    if (isOk) isOk = this.ReadLoop("l2");
                    if (isOk) isOk = this.ReadLoop("l8");
                    if (isOk) isOk = this.WriteCom("IN", "0");
                }
            }
            catch
            {
                this.ComResult = EnumComResult.ComError;
            }

            this.IsActThread = false;
            this.IsStopThread = false;
            ComProgress.GetPercent(ComProgress.Denominator);
        }

        /// <summary>
        /// Reads back the blocks WriteLoop writes, with the same identifiers and offsets. Each
        /// reply is stored in HexString, and str.Length / 2 is passed to FromHexString as the
        /// count, so a 200-character reply gives a count of 100 at offset num.
        /// </summary>
        private bool ReadLoop(string id)
        {
            string str;
            int num;
            int num2;
            switch (id)
            {
                case "l2":
                    for (num = 0; num < this.Main.PlcMap.PlcMapGroup.Length; num += 100)
                    {
                        if (this.IsStopThread)
                        {
                            break;
                        }
                        if (!this.ReadCom("l2" + num.ToString("X5"), out str))
                        {
                            return false;
                        }
                        this.Main.PlcMap.PlcMapGroup.HexString = str;
                        this.Main.PlcMap.PlcMapGroup.FromHexString(num, str.Length / 2);
                    }
                    break;

                case "l8":
                    for (num2 = 0; num2 < this.Main.PlcMap.PlcMapData.Length; num2 += 100)
                    {
                        if (this.IsStopThread)
                        {
                            break;
                        }
                        if (!this.ReadCom("l8" + num2.ToString("X5"), out str))
                        {
                            return false;
                        }
                        this.Main.PlcMap.PlcMapData.HexString = str;
                        this.Main.PlcMap.PlcMapData.FromHexString(num2, str.Length / 2);
                    }
                    break;
            }
            return true;
        }

        public void ReadSystemRegister()
        {
            this.IsActThread = true;
            this.IsStopThread = false;
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(ReadSystemRegisterThread));
            thread.Start();
        }

        private void ReadSystemRegisterThread()
        {
            // Eight counted steps: SR, IN, five reads and the closing IN.
            ComProgress.Denominator = 8;
            ComProgress.GetPercent(0);
            try
            {
                if (!this.ComPort.Port.IsOpen)
                {
                    this.ComResult = EnumComResult.ComError;
                }
                else
                {
                    string str = "";
                    int num;

                    bool isOk = this.WriteCom("SR", "0");
                    if (isOk) isOk = this.WriteCom("IN", "1");
                    if (isOk) isOk = this.ReadCom("QZ", out str);
                    if (isOk)
                    {
                        // A reply that does not parse leaves num at 0, and that 0 is stored.
                        int.TryParse(str, out num);
                        Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ = num;
                        isOk = this.ReadCom("QS", out str);
                    }
                    if (isOk)
                    {
                        int.TryParse(str, out num);
                        Main.PlcMap.SystemDataRegisterAddress_QSQX = num * 0x10000;
                        isOk = this.ReadCom("QX", out str);
                    }
                    if (isOk)
                    {
                        int.TryParse(str, out num);
                        Main.PlcMap.SystemDataRegisterAddress_QSQX += num;
                        isOk = this.ReadCom("QQ", out str);
                    }
                    if (isOk)
                    {
                        int.TryParse(str, out num);
                        Main.PlcMap.AddressBiasValue_QQ = num;
                        isOk = this.ReadCom("RK", out str);
                    }
                    if (isOk)
                    {
                        int.TryParse(str, out num);
                        switch (num)
                        {
                            case 1:
                                Main.PlcMap.EnableAddressBiasFlag_RK = 0;
                                break;
                            default:
                                Main.PlcMap.EnableAddressBiasFlag_RK = 1;
                                break;
                        }
                        isOk = this.WriteCom("IN", "0");
                    }
                }
            }
            catch
            {
                this.ComResult = EnumComResult.ComError;
            }
            this.IsActThread = false;
            this.IsStopThread = false;
            ComProgress.GetPercent(ComProgress.Denominator);
        }

        /// <summary>
        /// The send interval is waited once, before the first attempt; retries are spaced 500 ms
        /// apart. Up to five attempts are made, only Result 1 counts as success, and any other
        /// result sets ReadError. With IsIgnoreError set, the first failure already returns true,
        /// with data left empty.
        /// </summary>
        internal bool ReadCom(string id, out string data)
        {
            this.ComPort.ThreadSleep(this.ComPort.Set.SendInterval);
            data = "";
            this.RkcCom.StrId = id;
            for (int i = 0; i < 5; i++)
            {
                this.RkcCom.ReadData(0);
                switch (this.RkcCom.Result)
                {
                    case 1:
                        this.ComResult = EnumComResult.NoError;
                        data = this.RkcCom.Str[0];
                        this.ComProgress.Count++;
                        return true;

                    case 3:
                        break;
                }
                this.ComResult = EnumComResult.ReadError;

                if (this.IsIgnoreError)
                {
                    return true;
                }

                Thread.Sleep(500);
            }

            if (this.IsIgnoreError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Works like ReadCom but sets WriteError on failure; Str[0] is loaded once and sent again
        /// on each retry.
        /// </summary>
        internal bool WriteCom(string id, string data)
        {
            this.ComPort.ThreadSleep(this.ComPort.Set.SendInterval);
            this.RkcCom.StrId = id;
            this.RkcCom.Str[0] = data;

            for (int i = 0; i < 5; i++)
            {
                this.RkcCom.WriteData(0);
                switch (this.RkcCom.Result)
                {
                    case 1:
                        this.ComResult = EnumComResult.NoError;
                        this.ComProgress.Count++;
                        return true;

                    case 2:
                    case 3:
                    case 4:
                        break;
                }
                this.ComResult = EnumComResult.WriteError;
                if (this.IsIgnoreError)
                {
                    return true;
                }
                Thread.Sleep(500);
            }

            if (this.IsIgnoreError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the port just for this exchange when it was closed and closes it again afterwards,
        /// so an already open port stays open; StartCom also clears IsIgnoreError.
        /// </summary>
        internal bool ReadRunStop(out string dataRunStop)
        {
            bool flag2 = this.ComPort.Port.IsOpen;
            if (!flag2)
            {
                this.StartCom();
            }
            bool flag = this.ReadCom("SR", out dataRunStop);
            if (!flag2)
            {
                this.EndCom();
            }
            return flag;
        }

        /// <summary>
        /// Same open-and-restore handling as ReadRunStop, writing the given value under SR.
        /// </summary>
        internal bool WriteRunStop(string dataRunStop)
        {
            bool flag2 = this.ComPort.Port.IsOpen;
            if (!flag2)
            {
                this.StartCom();
            }
            bool flag = this.WriteCom("SR", dataRunStop);
            if (!flag2)
            {
                this.EndCom();
            }
            return flag;
        }

        /// <summary>
        /// Count is advanced by ReadCom and WriteCom; each operation sets Denominator to the number
        /// of steps it expects.
        /// </summary>
        public class CProgress
        {
            public int Percent
            {
                get;
                set;
            }

            public int Count
            {
                get;
                set;
            }

            public int Denominator
            {
                get;
                set;
            }

            public CProgress()
            {
                Count = 0;
                Denominator = 0;
                Percent = 0;
            }

            public int GetPercent(int count)
            {
                Count = count;
                return GetPercent();
            }

            /// <summary>
            /// Returns 0 while Denominator is 0 and 100 once Count exceeds it, leaving Percent
            /// unchanged in both cases; otherwise it stores and returns the truncated percentage,
            /// so Count 3 of 8 gives 37.
            /// </summary>
            public int GetPercent()
            {
                if (Denominator == 0)
                {
                    return 0;
                }
                else if (Denominator < Count)
                {
                    return 100;
                }
                Percent = (int)(((float)Count / (float)Denominator) * 100f);
                return Percent;
            }
        }

        public enum EnumComResult
        {
            NoError,
            ComError,
            AbortByUser,
            WriteError,
            ReadError
        }
    }
}
