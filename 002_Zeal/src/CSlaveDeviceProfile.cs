/*
 * Loads the slave device list from config\SlaveDeviceProfile.xml under the product path.
 * ReadSlaveDeviceFile builds a fresh list of CDevice objects and fills defaults for anything the
 * XML omits. It then reads each device's item catalog XML, chosen by locale, and stops at the
 * first failure. Catalogs are held as tab pages of CItem entries. GetItem searches these by
 * internal ID or Modbus ID and falls back to a first or placeholder item instead of null. Both
 * readers stop when a Version element is below CURRENT_VERSION.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Zeal
{
    public class CSlaveDeviceProfile
    {
        /// <summary>
        /// 現在のデータバージョン
        /// </summary>
        public const int CURRENT_VERSION = 2;
        /// <summary>
        /// データバージョン
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// 機器リスト
        /// </summary>
        public List<CDevice> Device { get; set; }
        /// <summary>
        /// メインフォーム
        /// </summary>
        private FormMain Main { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSlaveDeviceProfile(FormMain main)
        {
            // The file is read during construction, so Main must already provide ThisProductPath,
            // CurrentMode and MasterDeviceProfile. The read's return value is not kept here; a
            // failure shows only through Version and the Device contents.
            Main = main;
            Version = 0;

            // xmlファイルの読み込み
            ReadSlaveDeviceFile();
        }
        /// <summary>
        /// xmlファイルの読み込み
        /// </summary>
        public bool ReadSlaveDeviceFile()
        {
            // The list is replaced on every call, so an earlier read never mixes with a new one;
            // on failure the list keeps any devices parsed before the failure.
            Device = new List<CDevice>();

            string filePhatName = Main.ThisProductPath + @"\config\SlaveDeviceProfile.xml";
            bool rValue = true;
            int intBuff;

            XmlDocument xmldoc = new XmlDocument();
            // A null XmlResolver keeps the load from fetching external DTDs or entities.
            xmldoc.XmlResolver = null;

            try
            {
                // xmlファイルの読み込み
                xmldoc.Load(filePhatName);
                // SlaveDeviceProfileの取得
                XmlNode oplNode = xmldoc.SelectNodes("SlaveDeviceProfile").Item(0);
                // Version is reset, so a file without a Version element leaves it 0 while rValue
                // stays true.
                Version = 0;
                // SlaveDeviceProfileの子要素（Version、Device）を処理
                foreach (XmlNode oplNodeChild in oplNode.ChildNodes)
                {
                    string strBuff = oplNodeChild.InnerText;
                    switch (oplNodeChild.Name)
                    {
                        case "Version":			    // バージョン
                            // Non-numeric text parses as 0, which is below CURRENT_VERSION (2) and
                            // fails the read; a value of 2 or higher passes.
                            Int32.TryParse(strBuff, out intBuff);
                            Version = intBuff;
                            if (CURRENT_VERSION <= Version)
                            {
                                rValue = true;
                            }
                            else
                            {
                                rValue = false;
                            }
                            break;
                        case "Device":			    // デバイス
                            // Each Device element starts from the CDevice defaults, and only the
                            // child elements present overwrite them; child names not listed below
                            // are ignored.
                            CDevice device = new CDevice();
                            // Deviceの子要素を処理
                            foreach (XmlNode devideChildNode in oplNodeChild.ChildNodes)
                            {
                                strBuff = devideChildNode.InnerText;
                                switch (devideChildNode.Name)
                                {
                                    case "DeviceNum":
                                        // TryParse sets intBuff to 0 on bad text, so a malformed
                                        // number becomes 0 rather than keeping the default.
                                        Int32.TryParse(strBuff, out intBuff);
                                        device.DeviceNum = intBuff;
                                        break;
                                    case "DeviceName":
                                        device.DeviceName = strBuff;
                                        break;
                                    case "DeviceKind":
                                        device.DeviceKind = strBuff;
                                        break;
                                    case "ImageFile":
                                        device.ImageFile = strBuff;
                                        break;
                                    case "DataSize":
                                        Int32.TryParse(strBuff, out intBuff);
                                        device.DataSize = intBuff;
                                        break;
                                    case "GroupSize":
                                        Int32.TryParse(strBuff, out intBuff);
                                        // GroupSize is capped at 128 but has no lower bound: 200
                                        // becomes 128, 64 stays 64, and unparsable text becomes 0.
                                        if (128 < intBuff)
                                        {
                                            intBuff = 128;
                                        }
                                        device.GroupSize = intBuff;
                                        break;
                                    case "ItemCatalog":
                                        XmlElement catalogElement = (XmlElement)devideChildNode;
                                        // A catalog is used only when its LocaleId attribute
                                        // equals the current mode's LocaleId. If several match,
                                        // the last one wins; if none match, the device keeps the
                                        // default catalog file name set in CItemCatalog's
                                        // constructor.
                                        if (catalogElement.GetAttribute("LocaleId") != Main.CurrentMode.LocaleId)
                                        {
                                            break;
                                        }
                                        device.ItemCatalog.LocaleId = catalogElement.GetAttribute("LocaleId");
                                        device.ItemCatalog.FileName = catalogElement.GetAttribute("CatalogFile");
                                        break;
                                    case "MasterDeviceNum":
                                        Int32.TryParse(strBuff, out intBuff);
                                        // Every MasterDeviceNum element is appended, so repeated
                                        // values stay in the list as duplicates.
                                        device.MasterDeviceNum.Add(intBuff);
                                        break;
                                }
                            }
                            // MasterDeviceNumが見つからなかった！デフォルト設定
                            if (0 == device.MasterDeviceNum.Count )
                            {
                                if (0 < Main.MasterDeviceProfile.Device.Count)
                                {// 現在設定機器から自動生成
                                    foreach (CMasterDeviceProfile.CDevice dvc in Main.MasterDeviceProfile.Device)
                                    {
                                        device.MasterDeviceNum.Add(dvc.DeviceNum);
                                    }
                                }
                                else
                                {// 既定の機器番号を設定する
                                    device.MasterDeviceNum.Add(1);
                                    device.MasterDeviceNum.Add(2);
                                    device.MasterDeviceNum.Add(3);
                                }
                            }
                            Device.Add(device);
                            break;
                    }
                    // A failed version check stops the loop at once; devices already added stay in
                    // the list, and no catalogs are read.
                    if (false == rValue)
                    {
                        // バージョン不整合のため読込破棄
                        break;
                    }
                }
            }
            catch
            {
                // Load errors, a missing SlaveDeviceProfile root (whose null node throws on
                // ChildNodes) and any other exception all surface only as false.
                rValue = false;
            }
            if(rValue)
            {
                // 接続機器に対する機器アイテムリストを読込
                for(int i = 0; i < Device.Count; i++)
                {
                    // Each device reads its own catalog file from the config folder under
                    // ThisProductPath, even when several devices name the same file.
                    string itemListPhatName = Main.ThisProductPath + @"\config\" + Device[i].ItemCatalog.FileName;
                    rValue = Device[i].ItemCatalog.SlaveDeviceItemList.ReadSlaveDeviceItemList(itemListPhatName);
                    // The first catalog that fails stops the loop, leaving later devices with
                    // empty TabPage lists and the method returning false.
                    if(false == rValue)
                    {
                        break;
                    }
                }
            }
            return rValue;
        }
        /// <summary>
        /// デバイスクラス
        /// </summary>
        public class CDevice
        {
            /// <summary>
            /// 機器番号
            /// </summary>
            public int DeviceNum { get; set; }
            /// <summary>
            /// 機器名
            /// </summary>
            public string DeviceName { get; set; }
            /// <summary>
            /// 機器略称(予備名称)
            /// </summary>
            public string DeviceKind { get; set; }
            /// <summary>
            /// 画像ファイル
            /// </summary>
            public string ImageFile { get; set; }

            /// <summary>
            /// 設定データサイズ
            /// </summary>
            public int DataSize { get; set; }
            /// <summary>
            /// データ送受信の最大アイテム数
            /// </summary>
            public int GroupSize { get; set; }
            /// <summary>
            /// 機器アイテムリストの種類
            /// </summary>
            public CItemCatalog ItemCatalog { get; set; }

            /// <summary>
            /// この機器が接続可能なMasterDevice一覧
            /// </summary>
            public List<int> MasterDeviceNum { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CDevice()
            {
                // These defaults apply to any value the Device element omits; MasterDeviceNum
                // starts empty so the reader can tell whether any were given.
                DeviceNum = 1;
                DeviceName = "Z-COM";
                DeviceKind = "SRZ";
                ImageFile = "";

                DataSize = 4096;
                GroupSize = 128;
                ItemCatalog = new CItemCatalog();
                MasterDeviceNum = new List<int>();
            }
            /// <summary>
            /// 機器アイテムリスト
            /// </summary>
            public class CItemCatalog
            {
                /// <summary>
                /// 言語識別子
                /// </summary>
                public string LocaleId { get; set; }
                /// <summary>
                /// xmlファイル名
                /// </summary>
                public string FileName { get; set; }

                /// <summary>
                /// 機器アイテムリストの参照
                /// </summary>
                public CSlaveDeviceItemList SlaveDeviceItemList { get; set; }
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public CItemCatalog()
                {
                    LocaleId = "1033";
                    // FileName is built from the default LocaleId once, so changing LocaleId
                    // afterwards does not update it.
                    FileName = "Z-COM" + this.LocaleId + ".xml";
                    SlaveDeviceItemList = new CSlaveDeviceItemList();
                }
                /// <summary>
                /// カタログ
                /// </summary>
                public class CSlaveDeviceItemList
                {
                    /// <summary>
                    /// カタログの言語識別子
                    /// </summary>
                    public string LocaleId { get; set; }
                    /// <summary>
                    /// デバイス名
                    /// </summary>
                    public string DeviceName { get; set; }
                    /// <summary>
                    /// 機器設定項目の カタログタブをリストで所持
                    /// </summary>
                    public List<CTabPage> TabPage { get; set; }
                    /// <summary>
                    /// コンストラクタ
                    /// </summary>
                    public CSlaveDeviceItemList()
                    {
                        LocaleId = "1033";
                        DeviceName = "Z-COM";
                        TabPage = new List<CTabPage>();
                    }
                    /// <summary>
                    /// 内部IDで特定のCItem要素を取得
                    /// </summary>
                    /// <param name="internalId">内部ID</param>
                    /// <returns>該当したCItem要素：該当しなかった場合はTabPage[0].Item[0]・なければ新規インスタンスのCItem.</returns>
                    public CTabPage.CItem GetItem(int internalId)
                    {
                        // Pages are scanned in order, and items in order within each page, so when
                        // IDs repeat the first matching InternalId wins.
                        for (int i = 0; i < this.TabPage.Count; i++ )
                        {
                            for(int j = 0; j < this.TabPage[i].Item.Count; j++)
                            {
                                if(TabPage[i].Item[j].InternalId == internalId)
                                {
                                    return TabPage[i].Item[j];
                                }
                            }
                        }
                        // A miss returns the first item of the first page rather than null, so
                        // callers can tell a miss from a match only by checking InternalId on the
                        // result.
                        if (0 < this.TabPage.Count && 0 < this.TabPage[0].Item.Count)
                        {
                            return TabPage[0].Item[0];
                        }
                        else
                        {
                            // With no pages or an empty first page, a new CItem (InternalId
                            // 0xFFFF) is built in a temporary tab that is not added to TabPage, so
                            // changes to it are not kept.
                            CTabPage tab = new CTabPage();
                            tab.Item.Add(new CTabPage.CItem());
                            return tab.Item[0];
                        }
                    }
                    /// <summary>
                    /// ModbusIDで特定のCItem要素を取得
                    /// </summary>
                    /// <param name="modbusId">ModbusID</param>
                    /// <returns>該当したCItem要素：該当しなかった場合はTabPage[0].Item[0]・なければ新規インスタンスのCItem.</returns>
                    public CTabPage.CItem GetItem(string modbusId)
                    {
                        for (int i = 0; i < this.TabPage.Count; i++)
                        {
                            for (int j = 0; j < this.TabPage[i].Item.Count; j++)
                            {
                                // String equality is ordinal and case-sensitive. Because
                                // GetAttribute returns an empty string for a missing attribute,
                                // searching for "" matches the first item read without a ModbusId.
                                if (TabPage[i].Item[j].ModbusId== modbusId)
                                {
                                    return TabPage[i].Item[j];
                                }
                            }
                        }
                        if (0 < this.TabPage.Count && 0 < this.TabPage[0].Item.Count)
                        {
                            return TabPage[0].Item[0];
                        }
                        else
                        {
                            CTabPage tab = new CTabPage();
                            tab.Item.Add(new CTabPage.CItem());
                            return tab.Item[0];
                        }
                    }
                    /// <summary>
                    /// 機器アイテムリストファイルの読み込み
                    /// </summary>
                    /// <param name="filePathAndName">ファイルフルパス</param>
                    /// <returns>true:成功 / false:失敗</returns>
                    public bool ReadSlaveDeviceItemList(string filePathAndName)
                    {
                        // Nothing is cleared first: pages are appended to TabPage, so reading
                        // twice into the same list keeps both sets of pages.
                        bool rValue = true;
                        int intBuff;

                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;

                        try
                        {
                            // xmlファイルの読み込み
                            xmldoc.Load(filePathAndName);
                            // ItemCatalogの取得
                            XmlNode oplNode = xmldoc.SelectNodes("ItemCatalog").Item(0);
                            // ItemCatalogの子要素（Version、LocaleId、DeviceName、TabPage）を処理
                            foreach (XmlNode oplNodeChild in oplNode.ChildNodes)
                            {
                                string strBuff = oplNodeChild.InnerText;
                                switch (oplNodeChild.Name)
                                {
                                    case "Version":			    // バージョン
                                        Int32.TryParse(strBuff, out intBuff);
                                        // The catalog's Version is only checked, not stored; a
                                        // value below 2 stops parsing, and the elements already
                                        // read are kept.
                                        if (CURRENT_VERSION <= intBuff)
                                        {
                                            rValue = true;
                                        }
                                        else
                                        {
                                            rValue = false;
                                        }
                                        break;
                                    case "LocaleId":			// IDを取得
                                        // The file's own LocaleId and DeviceName overwrite the
                                        // list's defaults and are not compared with the device
                                        // entry that selected this file.
                                        LocaleId = strBuff;
                                        break;
                                    case "DeviceName":			// 機器名を取得
                                        DeviceName = strBuff;
                                        break;
                                    case "TabPage":			    // タブページ
                                        // TabPageの子要素（Title、Item）を処理
                                        CTabPage tp = new CTabPage();
                                        // Within a TabPage a repeated Title overwrites the earlier
                                        // one, and children other than Title and Item are ignored.
                                        foreach (XmlNode tabPageChildNode in oplNodeChild.ChildNodes)
                                        {
                                            switch (tabPageChildNode.Name)
                                            {
                                                case "Title":       // タイトル
                                                    tp.Title = tabPageChildNode.InnerText;
                                                    break;
                                                case "Item":        // アイテム
                                                    CTabPage.CItem dcl = new CTabPage.CItem();
                                                    XmlElement dclElement = (XmlElement)tabPageChildNode;
                                                    // Missing or non-numeric attributes become 0 through
                                                    // TryParse. An Item without InternalId therefore
                                                    // gets 0 instead of the CItem default 0xFFFF, and
                                                    // one without MaxDataCount gets 0 instead of 1.
                                                    Int32.TryParse(dclElement.GetAttribute("Num"), out intBuff);
                                                    dcl.Num = intBuff;
                                                    dcl.IdName = dclElement.GetAttribute("IdName");
                                                    dcl.DefaultComment = dclElement.GetAttribute("DefaultComment");
                                                    dcl.ModbusId = dclElement.GetAttribute("ModbusId");
                                                    Int32.TryParse(dclElement.GetAttribute("CommAttribute"), out intBuff);
                                                    dcl.CommAttribute = intBuff;
                                                    Int32.TryParse(dclElement.GetAttribute("MaxDataCount"), out intBuff);
                                                    dcl.MaxDataCount = intBuff;
                                                    Int32.TryParse(dclElement.GetAttribute("InternalId"), out intBuff);
                                                    dcl.InternalId = intBuff;
                                                    dcl.ItemName = dclElement.GetAttribute("ItemName");
                                                    tp.Item.Add(dcl);
                                                    break;
                                            }
                                        }
                                        // Pages are added in file order, including pages with no
                                        // items.
                                        this.TabPage.Add(tp);
                                        break;
                                }
                                if (false == rValue)
                                {
                                    break;
                                }
                            }
                        }
                        catch
                        {
                            // Any exception returns false; pages added before it stay in TabPage.
                            rValue = false;
                        }
                        return rValue;
                    }
                    /// <summary>
                    /// 機器設定カタログタブページ
                    /// </summary>
                    public class CTabPage
                    {
                        /// <summary>
                        /// カタログのタブに記載する名称
                        /// </summary>
                        public string Title { get; set; }
                        /// <summary>
                        /// 機器設定項目アイテムをリストで所持
                        /// </summary>
                        public List<CItem> Item { get; set; }
                        /// <summary>
                        /// コンストラクタ
                        /// </summary>
                        public CTabPage()
                        {
                            Title = "";
                            Item = new List<CItem>();
                        }
                        /// <summary>
                        /// 内部IDで特定のCItem要素を取得
                        /// </summary>
                        /// <param name="internalId">内部ID</param>
                        /// <returns>該当したCItem要素：該当しなかった場合はItem[0]・なければ新規インスタンスのCItem</returns>
                        public CItem GetItem(int internalId)
                        {
                            // Same search as the list-level GetItem but limited to this page: the
                            // first match, otherwise Item[0], otherwise a new CItem that is not
                            // added to Item.
                            for(int i = 0; i < Item.Count; i++)
                            {
                                if(Item[i].InternalId == internalId)
                                {
                                    return Item[i];
                                }
                            }
                            if (0 < Item.Count)
                            {
                                return Item[0];
                            }
                            else
                            {
                                return new CItem();
                            }
                        }
                        /// <summary>
                        /// ModbusIDで特定のCItem要素を取得
                        /// </summary>
                        /// <param name="modbusId">ModbusID</param>
                        /// <returns>該当したCItem要素：該当しなかった場合はItem[0]・なければ新規インスタンスのCItem</returns>
                        public CItem GetItem(string modbusId)
                        {
                            // Same ordinal string match and fallback as the InternalId overload.
                            for (int i = 0; i < Item.Count; i++)
                            {
                                if (Item[i].ModbusId == modbusId)
                                {
                                    return Item[i];
                                }
                            }
                            if (0 < Item.Count)
                            {
                                return Item[0];
                            }
                            else
                            {
                                return new CItem();
                            }
                        }
                        /// <summary>
                        /// 機器設定項目アイテム
                        /// </summary>
                        public class CItem
                        {
                            /// <summary>
                            /// アイテム番号(ユニット内の並び順)
                            /// </summary>
                            public int Num { get; set; }
                            /// <summary>
                            /// ID名称
                            /// </summary>
                            public string IdName { get; set; }
                            /// <summary>
                            /// コメント表示の初期設定
                            /// </summary>
                            public string DefaultComment { get; set; }
                            /// <summary>
                            /// ModbusID
                            /// </summary>
                            public string ModbusId { get; set; }
                            /// <summary>
                            /// 属性
                            /// </summary>
                            public int CommAttribute { get; set; }
                            /// <summary>
                            /// 要素数
                            /// </summary>
                            public int MaxDataCount { get; set; }
                            /// <summary>
                            /// 内部ID（アイテム専用）※要素数ごとの識別番号ではありません
                            /// </summary>
                            public int InternalId { get; set; }
                            /// <summary>
                            /// アイテム名称
                            /// </summary>
                            public string ItemName { get; set; }
                            /// <summary>
                            /// コンストラクタ
                            /// </summary>
                            public CItem()
                            {
                                // MaxDataCount 1 and InternalId 0xFFFF (65535) hold only for items
                                // created in code, since the XML reader always overwrites both.
                                Num = 0;
                                IdName = "";
                                DefaultComment = "";
                                ModbusId = "";
                                CommAttribute = 0;
                                MaxDataCount = 1;
                                InternalId = 0xFFFF;
                                ItemName = "";
                            }
                        }
                    }
                }
            }
        }
    }
}
