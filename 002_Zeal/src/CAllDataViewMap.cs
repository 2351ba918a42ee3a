/*
 * Fills each register page of the all-data view so that it covers the page's whole register range
 * without gaps. FillBlank handles one page per master-device register info entry. A first pass
 * marks lines that land on addresses already covered. A second pass rebuilds the page, adding
 * filler lines before each gap and after the last line up to the page's end register. A final sort
 * by address and bit moves the fillers into place. ListPage is indexed by the same position as
 * RegisterInfos, so it needs at least that many pages before FillBlank runs.
 */
using System;
using System.Collections.Generic;
using Zeal;

namespace Zeal
{
    /// <summary>
    /// Holds the per-page line lists; FormMain supplies the device data, register numbering and
    /// display strings that FillBlank reads.
    /// </summary>
    class CAllDataViewMap
    {
        public List<CAllDataPage> ListPage
        {
            get;
            set;
        }

        FormMain Main
        {
            get;
            set;
        }

        public CAllDataViewMap(FormMain main)
        {
            Main = main;

            ListPage = new List<CAllDataPage>();
        }

        /// <summary>
        /// Sorts in place with Compare; List.Sort is not stable, so lines with the same address and
        /// bit may change their relative order.
        /// </summary>
        public void SortByRegisterNo(List<CAllDataPage.CAllDataLine> list)
        {
            Comparison<CAllDataPage.CAllDataLine> comparison = Compare;

            list.Sort(comparison);
        }

        /// <summary>
        /// Orders by start address and, at equal addresses, by Bit, so a line with no bit (Bit -1)
        /// comes before the bit lines of its register: for a at 10 bit 3 and b at 10 bit -1 the
        /// result is 3 - (-1) = 4, so b sorts first.
        /// </summary>
        static private int Compare(CAllDataPage.CAllDataLine a, CAllDataPage.CAllDataLine b)
        {
            if (a.Line.StartAddress == b.Line.StartAddress)
            {
                return (a.Bit - b.Bit);
            }
            else
            {
                return (a.Line.StartAddress - b.Line.StartAddress);
            }
        }

        //全データの穴埋め
        public void FillBlank()
        {
            // The page index is used for RegisterInfos, ListPage and the register id lookup alike.
            for (int iPageNum = 0; iPageNum < Main.ZealProject.MasterDevice.RegisterInfos.Count; iPageNum++)
            {
                int iEndRegisterNum, iStartRegisterNum;

                //末尾のレジスタ番号
                string strEndAddress = Main.ZealProject.MasterDevice.RegisterInfos[iPageNum].EndAddress;
                // GetRegisterNum turns an address string into a register number using this value,
                // and the start address below is read with the same value.
                int iEndAddressNumberSystem = Main.ZealProject.MasterDevice.RegisterInfos[iPageNum].RegisterRecognizeNumber;
                iEndRegisterNum = Main.DataTools.GetRegisterNum(iEndAddressNumberSystem, strEndAddress);

                //先頭のレジスタ番号
                string strStartAddress = Main.ZealProject.MasterDevice.RegisterInfos[iPageNum].StartAddress;
                iStartRegisterNum = Main.DataTools.GetRegisterNum(iEndAddressNumberSystem, strStartAddress);

                List<CAllDataPage.CAllDataLine> ListTemp = new List<CAllDataPage.CAllDataLine>();

                ListTemp.Clear();
                // bFirst lets the first line of a page open the covered range without an overlap
                // test.
                bool bFirst = true;
                int iBeforeEndAddress = 0;
                int iBeforeBitAddress = 0;
                // Each line is compared only with the furthest address covered so far, so the
                // overlap test relies on the lines arriving in ascending start-address order.
                foreach (var cLine in this.ListPage[iPageNum].ListLine)
                {
                    if (bFirst == true)
                    {
                        bFirst = false;

                        //初回は無条件でTemp格納
                        iBeforeEndAddress = cLine.Line.StartAddress + cLine.Line.Length - 1;
                        iBeforeBitAddress = cLine.Bit;
                        ListTemp.Add(cLine);
                    }
                    else
                    {
                        //前行の末尾アドレスと今回行の先頭アドレスが一致もしくは前行の行域に重なっていたら
                        //同じアドレスじゃないか？
                        if (iBeforeEndAddress >= cLine.Line.StartAddress)
                        {
                            //ビット単位でのチェック
                            if (iBeforeBitAddress >= 0 && cLine.Bit >= 0)
                            {
                                //ビット単位で違うなら
                                if (iBeforeBitAddress != cLine.Bit)
                                {
                                    //これは捨て行フラグを立てる
                                    cLine.Line.Length = 0;
                                }
                                else
                                {
                                    //重複フラグを立てる
                                    cLine.Overlap = true;
                                }
                            }
                            else
                            {
                                //重複フラグを立てる
                                cLine.Overlap = true;
                            }
                        }
                        // The end covered so far never moves back, so a line whose Length was set
                        // to 0, or one inside the previous line, leaves it where it was.
                        iBeforeEndAddress = Math.Max(iBeforeEndAddress, cLine.Line.StartAddress + cLine.Line.Length - 1);
                        // Bit is taken from the line just seen, so the next bit comparison is made
                        // against it even when its Length was set to 0.
                        iBeforeBitAddress = cLine.Bit;
                        ListTemp.Add(cLine);
                    }
                }

                // ListTemp holds the same line objects, so after this clear the loop below re-adds
                // every original line, now with fillers in between.
                ListPage[iPageNum].ListLine.Clear();

                //ブランク行を詰める
                foreach (var cLine in ListTemp)
                {
                    // iStartRegisterNum now serves as a cursor on the first register not yet
                    // covered. A positive gap before this line becomes one filler: for a page
                    // starting at 0 and a line at 5 of length 3, a filler of length 5 covering 0
                    // to 4 is added and the cursor moves to 8.
                    if ((cLine.Line.StartAddress - iStartRegisterNum) > 0)
                    {
                        //白地行を作る
                        CAllDataPage.CAllDataLine cAllData = new CAllDataPage.CAllDataLine();

                        cAllData.Line = new CViewDataRegisterMap.CPage.CLine();
                        // The filler takes its register id from the master device profile for this
                        // page; GroupNum -1 is the no-group value that CConverter skips when it
                        // numbers groups and copies group attributes.
                        cAllData.Line.RegisterNameNum = this.Main.MasterDeviceProfile.GetRegisterId(this.Main.ZealProject.MasterDevice.DeviceName, iPageNum);
                        cAllData.Line.StartAddress = iStartRegisterNum;
                        cAllData.Line.Length = cLine.Line.StartAddress - iStartRegisterNum;
                        cAllData.Line.SlaveDeviceName = Main.DisplayString.GetMessage(151);
                        cAllData.Line.ItemName = Main.DisplayString.GetMessage(151);
                        cAllData.Line.ModbusId = Main.DisplayString.GetMessage(150);
                        cAllData.Line.GroupNum = -1;
                        cAllData.Line.strCommAttribute = Main.DisplayString.GetMessage(107);
                        cAllData.Line.iCommAttribute = 8;
                        cAllData.Line.NotAutoUpdateFlag = Main.DisplayString.GetMessage(152);
                        cAllData.Line.Comment = "";
                        cAllData.Line.FgColor = System.Drawing.Color.Black;
                        cAllData.Line.BgColor = System.Drawing.Color.White;

                        ListPage[iPageNum].ListLine.Add(cAllData);

                        iStartRegisterNum += cAllData.Line.Length;
                    }
                    ListPage[iPageNum].ListLine.Add(cLine);
                    // An overlapping line has a start below the cursor, so no filler is added
                    // before it, and the cursor moves only past what it covers beyond the cursor.
                    iStartRegisterNum = Math.Max(iStartRegisterNum, cLine.Line.StartAddress + cLine.Line.Length);
                }

                // The end register is inclusive, hence the + 1 below: with end 99 and cursor 8 the
                // tail filler covers 8 to 99, length 92. A cursor beyond the end adds nothing.
                if ((iEndRegisterNum - iStartRegisterNum) >= 0)
                {
                    //残りを詰める
                    CAllDataPage.CAllDataLine cAllData = new CAllDataPage.CAllDataLine();

                    cAllData.Line = new CViewDataRegisterMap.CPage.CLine();
                    cAllData.Line.RegisterNameNum = this.Main.MasterDeviceProfile.GetRegisterId(this.Main.ZealProject.MasterDevice.DeviceName, iPageNum);
                    cAllData.Line.StartAddress = iStartRegisterNum;
                    cAllData.Line.Length = iEndRegisterNum - iStartRegisterNum + 1;
                    cAllData.Line.SlaveDeviceName = Main.DisplayString.GetMessage(151);
                    cAllData.Line.ItemName = Main.DisplayString.GetMessage(151);
                    cAllData.Line.ModbusId = Main.DisplayString.GetMessage(150);
                    cAllData.Line.GroupNum = -1;
                    cAllData.Line.strCommAttribute = Main.DisplayString.GetMessage(107);
                    cAllData.Line.iCommAttribute = 8;
                    cAllData.Line.NotAutoUpdateFlag = Main.DisplayString.GetMessage(152);
                    cAllData.Line.Comment = "";
                    cAllData.Line.FgColor = System.Drawing.Color.Black;
                    cAllData.Line.BgColor = System.Drawing.Color.White;

                    ListPage[iPageNum].ListLine.Add(cAllData);
                }

                //ソートする
                SortByRegisterNo(ListPage[iPageNum].ListLine);
            }
        }

        /// <summary>
        /// 基本はRegister Map表示データ形式にあわせたが
        /// レジスタおごとにビット情報を入れ込みたいのでVewDataRegisterMap.CPage.CLineを拡張した
        /// 
        /// </summary>
        public class CAllDataPage
        {
            /// <summary>
            /// The lines of one page, in the form FillBlank rebuilds them.
            /// </summary>
            public List<CAllDataLine> ListLine { get; set; }

            public string PageName { get; set; }

            public CAllDataPage()
            {
                ListLine = new List<CAllDataLine>();
            }

            /// <summary>
            /// Wraps a register map line with per-bit data. Overlap marks a line that starts inside
            /// the range already covered, and a Length of 0 on Line marks a bit line whose address
            /// was already covered by a different bit.
            /// </summary>
            public class CAllDataLine
            {

                public CViewDataRegisterMap.CPage.CLine Line { get; set; }

                public bool Overlap { get; set; }
                public int Bit { get; set; }

                public CAllDataLine()
                {
                    Overlap = false;
                    // -1 means the line is not tied to one bit; FillBlank compares bits only when
                    // both lines have Bit 0 or more.
                    Bit = -1;
                }

            }

        }
    }
}
