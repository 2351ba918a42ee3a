/*
 * Keeps the register map that the editor shows as a list of pages, one per master register, each
 * holding lines that cover address ranges; a line whose GroupNum is -1 is a blank filler row.
 * ProjectToRegisterMap builds the pages from the project's master device, and RegisterMapToProject
 * writes only the grouped lines back. PlcMapToRegisterMap and RegisterMapToPlcMap convert between
 * the pages and the PLC map ROM image. Most editing methods change lines, call
 * FormalizeRegisterMap to drop blanks, sort and refill the gaps, push the result through Main's
 * converter and redraw calls, and then recompute each page's MappedRegisterAddressMax. The
 * IsEnableGroupNum checks renumber GroupNum across all pages as a side effect and reject an edit
 * that would need more groups than the slave profile's GroupSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Zeal
{
    /// <summary>
    /// Reaches the project, device profiles, data tools, converter and UI refresh calls through
    /// Main. Page is the only state it owns, and every index-based method assumes Page is in the
    /// same order as the project's RegisterInfos.
    /// </summary>
    internal class CViewDataRegisterMap
    {
        /// <summary>
        /// ページ
        /// </summary>
        public List<CPage> Page { get; set; }

        /// <summary>
        /// アプリケーションクラス
        /// </summary>
        private FormMain Main { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="main"></param>
        public CViewDataRegisterMap(FormMain main)
        {
            Main = main;
            // Page starts empty. Methods that index Page by page number need ProjectToRegisterMap
            // or another builder to run first.
            Page = new List<CPage>();
        }

        /// <summary>
        /// プロジェクトの内容をレジスタマップに生成する
        /// </summary>
        /// <returns></returns>
        public bool ProjectToRegisterMap()
        {
            // The old Page list is replaced rather than cleared, so any caller still holding the
            // previous list keeps the old pages.
            CZealProject.CMasterDevice registerMap = Main.ZealProject.MasterDevice;
            Page = new List<CPage>();

            //マスタレジスタの数分ループする
            for (int registerScale = 0; registerScale < registerMap.RegisterInfos.Count; registerScale++)
            {
                //ページインスタンスを生成する
                CPage page = new CPage();

                //ページ名を取得する
                page.PageName = registerMap.RegisterInfos[registerScale].RegisterName;

                // Each project item becomes one line, in project order. No blank rows are made
                // here and GroupNum keeps the CLine default of 0, so every loaded line counts as
                // grouped (not -1) in later checks.
                for (int lineScale = 0; lineScale < registerMap.RegisterInfos[registerScale].RegisterMapItemInfos.Count; lineScale++)
                {
                    //行インスタンスを生成する
                    CPage.CLine line = new CPage.CLine();

                    //行インスタンスを構築する
                    CZealProject.CMasterDevice.CRegisterInfos.CRegisterMapItemInfos addRegisterMapItemInfos = registerMap.RegisterInfos[registerScale].RegisterMapItemInfos[lineScale];
                    // The register name text is turned into its numeric id first, because
                    // GetRegisterNum needs that id to parse the formatted start address string
                    // into an integer address.
                    line.RegisterNameNum = Main.ZealProject.GetCurrentDeviceRegisterNameNum(addRegisterMapItemInfos.RegisterName);
                    line.StartAddress = Main.DataTools.GetRegisterNum(line.RegisterNameNum, addRegisterMapItemInfos.StartAddress);
                    line.Length = addRegisterMapItemInfos.Count;
                    // Stored as "name: address", for example "Dev: 3". RegisterMapToProject splits
                    // at the first ": " to restore DeviceName and DeviceAddress, so the separator
                    // must stay exactly this.
                    line.SlaveDeviceName = addRegisterMapItemInfos.DeviceName + ": " + addRegisterMapItemInfos.DeviceAddress.ToString();
                    line.ItemName = addRegisterMapItemInfos.ItemName;
                    // ModbusId comes from the catalog info copy saved with the item.
                    // RegisterMapToProject goes the other way and looks the catalog info up again
                    // by this ModbusId.
                    line.ModbusId = addRegisterMapItemInfos.ItemCatalogUserInfoCopy.InternalInfo.ModbusId;
                    line.StartCh = addRegisterMapItemInfos.StartCh;
                    // Both forms of the attribute are kept. The string is the one that
                    // RegisterMapToProject converts back, and IsChangeGroupNum compares the string
                    // rather than the integer.
                    line.strCommAttribute = Main.DataTools.GetCommAttributeString(addRegisterMapItemInfos.CommAttribute);
                    line.iCommAttribute = addRegisterMapItemInfos.CommAttribute;
                    // The flag text depends on the communication attribute as well as the flag, so
                    // the two values must be passed together.
                    line.NotAutoUpdateFlag = Main.DataTools.GetNotAutoUpdateFlagString(addRegisterMapItemInfos.NotAutoUpdateFlag, addRegisterMapItemInfos.CommAttribute);
                    line.Comment = addRegisterMapItemInfos.Comment;
                    line.FgColor = addRegisterMapItemInfos.FgColor;
                    line.BgColor = addRegisterMapItemInfos.BgColor;

                    //ページインスタンスに行インスタンスを追加する
                    page.Line.Add(line);
                }
                //ビューデータのデーターレジスタに１ページ分を追加する
                Page.Add(page);
            }
            
            //ブロック転送するレジスタのアドレスの最大値を算出する
            RenewMappedRegisterAddressMax();
            
            // Returns true on every path. A malformed address or name would surface from the
            // helper calls, not from this result.
            return true;
        }

        /// <summary>
        /// レジスタマップ用のリストを、レジスタ番号で昇順にソートする
        /// </summary>
        public void SortByRegisterNo(List<CPage.CLine> list)
        {
            //比較デリゲート
            Comparison<CPage.CLine> comparer = new Comparison<CPage.CLine>(Compare);

            //リストをソートする
            list.Sort(comparer);
        }

        /// <summary>
        /// レジスタマップ用のオブジェクト比較関数
        /// </summary>
        private static int Compare(CPage.CLine a, CPage.CLine b)
        {
            // Returns the difference of start addresses. For example, a at 100 and b at 40 gives
            // 60, which is positive, so b sorts first. List.Sort is not stable, so lines with
            // equal start addresses may come out in any order.
            return a.StartAddress - b.StartAddress;
        }

        /// <summary>
        /// レジスタマップを整形する
        /// </summary>
        public void FormalizeRegisterMap()
        {
            // Walks the project's register count and indexes Page with the same number, so Page
            // must have at least that many entries in the same order.
            for (int page = 0; page < Main.ZealProject.MasterDevice.RegisterInfos.Count; ++page)
            {
                int registerEnd;
                string endAddress = Main.ZealProject.MasterDevice.RegisterInfos[page].EndAddress;
                int registerId = Main.ZealProject.MasterDevice.RegisterInfos[page].RegisterRecognizeNumber;
                // registerEnd is the inclusive last address of the page and registerBegin is the
                // first. Both are parsed with the page's RegisterRecognizeNumber from the
                // project's address strings.
                registerEnd = Main.DataTools.GetRegisterNum(registerId, endAddress);
                int registerBegin;
                string startAddress = Main.ZealProject.MasterDevice.RegisterInfos[page].StartAddress;
                registerBegin = Main.DataTools.GetRegisterNum(registerId, startAddress);

                // The Clear that follows a fresh list has no effect. The list ends up holding only
                // lines that belong to a group.
                List<CPage.CLine> registerMapList = new List<CPage.CLine>();

                // Groupに所属するレジスタのみ抜き出す
                registerMapList.Clear();
                foreach (var item in this.Page[page].Line)
                {
                    // Blank rows are discarded here and rebuilt below on every call, so nothing
                    // stored on a blank row survives a call to this method.
                    if (item.GroupNum > -1)
                    {
                        registerMapList.Add(item);
                    }
                }
                // Sorting is required before the gap fill, because the cursor logic below assumes
                // addresses only increase.
                SortByRegisterNo(registerMapList);

                // Groupに所属しない部分を、穴埋めブロックで充填
                this.Page[page].Line.Clear();
                // i is the first address not yet covered by an emitted row. It starts at the
                // page's first address and advances by each emitted row's length.
                int i = registerBegin;
                foreach (var item in registerMapList)
                {
                    // A gap before the item becomes one blank row. For example, with registerBegin
                    // 0 and an item at 10 of length 5, this emits a blank from 0 of length 10 and
                    // then the item, leaving i at 15. When an item starts at or before i, no blank
                    // is added and i still grows by the item's length counted from the cursor.
                    if (item.StartAddress - i > 0)
                    {
                        CPage.CLine addLine = new CPage.CLine();
                        // The blank's register id comes from the master device profile by page
                        // index, not from the RegisterRecognizeNumber used for the address range
                        // above.
                        addLine.RegisterNameNum = this.Main.MasterDeviceProfile.GetRegisterId(this.Main.ZealProject.MasterDevice.DeviceName, page);
                        addLine.StartAddress = i;
                        addLine.Length = item.StartAddress - i;
                        // Blank rows take their texts from DisplayString message entries. The
                        // trailing blank below and DeleteRegistaerMap set the same values, so the
                        // three places should change together.
                        addLine.SlaveDeviceName = this.Main.DisplayString.GetMessage(151);
                        addLine.ItemName = this.Main.DisplayString.GetMessage(151);
                        addLine.ModbusId = this.Main.DisplayString.GetMessage(150);
                        addLine.StartCh = 1;
                        // GroupNum -1 is the marker that every other method tests to tell a blank
                        // row from a grouped one.
                        addLine.GroupNum = -1;
                        addLine.strCommAttribute = this.Main.DisplayString.GetMessage(107);
                        addLine.iCommAttribute = 8; // CommAttribute:内部通信 を指定
                        addLine.NotAutoUpdateFlag = this.Main.DisplayString.GetMessage(152);
                        // ビューデータに穴埋め行を追加する
                        addLine.Comment = "";
                        addLine.FgColor = System.Drawing.Color.Black;
                        addLine.BgColor = System.Drawing.Color.White;
                        this.Page[page].Line.Add(addLine);
                        i += addLine.Length;
                    }
                    this.Page[page].Line.Add(item);
                    i += item.Length;
                }
                //マスターデバイスリストの最終行までデータを追加する
                if (registerEnd - i >= 0)
                {
                    // The trailing blank runs from the cursor through the inclusive end, hence the
                    // +1. For example, i 15 and registerEnd 99 give start 15 and length 85. When i
                    // is already past registerEnd, no trailing row is made.
                    CPage.CLine addLine = new CPage.CLine();
                    addLine.RegisterNameNum = this.Main.MasterDeviceProfile.GetRegisterId(this.Main.ZealProject.MasterDevice.DeviceName, page);
                    addLine.StartAddress = i;
                    addLine.Length = registerEnd - i + 1;
                    addLine.SlaveDeviceName = this.Main.DisplayString.GetMessage(151);
                    addLine.ItemName = this.Main.DisplayString.GetMessage(151);
                    addLine.ModbusId = this.Main.DisplayString.GetMessage(150);
                    addLine.StartCh = 1;
                    addLine.GroupNum = -1;
                    addLine.strCommAttribute = this.Main.DisplayString.GetMessage(107);
                    addLine.iCommAttribute = 8; // CommAttribute:内部通信 を指定
                    addLine.NotAutoUpdateFlag = this.Main.DisplayString.GetMessage(152);
                    // ビューデータに穴埋め行を追加する
                    addLine.Comment = "";
                    addLine.FgColor = System.Drawing.Color.Black;
                    addLine.BgColor = System.Drawing.Color.White;
                    this.Page[page].Line.Add(addLine);
                }
                // Re-sorts the rebuilt page so that blanks and items sit in address order for the
                // display and for the bottom-up scans in other methods.
                SortByRegisterNo(this.Page[page].Line);
            }
        }

        /// <summary>
        /// ブロック転送するレジスタのアドレスの最大値を算出する
        /// </summary>
        public void RenewMappedRegisterAddressMax()
        {
            // For each page, the result is the largest exclusive end (StartAddress plus Length)
            // among grouped lines. For example, lines at 0 with length 5 and at 10 with length 3
            // give 13. A page with no grouped line gets 0.
            foreach (var page in this.Page)
            {
                int addressMax = 0;
                foreach (var line in page.Line)
                {
                    //穴埋めレジスタでない場合
                    if (line.GroupNum != -1)
                    {
                        if (addressMax < line.StartAddress + line.Length)
                        {
                            addressMax = line.StartAddress + line.Length;
                        }
                    }
                }
                page.MappedRegisterAddressMax = addressMax;
            }
        }

        /// <summary>
        /// 目的レジスタに重複がないか照合し指定ビューデータを追加する
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="lineData"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool AppendRegisterMap(int pageNum, CPage.CLine lineData, out string message)
        {
            // グループ番号が設定可能かをチェック
            bool ret = IsEnableGroupNumOnAppend(pageNum, lineData);
            // The group check renumbers GroupNum on every page even when it fails, so a rejected
            // append still leaves renumbered lines behind.
            if (ret == false)
            {
                message = this.Main.DisplayString.GetMessage(405);
                return false;
            }

            // The target page comes from the line's register id, not from pageNum. pageNum is used
            // only by the group check above.
            int pageScale = Main.MasterDeviceProfile.GetRegisterPageIndex(Main.ZealProject.MasterDevice.DeviceName, lineData.RegisterNameNum);

            CPage targetPage = Page[pageScale];

            // The scan runs from the bottom to find the last line starting at or before the new
            // address. The add is allowed only if that line is a blank row in which the new line
            // ends.
            ret = false;
            for (int j = targetPage.Line.Count - 1; j >= 0; j--)
            {
                if (targetPage.Line[j].StartAddress <= lineData.StartAddress)
                {
                    if (targetPage.Line[j].GroupNum != -1)
                    {
                        break;
                    }
                    // Ends are compared as exclusive ends. A blank at 20 of length 10 ends at 30,
                    // so a new line at 25 of length 5 (end 30) fits, while length 6 (end 31) is
                    // rejected. When no line starts at or before the new address, ret stays false.
                    if (targetPage.Line[j].StartAddress + targetPage.Line[j].Length < lineData.StartAddress + lineData.Length)
                    {
                        break;
                    }
                    else
                    {
                        ret = true;
                        break;
                    }				
                }
            }
            if (ret)
            {
                // The new line is appended over the blank it falls in. FormalizeRegisterMap then
                // drops all blanks, sorts, and rebuilds blanks around it, and only then are the
                // slave device view, the displays and the address maximum refreshed.
                targetPage.Line.Add(lineData);
                FormalizeRegisterMap();
                Main.Converter.RegisterMapToSlaveDevice();
                Main.RenewRegisterMap();
                Main.ViewDataItemList.RenewIsRegistered();// アイテムリストを再描画する
                Main.RenewItemList();//アイテムリストを再描画する
                RenewMappedRegisterAddressMax();// ブロック転送するレジスタのアドレスの最大値を算出する
                message = "";
                return true;
            }
            else
            {
                // Message 250 reports a placement failure, while message 405 above reports that
                // the group limit was reached, so callers can tell the two apart.
                message = this.Main.DisplayString.GetMessage(250);
                return false;
            }
        }

        /// <summary>
        /// Numbers every grouped line on every page in list order, starting at 1. A new group
        /// begins at the first grouped line of each page and whenever IsChangeGroupNum finds a
        /// break. On the target page it then asks whether the new line continues that page's last
        /// grouped line; if not, one more group is needed. It fails when the zero-based group index
        /// reaches GroupSize.
        /// </summary>
        private bool IsEnableGroupNumOnAppend(int currentPageNum, CPage.CLine lineData)
        {
            // Reads the map through Main rather than this. When Main holds no map, the check
            // passes without numbering anything.
            CViewDataRegisterMap viewDataRegisterMap = this.Main.ViewDataRegisterMap;
            if (viewDataRegisterMap == null)
            {
                return true;
            }

            // Groupに所属するレジスタのみを対象にグループ番号を更新する
            int groupNumIndex = -1;
            for (int pageIndex = 0; pageIndex < viewDataRegisterMap.Page.Count; ++pageIndex)
            {
                CPage page = viewDataRegisterMap.Page[pageIndex];
                CPage.CLine BeforLineData = null;
                bool isFirstGroup = true;
                for (int lineIndex = 0; lineIndex < page.Line.Count; ++lineIndex)
                {
                    var line = page.Line[lineIndex];
                    if (line.GroupNum != -1)
                    {
                        if (isFirstGroup)
                        {
                            isFirstGroup = false;
                            groupNumIndex++;
                        }
                        // 同一のチャンネルを含む場合は、新たに分割する
                        if (IsChangeGroupNum(line, BeforLineData))
                        {
                            groupNumIndex++;
                        }
                        // Example: on page 0, A at 0 with length 2, B at 2 with length 3 and the
                        // same register and attributes, and C at 10 are numbered 1, 1 and 2. The
                        // first grouped line on page 1 then gets 3.
                        line.GroupNum = groupNumIndex + 1;
                        BeforLineData = line;
                    }
                }

                // 指定のレジスタは、行挿入デバイス出力のケース（２つのレジスタ行にまたがって挿入される）もあるため、
                // Major、Minorのどちらかがいずれかのレジスタと所属グループが異なるとき、その境目で挿入可能か確認する
                // （実際の挿入は、Appendの呼び出し元で行う）

                // 指定ページで、かつ、Groupに所属する最新のレジスタと既存レジスタ行の確認
                if (pageIndex == currentPageNum)
                {
                    // BeforLineData is the last grouped line in list order on this page. If the
                    // page has no grouped line it is null, IsChangeGroupNum returns false, and no
                    // extra group is counted.
                    if (IsChangeGroupNum(lineData, BeforLineData))
                    {
                        // 指定のChが属するグループに所属できない場合
                        groupNumIndex++;
                        // groupNumIndex is zero-based, so with GroupSize 4 the indexes 0 to 3 are
                        // allowed and an extra group that would make it 4 fails.
                        if (this.Main.ZealProject.GetCurrentSlaveDeviceProfile().GroupSize <= groupNumIndex)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Two lines are in the same group only when line1 starts exactly where line2 ends and the
        /// register, the communication attribute text and the not-auto-update text all match. For
        /// example, line2 at 10 with length 4 needs line1 to start at 14. iCommAttribute is not
        /// compared.
        /// </summary>
        private bool IsChangeGroupNum(CPage.CLine line1, CPage.CLine line2)
        {
            if (line1 != null && line2 != null)
            {
                // 以下について、不一致の場合はチャンネル連続を満たしていないので変更
                // 1.レジスタ名
                // 2.Ch（アドレスから算出可能）
                // 3.通信属性
                // 4.非定期通信属性（OFTの場合のみ判定する必要があるが、条件分岐が面倒なので判定）
                if (line1.RegisterNameNum != line2.RegisterNameNum
                    || line1.StartAddress != line2.StartAddress + line2.Length
                    || line1.strCommAttribute != line2.strCommAttribute
                    || line1.NotAutoUpdateFlag != line2.NotAutoUpdateFlag
                    )
                {
                    return true;
                }
            }
            // A null on either side counts as no break, so the first grouped line of a page never
            // opens a group through this test alone.
            return false;
        }

        /// <summary>
        /// レジスタの変更が行われた時に、レジスタマップに反映する
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="lineNum"></param>
        /// <param name="lineData"></param>
        /// <returns></returns>
        public bool ReplaceRegistaerMap(int pageNum, int lineNum, CPage.CLine lineData)
        {
            //置き換えの行が最終行でない場合
            if (lineNum < (Page[pageNum].Line.Count - 1))
            {
                //マスタデバイスのリストから、置き換えのレジスタの挿入先の位置（内のページ）を算出する
                int targetPageScale = Main.MasterDeviceProfile.GetRegisterPageIndex(Main.ZealProject.MasterDevice.DeviceName, lineData.RegisterNameNum);

                //置き換える行を取得
                CPage.CLine replaceLine = Page[pageNum].Line[lineNum];

                // Overwriting a blank row returns true at once without changing the map or running
                // the refresh calls below. Only grouped rows reach the branches that follow.
                if (replaceLine.GroupNum == -1)
                {
                    //穴埋めレジスタの上書きは許可する
                    return true;
                }
                //置き換え前後の存在するページが同じで、置き換え前後の先頭アドレスと要素数が等しい場合
                else if (pageNum == targetPageScale && replaceLine.StartAddress == lineData.StartAddress && replaceLine.Length == lineData.Length )
                {
                    // 置き換える行の要素数　＝　置き換えた後の要素数　なので一行ごと入れ替えて良い
                    // 置き換え行を１つ削除
                    Page[pageNum].Line.RemoveAt(lineNum);

                    // 置き換え新レジスタの追加
                    Page[targetPageScale].Line.Add(lineData);

                }
                //置き換え前後の存在するページが同じで、置き換えのレジスタの先頭アドレスが等しい場合
                else if (pageNum == targetPageScale && replaceLine.StartAddress == lineData.StartAddress)
                {
                    // Same page and same start but a different length: the line may grow over the
                    // following row only when that row is blank. For example, replacing length 4
                    // with a blank of 6 after it allows up to 10, while 11 returns false.
                    // lineNum+1 exists because lineNum is not the last line.
                    int totalLength = replaceLine.Length;

                    CPage.CLine nextLine = Page[pageNum].Line[lineNum+1];
                    if (nextLine.GroupNum == -1)
                    {
                        totalLength += nextLine.Length;
                    }
                    // The longer line overlaps the blank after it. FormalizeRegisterMap later
                    // drops that blank and rebuilds a shorter one behind the new end.
                    if (lineData.Length <= totalLength)
                    {
                        //置き換え行を１つ削除
                        Page[pageNum].Line.RemoveAt(lineNum);
                        //置き換え新レジスタの追加
                        Page[targetPageScale].Line.Add(lineData);
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    int j;
                    // Finds, from the bottom, the last row starting at or before the new address.
                    // The new line is added before the old one is removed, and because Add appends
                    // at the end, RemoveAt(lineNum) still hits the old line even when both are on
                    // the same page.
                    for (j = (Page[targetPageScale].Line.Count - 1); 0 <= j; j--)
                    {
                        if (Page[targetPageScale].Line[j].StartAddress <= lineData.StartAddress)
                        {
                            break;

                        }
                    }
                    //置き換えの行を挿入する場所が空いているか判定
                    if ((Page[targetPageScale].Line[j].GroupNum == -1)==false)
                    {
                        // The row that would hold the new start is grouped, so the address is
                        // taken and nothing changes.
                        return false;
                    }
                    else
                    {
                        //置き換えの行を挿入する場所が空いているか＆置き換えの行が穴埋めの中で終わるか
                        if (Page[targetPageScale].Line[j].StartAddress + Page[targetPageScale].Line[j].Length >= lineData.StartAddress + lineData.Length)
                        {
                            //置き換え新レジスタの追加
                            Page[targetPageScale].Line.Add(lineData);
                            // 置き換え行を１つ削除
                            Page[pageNum].Line.RemoveAt(lineNum);
                        }
                        else
                        {
                            // The new line would run past the end of the blank it starts in. As in
                            // AppendRegisterMap, the blank's exclusive end must be at least the
                            // new line's exclusive end.
                            return false;
                        }
                    }

                }
            }
            // All successful changes reach this tail. It also runs without any change when lineNum
            // is the page's last line, because the outer condition skips every branch.
            Main.ViewDataRegisterMap.FormalizeRegisterMap();
            Main.Converter.RegisterMapToSlaveDevice();
            Main.RenewRegisterMap();
            Main.ViewDataItemList.RenewIsRegistered();// アイテムリストを再描画する
            Main.RenewItemList();//アイテムリストを再描画する
            RenewMappedRegisterAddressMax();// ブロック転送するレジスタのアドレスの最大値を算出する
            return true;
        }

        /// <summary>
        /// 行挿入デバイス出力時に、レジスタマップに変更を反映する
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="insertLineNum"></param>
        /// <param name="lineData"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool InsertRegistaerMap(int pageNum, int insertLineNum, CPage.CLine lineData, out string message)
        {
            // The group check uses the insert position, because the new line is tested against the
            // grouped line just before that slot.
            if (!this.IsEnableGroupNumOnInsert(pageNum, insertLineNum, lineData))
            {
                message = this.Main.DisplayString.GetMessage(405);
                return false;
            }

            //Pageインスタンスを取得する
            CPage insertPage = Page[pageNum];

            // リストの要素数を１つ増やす(後ろへずらす為)
            insertPage.Line.Add(new CPage.CLine());

            // 末尾から順にInsertを挿入したい部分までシフトしていく
            int pageLineIndex = insertPage.Line.Count - 1;
            // Shifts values one slot back by copying them into existing objects. For example, with
            // Count 3 and an insert at 1: after the Add, Count is 4, index 2 is copied into 3 and
            // 1 into 2, and index 1 then receives lineData itself. Any outside reference to one of
            // these CLine objects will see its values change.
            while (insertLineNum < pageLineIndex)
            {
                //最終行から順に前の要素を１つ後ろにコピーしていく
                CPage.CLine.DeepCopy(insertPage.Line[pageLineIndex], insertPage.Line[pageLineIndex - 1]);
                pageLineIndex--;
            }

            // No FormalizeRegisterMap or sort runs here, so the inserted line keeps its own
            // StartAddress and sits at the chosen list index even if that is out of address order.
            insertPage.Line[pageLineIndex] = lineData;
            // ビューデータをプロジェクトに反映する
            Main.Converter.RegisterMapToSlaveDevice();
            Main.RenewRegisterMap();
            Main.ViewDataItemList.RenewIsRegistered();// アイテムリストを再描画する
            Main.RenewItemList();//アイテムリストを再描画する
            RenewMappedRegisterAddressMax();// ブロック転送するレジスタのアドレスの最大値を算出する
            message = "";
            return true;
        }

        /// <summary>
        /// Runs the same numbering pass as IsEnableGroupNumOnAppend, but the check happens inside
        /// the loop. When it reaches the grouped line at currentLineNum on currentPageNum, it tests
        /// the new line against the grouped line before it, before numbering the existing line. If
        /// the row at that index is blank, no check is made.
        /// </summary>
        private bool IsEnableGroupNumOnInsert(int currentPageNum, int currentLineNum, CPage.CLine lineData)
        {
            CViewDataRegisterMap viewDataRegisterMap = this.Main.ViewDataRegisterMap;
            if (viewDataRegisterMap == null)
            {
                return true;
            }

            // Groupに所属するレジスタのみを対象にグループ番号を更新する
            int groupNumIndex = -1;
            for (int pageIndex = 0; pageIndex < viewDataRegisterMap.Page.Count; ++pageIndex)
            {
                CPage page = viewDataRegisterMap.Page[pageIndex];
                CPage.CLine BeforLineData = null;
                bool isFirstGroup = true;
                for (int lineIndex = 0; lineIndex < page.Line.Count; ++lineIndex)
                {
                    var line = page.Line[lineIndex];
                    if (line.GroupNum != -1)
                    {
                        if (isFirstGroup)
                        {
                            isFirstGroup = false;
                            groupNumIndex++;
                        }

                        // 指定のレジスタは、行挿入デバイス出力のケース（２つのレジスタ行にまたがって挿入される）もあるため、
                        // Max、Minorのどちらかがいずれかのレジスタと所属グループが異なるとき、その境目で挿入可能か確認する
                        // （実際の挿入は、Appendの呼び出し元で行う）
                        if (lineIndex == currentLineNum && pageIndex == currentPageNum)
                        {
                            // A break before the slot means the inserted line would start a group
                            // of its own. That costs one group index, which carries into the
                            // numbering of every later line.
                            if (IsChangeGroupNum(lineData, BeforLineData))
                            {
                                // 指定のChが属するグループに所属できない場合
                                groupNumIndex++;
                                if (this.Main.ZealProject.GetCurrentSlaveDeviceProfile().GroupSize <= groupNumIndex)
                                {
                                    return false;
                                }
                            }
                        }

                        // 同一のチャンネルを含む場合は、新たに分割する
                        if (IsChangeGroupNum(line, BeforLineData))
                        {
                            groupNumIndex++;
                        }
                        line.GroupNum = groupNumIndex + 1;
                        BeforLineData = line;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// レジスタマップの指定レジスタをグループから外す（穴埋めにする）
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="deleteLineNum"></param>
        /// <returns></returns>
        public bool DeleteRegistaerMap(int pageNum, int deleteLineNum)
        {
            // 現在のデータ
            CPage page = Page[pageNum];
            // A blank row is removed and the addresses after it are closed up. A grouped row is
            // instead turned into a blank in place, keeping its register, start and length.
            CPage.CLine data = page.Line[deleteLineNum];

            // 穴埋めレジスタの場合は削除する　※MasterMemoryには残す
            if (data.GroupNum == -1)
            {
                // ペイジ逆変換用一時リスト
                List<CPage.CLine> pageLineData = new List<CPage.CLine>();

                // 現在の行を一時リストに退避してクリア
                foreach (var line in page.Line)
                {
                    // Works from a copy because the page list is cleared and refilled while the
                    // copy is read.
                    pageLineData.Add(line);
                }
                Page[pageNum].Line.Clear();

                // 削除した穴埋め行の長さを累計する変数
                int temp_deleteLineNum = 0;

                // Only the deleted row adds to the shift, so every later line moves down by
                // exactly its length. For example, deleting a blank at 10 of length 5 moves an
                // item at 15 to 10. The same CLine objects are changed, not copies.
                for (int i = 0; i < pageLineData.Count; i++)
                {
                    CPage.CLine setLineData = pageLineData[i];
                    //削除レジスタ行より上の行は、そのまま配置
                    if (i < deleteLineNum)
                    {
                        Page[pageNum].Line.Add(setLineData);
                    }
                    //削除レジスタ行は配置しない
                    else if (i == deleteLineNum)
                    {
                        //削除レジスタの長さを累積
                        temp_deleteLineNum += setLineData.Length;
                    }
                    //削除レジスタ行より下の行は、開始アドレスを「(削除レジスタ行までに積み上げた長さ)」分小さくして配置
                    else
                    {
                        //開始アドレスを小さくするため、削除行までに累積した長さを減算
                        setLineData.StartAddress -= temp_deleteLineNum;
                        Page[pageNum].Line.Add(setLineData);
                    }
                }
            }
            else
            {
                // グループ番号を戻し、穴埋めにする
                data.GroupNum = -1;
                // The row now looks like the blanks that FormalizeRegisterMap makes. That call
                // then drops it and refills the space, so it merges with neighbouring blanks; for
                // example, blank 0–9, item 10–14 and blank 15–99 become one blank over 0–99.
                data.SlaveDeviceName = this.Main.DisplayString.GetMessage(151);
                data.ItemName = this.Main.DisplayString.GetMessage(151);
                data.ModbusId = this.Main.DisplayString.GetMessage(150);
                data.StartCh = 1;
                data.GroupNum = -1;
                data.strCommAttribute = this.Main.DisplayString.GetMessage(107);
                data.iCommAttribute = 8; // CommAttribute:内部通信 を指定
                data.NotAutoUpdateFlag = this.Main.DisplayString.GetMessage(152);
                data.Comment = "";
                data.FgColor = System.Drawing.Color.Black;
                data.BgColor = System.Drawing.Color.White;
            }
            FormalizeRegisterMap();
            Main.Converter.RegisterMapToSlaveDevice();
            // Unlike append, replace and insert, this path also writes the view data back to the
            // project through the converter.
            Main.Converter.ViewDataToProject();
            Main.RenewRegisterMap();
            Main.ViewDataItemList.RenewIsRegistered();// アイテムリストを再描画する
            Main.RenewItemList();//アイテムリストを再描画する
            RenewMappedRegisterAddressMax();// ブロック転送するレジスタのアドレスの最大値を算出する
            return true;
        }

        /// <summary>
        /// 指定行に穴埋めレジスタを挿入する。
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="lineNum"></param>
        /// <param name="count"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool InsertBlankRegisterMap(int pageNum, int lineNum, int count, out string message)
        {
            if (!this.IsEnableGroupNumOnInsertBlank(pageNum, lineNum))
            {
                message = this.Main.DisplayString.GetMessage(405);
                return false;
            }

            int registerMapEnd;
            {
                //マップの終端アドレスを取得する
                String endAddress = Main.ZealProject.MasterDevice.RegisterInfos[pageNum].EndAddress;
                // The register id comes from the master device profile by page index, and it
                // parses the project's end address string into the inclusive last address.
                int registerId = Main.MasterDeviceProfile.GetRegisterId(Main.ZealProject.MasterDevice.DeviceName, pageNum);
                registerMapEnd = Main.DataTools.GetRegisterNum(registerId, endAddress);
            }

            // 指定行以降の行の開始アドレスをずらす
            for (int registerScale = Page[pageNum].Line.Count - 1; lineNum <= registerScale; registerScale--)
            {
                // Walks from the last line down to lineNum and moves each line up by count, unless
                // its new start would pass the end. For example, with end 99 and count 5, a line
                // at 40 moves to 45 and a line at 96 stays. Blanks are moved too, but
                // FormalizeRegisterMap drops and rebuilds them, leaving a gap of count before the
                // line at lineNum.
                CPage.CLine line = Page[pageNum].Line[registerScale];
                //ビューデータの最終アドレスに挿入行の追加分を加算した値まで処理する
                if (line.StartAddress + count <= registerMapEnd)
                {
                    line.StartAddress += count;
                }
            }

            FormalizeRegisterMap();
            // ビューデータをプロジェクトに反映する
            Main.Converter.RegisterMapToSlaveDevice();
            Main.Converter.ViewDataToProject();
            Main.RenewRegisterMap();
            Main.ViewDataItemList.RenewIsRegistered();// アイテムリストを再描画する
            Main.RenewItemList();//アイテムリストを再描画する
            RenewMappedRegisterAddressMax();// ブロック転送するレジスタのアドレスの最大値を算出する
            message = "";
            return true;
        }

        /// <summary>
        /// Numbers groups like the other checks, but beforLineData starts at the page's first line
        /// instead of null. At the chosen grouped line, it counts an extra group when the previous
        /// grouped line carries the same GroupNum from the earlier pass, because a blank inserted
        /// there would split that group in two.
        /// </summary>
        private bool IsEnableGroupNumOnInsertBlank(int currentPageNum, int currentLineNum)
        {
            CViewDataRegisterMap viewDataRegisterMap = this.Main.ViewDataRegisterMap;
            if (viewDataRegisterMap == null)
            {
                return true;
            }

            // Groupに所属するレジスタのみを対象にグループ番号を更新する
            int groupNumIndex = -1;
            for (int pageIndex = 0; pageIndex < viewDataRegisterMap.Page.Count; ++pageIndex)
            {
                CPage page = viewDataRegisterMap.Page[pageIndex];
                CPage.CLine beforLineData = page.Line[0];
                bool isFirstGroup = true;
                for (int lineIndex = 0; lineIndex < page.Line.Count; ++lineIndex)
                {
                    var line = page.Line[lineIndex];
                    if (line.GroupNum != -1)
                    {
                        if (isFirstGroup)
                        {
                            isFirstGroup = false;
                            groupNumIndex++;
                        }

                        // 指定のレジスタは、行挿入デバイス出力のケース（２つのレジスタ行にまたがって挿入される）もあるため、
                        // Max、Minorのどちらかがいずれかのレジスタと所属グループが異なるとき、その境目で挿入可能か確認する
                        // （実際の挿入は、Appendの呼び出し元で行う）
                        if (lineIndex == currentLineNum && pageIndex == currentPageNum)
                        {
                            // The GroupNum values compared here are the ones left by the last
                            // numbering, since this line has not been renumbered yet in this pass.
                            if (beforLineData.GroupNum == line.GroupNum)
                            {
                                // 指定のChが属するグループに所属できない場合
                                groupNumIndex++;
                                if (this.Main.ZealProject.GetCurrentSlaveDeviceProfile().GroupSize <= groupNumIndex)
                                {
                                    return false;
                                }
                            }
                        }

                        // 同一のチャンネルを含む場合は、新たに分割する
                        if (IsChangeGroupNum(line, beforLineData))
                        {
                            groupNumIndex++;
                        }
                        line.GroupNum = groupNumIndex + 1;
                        beforLineData = line;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// レジスタマップの指定穴埋めレジスタ以降の行をを削除し、アドレスを詰める
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="lineNum"></param>
        /// <returns></returns>
        public bool TruncateBlankRegisterMap(int pageNum, int lineNum)
        {
            // ペイジ逆変換用一時リスト
            List<CPage.CLine> pageLineData = new List<CPage.CLine>();

            // 現在の行を一時リストに退避してクリア
            foreach (var line in Page[pageNum].Line)
            {
                // Works from a copy because the page list is cleared and refilled while the copy
                // is read.
                pageLineData.Add(line);
            }
            Page[pageNum].Line.Clear();

            //アドレスを詰める際のインクリメント数
            int insertBlank = 0;
            for (int i = 0; i < pageLineData.Count; i++)
            {
                CPage.CLine setLineData = pageLineData[i];

                //削除した行までそのまま登録
                if (i < lineNum)
                {
                    Page[pageNum].Line.Add(setLineData);
                }
                //穴埋め行は登録せず、長さを累積する
                else if (setLineData.GroupNum == -1)
                {
                    // From lineNum on, blank rows are dropped and their lengths added up, and each
                    // later grouped line moves down by the total so far. For example, blank 10–14,
                    // item at 15 of length 3, blank of 4 at 18, and item at 22 become items at 10
                    // and 13. Lines before lineNum are kept as they are.
                    insertBlank += setLineData.Length;
                }
                //削除した行以降のリストは先頭アドレスを繰り上げながら登録
                else
                {
                    // 先頭アドレスを減算
                    setLineData.StartAddress -= insertBlank;
                    Page[pageNum].Line.Add(setLineData);
                }

            }

            // FormalizeRegisterMap adds back a single trailing blank from the end of the last line
            // to the page end.
            FormalizeRegisterMap();
            // ビューデータをプロジェクトに反映する
            Main.Converter.RegisterMapToSlaveDevice();
            Main.Converter.ViewDataToProject();
            Main.RenewRegisterMap();
            Main.ViewDataItemList.RenewIsRegistered();// アイテムリストを再描画する
            Main.RenewItemList();//アイテムリストを再描画する
            RenewMappedRegisterAddressMax();// ブロック転送するレジスタのアドレスの最大値を算出する
            return true;
        }

        /// <summary>
        /// レジスタマップの指定穴埋めレジスタ以降に要素数を統一する（統一後に穴埋めレジスタがある場合はアドレスを詰める）
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="lineNum"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool UniformItemCountRegisterMap(int pageNum, int lineNum, int count)
        {
            //行の終端アドレスを取得する
            int registerMapEnd;
            {
                String endAddress = Main.ZealProject.MasterDevice.RegisterInfos[pageNum].EndAddress;
                int registerId = Main.MasterDeviceProfile.GetRegisterId(Main.ZealProject.MasterDevice.DeviceName, pageNum);
                // registerMapEnd is the inclusive last address of the page. It is used below to
                // clip the last line that would run past it.
                registerMapEnd = Main.DataTools.GetRegisterNum(registerId, endAddress);
            }

            // 対象行の開始アドレスを記憶
            int registAddress = 0;
            // 次に配置する行の開始アドレス
            int nextAddress = 0;
            //挿入失敗フラグ
            bool insertFaild = false;
            // グループ番号付きレジスタ行のみを保存する一時変数
            List<CPage.CLine> pageLineData = new List<CPage.CLine>();
            // アイテムリストの検索結果
            CViewDataItemList.CItemListPage.CItemListItem findValue;

            // Pageインスタンスの先頭行から探索する
            for (int pageLineIndex = 0; pageLineIndex < Page[pageNum].Line.Count; pageLineIndex++)
            {
                //行を取得する
                CPage.CLine pageLine = Page[pageNum].Line[pageLineIndex];

                //指定行（データ数変更を依頼された行）の場合
                if (pageLineIndex == lineNum)
                {
                    // 対象行の開始アドレスを記憶
                    registAddress = pageLine.StartAddress;
                    // Lines at or after this address are resized. If lineNum is outside the list,
                    // both values stay 0, so every grouped line is resized from address 0.
                    nextAddress = registAddress;
                }

                // グループ番号付きレジスタ行のみ一時リストへ追加
                if (pageLine.GroupNum != -1)
                {
                    // Only grouped lines are kept. Blanks are rebuilt by FormalizeRegisterMap at
                    // the end.
                    pageLineData.Add(pageLine);
                }
            }

            // リストを一端リセットする
            Page[pageNum].Line.Clear();

            // グループ番号付きレジスタ行を再登録する
            for (int i_line = 0; i_line < pageLineData.Count; i_line++)
            {
                // Lines below the chosen address keep their start and length unchanged.
                CPage.CLine setLineData = pageLineData[i_line];

                // アドレスが少ない所
                if (setLineData.StartAddress < registAddress)
                {
                    Page[pageNum].Line.Add(setLineData);
                }
                //アドレスが大きい所
                else
                {
                    //最大データ数の取得用テンポラリ変数
                    int insertBlank = count;

                    // 最大データ数を取得して次のデータの開始アドレスに使用
                    if (Main.ViewDataItemList.ItemListDic.TryGetValue(setLineData.ModbusId.Trim(), out findValue))
                    {
                        // 最大データ数を取得
                        if (insertBlank > findValue.MaxDataCount)
                        {
                            // The new length is count, capped by the item's MaxDataCount found
                            // through its trimmed ModbusId in the item list.
                            insertBlank = findValue.MaxDataCount;
                        }

                        // 開始アドレスは（対象行 or 直近の先頭アドレス＋生成要素）
                        if (nextAddress <= setLineData.StartAddress)
                        {
                            // 行の要素数を再設定
                            setLineData.Length = insertBlank;
                        }
                        else
                        {
                            // 開始アドレスを再設定
                            setLineData.StartAddress = nextAddress;

                            // 行の要素数を再設定
                            setLineData.Length = insertBlank;
                        }

                        // 直近の先頭アドレス＋生成要素 ※アドレス加算
                        nextAddress = setLineData.StartAddress + insertBlank;
                    }
                    else
                    {
                        // An unknown ModbusId stops the loop, and the grouped lines gathered above
                        // are put back as the page's lines.
                        insertFaild = true;
                        break;
                    }

                    // 行挿入後のアドレスが終端の判定
                    if (nextAddress > registerMapEnd)
                    {
                        // Clips the line so that it ends on the page's last address, and drops any
                        // later lines. For example, end 99, a line at 97 and insertBlank 4 give
                        // nextAddress 101 and length 4 − 2 + 1 = 3, which covers 97 to 99.
                        setLineData.Length = ((insertBlank - (nextAddress - registerMapEnd)) + 1);
                        Page[pageNum].Line.Add(setLineData);
                        break;
                    }
                    else
                    {
                        // 行をセットする処理
                        Page[pageNum].Line.Add(setLineData);
                    }
                }
            }

            // エラー時は直前のデータを登録する 
            if (insertFaild)
            {
                // リストのクリア
                Page[pageNum].Line.Clear();
                // 逆変換リストから再登録
                foreach (var setLineData in pageLineData)
                {
                    // The page is refilled only with the grouped lines collected earlier, and
                    // FormalizeRegisterMap rebuilds the blanks between them.
                    Page[pageNum].Line.Add(setLineData);
                }
            }

            FormalizeRegisterMap();
            // ビューデータをプロジェクトに反映する
            Main.Converter.RegisterMapToSlaveDevice();
            Main.Converter.ViewDataToProject();
            Main.RenewRegisterMap();
            Main.ViewDataItemList.RenewIsRegistered();// アイテムリストを再描画する
            Main.RenewItemList();//アイテムリストを再描画する
            RenewMappedRegisterAddressMax();// ブロック転送するレジスタのアドレスの最大値を算出する
            // Packs the resized lines one after another. Example: count 4, a line at 10 with max 8
            // keeps start 10 and gets length 4, so nextAddress becomes 14. A line at 12 with max 2
            // is then moved to 14 with length 2, and nextAddress becomes 16. A line that already
            // starts past nextAddress keeps its start, so existing gaps stay.
            return true;
        }

        /// <summary>
        /// レジスタをブロック移動する
        /// </summary>
        /// <param name="beforeRegId"></param>
        /// <param name="beforeAddress"></param>
        /// <param name="afterRegId"></param>
        /// <param name="moveNum"></param>
        public bool BlockMoveRegisterMap(int beforeRegId, int beforeAddress, int afterRegId, int moveNum)
        {
            // レジスタの終端アドレス
            int EndAddress = beforeAddress + moveNum;
            // 移動先に対象レジスタが存在するか
            bool isAllowMove = false;
            // 移動対象の存在する合計要素数
            int totalDataSize = 0;

            // 移動元のページを取得
            int beforePageScale = this.Main.MasterDeviceProfile.GetRegisterPageIndex(Main.ZealProject.MasterDevice.DeviceName, beforeRegId);

            // 移動先のページを取得
            int afterPageScale = Main.MasterDeviceProfile.GetRegisterPageIndex(Main.ZealProject.MasterDevice.DeviceName, afterRegId);

            // 移動元のページリストを取得
            List<CViewDataRegisterMap.CPage.CLine> beforeLine = Page[beforePageScale].Line;

            // 移動先のページリストを取得
            List<CViewDataRegisterMap.CPage.CLine> afterLine = Page[afterPageScale].Line;

            //移動対象の存在するレジスタ数を参照
            for (int beforejtScale = beforeLine.Count - 1; 0 <= beforejtScale; beforejtScale--)
            {
                // 移動対象のページ行を取得
                CViewDataRegisterMap.CPage.CLine beforeLineData = Page[beforePageScale].Line[beforejtScale];

                // グループ番号付きレジスタ行のみ処理する
                if (beforeLineData.GroupNum != -1)
                {
                    // 合計レジスタ数
                    totalDataSize = beforeLineData.StartAddress + beforeLineData.Length - beforeAddress;
                    // Takes the last grouped line in list order. The span to move runs from
                    // beforeAddress to that line's exclusive end; for example, beforeAddress 20
                    // and a line at 30 of length 5 give 15. With no grouped line, it stays 0.
                    break;
                }
            }

            //ページを跨がない単純なレジスタ移動
            if (beforeRegId == afterRegId && 0 <= moveNum)
            {
                //現在のページの一番下の行について調査
                int pageLast = Page[beforePageScale].Line.Count - 1;
                // A forward move within one register fits only if the page's last row is a blank
                // at least moveNum long. For example, a trailing blank of 10 allows a move of 6
                // but not 11. This relies on the sorted order that FormalizeRegisterMap leaves.
                CViewDataRegisterMap.CPage.CLine setData = Page[beforePageScale].Line[pageLast];

                // 穴埋め行か
                if (setData.GroupNum == -1)
                {
                    // 穴埋め行の長さが移動分未満でないか
                    if (setData.Length >= moveNum)
                    {
                        isAllowMove = true;
                    }
                }
            }
            //ページを跨ぐ場合
            else
            {
                // 移動先のレジスタ数を参照
                for (int afterLineScale = afterLine.Count - 1; 0 <= afterLineScale; afterLineScale--)
                {
                    // 移動先のページ行を取得
                    CViewDataRegisterMap.CPage.CLine afterLineData = afterLine[afterLineScale];

                    // For a move to another register, or a negative move, it scans the target page
                    // from the bottom for a blank starting at or before EndAddress whose length
                    // left after EndAddress covers the span. For example, a blank at 50 of length
                    // 30 with EndAddress 60 leaves 20, which is enough for a span of 15.
                    if (afterLineData.GroupNum == -1)
                    {
                        // 終端アドレスが先頭アドレスより下回っていないか
                        if (afterLineData.StartAddress <= EndAddress)
                        {
                            // 対象レジスタの長さが穴埋められた長さより超えていないか
                            if (afterLineData.Length - (EndAddress - afterLineData.StartAddress) >= totalDataSize)
                            {
                                isAllowMove = true;
                                break;
                            }
                        }
                    }
                }
            }

            // 上記判定より移動可能な場合
            if (isAllowMove)
            {
                // 削除対象行の添字を格納
                List<int> delDataScale = new List<int>();

                // ページ行を参照
                for (int beforePageLine = beforeLine.Count - 1; 0 <= beforePageLine; beforePageLine--)
                {
                    // 移動元のページ行を取得
                    CViewDataRegisterMap.CPage.CLine setData = Page[beforePageScale].Line[beforePageLine];

                    // 先頭アドレスが一致してるもの、又は上記より先頭アドレスが大きいもの
                    if (setData.StartAddress >= beforeAddress)
                    {
                        // 移動先のレジスタ名に置き換え
                        setData.RegisterNameNum = afterRegId;

                        //先頭アドレスに移動数を足した値を代入
                        setData.StartAddress = setData.StartAddress + moveNum;

                        // 移動先のリストに上記の値をAdd
                        afterLine.Add(setData);

                        // 削除対象行に格納
                        delDataScale.Add(beforePageLine);
                    }
                }

                // 削除対象行を元のリストから削除
                for (int delLine = 0; delLine < delDataScale.Count; delLine++)
                {
                    // 削除対象行を元のリストから削除
                    int delIndex = delDataScale[delLine];
                    // Indexes were collected from the bottom up, so they are removed from highest
                    // to lowest and the earlier removals do not shift the later ones. On a
                    // same-page move, the rows appended during the scan sit after the original
                    // indexes and are not touched.
                    beforeLine.RemoveAt(delIndex);
                }

                FormalizeRegisterMap();
                // ビューデータをプロジェクトに反映する
                Main.Converter.RegisterMapToSlaveDevice();
                Main.Converter.ViewDataToProject();
                Main.RenewRegisterMap();
                Main.ViewDataItemList.RenewIsRegistered();// アイテムリストを再描画する
                Main.RenewItemList();//アイテムリストを再描画する
                RenewMappedRegisterAddressMax();// ブロック転送するレジスタのアドレスの最大値を算出する
            }

            // Reports whether the move happened. When it is refused, nothing is changed or
            // redrawn.
            return isAllowMove;

        }

        /// <summary>
        /// ビューデータをプロジェクトデータに反映する。
        /// </summary>
        /// <returns></returns>
        public bool RegisterMapToProject()
        {
            //マスタデバイスの情報を取得する
            CMasterDeviceProfile.CDevice deviceProfile = Main.ZealProject.GetCurrentMasterDeviceProfile();

            //プロジェクトのレジスタマップへの参照を取得する
            CZealProject.CMasterDevice registerMap = Main.ZealProject.MasterDevice;

            //プロジェクトのレジスタマップをクリアする
            registerMap.RegisterInfos = new List<CZealProject.CMasterDevice.CRegisterInfos>();

            //レジスタ（ページ数）分ループする
            for (int pageScale = 0; pageScale < Page.Count; pageScale++)
            {

                // The project's register list is rebuilt from scratch. Page i is paired with the
                // profile's DeviceRegister[i], so both must be in the same order and have the same
                // count.
                CZealProject.CMasterDevice.CRegisterInfos addRegisterInfos = new CZealProject.CMasterDevice.CRegisterInfos();

                //予約フラグ
                addRegisterInfos.ReservedFlag = "0";

                //基数
                addRegisterInfos.Radix = deviceProfile.DeviceRegister[pageScale].Radix;

                //レジスタ名
                addRegisterInfos.RegisterName = deviceProfile.DeviceRegister[pageScale].Name;

                //レジスタ識別番号
                addRegisterInfos.RegisterRecognizeNumber = deviceProfile.DeviceRegister[pageScale].Id;

                string formattedRegisterNum;
                // The page range is taken from the profile's Min and Max, formatted for this
                // register, not from the lines on the page.
                Main.DataTools.GetFormattedRegisterNum(addRegisterInfos.RegisterRecognizeNumber, deviceProfile.DeviceRegister[pageScale].Min, out formattedRegisterNum);

                //先頭アドレス
                addRegisterInfos.StartAddress = formattedRegisterNum;

                Main.DataTools.GetFormattedRegisterNum(addRegisterInfos.RegisterRecognizeNumber, deviceProfile.DeviceRegister[pageScale].Max, out formattedRegisterNum);
                //終了アドレス
                addRegisterInfos.EndAddress = formattedRegisterNum;

                //行数分ループする
                for (int lineScale = 0; lineScale < Page[pageScale].Line.Count; lineScale++)
                {
                    //プロジェクトのレジスタマップへ１行ずつ追加する
                    CZealProject.CMasterDevice.CRegisterInfos.CRegisterMapItemInfos addRegisterMapItemInfos = new CZealProject.CMasterDevice.CRegisterInfos.CRegisterMapItemInfos();

                    //行インスタンスへの参照
                    CViewDataRegisterMap.CPage.CLine pageLine = Page[pageScale].Line[lineScale];

                    //グループ番号の有無の判定
                    if (pageLine.GroupNum != -1)
                    {

                        // GroupNumが -1 のものは、プロジェクトへ反映させない

                        //プロジェクトのレジスタマップへの行追加処理
                        addRegisterMapItemInfos.RegisterName = deviceProfile.GetDeviceRegisterName(pageLine.RegisterNameNum);
                        // Blank rows are skipped, so the project stores only grouped lines.
                        // ProjectToRegisterMap and FormalizeRegisterMap recreate the blanks when
                        // the map is loaded.
                        addRegisterMapItemInfos.RegisterRecognizeNumber = pageLine.RegisterNameNum.ToString();

                        Main.DataTools.GetFormattedRegisterNum(pageLine.RegisterNameNum, pageLine.StartAddress, out formattedRegisterNum);
                        addRegisterMapItemInfos.StartAddress = formattedRegisterNum;

                        addRegisterMapItemInfos.Count = pageLine.Length;

                        //「#*#: 1」の形式のデータをDeviceName=「#*#」とDeviceAddress=1に分割する
                        int colonNum = pageLine.SlaveDeviceName.IndexOf(": ");
                        // Example: "Dev: 3" gives an index of 3, the name "Dev" and the address 3.
                        // Text that does not parse leaves the address at 0. Without ": ", the
                        // whole text becomes the name and the address is 0.
                        if (0 <= colonNum)
                        {
                            addRegisterMapItemInfos.DeviceName = pageLine.SlaveDeviceName.Substring(0, colonNum);
                            int deviceAddress;
                            int.TryParse(pageLine.SlaveDeviceName.Substring(colonNum + 2), out deviceAddress);
                            addRegisterMapItemInfos.DeviceAddress = deviceAddress;
                        }
                        else
                        {
                            addRegisterMapItemInfos.DeviceName = pageLine.SlaveDeviceName;
                            addRegisterMapItemInfos.DeviceAddress = 0;
                        }

                        // AddressMessage is filled from a UI info entry for each item, not from
                        // the line.
                        addRegisterMapItemInfos.AddressMessage = this.Main.DisplayString.GetUiInfo(2507);
                        addRegisterMapItemInfos.ItemName = pageLine.ItemName;

                        //文字欄 → 数値を変換
                        addRegisterMapItemInfos.CommAttribute = this.Main.DataTools.GetCommAttributeValue(pageLine.strCommAttribute);
                        // The text fields are converted back to the numbers the project stores.
                        // This pairs with the string conversions made in ProjectToRegisterMap.
                        addRegisterMapItemInfos.NotAutoUpdateFlag = this.Main.DataTools.GetNotAutoUpdateFlagValue(pageLine.NotAutoUpdateFlag);

                        addRegisterMapItemInfos.Comment = pageLine.Comment;
                        addRegisterMapItemInfos.FgColor = pageLine.FgColor;
                        addRegisterMapItemInfos.BgColor = pageLine.BgColor;
                        // The catalog info is found again by ModbusId, which reverses the copy
                        // taken in ProjectToRegisterMap.
                        addRegisterMapItemInfos.ItemCatalogUserInfoCopy = this.Main.ZealProject.GetItemCatalogUserInfo(pageLine.ModbusId);
                        addRegisterMapItemInfos.StartCh = pageLine.StartCh;

                        addRegisterInfos.RegisterMapItemInfos.Add(addRegisterMapItemInfos);
                    }
                }
                // A page with no grouped line still produces a register entry, with an empty item
                // list.
                registerMap.RegisterInfos.Add(addRegisterInfos);
            }

            return true;
        }

        /// <summary>
        /// Romイメージをレジスタマップに変換する。
        /// </summary>
        /// <returns></returns>
        public bool PlcMapToRegisterMap()
        {
            // プロジェクトの内容
            CZealProject.CMasterDevice registerMap = Main.ZealProject.MasterDevice;

            //先ずレジスタを整理する
            for (int jusc = 0; jusc < registerMap.RegisterInfos.Count; jusc++)
            {
                // Only the line lists are reset, for as many pages as the project has registers.
                // The pages themselves, their names and address maximums are kept.
                Page[jusc].Line = new List<CPage.CLine>();
            }

            // コンバート終了フラグ
            bool complete = false;

            // 参照のための添字
            int plcMapIndex = 0;

            //スレーブデバイスから要素数以内の数でループする
            for (int gsIndex = 0; gsIndex < Main.ViewDataSlaveDevice.GroupSettings.Length; gsIndex++)
            {
                //スレーブデバイスの通信属性を記憶
                CViewDataSlaveDevice.CGroupSettings gsData = Main.ViewDataSlaveDevice.GroupSettings[gsIndex];

                // Group settings are read in order, and the first one with a negative id or 65535
                // ends the conversion.
                if (gsData.RegisterNameNum < 0 || gsData.RegisterNameNum == 65535)
                {
                    break;
                }
                // 格納先のページの添字を取得する
                int PageScale = Main.ZealProject.GetCurrentDeviceRegisterIndex(gsData.RegisterNameNum);

                //該当ページへのインスタンスを取得する
                CPage targetPage = Page[PageScale];

                // 先頭アドレスを指定
                int registerNum = gsData.StartRegisterNum;

                // 登録が初回かのフラグ
                bool isFirst = true;

                // 登録値のダブリを確認するための内部IDを格納する
                int wkInternalId = -1;

                // 同じく CH
                int wkChNum = -1;

                // plcMapIndex is shared by all groups, so each group goes on reading where the
                // previous one stopped. The bound treats three units of RomImage as one entry, the
                // same ratio RegisterMapToPlcMap uses when it sets Length.
                while (plcMapIndex < (Main.PlcMap.PlcMapData.RomImage.Length / 3))
                {
                    //PLCマップ情報から内部IDを取得
                    int internalId = Main.PlcMap.PlcMapData.GetInternalId(plcMapIndex);

                    //PLCマップ情報からチャンネル番号を取得
                    int chNum = Main.PlcMap.PlcMapData.GetChNum(plcMapIndex);

                    // An entry with these values ends the conversion for every remaining group,
                    // not just for the current one.
                    if (internalId == 65535 || chNum == 255)
                    {
                        complete = true;
                        break;
                    }
                    if (isFirst)
                    {
                        isFirst = false;
                        // 先頭行を追加
                        CPage.CLine addLine = NewPageLine(gsIndex, internalId, registerNum, chNum);

                        // The first entry of each group always opens a new line, because
                        // wkInternalId and wkChNum are reset for every group.
                        targetPage.Line.Add(addLine);
                    }
                    else
                    {
                        // マップ書き出し情報の要素数が増えている時
                        if (internalId == wkInternalId && chNum == (wkChNum + 1))
                        {
                            // 一つ前のリストの要素数を繰り上げ
                            targetPage.Line[targetPage.Line.Count - 1].Length++;
                        }
                        else
                        {
                            // 行を追加
                            CPage.CLine addLine = NewPageLine(gsIndex, internalId, registerNum, chNum);
                            // An entry with the same internal id and the next channel extends the
                            // previous line; any other entry opens a new line at the current
                            // register. For example, entries (7,0), (7,1), (7,2), (9,0) starting
                            // at register 100 give a line at 100 with length 3 and a line at 103
                            // with length 1.
                            targetPage.Line.Add(addLine);
                        }
                    }

                    // 前回の内部IDと今回挿入する内部IDの比較用
                    wkInternalId = internalId;

                    // 要素数の判定用
                    wkChNum = chNum;

                    // 先頭アドレスを加算
                    registerNum++;

                    // 最大要素の決定
                    if (gsData.EndRegisterNum < registerNum)
                    {
                        // EndRegisterNum is inclusive. Start 100 and end 101 read two entries, and
                        // the index still moves past the entry just used before the break.
                        plcMapIndex++;
                        break;
                    }
                    plcMapIndex++;
                }

                // 最終行
                if (complete)
                {
                    break;
                }
            }
            // The pages come out with no blank rows and without sorting, and GroupNum follows the
            // group setting order.
            return true;
        }

        /// <summary>
        /// Pageインスタンスに追加する行を生成する
        /// </summary>
        /// <param name="groupNum"></param>
        /// <param name="internalId"></param>
        /// <param name="startAddress"></param>
        /// <param name="chNum"></param>
        /// <returns></returns>
        private CPage.CLine NewPageLine(int groupNum, int internalId, int startAddress, int chNum)
        {
            // Length starts at 1 and is extended by the caller for each further channel of the
            // same item.
            CPage.CLine addLine = new CPage.CLine
            {
                RegisterNameNum = this.Main.ViewDataSlaveDevice.GroupSettings[groupNum].RegisterNameNum,
                StartAddress = startAddress,
                Length = 1,
            };
            // Every line gets the project's slave device name and address in the "name: address"
            // form that RegisterMapToProject splits.
            addLine.SlaveDeviceName = this.Main.ZealProject.SlaveDevice.DeviceName + ": " + this.Main.ZealProject.SlaveDevice.DeviceAddress.ToString();
            //内部IDからデバイス名を取得する
            CSlaveDeviceProfile.CDevice.CItemCatalog.CSlaveDeviceItemList.CTabPage.CItem slaveDevice = this.Main.ZealProject.GetCurrentSlaveDeviceProfile().ItemCatalog.SlaveDeviceItemList.GetItem(internalId);
            addLine.ItemName = slaveDevice.ItemName;
            addLine.ModbusId = slaveDevice.ModbusId;
            // Stored one-based. RegisterMapToPlcMap subtracts 1 when it writes the channel back.
            addLine.StartCh = chNum + 1;
            // Group numbers are one-based, so setting index 0 becomes group 1.
            addLine.GroupNum = groupNum + 1;
            addLine.strCommAttribute = this.Main.DataTools.GetCommAttributeString(this.Main.ViewDataSlaveDevice.GroupSettings[groupNum].CommAttribute);
            addLine.iCommAttribute = this.Main.ViewDataSlaveDevice.GroupSettings[groupNum].CommAttribute;
            addLine.NotAutoUpdateFlag = this.Main.DataTools.GetNotAutoUpdateFlagString(this.Main.ViewDataSlaveDevice.GroupSettings[groupNum].NotAutoUpdateFlag, this.Main.ViewDataSlaveDevice.GroupSettings[groupNum].CommAttribute);
            addLine.Comment = "";
            return addLine;
        }

        /// <summary>
        /// レジスタマップをRomイメージに変換する。
        /// </summary>
        /// <returns></returns>
        public bool RegisterMapToPlcMap()
        {
            // Every byte of the image is first set to 255, so anything not written below keeps
            // that fill value.
            for (int Idx = 0; Idx < Main.PlcMap.PlcMapData.RomImage.Length; Idx++)
            {
                //ROMイメージを255で初期化
                Main.PlcMap.PlcMapData.RomImage[Idx] = 255;
            }

            //スレーブデバイス情報を取得する
            CSlaveDeviceProfile.CDevice slaveDeviceProfile = Main.ZealProject.GetCurrentSlaveDeviceProfile();

            //データ要素数の初期化
            int plcMapLength = 0;

            // ページ数分ループ
            foreach (var page in Page)
            {
                // 行数分ループ
                foreach (var line in page.Line)
                {
                    int wkChNum;
                    // StartCh is one-based. A value of 0 or less is written as channel 0.
                    if (0 < line.StartCh)
                    {
                        wkChNum = line.StartCh - 1;
                    }
                    else
                    {
                        wkChNum = 0;
                    }
                    // データの要素数分ループ
                    for (int jruc = 0; jruc < line.Length; jruc++)
                    {
                        // Blank rows and lines whose ModbusId equals "----" write nothing, however
                        // long they are.
                        if (line.GroupNum != -1 && line.ModbusId != "----")
                        {
                            CSlaveDeviceProfile.CDevice.CItemCatalog.CSlaveDeviceItemList.CTabPage.CItem slaveDevice = slaveDeviceProfile.ItemCatalog.SlaveDeviceItemList.GetItem(line.ModbusId);

                            //PLCの内部IDにスレーブデバイスより取得したマップ情報を格納する
                            Main.PlcMap.PlcMapData.SetInternalId(plcMapLength, slaveDevice.InternalId);

                            //PLCのChに換算したチャンネル番号をセットする
                            Main.PlcMap.PlcMapData.SetChNum(plcMapLength, wkChNum);

                            // Each element of a line writes one entry with the next channel. For
                            // example, StartCh 3 and Length 2 write channels 2 and 3. Entries are
                            // packed in page and line order with no gaps for addresses. Length is
                            // then set to three times the entry count.
                            plcMapLength++;
                            wkChNum++;
                        }
                    }
                }
            }
            //読み出し結果終端に設定する
            Main.PlcMap.PlcMapData.Length = plcMapLength * 3;
            return true;
        }

        /// <summary>
        /// ページデータクラス
        /// </summary>
        public class CPage
        {
            /// <summary>
            /// ページ名
            /// </summary>
            public string PageName { get; set; }
            /// <summary>
            /// 行
            /// </summary>
            public List<CLine> Line { get; set; }

            /// <summary>
            /// ブロック転送要求を行う最大アドレス
            /// （ビューデータから算出する）
            /// </summary>
            public int MappedRegisterAddressMax { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CPage()
            {
                PageName = "";
                // MappedRegisterAddressMax stays 0 until RenewMappedRegisterAddressMax runs over
                // the page.
                Line = new List<CLine>();
                
                // サイズをゼロにしておく
                MappedRegisterAddressMax = 0;
            }

            /// <summary>
            /// 行データクラス
            /// </summary>
            public class CLine
            {
                /// <summary>
                /// レジスタ名
                /// </summary>
                public int RegisterNameNum { get; set; }
                /// <summary>
                /// 先頭アドレス
                /// </summary>
                public int StartAddress { get; set; }
                /// <summary>
                /// 要素数
                /// </summary>
                public int Length { get; set; }
                /// <summary>
                /// スレーブデバイス名
                /// (デバイス名とデバイスアドレスは：で分割する)
                /// </summary>
                public string SlaveDeviceName { get; set; }
                /// <summary>
                /// アイテム名
                /// </summary>
                public string ItemName { get; set; }
                /// <summary>
                /// ModbusID
                /// </summary>
                public string ModbusId { get; set; }
                /// <summary>
                /// 開始チャンネル
                /// </summary>
                public int StartCh { get; set; }
                /// <summary>
                /// グループ番号
                /// </summary>
                public int GroupNum { get; set; }
                /// <summary>
                /// 通信属性
                /// </summary>
                public string strCommAttribute { get; set; }

                /// <summary>
                /// 通信属性
                /// </summary>
                public int iCommAttribute { get; set; }

                /// <summary>
                /// 非定期通信属性
                /// </summary>
                public string NotAutoUpdateFlag { get; set; }
                /// <summary>
                /// コメント
                /// </summary>
                public string Comment { get; set; }
                /// <summary>
                /// 文字色
                /// </summary>
                public Color FgColor { get; set; }
                /// <summary>
                /// 背景色
                /// </summary>
                public Color BgColor { get; set; }

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public CLine()
                {
                    RegisterNameNum = 0;
                    StartAddress = 0;
                    Length = 0;
                    SlaveDeviceName = "";
                    ItemName = "";
                    ModbusId = "";
                    StartCh = 0;
                    // The default GroupNum is 0, not -1, so a newly made line counts as grouped
                    // unless a caller sets -1. iCommAttribute is not set here and keeps 0.
                    GroupNum = 0;
                    strCommAttribute = "";
                    NotAutoUpdateFlag = "";
                    Comment = "";
                    FgColor = Color.Black;
                    BgColor = Color.White;
                }

                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                public CLine(CLine source)
                {
                    // Copies every field, including iCommAttribute, so the new line starts with
                    // the same values as the source.
                    RegisterNameNum = source.RegisterNameNum;
                    StartAddress = source.StartAddress;
                    Length = source.Length;
                    SlaveDeviceName = source.SlaveDeviceName;
                    ItemName = source.ItemName;
                    ModbusId = source.ModbusId;
                    StartCh = source.StartCh;
                    GroupNum = source.GroupNum;
                    strCommAttribute = source.strCommAttribute;
                    iCommAttribute = source.iCommAttribute;
                    NotAutoUpdateFlag = source.NotAutoUpdateFlag;
                    Comment = source.Comment;
                    FgColor = source.FgColor;
                    BgColor = source.BgColor;
                }

                /// <summary>
                /// 行データの内容を複製する
                /// </summary>
                /// <param name="dst"></param>
                /// <param name="src"></param>
                public static void DeepCopy(CLine dst, CLine src)
                {
                    // Writes src's values into an existing dst object; note that dst is the first
                    // parameter. InsertRegistaerMap uses this to shift values back one slot
                    // without swapping the objects in the list.
                    dst.RegisterNameNum = src.RegisterNameNum;
                    dst.StartAddress = src.StartAddress;
                    dst.Length = src.Length;
                    dst.SlaveDeviceName = src.SlaveDeviceName;
                    dst.ItemName = src.ItemName;
                    dst.ModbusId = src.ModbusId;
                    dst.StartCh = src.StartCh;
                    dst.GroupNum = src.GroupNum;
                    dst.strCommAttribute = src.strCommAttribute;
                    dst.iCommAttribute = src.iCommAttribute;
                    dst.NotAutoUpdateFlag = src.NotAutoUpdateFlag;
                    dst.Comment = src.Comment;
                    dst.FgColor = src.FgColor;
                    dst.BgColor = src.BgColor;
                }
            }
        }
    }
}
