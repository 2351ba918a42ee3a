/*
 * Keeps an editable copy of a slave device's settings: device address, the address-bias switch and
 * value, the system-data register area, and 128 group settings. It copies them back and forth
 * between the project held by the main form and the main form's PLC map. The project direction
 * converts register numbers to and from formatted strings through Main.DataTools and moves
 * GroupData objects across by reference. The PLC-map direction reads and writes group items by
 * (group, item, sub-item) indices. It adds SystemDataRegisterNum to addresses on load and
 * subtracts it on save when the bias is enabled. Every method dereferences Main and loops over
 * indices 0 to 127, so the project's and map's group collections need at least 128 entries; each
 * method returns true.
 */
using System;

namespace Zeal {
    /// <summary>
    /// An instance is only usable after construction with a non-null FormMain, because every copy
    /// method reads or writes through Main.ZealProject, Main.DataTools or Main.PlcMap.
    /// </summary>
    public class CViewDataSlaveDevice {
        /***********************************************************************************************//**
         * <summary>エクスポート用データ型</summary>
         **************************************************************************************************/
        [Serializable]
        public class CGroupSettings {
            /***********************************************************************************************//**
             * <summary>通信属性</summary>
             **************************************************************************************************/
            public int CommAttribute { get; set; }

            /***********************************************************************************************//**
             * <summary>自動更新フラグ</summary>
             **************************************************************************************************/
            public int NotAutoUpdateFlag { get; set; }

            /***********************************************************************************************//**
             * <summary>参照データ選択</summary>
             * <remarks>0 ⇔ データ値, 1 ⇔ システムデータエリアのレジスタ番号</remarks>
             **************************************************************************************************/
            public int SelectData { get; set; }

            /***********************************************************************************************//**
             * <summary>レジスタ名識別番号</summary>
             **************************************************************************************************/
            public int RegisterNameNum { get; set; }

            /***********************************************************************************************//**
             * <summary>設定値のスタートアドレス</summary>
             * <remarks>0 ～ データサイズの大きいレジスタのレジスタ最終番号</remarks>
             **************************************************************************************************/
            public int StartRegisterNum { get; set; }

            /***********************************************************************************************//**
             * <summary>設定値のエンドアドレス</summary>
             * <remarks>0 ～ データサイズの大きいレジスタのレジスタ最終番号</remarks>
             **************************************************************************************************/
            public int EndRegisterNum { get; set; }

            /***********************************************************************************************//**
             * <summary>グループ情報</summary>
             **************************************************************************************************/
            public CZealProject.CSlaveDevice.CPLCGroupData.CData GroupData { get; set; }

            /***********************************************************************************************//**
             * <summary>コンストラクタ</summary>
             **************************************************************************************************/
            public CGroupSettings() {
                // -1 marks each number as not yet set. SlaveDeviceToPlcMap checks StartRegisterNum
                // and EndRegisterNum for -1 and writes placeholder items for such a group instead
                // of real values.
                CommAttribute = -1;
                NotAutoUpdateFlag = -1;
                SelectData = -1;
                RegisterNameNum = -1;
                StartRegisterNum = -1;
                EndRegisterNum = -1;
                // GroupData starts as its own empty object so its fields can be assigned directly.
                // ProjectToSlaveDevice later replaces it with the project's object.
                GroupData = new CZealProject.CSlaveDevice.CPLCGroupData.CData();
            }
        }

        /***********************************************************************************************//**
         * <summary>デバイスアドレス</summary>
         **************************************************************************************************/
        public int DeviceAddress { get; set; }

        /***********************************************************************************************//**
         * <summary>バイアス機能</summary>
         **************************************************************************************************/
        public bool IsEnableAddressBias { get; set; }

        /***********************************************************************************************//**
         * <summary>スレーブデバイスアドレスの値</summary>
         **************************************************************************************************/
        public int AddressBias { get; set; }

        /***********************************************************************************************//**
         * <summary>システムデータエリアのレジスタアドレスの名称区分</summary>
         * <remarks>0 ⇔ データレジスタ, 1 ⇔ ワークスペース</remarks>
         **************************************************************************************************/
        public int SystemDataRegisterNameNum { get; set; }

        /***********************************************************************************************//**
         * <summary>システムデータエリアのレジスタアドレスの値</summary>
         **************************************************************************************************/
        public int SystemDataRegisterNum { get; set; }

        /***********************************************************************************************//**
         * <summary>グループ情報</summary>
         **************************************************************************************************/
        public CGroupSettings[] GroupSettings { get; set; }

        /***********************************************************************************************//**
         * <summary>メインウインドウ</summary>
         **************************************************************************************************/
        private FormMain Main { get; set; }

        /***********************************************************************************************//**
         * <summary>コンストラクタ</summary>
         **************************************************************************************************/
        public CViewDataSlaveDevice(FormMain main) {
            // Main is the only link to the project and PLC map, and it is never reassigned after
            // this point.
            Main = main;
            DeviceAddress = 0;
            IsEnableAddressBias = false;
            AddressBias = 0;
            SystemDataRegisterNameNum = 0;
            SystemDataRegisterNum = 0;
            // The array length of 128 matches the fixed loop bound used in every copy method
            // below. Changing one without the other would cause index errors or leave groups
            // uncopied.
            GroupSettings = new CGroupSettings[128];

            // Every slot is filled here, so the copy loops can dereference GroupSettings[i]
            // without null checks.
            for (int i = 0; i < 128; i++) {
                GroupSettings[i] = new CGroupSettings();
            }
        }

        /***********************************************************************************************//**
         * <summary>プロジェクトからスレーブデバイスへの更新</summary>
         **************************************************************************************************/
        public bool ProjectToSlaveDevice() {

            // デバイスアドレス
            DeviceAddress = Main.ZealProject.SlaveDevice.DeviceAddress;

            // バイアス機能
            switch (Main.ZealProject.SlaveDevice.EnableAddressBiasFlag) {
                // Only a flag of 1 turns the bias on; 0 and any unexpected value both leave it
                // off.
                case 0:
                    IsEnableAddressBias = false;
                    break;
                case 1:
                    IsEnableAddressBias = true;
                    break;
                default:
                    IsEnableAddressBias = false;
                    break;
            }

            // スレーブデバイスアドレスの値
            AddressBias = Main.DataTools.GetRegisterNum(Main.ZealProject.SlaveDevice.SystemDataRegisterRecognizeNumber, Main.ZealProject.SlaveDevice.AddressBiasValue);

            // システムデータエリアのレジスタアドレスの名称区分
            SystemDataRegisterNameNum = Main.ZealProject.SlaveDevice.SystemDataRegisterRecognizeNumber;

            // システムデータエリアのレジスタアドレスの値
            SystemDataRegisterNum = Main.DataTools.GetRegisterNum(SystemDataRegisterNameNum, Main.ZealProject.SlaveDevice.SystemDataRegisterAddress);

            // グループ情報
            for (int i = 0; i < 128; i++) {
                // Only GroupData is taken from the project. CommAttribute, SelectData and the
                // register numbers keep whatever values they already had. The assignment shares
                // the project's object, so later edits through GroupSettings[i].GroupData change
                // the project's data straight away. Any assignment to GroupData in the fields
                // compiles, so CData is a class.
                GroupSettings[i].GroupData = Main.ZealProject.SlaveDevice.PLCGroupData.Data[i];
            }
            return true;
        }

        /***********************************************************************************************//**
         * <summary>スレーブデバイスからプロジェクトへの更新</summary>
         **************************************************************************************************/
        public bool SlaveDeviceToProject() {
            // デバイスアドレス
            Main.ZealProject.SlaveDevice.DeviceAddress = DeviceAddress;

            // バイアス機能
            if (!IsEnableAddressBias) {
                // The flag is stored as 0 or 1, the same two values that ProjectToSlaveDevice maps
                // back to false and true.
                Main.ZealProject.SlaveDevice.EnableAddressBiasFlag = 0;
            } else {
                Main.ZealProject.SlaveDevice.EnableAddressBiasFlag = 1;
            }

            // スレーブデバイスアドレスの値
            string SlaveDeviceAddress;
            // Both formatted values use SystemDataRegisterNameNum as the name class. This matches
            // ProjectToSlaveDevice, which parses both strings with the project's recognize number.
            // The same out variable is then reused for the second string.
            Main.DataTools.GetFormattedRegisterNum(SystemDataRegisterNameNum, AddressBias, out SlaveDeviceAddress);
            Main.ZealProject.SlaveDevice.AddressBiasValue = SlaveDeviceAddress;

            // システムデータエリアのレジスタアドレスの名称区分
            Main.ZealProject.SlaveDevice.SystemDataRegisterRecognizeNumber = SystemDataRegisterNameNum;

            // システムデータエリアのレジスタアドレスの値
            Main.DataTools.GetFormattedRegisterNum(SystemDataRegisterNameNum, SystemDataRegisterNum, out SlaveDeviceAddress);
            // The string from the second GetFormattedRegisterNum call overwrites
            // SlaveDeviceAddress before it is stored here. The bias value was already copied out
            // on the earlier line.
            Main.ZealProject.SlaveDevice.SystemDataRegisterAddress = SlaveDeviceAddress;

            // グループ情報
            for (int i = 0; i < 128; i++) {
                // This writes back the same objects that ProjectToSlaveDevice took from the
                // project, unless GroupSettings[i].GroupData was replaced in the meantime.
                Main.ZealProject.SlaveDevice.PLCGroupData.Data[i] = GroupSettings[i].GroupData;
            }
            return true;
        }

        /***********************************************************************************************//**
         * <summary>PLCマップからスレーブデバイスへの更新</summary>
         **************************************************************************************************/
        public bool PlcMapToSlaveDevice() {

            // バイアス機能
            switch (Main.PlcMap.EnableAddressBiasFlag_RK) {
                // As with the project flag, only 1 enables the bias; any other map value disables
                // it.
                case 0:
                    IsEnableAddressBias = false;
                    break;
                case 1:
                    IsEnableAddressBias = true;
                    break;
                default:
                    IsEnableAddressBias = false;
                    break;
            }

            // スレーブデバイスアドレスの値
            AddressBias = Main.PlcMap.AddressBiasValue_QQ;

            // システムデータエリアのレジスタアドレスの名称区分
            SystemDataRegisterNameNum = Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ;

            // システムデータエリアのレジスタアドレスの値
            SystemDataRegisterNum = Main.PlcMap.SystemDataRegisterAddress_QSQX;

            // グループ情報
            for (int i = 0; i < 128; i++) {
                // TmpGroupSettings refers to the array element itself, so each assignment below
                // changes GroupSettings[i] directly.
                CViewDataSlaveDevice.CGroupSettings TmpGroupSettings = GroupSettings[i];

                // 参照データ選択
                TmpGroupSettings.SelectData = Main.PlcMap.PlcMapGroup.GetItem(i, 4, 4);

                // レジスタ名識別番号
                TmpGroupSettings.RegisterNameNum = Main.PlcMap.PlcMapGroup.GetItem(i, 5, 4);

                // 設定値のスタートアドレス
                TmpGroupSettings.StartRegisterNum = Main.PlcMap.PlcMapGroup.GetItem(i, 6, 4);

                // システムデータアドレスとワーク変数のレジスタアドレスを加算する
                if (TmpGroupSettings.SelectData == 1) {
                    // A selector of 1 means the stored start is an offset from the system data
                    // area, so it is made absolute here. For example, SystemDataRegisterNum 1000
                    // and item (6,4) of 20 give a start of 1020. The end address on the next step
                    // is then derived from this already-shifted start plus the count in item (1,1)
                    // minus 1, so a count of 8 gives an end of 1027. SelectData must therefore be
                    // read before both steps.
                    TmpGroupSettings.StartRegisterNum += SystemDataRegisterNum;
                }

                // 設定値のエンドアドレス
                TmpGroupSettings.EndRegisterNum = TmpGroupSettings.StartRegisterNum + Main.PlcMap.PlcMapGroup.GetItem(i, 1, 1) - 1;

                // 通信属性
                TmpGroupSettings.CommAttribute = Main.PlcMap.PlcMapGroup.GetItem(i, 2, 1);

                // 自動更新フラグ
                TmpGroupSettings.NotAutoUpdateFlag = Main.PlcMap.PlcMapGroup.GetItem(i, 3, 1);

                // グループ情報
                TmpGroupSettings.GroupData.stat_modsel = Main.PlcMap.PlcMapGroup.GetItem(i, 4, 1);
                // The status block uses sub-item 1 of items 4 to 6, the set block uses sub-item 2,
                // the monitor block uses sub-item 3, and the group's own selector uses sub-item 4.
                TmpGroupSettings.GroupData.stat_reghead = Main.PlcMap.PlcMapGroup.GetItem(i, 5, 1);
                TmpGroupSettings.GroupData.stat_regadd = Main.PlcMap.PlcMapGroup.GetItem(i, 6, 1);

                // システムデータアドレスとワーク変数のレジスタアドレスを加算する
                if (TmpGroupSettings.SelectData == 1) {
                    // The shift depends on the group's SelectData, which comes from item (4,4),
                    // not on stat_modsel. So all three blocks move together, by the same
                    // SystemDataRegisterNum.
                    TmpGroupSettings.GroupData.stat_regadd += SystemDataRegisterNum;
                }

                // Set-block bit numbers come from item 9 sub-item 1, and monitor-block bit numbers
                // come from item 9 sub-item 2.
                TmpGroupSettings.GroupData.setb_modsel = Main.PlcMap.PlcMapGroup.GetItem(i, 4, 2);
                TmpGroupSettings.GroupData.setb_reghead = Main.PlcMap.PlcMapGroup.GetItem(i, 5, 2);
                TmpGroupSettings.GroupData.setb_regadd = Main.PlcMap.PlcMapGroup.GetItem(i, 6, 2);
                TmpGroupSettings.GroupData.setb_regbit = Main.PlcMap.PlcMapGroup.GetItem(i, 9, 1);

                // システムデータアドレスとワーク変数のレジスタアドレスを加算する
                if (TmpGroupSettings.SelectData == 1) {
                    // The same shift as for the start and status addresses. SlaveDeviceToPlcMap
                    // subtracts it again when the bias is enabled.
                    TmpGroupSettings.GroupData.setb_regadd += SystemDataRegisterNum;
                }

                // Item (9,2) holds the monitor bit, unlike the other monitor fields, which use
                // sub-item 3.
                TmpGroupSettings.GroupData.monb_modsel = Main.PlcMap.PlcMapGroup.GetItem(i, 4, 3);
                TmpGroupSettings.GroupData.monb_reghead = Main.PlcMap.PlcMapGroup.GetItem(i, 5, 3);
                TmpGroupSettings.GroupData.monb_regadd = Main.PlcMap.PlcMapGroup.GetItem(i, 6, 3);
                TmpGroupSettings.GroupData.monb_regbit = Main.PlcMap.PlcMapGroup.GetItem(i, 9, 2);

                // システムデータアドレスとワーク変数のレジスタアドレスを加算する
                if (TmpGroupSettings.SelectData == 1) {
                    // This is the last of the four shifted addresses. Item 9 bit numbers are never
                    // shifted.
                    TmpGroupSettings.GroupData.monb_regadd += SystemDataRegisterNum;
                }

            }
            // Nothing above can report failure, so the result is always true.
            return true;
        }

        /***********************************************************************************************//**
         * <summary>スレーブデバイスからPLCマップへの更新</summary>
         **************************************************************************************************/
        public bool SlaveDeviceToPlcMap() {

            // Regadd is scratch space reused for each relative address in the biased branch.
            // BiasValue stays 0 when the bias is off, though that branch writes a literal 0
            // anyway.
            int Regadd = 0;
            int BiasValue = 0;

            // バイアス機能
            if (!IsEnableAddressBias) {
                Main.PlcMap.EnableAddressBiasFlag_RK = 0;
            } else {
                Main.PlcMap.EnableAddressBiasFlag_RK = 1;

                // バイアス値を算出
                int RegisterRange = Main.m_iMaxRegisterAddress - SystemDataRegisterNum;
                int Unit = 1;
                if (RegisterRange <= 1100) {
                    Unit = 100;
                } else {
                    Unit = 50;
                }
                if (RegisterRange % Unit == 0) {
                    // In this case the expression equals RegisterRange itself, since the division
                    // leaves no remainder.
                    BiasValue = RegisterRange / Unit * Unit;
                } else {
                    BiasValue = (RegisterRange / Unit + 1) * Unit;
                }
                // For the one device name checked here, when the compatibility flag is false, the
                // computed value is discarded and the user's AddressBias is written to item 8
                // instead.
                if (Main.m_SlaveDevceName == "COM-ML" && !Main.m_bCheckCompatibleV14ML) {
                    BiasValue = AddressBias;
                }
            }

            // スレーブデバイスアドレスの値
            Main.PlcMap.AddressBiasValue_QQ = AddressBias;

            // システムデータエリアのレジスタアドレスの名称区分
            Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ = SystemDataRegisterNameNum;

            // システムデータエリアのレジスタアドレスの値
            Main.PlcMap.SystemDataRegisterAddress_QSQX = SystemDataRegisterNum;

            // グループ情報
            for (int i = 0; i < 128; i++) {
                // This reads the array element by reference; nothing in this loop changes the
                // group settings.
                CViewDataSlaveDevice.CGroupSettings TmpGroupSettings = GroupSettings[i];

                // A group is written only when both ends are set and the start does not exceed the
                // end. Any other group falls to the final branch, which writes placeholders.
                if (TmpGroupSettings.StartRegisterNum != -1 && TmpGroupSettings.EndRegisterNum != -1 &&
                    TmpGroupSettings.StartRegisterNum <= TmpGroupSettings.EndRegisterNum) {

                    // バイアス機能が有効ならば、
                    if (IsEnableAddressBias) {
                        // 設定値のスタートアドレスからエンドアドレスを算出
                        Main.PlcMap.PlcMapGroup.SetItem(i, 1, 1,
                                TmpGroupSettings.EndRegisterNum - TmpGroupSettings.StartRegisterNum + 1);

                        // The count in item (1,1) is end minus start plus 1. For example, a start
                        // of 1020 and an end of 1027 give 8, which PlcMapToSlaveDevice turns back
                        // into the same end.
                        Main.PlcMap.PlcMapGroup.SetItem(i, 2, 1,
                            TmpGroupSettings.CommAttribute);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 3, 1,
                            TmpGroupSettings.NotAutoUpdateFlag);

                        // Any selector from 0 to 65534 is written as 1. A negative value such as
                        // -1, or 65535 and above, is written unchanged.
                        if (0 <= TmpGroupSettings.GroupData.stat_modsel && TmpGroupSettings.GroupData.stat_modsel < 65535) {
                            Main.PlcMap.PlcMapGroup.SetItem(i, 4, 1, 1);
                        } else {
                            Main.PlcMap.PlcMapGroup.SetItem(i, 4, 1, TmpGroupSettings.GroupData.stat_modsel);
                        }

                        Main.PlcMap.PlcMapGroup.SetItem(i, 5, 1,
                            TmpGroupSettings.GroupData.stat_reghead);

                        // The absolute address is turned back into an offset from the system data
                        // area, and negative results are clamped to 0. For example, 1020 with a
                        // system register of 1000 gives 20, while 990 gives 0.
                        Regadd = TmpGroupSettings.GroupData.stat_regadd - SystemDataRegisterNum;
                        if (Regadd < 0) {
                            Regadd = 0;
                        }
                        Main.PlcMap.PlcMapGroup.SetItem(i, 6, 1, Regadd);
                        // Item 8 of each block receives the same bias value. That value stays 0
                        // unless the bias is enabled.
                        Main.PlcMap.PlcMapGroup.SetItem(i, 8, 1, BiasValue);

                        // This uses the same rule as the status selector: values from 0 to 65534
                        // become 1, and others pass through unchanged.
                        if (0 <= TmpGroupSettings.GroupData.setb_modsel && TmpGroupSettings.GroupData.setb_modsel < 65535) {
                            Main.PlcMap.PlcMapGroup.SetItem(i, 4, 2, 1);
                        } else {
                            Main.PlcMap.PlcMapGroup.SetItem(i, 4, 2, TmpGroupSettings.GroupData.setb_modsel);
                        }

                        Main.PlcMap.PlcMapGroup.SetItem(i, 5, 2,
                            TmpGroupSettings.GroupData.setb_reghead);

                        // The set-block address is made relative and clamped in the same way as
                        // the status address.
                        Regadd = TmpGroupSettings.GroupData.setb_regadd - SystemDataRegisterNum;
                        if (Regadd < 0) {
                            Regadd = 0;
                        }
                        Main.PlcMap.PlcMapGroup.SetItem(i, 6, 2, Regadd);
                        Main.PlcMap.PlcMapGroup.SetItem(i, 8, 2, BiasValue);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 9, 1,
                            TmpGroupSettings.GroupData.setb_regbit);

                        // This uses the same selector rule for the monitor block.
                        if (0 <= TmpGroupSettings.GroupData.monb_modsel && TmpGroupSettings.GroupData.monb_modsel < 65535) {
                            Main.PlcMap.PlcMapGroup.SetItem(i, 4, 3, 1);
                        } else {
                            Main.PlcMap.PlcMapGroup.SetItem(i, 4, 3, TmpGroupSettings.GroupData.monb_modsel);
                        }

                        Main.PlcMap.PlcMapGroup.SetItem(i, 5, 3,
                            TmpGroupSettings.GroupData.monb_reghead);

                        // The monitor-block address is made relative and clamped in the same way.
                        Regadd = TmpGroupSettings.GroupData.monb_regadd - SystemDataRegisterNum;
                        if (Regadd < 0) {
                            Regadd = 0;
                        }
                        Main.PlcMap.PlcMapGroup.SetItem(i, 6, 3, Regadd);
                        Main.PlcMap.PlcMapGroup.SetItem(i, 8, 3, BiasValue);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 9, 2,
                    TmpGroupSettings.GroupData.monb_regbit);

                        // A group selector from 0 to 65534 is stored as 1. This makes
                        // PlcMapToSlaveDevice add SystemDataRegisterNum back to all four
                        // addresses, undoing the subtractions done here.
                        if (0 <= TmpGroupSettings.SelectData && TmpGroupSettings.SelectData < 65535) {
                            Main.PlcMap.PlcMapGroup.SetItem(i, 4, 4, 1);
                        } else {
                            Main.PlcMap.PlcMapGroup.SetItem(i, 4, 4, TmpGroupSettings.SelectData);
                        }

                        Main.PlcMap.PlcMapGroup.SetItem(i, 5, 4,
                            TmpGroupSettings.RegisterNameNum);

                        // Only the start is written as an offset. The end is kept implicitly
                        // through the count in item (1,1), so it stays consistent after the start
                        // is shifted back on load.
                        Regadd = TmpGroupSettings.StartRegisterNum - SystemDataRegisterNum;
                        if (Regadd < 0) {
                            Regadd = 0;
                        }
                        Main.PlcMap.PlcMapGroup.SetItem(i, 6, 4, Regadd);
                        // This is the last item of the biased branch; item (9,2) was written above
                        // with the monitor bit.
                        Main.PlcMap.PlcMapGroup.SetItem(i, 8, 4, BiasValue);

                    } else {
                        // Without the bias, all values are written as they are held. No offset is
                        // taken and only selector 1 is changed (below). The bias items are written
                        // as 0.
                        Main.PlcMap.PlcMapGroup.SetItem(i, 1, 1,
                            TmpGroupSettings.EndRegisterNum - TmpGroupSettings.StartRegisterNum + 1);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 2, 1,
                            TmpGroupSettings.CommAttribute);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 3, 1,
                            TmpGroupSettings.NotAutoUpdateFlag);

                        // Unlike the biased branch, the selector is copied unchanged here, so -1
                        // or any other value reaches the map as held.
                        Main.PlcMap.PlcMapGroup.SetItem(i, 4, 1,
                            TmpGroupSettings.GroupData.stat_modsel);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 5, 1,
                            TmpGroupSettings.GroupData.stat_reghead);

                        // The absolute address is written with no subtraction and no clamping, so
                        // it can be larger than the offsets written in the biased branch.
                        Main.PlcMap.PlcMapGroup.SetItem(i, 6, 1,
                            TmpGroupSettings.GroupData.stat_regadd);

                        // The bias item is 0 for every block when the bias is off, whatever
                        // BiasValue holds.
                        Main.PlcMap.PlcMapGroup.SetItem(i, 8, 1, 0);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 4, 2,
                            TmpGroupSettings.GroupData.setb_modsel);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 5, 2,
                            TmpGroupSettings.GroupData.setb_reghead);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 6, 2,
                            TmpGroupSettings.GroupData.setb_regadd);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 8, 2, 0);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 9, 1,
                            TmpGroupSettings.GroupData.setb_regbit);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 4, 3,
                            TmpGroupSettings.GroupData.monb_modsel);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 5, 3,
                            TmpGroupSettings.GroupData.monb_reghead);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 6, 3,
                            TmpGroupSettings.GroupData.monb_regadd);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 8, 3, 0);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 9, 2,
                            TmpGroupSettings.GroupData.monb_regbit);

                        // The addresses are absolute here, so selector 1 (system-data based, as
                        // read from a map downloaded with the bias) is written as 0.
                        Main.PlcMap.PlcMapGroup.SetItem(i, 4, 4,
                            TmpGroupSettings.SelectData == 1 ? 0 : TmpGroupSettings.SelectData);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 5, 4,
                            TmpGroupSettings.RegisterNameNum);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 6, 4,
                            TmpGroupSettings.StartRegisterNum);

                        Main.PlcMap.PlcMapGroup.SetItem(i, 8, 4, 0);
                    }
                } else {
                    // An unused group gets -1 in every item except item 8, which gets 0. When
                    // PlcMapToSlaveDevice reads this back, the start becomes -1 and the end
                    // becomes -1 + -1 - 1 = -3, because a selector of -1 adds no shift. The next
                    // save then fails the validity check again and rewrites these same
                    // placeholders.
                    Main.PlcMap.PlcMapGroup.SetItem(i, 1, 1, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 2, 1, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 3, 1, -1);

                    Main.PlcMap.PlcMapGroup.SetItem(i, 4, 1, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 5, 1, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 6, 1, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 8, 1, 0);

                    Main.PlcMap.PlcMapGroup.SetItem(i, 4, 2, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 5, 2, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 6, 2, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 8, 2, 0);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 9, 1, -1);

                    Main.PlcMap.PlcMapGroup.SetItem(i, 4, 3, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 5, 3, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 6, 3, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 8, 3, 0);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 9, 2, -1);

                    Main.PlcMap.PlcMapGroup.SetItem(i, 4, 4, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 5, 4, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 6, 4, -1);
                    Main.PlcMap.PlcMapGroup.SetItem(i, 8, 4, 0);
                }
            }
            // As with the other copy methods, no step reports failure, so the result is always
            // true.
            return true;
        }

    }
}
