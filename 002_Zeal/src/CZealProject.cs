/*
 * Holds one project as a master device plus a slave device and moves it between memory, an XML
 * file and the device profiles loaded on Main. A new project is built from the profiles selected
 * by index on Main. Reading walks the XML into the nested device classes, and saving rebuilds a
 * fresh XmlDocument from those same objects. Main.Converter copies data between the project and
 * the view around these steps: after a read or a new project, and before a write. Files ending in
 * .zpj are zip archives, extracted beside the archive as an .xml file before loading. Colors are
 * stored as 24-bit integers whose channel order depends on the Version already read.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Security;
using System.IO.Compression;
using System.Windows.Forms;

namespace Zeal
{
	/// <summary>
	/// Owns the master and slave device data of the open project and the XML document last read or
	/// written. Every profile lookup, string lookup, converter call and UI message goes through the
	/// FormMain passed to the constructor.
	/// </summary>
	public class CZealProject
	{
		/// <summary>
		/// Written as the Version element on every save. Files read with a lower Version get their
		/// red and blue channels swapped in GetColorCode, so anything saved by this code is read
		/// back without the swap.
		/// </summary>
		public const int CURRENT_VERSION = 2;
		/// <summary>
		/// Number of PLC group slots. It sizes CPLCGroupData.Data and is the upper bound of the
		/// 1-based DataN number that GetSlavePLCGroupData accepts.
		/// </summary>
		public const int GROUP_COUNT_128 = 128;
		public const int DATA_COUNT_4096 = 4096;

		/// <summary>
		/// Version of the file being read or last read. ReadProjectXml resets it to 0 before
		/// walking the file, so a missing or non-numeric Version element means the old color order.
		/// </summary>
		public int		Version { get; set; }
        /// <summary>
        /// Copied from Main.CurrentMode before each save and each new project. After a successful
        /// read it is pushed back into Main.CurrentMode.
        /// </summary>
        public string   LocaleId { get; set; }
		public CMasterDevice	MasterDevice { get; set; }
		public CSlaveDevice	SlaveDevice { get; set; }

        /// <summary>
        /// Target of the parameterless WriteProject, where an empty string means there is no save
        /// target yet. ReadProject stores the path it was given here, including a .zpj archive
        /// path, even though the data was loaded from the extracted .xml copy.
        /// </summary>
        internal string ProjectFilePathAndName { get; set; }
        /// <summary>
        /// Set to the newly built document by each save, and to the loaded document by each read.
        /// It is null after a failed load.
        /// </summary>
        public XmlDocument ProjectXml { get; set; }

        private FormMain Main { get; set; }

        /// <summary>
        /// Main must already have CurrentMode set, because the locale is taken from it here.
        /// Version 0, both devices in their constructor defaults and an empty path describe a
        /// project that was neither created nor read yet.
        /// </summary>
        public CZealProject(FormMain main)
        {
            Main = main;
            Version = 0;
            LocaleId = Main.CurrentMode.LocaleId;
            MasterDevice = new CMasterDevice();
            SlaveDevice = new CSlaveDevice();
            ProjectFilePathAndName = "";
            ProjectXml = null;
        }

        // ファイルから開いてDOMツリー化
        internal bool ReadProject(string filePathAndName)
        {
            // Despite its name, ng carries the success flag of ReadProjectFile: true means the
            // file was read and converted.
            bool ng = false;
            // An empty path or a file that does not exist returns false without changing the
            // stored path, the device data or the view.
            if (filePathAndName != "" && File.Exists(filePathAndName))
            {
                ProjectFilePathAndName = filePathAndName;
                // Reads through the project instance held by Main.ZealProject. The view data and
                // the mode's locale are refreshed only when that read returns true, so a failed
                // read leaves the view as it was.
                ng = Main.ZealProject.ReadProjectFile(filePathAndName);
                if (ng)
                {
                    // プロジェクト情報表示用のデータをセット
                    Main.Converter.ProjectToViewData();
                    // Uses the LocaleId just parsed from the file, so the application mode follows
                    // the locale stored in the project.
                    Main.CurrentMode.LocaleId = LocaleId;
                }
            }
            return ng;
        }

		// 既存のファイルに上書き
		internal bool WriteProject()
		{
            // Short-circuits: with no stored path it returns false, and the view-to-project
            // conversion and the file write are both skipped.
            return ProjectFilePathAndName != "" && WriteProject(ProjectFilePathAndName);
		}

		// ファイル名を付けて保存
		internal bool WriteProject(string filePathAndName)
		{
            // The order matters: take the locale from the current mode, remember the path, copy
            // the view data into the project, then serialize. If serialization ran before
            // ViewDataToProject, the file would not contain the values currently shown in the
            // view.
            LocaleId = Main.CurrentMode.LocaleId;
            ProjectFilePathAndName = filePathAndName;

            // プロジェクト情報表示用のデータからセット
            Main.Converter.ViewDataToProject();

            // The result is the save result, and it is false when Save throws.
            return WriteProjectFile(filePathAndName);
		}

        /// <summary>
        /// Linear search over every slave tab page, including the trailing my-page, returning the
        /// first item whose ModbusId equals the argument by ordinal string equality. When nothing
        /// matches, the first item of the first tab page is returned, so a result is produced only
        /// while that page holds at least one item.
        /// </summary>
        internal CMasterDevice.CItemCatalogUserInfos GetItemCatalogUserInfo(string modbusId)
        {
            foreach (CMasterDevice.CItemCatalogTabPages tabPage in SlaveDevice.ItemCatalogTabPages)
            {
                foreach (CMasterDevice.CItemCatalogUserInfos item in tabPage.ItemCatalogUserInfos)
                {
                    if (item.InternalInfo.ModbusId == modbusId)
                    {
                        return item;
                    }
                }
            }
            // 検索ヒットしなかった場合はダミーのデータを返す
            return SlaveDevice.ItemCatalogTabPages[0].ItemCatalogUserInfos[0];
        }


        // 初期プロジェクトデータ作成
        internal bool CreateNewProject()
        {
            // Builds the devices from the profiles picked by Main.MasterDeviceNumOfNewProject and
            // Main.SlaveDeviceNumOfNewProject. ReadProjectXml updates these indices, so a new
            // project follows the device family of the last file read. Catalog items, register
            // entries and tab pages are appended to the existing lists, so the devices are
            // expected to hold only their constructor defaults.
            LocaleId = Main.CurrentMode.LocaleId;
            CreateProjectMasterDevice();
            CreateProjectSlaveDevice();

            // プロジェクト情報表示用のデータをセット
            Main.Converter.ProjectToViewData();
            // Always returns true. A profile index outside the profile lists throws instead of
            // returning false.
            return true;
        }

        // 初期プロジェクトデータ(マスタ機器)作成
        private void CreateProjectMasterDevice()
        {
            String formattedNum;
            // The index must lie within Main.MasterDeviceProfile.Device.
            CMasterDeviceProfile.CDevice deviceProfile = Main.MasterDeviceProfile.Device[Main.MasterDeviceNumOfNewProject];

            // 1 is the value SetMasterDeviceXml writes as DeviceKind and ReadProjectXml uses to
            // route a Device element to the master reader.
            MasterDevice.DeviceKind = 1; // マスタ機器
            MasterDevice.AddressMessage = "";
            MasterDevice.DeviceName = deviceProfile.DeviceName;
            MasterDevice.ImageFileName = deviceProfile.ImageFile;
            MasterDevice.RestMessage = "";
            MasterDevice.ItemCatalogTabPages.TabPageName = "PLC Unit";
            // The master catalog gets one placeholder item: ModbusId "FFFF", item name "No item",
            // black on white, and internal values equal to the CInternalInfo constructor defaults.
            CMasterDevice.CItemCatalogUserInfos ident = new CMasterDevice.CItemCatalogUserInfos();
            ident.OriginalTabPageName = "PLC Unit";
            ident.UserItemName = "";
            ident.Comment = "";
            ident.FgColor = Color.Black;
            ident.BgColor = Color.White;
            ident.InternalInfo.ItemName = "No item";
            ident.InternalInfo.IdName = "";
            ident.InternalInfo.DefaultComment = "";
            ident.InternalInfo.ModbusId = "FFFF";
            ident.InternalInfo.CommAttribute = -1;
            ident.InternalInfo.NotAutoUpdateFlag = 0;
            ident.InternalInfo.MaxDataCount = 0;
            ident.InternalInfo.InternalId = 0xFFFF;
            ident.InternalInfo.FixedChannelNumber = 255;
            ident.InternalInfo.DefaultFgColor = Color.Black;
            ident.InternalInfo.DefaultBgColor = Color.White;
            MasterDevice.ItemCatalogTabPages.ItemCatalogUserInfos.Add(ident);
            MasterDevice.MyPage.TabPageName = "";
            // Adds one CRegisterInfos per register defined in the profile, in profile order.
            // Radix, name and Id are copied as they are. The start and end addresses are the text
            // that DataTools.GetFormattedRegisterNum produces from the profile's Num together with
            // Min and Max.
            foreach (CMasterDeviceProfile.CDevice.CDeviceRegister d in deviceProfile.DeviceRegister) {
                CMasterDevice.CRegisterInfos infos = new CMasterDevice.CRegisterInfos();
                infos.ReservedFlag = "0";
                infos.Radix = d.Radix;
                infos.RegisterName = d.Name;
                infos.RegisterRecognizeNumber = d.Id;
                Main.DataTools.GetFormattedRegisterNum(d.Num, d.Min, out formattedNum);
                infos.StartAddress = formattedNum;
                Main.DataTools.GetFormattedRegisterNum(d.Num, d.Max, out formattedNum);
                infos.EndAddress = formattedNum;
                MasterDevice.RegisterInfos.Add(infos);
            }
        }

        // 初期プロジェクトデータ(スレーブ機器)作成
        private void CreateProjectSlaveDevice()
        {
            // Same index rule as the master: the slave profile is picked by
            // Main.SlaveDeviceNumOfNewProject, which must lie within the slave profile list.
            CSlaveDeviceProfile.CDevice deviceProfile = Main.SlaveDeviceProfile.Device[Main.SlaveDeviceNumOfNewProject];

            // 2 is the value SetSlaveDeviceXml writes as DeviceKind and ReadProjectXml uses to
            // route a Device element to the slave reader.
            SlaveDevice.DeviceKind = 2;
            SlaveDevice.AddressMessage = Main.DisplayString.GetUiInfo(UiInfoId.SLAVEMESSAGE_DEFAULT);
            SlaveDevice.DeviceAddress = 0;
            SlaveDevice.EnableAddressBiasFlag = 0;
            SlaveDevice.AddressBiasValue = "0";
            SlaveDevice.SystemDataRegisterAddress = "0";
            SlaveDevice.SystemDataRegisterRecognizeNumber = 0;
            // Joins the profile's kind and name with a space. GetSlaveDeviceProfile later finds
            // the profile by substring match, so the profile name contained in this combined
            // string is enough to look it up again.
            SlaveDevice.DeviceName = deviceProfile.DeviceKind + " " + deviceProfile.DeviceName;
            SlaveDevice.ImageFileName = deviceProfile.ImageFile;
            SlaveDevice.RestMessage = Main.DisplayString.GetUiInfo(UiInfoId.SLAVEREST_DEFAULT);
            // 項目・種別のデータを追加
            foreach (CSlaveDeviceProfile.CDevice.CItemCatalog.CSlaveDeviceItemList.CTabPage d in deviceProfile.ItemCatalog.SlaveDeviceItemList.TabPage)
            {
                // Each profile tab page becomes one catalog page in profile order. Its items copy
                // the profile's names, IDs, comm attribute and data limit, and start with empty
                // user text, black on white colors and auto-update flag 0.
                CMasterDevice.CItemCatalogTabPages itemTabPage = new CMasterDevice.CItemCatalogTabPages();
                itemTabPage.TabPageName = d.Title;
                foreach (CSlaveDeviceProfile.CDevice.CItemCatalog.CSlaveDeviceItemList.CTabPage.CItem item in d.Item)
                {
                    CMasterDevice.CItemCatalogUserInfos infos = new CMasterDevice.CItemCatalogUserInfos();
                    infos.OriginalTabPageName = d.Title;
                    infos.UserItemName = "";
                    infos.Comment = "";
                    infos.FgColor = Color.Black;
                    infos.BgColor = Color.White;
                    infos.InternalInfo.ItemName = item.ItemName;
                    infos.InternalInfo.IdName = item.IdName;
                    infos.InternalInfo.DefaultComment = item.DefaultComment;
                    infos.InternalInfo.ModbusId = item.ModbusId;
                    infos.InternalInfo.CommAttribute = item.CommAttribute;
                    infos.InternalInfo.NotAutoUpdateFlag = 0;
                    infos.InternalInfo.MaxDataCount = item.MaxDataCount;
                    infos.InternalInfo.InternalId = item.InternalId;
                    // -1 here differs from the 255 used by the CInternalInfo defaults and by the
                    // master placeholder item.
                    infos.InternalInfo.FixedChannelNumber = -1;
                    infos.InternalInfo.DefaultFgColor = Color.Black;
                    infos.InternalInfo.DefaultBgColor = Color.White;
                    itemTabPage.ItemCatalogUserInfos.Add(infos);
                }// foreach
                SlaveDevice.ItemCatalogTabPages.Add(itemTabPage);
            }
            // マイページのデータ区切り（実際のマイページのデータはプロジェクトから読み込む）
            CMasterDevice.CItemCatalogTabPages myTabPage = new CMasterDevice.CItemCatalogTabPages();
            // The my-page is added last. SetSlaveItemCatalogTabPages writes the final list entry
            // as the MyPage element, and reading appends that element after the other pages, so it
            // stays at the end.
            myTabPage.TabPageName = Main.DisplayString.GetUiInfo(UiInfoId.SLAVE_MYPAGE);
            SlaveDevice.ItemCatalogTabPages.Add(myTabPage);

            // 送受信アドレス情報の初期値
            for (int i = 0; i < SlaveDevice.PLCGroupData.Data.Length; i++)
            {
                // Resets all 128 group slots to the same values the CData constructor sets, which
                // also clears slots changed earlier on this object.
                SlaveDevice.PLCGroupData.Data[i].stat_modsel = 0xFFFF;
                SlaveDevice.PLCGroupData.Data[i].stat_reghead = 0xFFFF;
                SlaveDevice.PLCGroupData.Data[i].stat_regadd = -1;
                SlaveDevice.PLCGroupData.Data[i].setb_modsel = 0xFFFF;
                SlaveDevice.PLCGroupData.Data[i].setb_reghead = 0xFFFF;
                SlaveDevice.PLCGroupData.Data[i].setb_regadd = -1;
                SlaveDevice.PLCGroupData.Data[i].setb_regbit = 0xFFFF;
                SlaveDevice.PLCGroupData.Data[i].monb_modsel = 0xFFFF;
                SlaveDevice.PLCGroupData.Data[i].monb_reghead = 0xFFFF;
                SlaveDevice.PLCGroupData.Data[i].monb_regadd = -1;
                SlaveDevice.PLCGroupData.Data[i].monb_regbit = 0xFFFF;
            }
        }

        // 現在のMasterDeviceProfileを取得
        public CMasterDeviceProfile.CDevice GetCurrentMasterDeviceProfile()
        {
            // Looks the profile up by the master device name currently stored on Main.ZealProject.
            return GetMasterDeviceProfile(Main.ZealProject.MasterDevice.DeviceName);
        }
        // 指定したデバイス名のMasterDeviceProfileを返す
        public CMasterDeviceProfile.CDevice GetMasterDeviceProfile(string deviceName)
        {
            // Uses an exact, case-sensitive name match, and the first matching profile wins. An
            // unknown name falls back to profile 0, so the result is never null while the profile
            // list holds at least one entry.
            for (int i = 0; i < Main.MasterDeviceProfile.Device.Count; i++)
            {
                if (Main.MasterDeviceProfile.Device[i].DeviceName == deviceName)
                {
                    return Main.MasterDeviceProfile.Device[i];
                }
            }
            return Main.MasterDeviceProfile.Device[0];
        }

        // 現在選択中のレジスタ名取得
        public string GetCurrentDeviceRegisterName(int registerNameNum)
        {
            // This method and the next two resolve the current master profile on every call and
            // then delegate to it, so they follow any change to MasterDevice.DeviceName
            // immediately.
            return GetCurrentMasterDeviceProfile().GetDeviceRegisterName(registerNameNum);
        }

        // 現在選択中のレジスタ名から、名称コードを取得
        public int GetCurrentDeviceRegisterNameNum(string registerName)
        {
            return GetCurrentMasterDeviceProfile().GetDeviceRegisterNameNum(registerName);
        }

        // 現在選択中の機器に指定した名称コードが使用できるかどうかのリスト中の番号を取得
        public int GetCurrentDeviceRegisterIndex(int registerNameNum)
        {
            return GetCurrentMasterDeviceProfile().GetDeviceRegisterIndex(registerNameNum);
        }

        // FileからXmlDocumentを読み取る
        public bool ReadProjectFile(string filePathAndName)
        {
            // Returns true only when the optional extraction, the XML load and ReadProjectXml all
            // succeed.
            bool ret = true;

            // 読み取りファイル名の拡張子が ".zpj" の場合、先に展開する
            FileInfo fileInfo = new FileInfo(filePathAndName);
            // FileInfo.Extension includes the dot and is compared case-sensitively, so only a
            // lower-case .zpj is unpacked. Any other file goes straight to the XML loader.
            if (fileInfo.Extension == ".zpj")
            {
                string newProjectFilePathAndName;
                ret = ExtractProjectFile(filePathAndName, out newProjectFilePathAndName);
                if (ret)
                {
                    // 展開したのでパスを展開後のファイルに変更
                    filePathAndName = newProjectFilePathAndName;
                }
            }

            // XMLとして読み込む
            if (ret)
            {
                // A new document replaces any earlier one, so nothing from a previous read
                // remains.
                ProjectXml = new XmlDocument();
                // A null resolver means external resources referenced by the file, such as a DTD,
                // are not fetched while loading.
                ProjectXml.XmlResolver = null;
                try
                {
                    // Any load exception, from an unreadable file to malformed XML, becomes false,
                    // and ProjectXml is reset to null below.
                    ProjectXml.Load(filePathAndName);
                }
                catch
                {
                    ret = false;
                }

                // XmlDocumentを読んでメンバへ格納する
                // ルートノード   -> ZealProject
                // 　　バージョン番号   -> Version
                // 　　ロケールID       -> LocaleId
                // 　　マスタ機器情報   -> Device;MasterDevice
                // 　　スレーブ機器情報 -> Device;SlaveDevice
                if (ret)
                {
                    // ReadProjectXml runs only on a document that parsed successfully, and its
                    // result becomes the overall result.
                    ret = ReadProjectXml(ProjectXml);
                }
                else
                {
                    ProjectXml = null;
                }
            }

            return ret;
        }

        // プロジェクトファイルの拡張子が ".zpj" の場合、"*xml" として一時展開しておく
        // 
        // C:\Directory\ABC_20170101_120000.zpj という入力パスファイル名に対して
        //   (1)まずディレクトリを指定して一時展開
        //      C:\Directory\temp0
        //   (2)ディレクトリの下から展開されたファイルを取得
        //      (C:\Directory\temp0\ABC_20170101_120000.xml)
        //   (3)ディレクトリの下から展開されたファイルをコピー
        //      C:\Directory\temp0\ABC_20170101_120000.xml -> C:\Directory\ABC_20170101_120000.xml
        //   (4)一時展開ディレクトリ削除
        //      C:\Directory\temp0
        // として、後段の処理用に *xml ファイルのパスを返却する
        private bool ExtractProjectFile(string filePathAndName, out string newProjectFilePathAndName)
        {
            // ret becomes false only when the user declines to overwrite an existing .xml. An
            // exception is shown in a message box and leaves ret unchanged, with the output path
            // pointing back at the archive.
            bool ret = true;
            // ディレクトリ参照関連のパスを編集
            // C:\Directory\Dir1\ABC_20170101_120000.zpj
            // -> directoryPath   = "C:\Directory\Dir1"
            //    dir             = "C:\Directory\Dir1\temp"
            string directoryPath = Path.GetDirectoryName(filePathAndName);
            // Base of the temporary folder name. A number is appended to it in the loop below.
            string dir = directoryPath + "\\temp";
            // 展開関係の動作は例外で失敗することがあるため、try-catch
            try
            {
                // (1)まず *zpj 拡張子の zip 圧縮されたファイルを一時展開する
                // 一時展開先のディレクトリに既存のディレクトリがある場合はインクリメント
                // -> dir = "C:\Directory\Dir1\temp1"
                for (int i = 0; i < 1000; i++)
                {
                    // Tries temp0 through temp999 and takes the first name that does not exist.
                    // For example, with temp0 and temp1 present, dir becomes ...\temp2. If every
                    // name is taken, dir keeps the bare temp name.
                    if (!Directory.Exists(dir + i.ToString()))
                    {
                        dir += i.ToString();
                        break;
                    }
                }
                // Extracts the whole archive into the new folder. A failure throws into the catch
                // below, and the temporary folder is still removed afterwards.
                ZipFile.ExtractToDirectory(filePathAndName, dir);
                // (2)次に、ディレクトリの下から展開されたファイルと目的ファイル（コピー先）を調べる
                //   展開されたファイルのうち先頭の1個のみを対象とする
                string searchFilePath = dir;
                // Only the first top-level file returned by GetFiles is used. directoryPath is
                // reused as the destination path: the archive's folder plus that entry's base name
                // with .xml. For example, entry a.txt inside C:\D\p.zpj gives C:\D\a.xml.
                DirectoryInfo di = new DirectoryInfo(dir);
                foreach (FileInfo fi in di.GetFiles())
                {
                    // 展開ファイル
                    searchFilePath += "\\" + fi.Name;
                    // (3)コピー先は "C:\Directory\Dir1\ABC_20170101_120000.xml" とする
                    directoryPath = directoryPath + "\\" + Path.GetFileNameWithoutExtension(fi.Name) + ".xml";
                    break;
                }
                // プロジェクトファイル名
                string projName = Path.GetFileNameWithoutExtension(filePathAndName);
                    
                // (3)同名ファイルの有無を確認し、ある場合は上書きするか確認
                if (File.Exists(directoryPath))
                {
                    // projName, the archive's base name, replaces the '%s' placeholder in both
                    // messages. On Yes, the existing file is deleted and then replaced by the
                    // copy. On No, ret becomes false, nothing is copied, and ReadProjectFile skips
                    // loading.
                    if (MessageBox.Show(Main.DisplayString.GetMessage(MessageId.SAME_OVERWRITED_FALE).Replace("'%s'", projName), Main.ThisProductName, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        File.Delete(directoryPath);
                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    // When no destination exists yet, the completion message is shown before the
                    // copy below runs.
                    MessageBox.Show(Main.DisplayString.GetMessage(MessageId.FILE_EXTRACTION_COMPLETED).Replace("'%s'", projName), Main.ThisProductName);
                }
                if (ret)
                {
                    // Copies the extracted file out of the temporary folder, because that folder
                    // is deleted below. The returned path then points at this copy, which is what
                    // gets loaded as XML.
                    File.Copy(searchFilePath, directoryPath, true);
                    // 入出力のファイル名を上書き
                    newProjectFilePathAndName = directoryPath;
                }
                else
                {
                    newProjectFilePathAndName = filePathAndName;
                }
            }
            catch (Exception ex)
            {
                // On an exception the caller receives the archive path and keeps the ret value it
                // had before.
                newProjectFilePathAndName = filePathAndName;
                MessageBox.Show(ex.Message);
            }
            // (4)途中で失敗しても一時展開ディレクトリ削除
            if (Directory.Exists(dir))
            {
                // The recursive delete runs after success, refusal or exception alike. Of the
                // extracted content, only the copied .xml remains.
                Directory.Delete(dir, true);
            }
            return ret;
        }

        // XmlDocumentを走査して、項目に合わせてメンバ変数に格納する
        private bool ReadProjectXml(XmlDocument xmlDoc)
        {
            if (xmlDoc == null) {
                return false;
            }

            bool ret = true;
            // The document must have a ZealProject root element. Its direct children are walked
            // one sibling at a time, and unknown elements are skipped.
            XmlNode node1 = xmlDoc.SelectNodes("ZealProject").Item(0).FirstChild;

            // Reset before the walk, so a file without a Version element is treated as version 0
            // with the old color order. Version becomes known only once its element has been
            // passed. Colors in Device elements placed before Version are therefore decoded as
            // version 0; the writer always puts Version first.
            Version = 0;
            while (node1 != null && ret != false)
            {
                string name1 = node1.Name;

                switch (name1)
                {
                    case "Version":
                        int version;
                        // Text that is not a number parses to 0.
                        int.TryParse(node1.InnerText, out version);
                        Version = version;
                        break;

                    case "LocaleId":
                        // Stored here, then copied into Main.CurrentMode by ReadProject once the
                        // whole read succeeds.
                        LocaleId = node1.InnerText;
                        break;

                    case "Device":
                        // Scans the Device element's children for the first DeviceKind of 1 or 2
                        // and hands the whole Device element to the matching reader. Other kinds
                        // are ignored and the scan continues. A Device element without a usable
                        // DeviceKind is skipped entirely.
                        bool exitLoop = false;
                        foreach (XmlNode node2 in node1.ChildNodes)
                        {
                            if (node2.Name == "DeviceKind")
                            {
                                int deviceKind;
                                int.TryParse(node2.InnerText, out deviceKind);
                                switch (deviceKind)
                                {
                                    case 1:
                                        // マスタ機器情報
                                        MasterDevice.DeviceKind = deviceKind;
                                        GetMasterDeviceXml(node1);
                                        exitLoop = true;
                                        break;

                                    case 2:
                                        // スレーブ機器情報
                                        SlaveDevice.DeviceKind = deviceKind;
                                        GetSlaveDeviceXml(node1);
                                        exitLoop = true;
                                        break;

                                    default:
                                        //マスタとスレーブ以外を読んだ
                                        break;
                                }
                            }
                            if (exitLoop)
                            {
                                break;
                            }
                        }
                        break;

                    default:
                        //何かわからないデータを読んだ
                        break;
                }
                // Moves to the next top-level element; the loop ends after the last sibling.
                node1 = node1.NextSibling;
            }

            // Sets the index that the next new project uses for its master profile, based on
            // marker substrings in the device name just read. The checks run in order, so a later
            // match overwrites an earlier one. If nothing matches, the index keeps its previous
            // value.
            if (MasterDevice.DeviceName.IndexOf("MELSEC") >= 0)
            {
                Main.MasterDeviceNumOfNewProject = 0;
            }
            if (MasterDevice.DeviceName.IndexOf("SYSMAC") >= 0)
            {
                Main.MasterDeviceNumOfNewProject = 1;
            }
            if (MasterDevice.DeviceName.IndexOf("FA-M3") >= 0)
            {
                Main.MasterDeviceNumOfNewProject = 2;
            }
            // Same scheme for the slave profile index, tested against the slave device name read
            // from the file.
            if (SlaveDevice.DeviceName.IndexOf("Z-COM") >= 0)
            {
                Main.SlaveDeviceNumOfNewProject = 0;
            }
            if (SlaveDevice.DeviceName.IndexOf("COM-ML") >= 0)
            {
                Main.SlaveDeviceNumOfNewProject = 1;
            }
            if (SlaveDevice.DeviceName.IndexOf("COM-ME") >= 0)
            {
                Main.SlaveDeviceNumOfNewProject = 2;
            }
            return ret;
        }

        /// <summary>
        /// Copies the children of the master Device element into MasterDevice. DeviceKind was
        /// already set by the caller and falls to the default case here. Catalog items and register
        /// entries are appended to the lists the object already holds.
        /// </summary>
        private void GetMasterDeviceXml(XmlNode node1)
        {
            foreach (XmlNode node2 in node1.ChildNodes)
            {
                string innerxml2 = node2.InnerText;
                string name2 = node2.Name;

                switch (name2)
                {
                    case "AddressMessage":
                        MasterDevice.AddressMessage = innerxml2;
                        break;

                    case "DeviceName":
                        MasterDevice.DeviceName = innerxml2;
                        break;

                    case "ImageFileName":
                        MasterDevice.ImageFileName = innerxml2;
                        break;

                    case "RestMessage":
                        MasterDevice.RestMessage = innerxml2;
                        break;

                    case "ItemCatalogTabPages":
                        GetMasterItemCatalogTabPages(node2);
                        break;

                    // For the master my-page only the tab page name is read; the writer stores no
                    // items under it.
                    case "MyPage":
                        foreach (XmlNode node3 in node2.ChildNodes)
                        {
                            if (node3.Name == "TabPageName")
                            {
                                MasterDevice.MyPage.TabPageName = node3.InnerText;
                            }
                        }
                        break;

                    // Each RegisterInfos element is a direct child of Device, so this runs once
                    // per register and each call appends one entry.
                    case "RegisterInfos":
                        GetMasterRegisterInfos(node2);
                        break;

                    default:
                        //今のところなし
                        break;
                }
            }
        }

        /// <summary>
        /// Items are ItemCatalogUserInfos siblings of TabPageName inside ItemCatalogTabPages, and
        /// each one becomes one appended item.
        /// </summary>
        private void GetMasterItemCatalogTabPages(XmlNode node2)
        {
            foreach (XmlNode node3 in node2.ChildNodes)
            {
                string innerxml3 = node3.InnerText;
                switch (node3.Name)
                {
                    case "TabPageName":
                        MasterDevice.ItemCatalogTabPages.TabPageName = innerxml3;
                        break;

                    case "ItemCatalogUserInfos":
                        GetMasterItemCatalogUserInfos(node3);
                        break;
                }
            }
        }

        /// <summary>
        /// Starts from the constructor defaults, overrides whatever the element supplies and
        /// appends the result. Colors go through GetColorCode, so the file's Version decides the
        /// channel order.
        /// </summary>
        private void GetMasterItemCatalogUserInfos(XmlNode node3)
        {
            int val;
            CMasterDevice.CItemCatalogUserInfos item = new CMasterDevice.CItemCatalogUserInfos();
            foreach (XmlNode node4 in node3.ChildNodes)
            {
                String innerxml4 = node4.InnerText;
                switch (node4.Name)
                {
                    case "OriginalTabPageName":
                        item.OriginalTabPageName = innerxml4;
                        break;

                    case "UserItemName":
                        item.UserItemName = innerxml4;
                        break;

                    case "Comment":
                        item.Comment = innerxml4;
                        break;

                    case "FgColor":
                        // A failed parse leaves val at 0, which GetColorCode turns into opaque
                        // black.
                        int.TryParse(innerxml4, out val);
                        item.FgColor = GetColorCode(val);
                        break;

                    case "BgColor":
                        int.TryParse(innerxml4, out val);
                        item.BgColor = GetColorCode(val);
                        break;

                    case "InternalInfo":
                        item = GetMasterInternalInfo(node4, item);
                        break;

                    default:
                        //今のところなし
                        break;
                }
            }
            MasterDevice.ItemCatalogTabPages.ItemCatalogUserInfos.Add(item);
        }

        /// <summary>
        /// Fills the InternalInfo of the given item in place and returns the same object. Unknown
        /// child names are ignored, and missing ones keep their current values.
        /// </summary>
        private CMasterDevice.CItemCatalogUserInfos GetMasterInternalInfo(XmlNode node4, CMasterDevice.CItemCatalogUserInfos item3)
        {
            foreach (XmlNode node5 in node4.ChildNodes)
            {
                int val;
                string innerxml5 = node5.InnerText;
                switch (node5.Name)
                {
                    case "ItemName":
                        item3.InternalInfo.ItemName = innerxml5;
                        break;

                    case "IdName":
                        item3.InternalInfo.IdName = innerxml5;
                        break;

                    case "DefaultComment":
                        item3.InternalInfo.DefaultComment = innerxml5;
                        break;

                    case "ModbusId":
                        item3.InternalInfo.ModbusId = innerxml5;
                        break;

                    case "CommAttribute":
                        int.TryParse(innerxml5, out val);
                        item3.InternalInfo.CommAttribute = val;
                        break;

                    case "NotAutoUpdateFlag":
                        int.TryParse(innerxml5, out val);
                        item3.InternalInfo.NotAutoUpdateFlag = val;
                        break;

                    case "MaxDataCount":
                        int.TryParse(innerxml5, out val);
                        item3.InternalInfo.MaxDataCount = val;
                        break;

                    case "InternalId":
                        int.TryParse(innerxml5, out val);
                        item3.InternalInfo.InternalId = val;
                        break;

                    case "FixedChannelNumber":
                        int.TryParse(innerxml5, out val);
                        item3.InternalInfo.FixedChannelNumber = val;
                        break;

                    case "DefaultFgColor":
                        int.TryParse(innerxml5, out val);
                        item3.InternalInfo.DefaultFgColor = GetColorCode(val);
                        break;

                    case "DefaultBgColor":
                        int.TryParse(innerxml5, out val);
                        item3.InternalInfo.DefaultBgColor = GetColorCode(val);
                        break;

                    default:
                        //よくわからないデータ
                        break;
                }
            }
            return item3;
        }

        /// <summary>
        /// Builds one CRegisterInfos per element and appends it to MasterDevice.RegisterInfos.
        /// Addresses stay as text, exactly as the writer stored them after trimming leading zeros.
        /// </summary>
        private void GetMasterRegisterInfos(XmlNode node2)
        {
            int val;
            CMasterDevice.CRegisterInfos infos = new CMasterDevice.CRegisterInfos();
            foreach (XmlNode node3 in node2.ChildNodes)
            {
                string innerxml3 = node3.InnerText;
                switch (node3.Name)
                {
                    case "ReservedFlag":
                        infos.ReservedFlag = innerxml3;
                        break;

                    case "Radix":
                        int.TryParse(innerxml3, out val);
                        // Only 10 and 16 are accepted. Anything else, including unparsable text
                        // (which parses to 0), keeps the constructor default of 10.
                        if (val == 10 || val == 16)
                        {
                            infos.Radix = val;
                        }
                        break;

                    case "RegisterName":
                        infos.RegisterName = innerxml3;
                        break;

                    case "RegisterRecognizeNumber":
                        int.TryParse(innerxml3, out val);
                        infos.RegisterRecognizeNumber = val;
                        break;

                    case "StartAddress":
                        infos.StartAddress = innerxml3;
                        break;

                    case "EndAddress":
                        infos.EndAddress = innerxml3;
                        break;

                    case "RegisterMapItemInfos":
                        // StartCh is not set by the map item constructor, so a missing, zero or
                        // negative StartCh is raised to 1. For example, an absent element or 0
                        // gives 1, while 5 stays 5.
                        CMasterDevice.CRegisterInfos.CRegisterMapItemInfos item = new CMasterDevice.CRegisterInfos.CRegisterMapItemInfos();
                        item = GetMasterRegisterMapItemInfos(node3, item);
                        if (item.StartCh < 1)
                        {
                            item.StartCh = 1;
                        }
                        infos.RegisterMapItemInfos.Add(item);
                        break;

                    default:
                        //よくわからないデータ
                        break;
                }
            }
            MasterDevice.RegisterInfos.Add(infos);
        }

        /// <summary>
        /// Fills the map item in place and returns it. RegisterRecognizeNumber is kept as text
        /// here, unlike the integer field on CRegisterInfos.
        /// </summary>
        private CMasterDevice.CRegisterInfos.CRegisterMapItemInfos GetMasterRegisterMapItemInfos(XmlNode node3,
                                                                                                 CMasterDevice.CRegisterInfos.CRegisterMapItemInfos item3)
        {
            int val;
            foreach (XmlNode node4 in node3.ChildNodes)
            {
                string innerxml4 = node4.InnerText;
                switch (node4.Name)
                {
                    case "RegisterName":
                        item3.RegisterName = innerxml4;
                        break;

                    case "RegisterRecognizeNumber":
                        item3.RegisterRecognizeNumber = innerxml4;
                        break;

                    case "StartAddress":
                        item3.StartAddress = innerxml4;
                        break;

                    case "Count":
                        int.TryParse(innerxml4, out val);
                        item3.Count = val;
                        break;

                    case "DeviceName":
                        item3.DeviceName = innerxml4;
                        break;

                    case "DeviceAddress":
                        int.TryParse(innerxml4, out val);
                        item3.DeviceAddress = val;
                        break;

                    case "AddressMessage":
                        item3.AddressMessage = innerxml4;
                        break;

                    case "ItemName":
                        item3.ItemName = innerxml4;
                        break;

                    case "StartCh":
                        int.TryParse(innerxml4, out val);
                        item3.StartCh = val;
                        break;

                    case "CommAttribute":
                        int.TryParse(innerxml4, out val);
                        item3.CommAttribute = val;
                        break;

                    case "NotAutoUpdateFlag":
                        int.TryParse(innerxml4, out val);
                        item3.NotAutoUpdateFlag = val;
                        break;

                    case "Comment":
                        item3.Comment = innerxml4;
                        break;

                    case "FgColor":
                        int.TryParse(innerxml4, out val);
                        item3.FgColor = GetColorCode(val);
                        break;

                    case "BgColor":
                        int.TryParse(innerxml4, out val);
                        item3.BgColor = GetColorCode(val);
                        break;

                    case "ItemCatalogUserInfoCopy":
                        // The nested snapshot of a catalog item is read into
                        // ItemCatalogUserInfoCopy by the overloads that take the map item.
                        item3 = GetMasterItemCatalogUserInfoCopy(node4, item3);
                        break;

                    default:
                        //よくわからないデータ
                        break;
                }
            }
            return item3;
        }

        private CMasterDevice.CRegisterInfos.CRegisterMapItemInfos GetMasterItemCatalogUserInfoCopy(XmlNode node4,
                                                                                                    CMasterDevice.CRegisterInfos.CRegisterMapItemInfos item3)
        {
            int val;
            foreach (XmlNode node5 in node4.ChildNodes)
            {
                string innerxml5 = node5.InnerText;
                switch (node5.Name)
                {
                    case "OriginalTabPageName":
                        item3.ItemCatalogUserInfoCopy.OriginalTabPageName = innerxml5;
                        break;

                    case "UserItemName":
                        item3.ItemCatalogUserInfoCopy.UserItemName = innerxml5;
                        break;

                    case "Comment":
                        item3.ItemCatalogUserInfoCopy.Comment = innerxml5;
                        break;

                    case "FgColor":
                        int.TryParse(innerxml5, out val);
                        item3.ItemCatalogUserInfoCopy.FgColor = GetColorCode(val);
                        break;

                    case "BgColor":
                        int.TryParse(innerxml5, out val);
                        item3.ItemCatalogUserInfoCopy.BgColor = GetColorCode(val);
                        break;

                    case "InternalInfo":
                        // The call resolves to the overload taking the map item, which writes into
                        // ItemCatalogUserInfoCopy.InternalInfo of the same object, so the ignored
                        // return value loses nothing.
                        GetMasterInternalInfo(node5, item3);
                        break;

                    default:
                        //よくわからないデータ
                        break;
                }
            }
            return item3;
        }

        /// <summary>
        /// Uses the same element names as the catalog item reader, but writes every field into the
        /// map item's ItemCatalogUserInfoCopy.InternalInfo.
        /// </summary>
        private CMasterDevice.CRegisterInfos.CRegisterMapItemInfos GetMasterInternalInfo(XmlNode node5,
                                                                                         CMasterDevice.CRegisterInfos.CRegisterMapItemInfos item3)
        {
            int val;
            foreach (XmlNode node6 in node5.ChildNodes)
            {
                string innerxml6 = node6.InnerText;
                switch (node6.Name)
                {
                    case "ItemName":
                        item3.ItemCatalogUserInfoCopy.InternalInfo.ItemName = innerxml6;
                        break;

                    case "IdName":
                        item3.ItemCatalogUserInfoCopy.InternalInfo.IdName = innerxml6;
                        break;

                    case "DefaultComment":
                        item3.ItemCatalogUserInfoCopy.InternalInfo.DefaultComment = innerxml6;
                        break;

                    case "ModbusId":
                        item3.ItemCatalogUserInfoCopy.InternalInfo.ModbusId = innerxml6;
                        break;

                    case "CommAttribute":
                        int.TryParse(innerxml6, out val);
                        item3.ItemCatalogUserInfoCopy.InternalInfo.CommAttribute = val;
                        break;

                    case "NotAutoUpdateFlag":
                        int.TryParse(innerxml6, out val);
                        item3.ItemCatalogUserInfoCopy.InternalInfo.NotAutoUpdateFlag = val;
                        break;

                    case "MaxDataCount":
                        int.TryParse(innerxml6, out val);
                        item3.ItemCatalogUserInfoCopy.InternalInfo.MaxDataCount = val;
                        break;

                    case "InternalId":
                        int.TryParse(innerxml6, out val);
                        item3.ItemCatalogUserInfoCopy.InternalInfo.InternalId = val;
                        break;

                    case "FixedChannelNumber":
                        int.TryParse(innerxml6, out val);
                        item3.ItemCatalogUserInfoCopy.InternalInfo.FixedChannelNumber = val;
                        break;

                    case "DefaultFgColor":
                        int.TryParse(innerxml6, out val);
                        item3.ItemCatalogUserInfoCopy.InternalInfo.DefaultFgColor = GetColorCode(val);
                        break;

                    case "DefaultBgColor":
                        int.TryParse(innerxml6, out val);
                        item3.ItemCatalogUserInfoCopy.InternalInfo.DefaultBgColor = GetColorCode(val);
                        break;

                    default:
                        //よくわからないデータ
                        break;
                }
            }
            return item3;
        }

        /// <summary>
        /// Copies the children of the slave Device element into SlaveDevice. Unrecognized names,
        /// including DeviceKind, are ignored. Integer fields that fail to parse are stored as 0.
        /// </summary>
        private void GetSlaveDeviceXml(XmlNode node1)
        {
            int val;
            foreach (XmlNode node2 in node1.ChildNodes)
            {
                string innerxml2 = node2.InnerText;
                string name2 = node2.Name;

                switch (name2)
                {
                    case "AddressMessage":
                        SlaveDevice.AddressMessage = innerxml2;
                        break;

                    case "DeviceAddress":
                        int.TryParse(innerxml2, out val);
                        SlaveDevice.DeviceAddress = val;
                        break;

                    case "EnableAddressBiasFlag":
                        int.TryParse(innerxml2, out val);
                        SlaveDevice.EnableAddressBiasFlag = val;
                        break;

                    case "AddressBiasValue":
                        SlaveDevice.AddressBiasValue = innerxml2;
                        break;

                    case "SystemDataRegisterAddress":
                        SlaveDevice.SystemDataRegisterAddress = innerxml2;
                        break;

                    case "SystemDataRegisterRecognizeNumber":
                        int.TryParse(innerxml2, out val);
                        SlaveDevice.SystemDataRegisterRecognizeNumber = val;
                        break;

                    case "DeviceName":
                        SlaveDevice.DeviceName = innerxml2;
                        break;

                    case "ImageFileName":
                        // When the stored image name ends with the 17-character old bitmap name,
                        // that suffix is replaced by the current bitmap name, and any path in
                        // front of it is kept. Shorter or different names are stored unchanged.
                        if (innerxml2.Length >= 17 && innerxml2.Substring(innerxml2.Length - 17) == "SRZ_48x48_256.bmp")
                        {
                            SlaveDevice.ImageFileName = innerxml2.Substring(0, innerxml2.Length - 17) + "Z-COM_48x48_256.bmp";
                        }
                        else
                        {
                            SlaveDevice.ImageFileName = innerxml2;
                        }
                        break;

                    case "RestMessage":
                        SlaveDevice.RestMessage = innerxml2;
                        break;

                    case "ItemCatalogTabPages":
                    // Both element kinds become new tab pages appended in file order. Because the
                    // writer emits MyPage after all ItemCatalogTabPages, the my-page ends up as
                    // the last list entry again.
                    case "MyPage":
                        GetSlaveItemCatalogTabPages(node2);
                        break;

                    case "PLCGroupData":
                        GetSlavePLCGroupData(node2);
                        break;

                    default:
                        //対象外の情報は無視
                        break;
                }
            }
        }

        private void GetSlaveItemCatalogTabPages(XmlNode node2)
        {
             // Creates a new page per element, collects its items, then appends the page to
             // SlaveDevice.ItemCatalogTabPages.
             CMasterDevice.CItemCatalogTabPages catalog = new CMasterDevice.CItemCatalogTabPages();
            foreach (XmlNode node3 in node2.ChildNodes)
            {
                switch (node3.Name)
                {
                    case "TabPageName":
                        catalog.TabPageName = node3.InnerText;
                        break;

                    case "ItemCatalogUserInfos":
                        catalog = GetSlaveItemCatalogUserInfos(node3, catalog);
                        break;
                }
            }

            SlaveDevice.ItemCatalogTabPages.Add(catalog);
        }

        /// <summary>
        /// Builds one item from the defaults plus the element's values, appends it to the given
        /// page, and returns that same page.
        /// </summary>
        private CMasterDevice.CItemCatalogTabPages GetSlaveItemCatalogUserInfos(XmlNode node3, CMasterDevice.CItemCatalogTabPages item2)
        {
            CMasterDevice.CItemCatalogUserInfos item = new CMasterDevice.CItemCatalogUserInfos();
            int innerint3;
            foreach (XmlNode node4 in node3.ChildNodes)
            {
                string innerxml4 = node4.InnerText;
                switch (node4.Name)
                {
                    case "OriginalTabPageName":
                        item.OriginalTabPageName = innerxml4;
                        break;

                    case "UserItemName":
                        item.UserItemName = innerxml4;
                        break;

                    case "Comment":
                        item.Comment = innerxml4;
                        break;

                    case "FgColor":
                        int.TryParse(innerxml4, out innerint3);
                        item.FgColor = GetColorCode(innerint3);
                        break;

                    case "BgColor":
                        int.TryParse(innerxml4, out innerint3);
                        item.BgColor = GetColorCode(innerint3);
                        break;

                    case "InternalInfo":
                        item = GetSlaveInternalInfo(node4, item);
                        break;

                    default:
                        //対象外の情報は無視
                        break;
                }
            }
            item2.ItemCatalogUserInfos.Add(item);
            return item2;
        }

        /// <summary>
        /// Fills the item's InternalInfo in place and returns it. Missing children keep the
        /// constructor defaults, and numbers that fail to parse become 0.
        /// </summary>
        private CMasterDevice.CItemCatalogUserInfos GetSlaveInternalInfo(XmlNode node4, CMasterDevice.CItemCatalogUserInfos item3)
        {
            int innerint4;
            foreach (XmlNode node5 in node4.ChildNodes)
            {
                String innerxml5 = node5.InnerText;
                switch (node5.Name)
                {
                    case "ItemName":
                        item3.InternalInfo.ItemName = innerxml5;
                        break;

                    case "IdName":
                        item3.InternalInfo.IdName = innerxml5;
                        break;

                    case "DefaultComment":
                        item3.InternalInfo.DefaultComment = innerxml5;
                        break;

                    case "ModbusId":
                        item3.InternalInfo.ModbusId = innerxml5;
                        break;

                    case "CommAttribute":
                        int.TryParse(innerxml5, out innerint4);
                        item3.InternalInfo.CommAttribute = innerint4;
                        break;

                    case "NotAutoUpdateFlag":
                        int.TryParse(innerxml5, out innerint4);
                        item3.InternalInfo.NotAutoUpdateFlag = innerint4;
                        break;

                    case "MaxDataCount":
                        int.TryParse(innerxml5, out innerint4);
                        item3.InternalInfo.MaxDataCount = innerint4;
                        break;

                    case "InternalId":
                        int.TryParse(innerxml5, out innerint4);
                        item3.InternalInfo.InternalId = innerint4;
                        break;

                    case "FixedChannelNumber":
                        int.TryParse(innerxml5, out innerint4);
                        item3.InternalInfo.FixedChannelNumber = innerint4;
                        break;

                    case "DefaultFgColor":
                        int.TryParse(innerxml5, out innerint4);
                        item3.InternalInfo.DefaultFgColor = GetColorCode(innerint4);
                        break;

                    case "DefaultBgColor":
                        int.TryParse(innerxml5, out innerint4);
                        item3.InternalInfo.DefaultBgColor = GetColorCode(innerint4);
                        break;

                    default:
                        //対象外の情報は無視
                        break;
                }
            }
            return item3;
        }

        private void GetSlavePLCGroupData(XmlNode node2)
        {
            foreach (XmlNode node3 in node2.ChildNodes)
            {
                // Child names carry a 1-based slot number after "Data": Data1 fills Data[0] and
                // Data128 fills Data[127]. A number outside 1 to 128, or one that fails to parse
                // (giving 0), is skipped.
                if (node3.Name.Substring(0, 4) == "Data")
                {
                    int index;
                    int.TryParse(node3.Name.Substring(4), out index);
                    if (1 <= index && index <= GROUP_COUNT_128)
                    {
                        GetSlaveData(node3, (index - 1));
                    }
                }
            }
        }

        private void GetSlaveData(XmlNode node3, int index)
        {
            int innerint3;
            foreach (XmlNode node4 in node3.ChildNodes)
            {
                // Every child's text is parsed before dispatch, so a recognized field with
                // non-numeric text is stored as 0. Fields absent from the file keep their current
                // values.
                int.TryParse(node4.InnerText, out innerint3);
                switch (node4.Name)
                {
                    case "stat_modsel":
                        SlaveDevice.PLCGroupData.Data[index].stat_modsel = innerint3;
                        break;

                    case "stat_reghead":
                        SlaveDevice.PLCGroupData.Data[index].stat_reghead = innerint3;
                        break;

                    case "stat_regadd":
                        SlaveDevice.PLCGroupData.Data[index].stat_regadd = innerint3;
                        break;

                    case "setb_modsel":
                        SlaveDevice.PLCGroupData.Data[index].setb_modsel = innerint3;
                        break;

                    case "setb_reghead":
                        SlaveDevice.PLCGroupData.Data[index].setb_reghead = innerint3;
                        break;

                    case "setb_regadd":
                        SlaveDevice.PLCGroupData.Data[index].setb_regadd = innerint3;
                        break;

                    case "setb_regbit":
                        SlaveDevice.PLCGroupData.Data[index].setb_regbit = innerint3;
                        break;

                    case "monb_modsel":
                        SlaveDevice.PLCGroupData.Data[index].monb_modsel = innerint3;
                        break;

                    case "monb_reghead":
                        SlaveDevice.PLCGroupData.Data[index].monb_reghead = innerint3;
                        break;

                    case "monb_regadd":
                        SlaveDevice.PLCGroupData.Data[index].monb_regadd = innerint3;
                        break;

                    case "monb_regbit":
                        SlaveDevice.PLCGroupData.Data[index].monb_regbit = innerint3;
                        break;

                    default:
                        //対象外の情報は無視
                        break;
                }
            }
        }

        /// <summary>
        /// Turns a stored 24-bit integer into an opaque color, using the Version already read from
        /// the file.
        /// </summary>
        private Color GetColorCode(int code)
        {
            // FromArgb(int) reads the value as ARGB, and the outer call forces alpha to 255. For
            // version 2 and later, 255 (0x0000FF) is blue. For older files, red and blue are
            // swapped, so the same 255 becomes red (R 255, G 0, B 0).
            Color color = Color.FromArgb(0xFF, Color.FromArgb(code));
            if (Version < 2)
            {
                color = Color.FromArgb((int)color.A, (int)color.B, (int)color.G, (int)color.R);
            }
            return color;
        }

        // 現在のSlaveDeviceProfileを取得
        public CSlaveDeviceProfile.CDevice GetCurrentSlaveDeviceProfile()
        {
            // Looks the profile up by the slave device name currently stored on Main.ZealProject.
            return GetSlaveDeviceProfile(Main.ZealProject.SlaveDevice.DeviceName);
        }
        // 指定したデバイス名のSlaveDeviceProfileを返す
        public CSlaveDeviceProfile.CDevice GetSlaveDeviceProfile(string deviceName)
        {
            // Substring match: the first profile whose DeviceName appears anywhere inside
            // deviceName wins. This is how the combined "kind name" string from
            // CreateProjectSlaveDevice still finds its profile. Profile order matters when one
            // profile name contains another. With no match, profile 0 is returned.
            for (int i = 0; i < Main.SlaveDeviceProfile.Device.Count; i++) {
                if (deviceName.IndexOf(Main.SlaveDeviceProfile.Device[i].DeviceName) != -1) {
                    return Main.SlaveDeviceProfile.Device[i];
                }
            }
            return Main.SlaveDeviceProfile.Device[0];
        }

        // Fileに書き込む
        public bool WriteProjectFile(string filePathAndName)
        {
            // A fresh document on every save, so nodes from an earlier read or write never end up
            // in the output.
            ProjectXml = new XmlDocument();

            bool ret = WriteProjectXml(ProjectXml);
            if (ret) {
                try
                {
                    // Save exceptions, such as an unwritable path, become false. ProjectXml still
                    // holds the document that was built.
                    ProjectXml.Save(filePathAndName);
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        // XmlDocumentを作成する
        private bool WriteProjectXml(XmlDocument xmlDoc)
        {
            // Returns false only for a null document; otherwise building the XML always reports
            // true.
            if (xmlDoc == null) {
                return false;
            }

            bool ret = true;

            // xmlヘッダ情報の生成
            XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // The layout is a UTF-8 declaration, then the ZealProject root containing Version,
            // LocaleId and two Device elements, master first. The reader relies on Version coming
            // before the Devices for color decoding.
            xmlDoc.AppendChild(declaration);
            XmlNode xmlNode = xmlDoc.CreateElement("ZealProject"); // ルートノード
            xmlDoc.AppendChild(xmlNode);

            XmlElement element1 = xmlDoc.CreateElement("Version"); // バージョン情報
            // Always the current version, so the colors written below in ToArgb order are read
            // back without the red-blue swap.
            element1.InnerText = CURRENT_VERSION.ToString();
            xmlNode.AppendChild(element1);

            element1 = xmlDoc.CreateElement("LocaleId"); // ロケールID
            element1.InnerText = LocaleId;
            xmlNode.AppendChild(element1);

            element1 = xmlDoc.CreateElement("Device"); // マスタ機器情報
            xmlNode.AppendChild(element1);
            SetMasterDeviceXml(xmlDoc, element1);

            element1 = xmlDoc.CreateElement("Device"); // スレーブ機器情報
            xmlNode.AppendChild(element1);
            SetSlaveDeviceXml(xmlDoc, element1);

            return ret;
        }

        private void SetMasterDeviceXml(XmlDocument xmlDoc, XmlNode node1)
        {
            XmlElement outerElement; // xmlタグ作成用
            // DeviceKind is the first child, so ReadProjectXml's scan finds it immediately and
            // routes this element to the master reader.
            outerElement = xmlDoc.CreateElement("DeviceKind"); // デバイス区分
            outerElement.InnerText = 1.ToString();
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("AddressMessage"); // メッセージ
            // Empty strings leave the element without content; reading it back with InnerText
            // still yields an empty string.
            if (MasterDevice.AddressMessage != "")
            {
                outerElement.InnerText = MasterDevice.AddressMessage;
            }
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("DeviceName"); // デバイス名
            outerElement.InnerText = MasterDevice.DeviceName;
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("ImageFileName"); // 機器画像ファイル名
            outerElement.InnerText = MasterDevice.ImageFileName;
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("RestMessage"); // 休止時間帯
            if (MasterDevice.RestMessage != "")
            {
                outerElement.InnerText = MasterDevice.RestMessage;
            }
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("ItemCatalogTabPages"); // タブ情報
            node1.AppendChild(outerElement);
            SetMasterItemCatalogTabPages(xmlDoc, outerElement);

            outerElement = xmlDoc.CreateElement("MyPage"); // マイページ情報
            node1.AppendChild(outerElement);
            XmlElement myPageElement = xmlDoc.CreateElement("TabPageName"); // 項目・種別
            if (MasterDevice.MyPage.TabPageName != "")
            {
                myPageElement.InnerText = MasterDevice.MyPage.TabPageName;
            }
            outerElement.AppendChild(myPageElement);

            // Register entries are placed under the Device element itself (node1), one
            // RegisterInfos element each, after MyPage. The MyPage element passed in is replaced
            // inside the callee before it is used.
            SetMasterRegisterInfos(xmlDoc, node1, outerElement); // レジスタ情報
        }

        private void SetMasterItemCatalogTabPages(XmlDocument xmlDoc, XmlNode node2)
        {
            XmlElement element4 = xmlDoc.CreateElement("TabPageName");
            element4.InnerText = MasterDevice.ItemCatalogTabPages.TabPageName;
            node2.AppendChild(element4);

            // Item elements are appended to ItemCatalogTabPages after its TabPageName, the layout
            // GetMasterItemCatalogTabPages reads back.
            SetMasterItemCatalogUserInfos(xmlDoc, node2, element4);
        }

        private void SetMasterItemCatalogUserInfos(XmlDocument xmlDoc, XmlNode node2, XmlNode node3)
        {
             // Walks the master catalog reached through Main.ZealProject and creates one
             // ItemCatalogUserInfos element per item. The node3 argument is overwritten on each
             // pass, so its incoming value is never used.
             foreach (CMasterDevice.CItemCatalogUserInfos item in Main.ZealProject.MasterDevice.ItemCatalogTabPages.ItemCatalogUserInfos)
            {
                node3 = xmlDoc.CreateElement("ItemCatalogUserInfos");
                node2.AppendChild(node3);             

                XmlElement element4 = xmlDoc.CreateElement("OriginalTabPageName");
                element4.InnerText = item.OriginalTabPageName;
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("UserItemName");
                if (item.UserItemName != "")
                {
                    element4.InnerText = item.UserItemName;
                }
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("Comment");
                if (item.Comment != "")
                {
                    element4.InnerText = item.Comment;
                }
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("FgColor");
                // The mask drops alpha. For example, Color.Red (ARGB 0xFFFF0000) is written as
                // 16711680 (0xFF0000), which GetColorCode turns back into red under version 2.
                element4.InnerText = (item.FgColor.ToArgb() & 0xFFFFFF).ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("BgColor");
                element4.InnerText = (item.BgColor.ToArgb() & 0xFFFFFF).ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("InternalInfo");
                node3.AppendChild(element4);
                SetMasterInternalInfo(xmlDoc, element4, item);
            }
        }

        /// <summary>
        /// Writes every internal field, with empty ID and comment text as empty elements. Integers
        /// are written in decimal, so defaults like 0xFFFF appear as 65535.
        /// </summary>
        private void SetMasterInternalInfo(XmlDocument xmlDoc, XmlNode node4, CMasterDevice.CItemCatalogUserInfos item3)
        {
            XmlElement element5 = xmlDoc.CreateElement("ItemName");
            element5.InnerText = item3.InternalInfo.ItemName;
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("IdName");
            if (item3.InternalInfo.IdName != "")
            {
                element5.InnerText = item3.InternalInfo.IdName;
            }
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("DefaultComment");
            if (item3.InternalInfo.DefaultComment != "")
            {
                element5.InnerText = item3.InternalInfo.DefaultComment;
            }
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("ModbusId");
            element5.InnerText = item3.InternalInfo.ModbusId;
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("CommAttribute");
            element5.InnerText = item3.InternalInfo.CommAttribute.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("NotAutoUpdateFlag");
            element5.InnerText = item3.InternalInfo.NotAutoUpdateFlag.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("MaxDataCount");
            element5.InnerText = item3.InternalInfo.MaxDataCount.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("InternalId");
            element5.InnerText = item3.InternalInfo.InternalId.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("FixedChannelNumber");
            element5.InnerText = item3.InternalInfo.FixedChannelNumber.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("DefaultFgColor");
            element5.InnerText = (item3.InternalInfo.DefaultFgColor.ToArgb() & 0xFFFFFF).ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("DefaultBgColor");
            element5.InnerText = (item3.InternalInfo.DefaultBgColor.ToArgb() & 0xFFFFFF).ToString();
            node4.AppendChild(element5);
        }

        private void SetMasterRegisterInfos(XmlDocument xmlDoc, XmlNode node1, XmlNode node2)
        {
            // One RegisterInfos element per entry, appended to the Device element in list order.
            // The node2 argument is replaced before use.
            foreach (CMasterDevice.CRegisterInfos infos in Main.ZealProject.MasterDevice.RegisterInfos)
            {
                XmlElement element3;
                node2 = xmlDoc.CreateElement("RegisterInfos");
                node1.AppendChild(node2);

                element3 = xmlDoc.CreateElement("ReservedFlag");
                element3.InnerText = infos.ReservedFlag;
                node2.AppendChild(element3);

                element3 = xmlDoc.CreateElement("Radix");
                element3.InnerText = infos.Radix.ToString();
                node2.AppendChild(element3);

                element3 = xmlDoc.CreateElement("RegisterName");
                element3.InnerText = infos.RegisterName;
                node2.AppendChild(element3);

                element3 = xmlDoc.CreateElement("RegisterRecognizeNumber");
                element3.InnerText = infos.RegisterRecognizeNumber.ToString();
                node2.AppendChild(element3);

                element3 = xmlDoc.CreateElement("StartAddress");
                // Leading zeros are trimmed: "000123" becomes "123". An all-zero value such as
                // "0000" trims to empty and is restored to "0", while an empty address stays
                // empty.
                element3.InnerText = infos.StartAddress.TrimStart('0');
                if ((0 < infos.StartAddress.Length) && (element3.InnerText.Length == 0))
                {
                    element3.InnerText = "0";
                }
                node2.AppendChild(element3);

                element3 = xmlDoc.CreateElement("EndAddress");
                element3.InnerText = infos.EndAddress.TrimStart('0');
                if ((0 < infos.EndAddress.Length) && (element3.InnerText.Length == 0))
                {
                    element3.InnerText = "0";
                }
                node2.AppendChild(element3);

                // Map item elements are added only when entries exist, as further children of the
                // same RegisterInfos element.
                if (0 < infos.RegisterMapItemInfos.Count)
                {
                    SetMasterRegisterMapItemInfos(xmlDoc, node2, element3, infos);
                }
            }
        }

        private void SetMasterRegisterMapItemInfos(XmlDocument xmlDoc, XmlNode node2, XmlNode node3, CMasterDevice.CRegisterInfos item2)
        {
            foreach (CMasterDevice.CRegisterInfos.CRegisterMapItemInfos item in item2.RegisterMapItemInfos)
            {
                XmlElement element4;
                // One RegisterMapItemInfos element per map entry. The node3 argument, the
                // EndAddress element, is replaced here and never written to.
                node3 = xmlDoc.CreateElement("RegisterMapItemInfos");
                node2.AppendChild(node3);

                element4 = xmlDoc.CreateElement("RegisterName");
                element4.InnerText = item.RegisterName;
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("RegisterRecognizeNumber");
                element4.InnerText = item.RegisterRecognizeNumber;
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("StartAddress");
                // Same leading-zero rule as the register addresses: "0" or "00" is written as "0".
                element4.InnerText = item.StartAddress.TrimStart('0');
                if ((0 < item.StartAddress.Length) && (element4.InnerText.Length == 0))
                {
                    element4.InnerText = "0";
                }
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("Count");
                element4.InnerText = item.Count.ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("DeviceName");
                element4.InnerText = item.DeviceName;
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("DeviceAddress");
                element4.InnerText = item.DeviceAddress.ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("AddressMessage");
                element4.InnerText = item.AddressMessage;
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("ItemName");
                element4.InnerText = item.ItemName;
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("StartCh");
                element4.InnerText = item.StartCh.ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("CommAttribute");
                element4.InnerText = item.CommAttribute.ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("NotAutoUpdateFlag");
                element4.InnerText = item.NotAutoUpdateFlag.ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("Comment");
                if (item.Comment != "")
                {
                    element4.InnerText = item.Comment;
                }
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("FgColor");
                element4.InnerText = (item.FgColor.ToArgb() & 0xFFFFFF).ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("BgColor");
                element4.InnerText = (item.BgColor.ToArgb() & 0xFFFFFF).ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("ItemCatalogUserInfoCopy");
                node3.AppendChild(element4);
                // The nested catalog item snapshot is written by the overloads that take the map
                // item, mirroring GetMasterItemCatalogUserInfoCopy.
                SetMasterItemCatalogUserInfoCopy(xmlDoc, element4, item);
            }
        }

        private void SetMasterItemCatalogUserInfoCopy(XmlDocument xmlDoc, XmlNode node4, CMasterDevice.CRegisterInfos.CRegisterMapItemInfos item3)
        {
            XmlElement element5 = xmlDoc.CreateElement("OriginalTabPageName");
            element5.InnerText = item3.ItemCatalogUserInfoCopy.OriginalTabPageName;
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("UserItemName");
            if (item3.ItemCatalogUserInfoCopy.UserItemName != "")
            {
                element5.InnerText = item3.ItemCatalogUserInfoCopy.UserItemName;
            }
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("Comment");
            if (item3.ItemCatalogUserInfoCopy.Comment != "")
            {
                element5.InnerText = item3.ItemCatalogUserInfoCopy.Comment;
            }
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("FgColor");
            element5.InnerText = (item3.ItemCatalogUserInfoCopy.FgColor.ToArgb() & 0xFFFFFF).ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("BgColor");
            element5.InnerText = (item3.ItemCatalogUserInfoCopy.BgColor.ToArgb() & 0xFFFFFF).ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("InternalInfo");
            node4.AppendChild(element5);
            // Resolves to the overload taking the map item, which reads from
            // ItemCatalogUserInfoCopy.InternalInfo.
            SetMasterInternalInfo(xmlDoc, element5, item3);
        }

        private void SetMasterInternalInfo(XmlDocument xmlDoc, XmlNode node5, CMasterDevice.CRegisterInfos.CRegisterMapItemInfos item3)
        {
            XmlElement element6 = xmlDoc.CreateElement("ItemName");
            element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.ItemName;
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("IdName");
            if (item3.ItemCatalogUserInfoCopy.InternalInfo.IdName != "")
            {
                element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.IdName;
            }
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("DefaultComment");
            if (item3.ItemCatalogUserInfoCopy.InternalInfo.DefaultComment != "")
            {
                element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.DefaultComment;
            }
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("ModbusId");
            element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.ModbusId;
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("CommAttribute");
            element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.CommAttribute.ToString();
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("NotAutoUpdateFlag");
            element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.NotAutoUpdateFlag.ToString();
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("MaxDataCount");
            element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.MaxDataCount.ToString();
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("InternalId");
            element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.InternalId.ToString();
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("FixedChannelNumber");
            element6.InnerText = item3.ItemCatalogUserInfoCopy.InternalInfo.FixedChannelNumber.ToString();
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("DefaultFgColor");
            element6.InnerText = (item3.ItemCatalogUserInfoCopy.InternalInfo.DefaultFgColor.ToArgb() & 0xFFFFFF).ToString();
            node5.AppendChild(element6);

            element6 = xmlDoc.CreateElement("DefaultBgColor");
            element6.InnerText = (item3.ItemCatalogUserInfoCopy.InternalInfo.DefaultBgColor.ToArgb() & 0xFFFFFF).ToString();
            node5.AppendChild(element6);
        }

        private void SetSlaveDeviceXml(XmlDocument xmlDoc, XmlNode node1)
        {
            XmlElement outerElement; // xmlタグ作成用
            outerElement = xmlDoc.CreateElement("DeviceKind"); // デバイス区分
            // 2 lets ReadProjectXml route this Device element to the slave reader.
            outerElement.InnerText = 2.ToString();
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("AddressMessage"); // メッセージ
            // Unlike the master writer, the slave text fields are written without an emptiness
            // check; empty strings still read back as empty.
            outerElement.InnerText = SlaveDevice.AddressMessage;
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("DeviceAddress"); // デバイスアドレス入力方法
            outerElement.InnerText = SlaveDevice.DeviceAddress.ToString();
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("EnableAddressBiasFlag"); // アドレスオフセット入力におけるコントローラ要求アドレスの表示方法
            outerElement.InnerText = SlaveDevice.EnableAddressBiasFlag.ToString();
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("AddressBiasValue"); // アドレスオフセット入力時のオフセット値
            // Same leading-zero trimming as the register addresses, with an all-zero value kept as
            // "0". The reader stores the trimmed text unchanged.
            outerElement.InnerText = SlaveDevice.AddressBiasValue.TrimStart('0');
            if ((0 < SlaveDevice.AddressBiasValue.Length) && (outerElement.InnerText.Length == 0))
            {
                outerElement.InnerText = "0";
            }
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("SystemDataRegisterAddress"); // システムデータエリアレジスタアドレス
            outerElement.InnerText = SlaveDevice.SystemDataRegisterAddress.TrimStart('0');
            if ((0 < SlaveDevice.SystemDataRegisterAddress.Length) && (outerElement.InnerText.Length == 0))
            {
                outerElement.InnerText = "0";
            }
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("SystemDataRegisterRecognizeNumber"); // システムデータエリアレジスタ名称コード
            outerElement.InnerText = SlaveDevice.SystemDataRegisterRecognizeNumber.ToString();
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("DeviceName"); // デバイス名
            outerElement.InnerText = SlaveDevice.DeviceName;
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("ImageFileName"); // 機器画像ファイル名
            outerElement.InnerText = SlaveDevice.ImageFileName;
            node1.AppendChild(outerElement);

            outerElement = xmlDoc.CreateElement("RestMessage"); // 休止時間帯
            outerElement.InnerText = SlaveDevice.RestMessage;
            node1.AppendChild(outerElement);

            // Tab pages follow RestMessage, and PLCGroupData closes the Device element.
            SetSlaveItemCatalogTabPages(xmlDoc, node1, outerElement);

            outerElement = xmlDoc.CreateElement("PLCGroupData");
            node1.AppendChild(outerElement);
            SetSlavePLCGroupData(xmlDoc, outerElement);
        }

        private void SetSlaveItemCatalogTabPages(XmlDocument xmlDoc, XmlNode node1, XmlNode node2)
        {
            // All pages except the last are written as ItemCatalogTabPages, and the last is
            // written as MyPage. With a single page, that page becomes MyPage; an empty list
            // writes no page elements at all.
            for (int i = 0; i < Main.ZealProject.SlaveDevice.ItemCatalogTabPages.Count; i++) {
                    
                if (i < Main.ZealProject.SlaveDevice.ItemCatalogTabPages.Count - 1) {

                    CMasterDevice.CItemCatalogTabPages catalog = Main.ZealProject.SlaveDevice.ItemCatalogTabPages[i];
                    node2 = xmlDoc.CreateElement("ItemCatalogTabPages");
                    node1.AppendChild(node2);
                    XmlElement tabElement = xmlDoc.CreateElement("TabPageName");
                    tabElement.InnerText = catalog.TabPageName;
                    node2.AppendChild(tabElement);
                    // Items go after TabPageName inside the page element, the layout
                    // GetSlaveItemCatalogTabPages reads back.
                    SetSlaveItemCatalogUserInfos(xmlDoc, node2, tabElement, catalog);

                } else {
                    // マイページ情報を最後に追加する
                    CMasterDevice.CItemCatalogTabPages myPage = Main.ZealProject.SlaveDevice.ItemCatalogTabPages[i];
                    node2 = xmlDoc.CreateElement("MyPage");
                    node1.AppendChild(node2);
                    XmlElement myPageElement = xmlDoc.CreateElement("TabPageName"); // 項目・種別
                    myPageElement.InnerText = myPage.TabPageName;
                    node2.AppendChild(myPageElement);
                    SetSlaveItemCatalogUserInfos(xmlDoc, node2, myPageElement, myPage);
                }
            }
        }

        /// <summary>
        /// Creates one ItemCatalogUserInfos element per item in the given page. The node3 argument
        /// is overwritten on each pass.
        /// </summary>
        private void SetSlaveItemCatalogUserInfos(XmlDocument xmlDoc, XmlNode node2, XmlNode node3, CMasterDevice.CItemCatalogTabPages item2)
        {
            foreach (CMasterDevice.CItemCatalogUserInfos item in item2.ItemCatalogUserInfos)
            {
                node3 = xmlDoc.CreateElement("ItemCatalogUserInfos");
                node2.AppendChild(node3);
                XmlElement element4 = xmlDoc.CreateElement("OriginalTabPageName");
                element4.InnerText = item.OriginalTabPageName;
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("UserItemName");
                if (item.UserItemName != "")
                {
                    element4.InnerText = item.UserItemName;
                }
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("Comment");
                if (item.Comment != "")
                {
                    element4.InnerText = item.Comment;
                }
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("FgColor");
                element4.InnerText = (item.FgColor.ToArgb() & 0xFFFFFF).ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("BgColor");
                element4.InnerText = (item.BgColor.ToArgb() & 0xFFFFFF).ToString();
                node3.AppendChild(element4);

                element4 = xmlDoc.CreateElement("InternalInfo");
                node3.AppendChild(element4);
                SetSlaveInternalInfo(xmlDoc, element4, item);
            }
        }

        private void SetSlaveInternalInfo(XmlDocument xmlDoc, XmlNode node4, CMasterDevice.CItemCatalogUserInfos item3)
        {
            XmlElement element5 = xmlDoc.CreateElement("ItemName");
            element5.InnerText = item3.InternalInfo.ItemName;
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("IdName");
            if (item3.InternalInfo.IdName != "")
            {
                element5.InnerText = item3.InternalInfo.IdName;
            }
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("DefaultComment");
            if (item3.InternalInfo.DefaultComment != "")
            {
                element5.InnerText = item3.InternalInfo.DefaultComment;
            }
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("ModbusId");
            element5.InnerText = item3.InternalInfo.ModbusId;
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("CommAttribute");
            element5.InnerText = item3.InternalInfo.CommAttribute.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("NotAutoUpdateFlag");
            element5.InnerText = item3.InternalInfo.NotAutoUpdateFlag.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("MaxDataCount");
            element5.InnerText = item3.InternalInfo.MaxDataCount.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("InternalId");
            element5.InnerText = item3.InternalInfo.InternalId.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("FixedChannelNumber");
            element5.InnerText = item3.InternalInfo.FixedChannelNumber.ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("DefaultFgColor");
            element5.InnerText = (item3.InternalInfo.DefaultFgColor.ToArgb() & 0xFFFFFF).ToString();
            node4.AppendChild(element5);

            element5 = xmlDoc.CreateElement("DefaultBgColor");
            element5.InnerText = (item3.InternalInfo.DefaultBgColor.ToArgb() & 0xFFFFFF).ToString();
            node4.AppendChild(element5);
        }

        private void SetSlavePLCGroupData(XmlDocument xmlDoc, XmlNode node2)
        {
            XmlElement element3;
            // Writes one element per slot, named with the 1-based number Data1 through Data128.
            // GetSlavePLCGroupData maps each name back to its slot by subtracting 1.
            for (int i = 0; i < SlaveDevice.PLCGroupData.Data.Length; i++)
            {
                element3 = xmlDoc.CreateElement("Data" + (i + 1).ToString());
                node2.AppendChild(element3);
                SetSlaveData(xmlDoc, element3, i);
            }
        }

        private void SetSlaveData(XmlDocument xmlDoc, XmlNode node3, int index)
        {
            // Writes all 11 fields as decimal text, including the constructor values 0xFFFF and -1
            // (as 65535 and -1).
            XmlElement element4 = xmlDoc.CreateElement("stat_modsel");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].stat_modsel.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("stat_reghead");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].stat_reghead.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("stat_regadd");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].stat_regadd.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("setb_modsel");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].setb_modsel.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("setb_reghead");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].setb_reghead.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("setb_regadd");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].setb_regadd.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("setb_regbit");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].setb_regbit.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("monb_modsel");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].monb_modsel.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("monb_reghead");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].monb_reghead.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("monb_regadd");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].monb_regadd.ToString();
            node3.AppendChild(element4);

            element4 = xmlDoc.CreateElement("monb_regbit");
            element4.InnerText = SlaveDevice.PLCGroupData.Data[index].monb_regbit.ToString();
            node3.AppendChild(element4);
        }

		/// <summary>
		/// Master side of the project. Its nested page and item classes are shared with the slave,
		/// whose tab pages and items use CItemCatalogTabPages and CItemCatalogUserInfos.
		/// </summary>
		public class CMasterDevice
		{
			public int		DeviceKind { get; set; }
			public string	AddressMessage { get; set; }
			public string	DeviceName { get; set; }
			public string	ImageFileName { get; set; }
			public string	RestMessage { get; set; }
			public CItemCatalogTabPages			ItemCatalogTabPages { get; set; }
			/// <summary>
			/// Only the TabPageName of this page is saved and read for the master.
			/// </summary>
			public CItemCatalogTabPages			MyPage { get; set; }
			public List<CRegisterInfos>			RegisterInfos { get; set; }

            public CMasterDevice()
            {
                DeviceKind = 1;
                AddressMessage = "";
                DeviceName = "";
                ImageFileName = "";
                RestMessage = "";
                ItemCatalogTabPages = new CItemCatalogTabPages();
                MyPage = new CItemCatalogTabPages();
                RegisterInfos = new List<CRegisterInfos>();
            }
            /// <summary>
            /// Both tab pages are rebuilt through their copy constructors, which create new lists
            /// holding the same item objects. RegisterInfos becomes a new list holding the same
            /// CRegisterInfos objects. Edits to a shared entry therefore show through both copies,
            /// while adding or removing entries does not.
            /// </summary>
            public CMasterDevice(CMasterDevice source)
            {
                DeviceKind = source.DeviceKind;
                AddressMessage = source.AddressMessage;
                DeviceName = source.DeviceName;
                ImageFileName = source.ImageFileName;
                RestMessage = source.RestMessage;
                ItemCatalogTabPages = new CItemCatalogTabPages(source.ItemCatalogTabPages);
                MyPage = new CItemCatalogTabPages(source.MyPage);
                RegisterInfos = new List<CRegisterInfos>(source.RegisterInfos);
            }

			/// <summary>
			/// One catalog item: user-editable text and colors on top of the fixed InternalInfo
			/// taken from a profile or a file.
			/// </summary>
			public class CItemCatalogUserInfos
			{
				public string	OriginalTabPageName { get; set; }
				public string	UserItemName { get; set; }
				public string	Comment { get; set; }
				public Color	FgColor { get; set; }
				public Color	BgColor { get; set; }
				public CInternalInfo	InternalInfo { get; set; }

                public CItemCatalogUserInfos()
                {
                    OriginalTabPageName = "";
                    UserItemName = "";
                    Comment = "";
                    FgColor = Color.Black;
                    BgColor = Color.White;
                    InternalInfo = new CInternalInfo();
                }
                /// <summary>
                /// InternalInfo is duplicated through its own copy constructor. Strings are
                /// immutable and Color is a value type, so this copy is independent of the source.
                /// </summary>
                public CItemCatalogUserInfos(CItemCatalogUserInfos source)
                {
                    OriginalTabPageName = source.OriginalTabPageName;
                    UserItemName = source.UserItemName;
                    Comment = source.Comment;
                    FgColor = source.FgColor;
                    BgColor = source.BgColor;
                    InternalInfo = new CInternalInfo(source.InternalInfo);
                }

				public class CInternalInfo
				{
					public string	ItemName { get; set; }
					public string	IdName { get; set; }
					public string	DefaultComment { get; set; }
					public string	ModbusId { get; set; }
					public int		CommAttribute { get; set; }
					public int		NotAutoUpdateFlag { get; set; }
					public int		MaxDataCount { get; set; }
					public int 		InternalId{ get; set; }
					public int 		FixedChannelNumber { get; set; }
					public Color	DefaultFgColor { get; set; }
					public Color	DefaultBgColor { get; set; }

                    /// <summary>
                    /// These defaults match the placeholder item in CreateProjectMasterDevice,
                    /// except for its ModbusId and ItemName.
                    /// </summary>
                    public CInternalInfo()
                    {
                        ItemName = "";
                        IdName = "";
                        DefaultComment = "";
                        ModbusId = "";
                        CommAttribute = -1;
                        NotAutoUpdateFlag = 0;
                        MaxDataCount = 0;
                        InternalId = 0xFFFF;
                        FixedChannelNumber = 255;
                        DefaultFgColor = Color.Black;
                        DefaultBgColor = Color.White;
                    }
                    public CInternalInfo(CInternalInfo source)
                    {
                        ItemName = source.ItemName;
                        IdName = source.IdName;
                        DefaultComment = source.DefaultComment;
                        ModbusId = source.ModbusId;
                        CommAttribute = source.CommAttribute;
                        NotAutoUpdateFlag = source.NotAutoUpdateFlag;
                        MaxDataCount = source.MaxDataCount;
                        InternalId = source.InternalId;
                        FixedChannelNumber = source.FixedChannelNumber;
                        DefaultFgColor = source.DefaultFgColor;
                        DefaultBgColor = source.DefaultBgColor;
                    }
				}
			}

			public class CItemCatalogTabPages
			{
				public string  TabPageName { get; set; }
				public List<CItemCatalogUserInfos> ItemCatalogUserInfos { get; set; }

                public CItemCatalogTabPages()
                {
                    TabPageName = "";
                    ItemCatalogUserInfos = new List<CItemCatalogUserInfos>();
                }
                /// <summary>
                /// The list is new but holds the same item objects, so editing an item changes it
                /// in both pages.
                /// </summary>
                public CItemCatalogTabPages(CItemCatalogTabPages source)
                {
                    TabPageName = source.TabPageName;
                    ItemCatalogUserInfos = new List<CItemCatalogUserInfos>(source.ItemCatalogUserInfos);
                }
			}

			public class CRegisterInfos
			{
				public string	ReservedFlag { get; set; }
				/// <summary>
				/// Defaults to 10; the reader accepts only 10 or 16.
				/// </summary>
				public int		Radix { get; set; }
				public string	RegisterName { get; set; }
				public int		RegisterRecognizeNumber { get; set; }
				public string	StartAddress { get; set; }
				public string	EndAddress { get; set; }
				public List<CRegisterMapItemInfos> RegisterMapItemInfos { get; set; }

                public CRegisterInfos()
                {
                    ReservedFlag = "";
                    Radix = 10;
                    RegisterName = "";
                    RegisterRecognizeNumber = 0;
                    StartAddress = "0";
                    EndAddress = "0";
                    RegisterMapItemInfos = new List<CRegisterMapItemInfos>();
                }
                public CRegisterInfos(CRegisterInfos source)
                {
                    ReservedFlag = source.ReservedFlag;
                    Radix = source.Radix;
                    RegisterName = source.RegisterName;
                    RegisterRecognizeNumber = source.RegisterRecognizeNumber;
                    StartAddress = source.StartAddress;
                    EndAddress = source.EndAddress;
                    RegisterMapItemInfos = new List<CRegisterMapItemInfos>(source.RegisterMapItemInfos);
                }
				/// <summary>
				/// Anything that formats the entry as text shows its register name.
				/// </summary>
				public override string ToString()
				{
					return RegisterName;
				}
				/// <summary>
				/// One mapping entry under a register. It carries its own display fields plus a
				/// copy of the catalog item it refers to.
				/// </summary>
				public class CRegisterMapItemInfos
				{
					public string RegisterName { get; set; }
					public string RegisterRecognizeNumber { get; set; }
					public string StartAddress { get; set; }
					public int Count { get; set; }
					public string DeviceName { get; set; }
					public int DeviceAddress { get; set; }
					public string AddressMessage { get; set; }
					public string ItemName { get; set; }
					/// <summary>
					/// Not set by the default constructor, so it starts at 0.
					/// GetMasterRegisterInfos raises any value below 1 to 1.
					/// </summary>
					public int StartCh { get; set; }
					public int CommAttribute { get; set; }
					public int NotAutoUpdateFlag { get; set; }
					public string Comment { get; set; }
					public Color FgColor { get; set; }
					public Color BgColor { get; set; }
					public CItemCatalogUserInfos ItemCatalogUserInfoCopy { get; set; }

                    public CRegisterMapItemInfos()
                    {
                        RegisterName = "";
                        RegisterRecognizeNumber = "";
                        StartAddress = "0";
                        Count = 0;
                        DeviceName = "";
                        DeviceAddress = 0;
                        AddressMessage = "";
                        ItemName = "";
                        CommAttribute = -1;
                        NotAutoUpdateFlag = 0;
                        Comment = "";
                        FgColor = Color.Black;
                        BgColor = Color.White;
                        ItemCatalogUserInfoCopy = new CItemCatalogUserInfos();
                    }
                    /// <summary>
                    /// Copies every field including StartCh, and duplicates the nested catalog item
                    /// through its copy constructor.
                    /// </summary>
                    public CRegisterMapItemInfos(CRegisterMapItemInfos source)
                    {
                        RegisterName = source.RegisterName;
                        RegisterRecognizeNumber = source.RegisterRecognizeNumber;
                        StartAddress = source.StartAddress;
                        Count = source.Count;
                        DeviceName = source.DeviceName;
                        DeviceAddress = source.DeviceAddress;
                        AddressMessage = source.AddressMessage;
                        ItemName = source.ItemName;
                        StartCh = source.StartCh;
                        CommAttribute = source.CommAttribute;
                        NotAutoUpdateFlag = source.NotAutoUpdateFlag;
                        Comment = source.Comment;
                        FgColor = source.FgColor;
                        BgColor = source.BgColor;
                        ItemCatalogUserInfoCopy = new CItemCatalogUserInfos(source.ItemCatalogUserInfoCopy);
                    }
				}
			}
		}

		/// <summary>
		/// Slave side of the project. Its catalog is a list of pages whose last entry is the
		/// my-page, and it holds 128 fixed PLC group slots.
		/// </summary>
		public class CSlaveDevice
		{
			public int		DeviceKind { get; set; }
			public string	AddressMessage { get; set; }
			public int		DeviceAddress { get; set; }
			public int		EnableAddressBiasFlag { get; set; }
			public string	AddressBiasValue { get; set; }
			public string	SystemDataRegisterAddress { get; set; }
			public int		SystemDataRegisterRecognizeNumber { get; set; }
			public string	DeviceName { get; set; }
			public string	ImageFileName { get; set; }
			public string	RestMessage { get; set; }
			/// <summary>
			/// Catalog pages in display order. The writer emits the final entry as MyPage and the
			/// reader appends it last again.
			/// </summary>
			public List<CMasterDevice.CItemCatalogTabPages> ItemCatalogTabPages 	{ get; set; }
			public CMasterDevice.CItemCatalogTabPages	MyPage { get; set; }
			public CPLCGroupData	PLCGroupData { get; set; }

            public CSlaveDevice()
            {
                DeviceKind = 2;
                AddressMessage = "";
                DeviceAddress = 0;
                EnableAddressBiasFlag = 0;
                AddressBiasValue = "0";
                SystemDataRegisterAddress = "0";
                SystemDataRegisterRecognizeNumber = 0;
                DeviceName = "";
                ImageFileName = "";
                RestMessage = "";
                ItemCatalogTabPages = new List<CMasterDevice.CItemCatalogTabPages>();
                MyPage = new CMasterDevice.CItemCatalogTabPages();
                PLCGroupData = new CPLCGroupData();
            }
            /// <summary>
            /// The page list is a new list holding the same page objects, while PLCGroupData is
            /// copied slot by slot into new CData objects.
            /// </summary>
            public CSlaveDevice(CSlaveDevice source)
            {
                DeviceKind = source.DeviceKind;
                AddressMessage = source.AddressMessage;
                DeviceAddress = source.DeviceAddress;
                EnableAddressBiasFlag = source.EnableAddressBiasFlag;
                AddressBiasValue = source.AddressBiasValue;
                SystemDataRegisterAddress = source.SystemDataRegisterAddress;
                SystemDataRegisterRecognizeNumber = source.SystemDataRegisterRecognizeNumber;
                DeviceName = source.DeviceName;
                ImageFileName = source.ImageFileName;
                RestMessage = source.RestMessage;
                ItemCatalogTabPages = new List<CMasterDevice.CItemCatalogTabPages>(source.ItemCatalogTabPages);
                MyPage = new CMasterDevice.CItemCatalogTabPages(source.MyPage);
                PLCGroupData = new CPLCGroupData(source.PLCGroupData);
            }
            /// <summary>
            /// Fixed array of GROUP_COUNT_128 slots, all created up front, so Data[i] is never null
            /// for i from 0 to 127.
            /// </summary>
            public class CPLCGroupData
            {
                public CData[] Data { get; set; }

                public CPLCGroupData()
                {
                    Data = new CData[GROUP_COUNT_128];
                    for (int i = 0; i < Data.Length; i++) {
                        Data[i] = new CData();
                    }
                }
                /// <summary>
                /// Deep copy of all 128 slots; the source must hold at least GROUP_COUNT_128
                /// entries.
                /// </summary>
                public CPLCGroupData(CPLCGroupData source)
                {
                    Data = new CData[GROUP_COUNT_128];
                    for (int i = 0; i < Data.Length; i++)
                    {
                        Data[i] = new CData(source.Data[i]);
                    }
                }
                /// <summary>
                /// One group slot made of three field sets with the prefixes stat_, setb_ and
                /// monb_. Only the setb_ and monb_ sets have a regbit field.
                /// </summary>
                [Serializable()]
                public class CData
                {
                    public int stat_modsel { get; set; }
                    public int stat_reghead { get; set; }
                    public int stat_regadd { get; set; }
                    public int setb_modsel { get; set; }
                    public int setb_reghead { get; set; }
                    public int setb_regadd { get; set; }
                    public int setb_regbit { get; set; }
                    public int monb_modsel { get; set; }
                    public int monb_reghead { get; set; }
                    public int monb_regadd { get; set; }
                    public int monb_regbit { get; set; }

                    /// <summary>
                    /// The same values CreateProjectSlaveDevice writes back into every slot of a
                    /// new project.
                    /// </summary>
                    public CData()
                    {
                        stat_modsel = 0xFFFF;
                        stat_reghead = 0xFFFF;
                        stat_regadd = -1;
                        setb_modsel = 0xFFFF;
                        setb_reghead = 0xFFFF;
                        setb_regadd = -1;
                        setb_regbit = 0xFFFF;
                        monb_modsel = 0xFFFF;
                        monb_reghead = 0xFFFF;
                        monb_regadd = -1;
                        monb_regbit = 0xFFFF;
                    }
                    public CData(CData source)
                    {
                        stat_modsel = source.stat_modsel;
                        stat_reghead = source.stat_reghead;
                        stat_regadd = source.stat_regadd;
                        setb_modsel = source.setb_modsel;
                        setb_reghead = source.setb_reghead;
                        setb_regadd = source.setb_regadd;
                        setb_regbit = source.setb_regbit;
                        monb_modsel = source.monb_modsel;
                        monb_reghead = source.monb_reghead;
                        monb_regadd = source.monb_regadd;
                        monb_regbit = source.monb_regbit;
                    }
                }
            }
		}
	}
}
