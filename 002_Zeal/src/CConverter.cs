/*
 * Chains the conversions between project data, the item list, register map and slave device views,
 * and the PLC map. Each view's converter is called in a fixed order, and the chain returns false
 * at the first step that fails. Slave group settings are also derived here from the register map.
 * RegisterMapToSlaveDevice splits grouped lines into runs of contiguous, equally configured
 * registers, numbers the runs from 1 up to 128 and writes that number into each line's GroupNum.
 * SlaveDeviceToRegisterMap copies group attributes back onto the lines through that number, and
 * GroupNum -1 marks a line outside any group in both directions.
 */
namespace Zeal
{
    class CConverter
    {
        FormMain Main
        {
            get;
            set;
        }

        public CConverter(FormMain main)
        {
            Main = main;
        }

        /// <summary>
        /// Zポート通信
        /// プロジェクトファイルからアイテムリストとレジスタマップとスレーブデバイスを作成するには、
        /// アイテムリスト⇒レジスタマップ⇒スレーブデバイス
        /// の順序で作成しないとダメ。
        /// </summary>
        /// <returns></returns>
        public bool ProjectToViewData()
        {
            //①アイテムリスト作成
            if (!Main.ViewDataItemList.ProjectToItemList())
            {
                return false;
            }

            //②レジスタマップ作成
            if (!Main.ViewDataRegisterMap.ProjectToRegisterMap()) return false;

            //③レジスタマップ整理
            Main.ViewDataRegisterMap.FormalizeRegisterMap();

            //④スレーブデバイス作成
            //レジスタマップからスレーブデバイスを作成するが、
            //レジスタマップからスレーブデバイスを作る場合はグループ数（0～127）を作成する必要がある。
            if (!RegisterMapToSlaveDevice()) return false;

            //⑤スレーブデバイス作成
            if (!Main.ViewDataSlaveDevice.ProjectToSlaveDevice()) return false;

            return true;
        }

        /// <summary>
        /// Zポート通信
        /// 
        /// 衝突したときは相手を参照する
        /// </summary>
        /// <returns></returns>
        public bool ViewDataToProject()
        {
            //①アイテムリスト作成
            if (!Main.ViewDataItemList.ItemListToProject()) return false;

            //②レジスタマップ作成
            if (!Main.ViewDataRegisterMap.RegisterMapToProject()) return false;

            //③スレーブデバイス作成
            if (!Main.ViewDataSlaveDevice.SlaveDeviceToProject()) return false;

            return true;
        }

        /// <summary>
        /// QPt通信
        /// レジスタマップはＰＬＣマップ情報から取得して、プロジェクトデータの一部と合体させる。
        /// ビット数の設定がプロジェクトファイルごとにことなり、ＰＬＣが１つなのでプロジェクトデータ一部を流用する必要があるため。
        /// 
        /// 衝突したときは相手を参照する
        /// </summary>
        /// <returns></returns>
        public bool PlcMapToViewData()
        {
            //①スレーブデバイス作成（Plcマップ⇒スレーブデバイス作成）
            if (!Main.ViewDataSlaveDevice.PlcMapToSlaveDevice()) return false;

            //②レジスタマップ作成（Plcマップ⇒レジスタマップ作成）
            if (!Main.ViewDataRegisterMap.PlcMapToRegisterMap()) return false;

            //③レジスタマップ整列
            Main.ViewDataRegisterMap.FormalizeRegisterMap();

            //④レジスタマップ⇒プロジェクト（プロジェクトデータが個別データ）
            if (!Main.ViewDataRegisterMap.RegisterMapToProject()) return false;
            //④⑤必要に応じて表示用データが作成されてしまいプロジェクトデータが破壊されるので
            //スレーブデバイス⇒プロジェクト(プロジェクトデータが個別データ)を先にやって表示用データを作る
            if (!Main.ViewDataSlaveDevice.SlaveDeviceToProject()) return false;

            return true;
        }

        /// <summary>
        /// Frame通信
        /// プロジェクトファイルが確定したら、FrameでＰＬＣに書込ためにＰＬＣマップにデータを埋め込む処理が必要。
        /// 
        /// 衝突したときは相手を参照する。
        /// </summary>
        /// <returns></returns>
        public bool ViewDataToPlcMap()
        {
            //①スレーブﾃﾞﾊﾞｲｽ⇒ＰＬＣマップ
            if (!Main.ViewDataSlaveDevice.SlaveDeviceToPlcMap()) return false;

            //②レジスタマップ⇒ＰＬＣマップ
            if (!Main.ViewDataRegisterMap.RegisterMapToPlcMap()) return false;

            return true;
        }

        /// <summary>
        /// レジスタマップからスレーブデバイスを作成する
        /// レジスタマップからは グループ番号のみ取出し
        /// スレーブセッティングのグループ番号ごとに、レジスタマップを比較していき
        /// グループ番号のみの情報からない情報を補完していく。
        /// 補完する情報にはレジスタマップ情報から最終的なアドレスを取り出すための検索情報の
        /// スレーブデバイスプロフィール品種番号とレジスタグループ番号、も含めて作成する
        /// </summary>
        /// <returns></returns>
        public bool RegisterMapToSlaveDevice()
        {
            // Both views must exist; otherwise nothing is changed.
            if (Main.ViewDataSlaveDevice == null || Main.ViewDataRegisterMap == null)
            {
                return false;
            }

            // One scratch entry per possible group; index i becomes group i + 1.
            CTempGroupData[] TempGroupData = new CTempGroupData[128];

            for (int i = 0; i < 128; i++)
            {
                TempGroupData[i] = new CTempGroupData();
            }

            //スレーブセッティング作成プロセス
            Main.IsGroupNumOver = false;

            //一旦レジスタのグループリストの番号を決定し
            //レジスタマップの表示行に設定する
            int iGroupCountTemp = -1;

            for (int iPageCount = 0; iPageCount < Main.ViewDataRegisterMap.Page.Count; iPageCount++)
            {
                CViewDataRegisterMap.CPage cRegisterPage = Main.ViewDataRegisterMap.Page[iPageCount];
                CViewDataRegisterMap.CPage.CLine beforeLine = null;

                bool bIsPageFirstGroup = true;

                for (int iLineCount = 0; iLineCount < cRegisterPage.Line.Count; iLineCount++)
                {
                    //現在の行情報チェック
                    CViewDataRegisterMap.CPage.CLine currentLine = cRegisterPage.Line[iLineCount];

                    // Only lines already holding a GroupNum other than -1 take part, and that
                    // value is replaced below.
                    if (currentLine.GroupNum != -1)
                    {
                        if (bIsPageFirstGroup == true)
                        {
                            bIsPageFirstGroup = false;
                            // The start of a page only advances the counter, within the same 128
                            // bound as below. Because beforeLine is null here, the slot is renewed
                            // without a second increment.
                            if (iGroupCountTemp < 127)
                            {
                                iGroupCountTemp++;
                            }
                            else
                            {
                                Main.IsGroupNumOver = true;
                            }
                        }

                        // beforeLine is null only for a page's first grouped line, which the block
                        // above has already given its own index.
                        if (beforeLine == null)
                        {
                            //前データがない場合つまり初回は無条件でリニューアルする
                            TempGroupData[iGroupCountTemp] = this.RenewTempGroupData(iGroupCountTemp, TempGroupData[iGroupCountTemp], currentLine);
                        }
                        else if (currentLine.RegisterNameNum != beforeLine.RegisterNameNum ||          //前データがあり、直前までのレジスタ種類、先頭番号、通信属性、と違ったらグループの切り替わりと判定
                                 currentLine.StartAddress != (beforeLine.StartAddress + beforeLine.Length) ||
                                 currentLine.strCommAttribute != beforeLine.strCommAttribute ||
                                 currentLine.NotAutoUpdateFlag != beforeLine.NotAutoUpdateFlag)
                        {
                            //カウンタが128行に達してるかチェック
                            if (iGroupCountTemp < 127)
                            {
                                iGroupCountTemp++;
                            }
                            else
                            {
                                //万一128行に達してたら残りの行に隣接不可のフラグを立てる
                                Main.IsGroupNumOver = true;
                            }
                            // Once the counter is at 127, each later boundary renews slot 127
                            // again, so group 128 describes only the last run while every later
                            // line still gets GroupNum 128.
                            TempGroupData[iGroupCountTemp] = this.RenewTempGroupData(iGroupCountTemp, TempGroupData[iGroupCountTemp], currentLine);
                        }

                        // Length is added after any renewal, which resets it to 0, so a new
                        // group's length starts with its first line.
                        TempGroupData[iGroupCountTemp].Length += currentLine.Length;
                        currentLine.GroupNum = iGroupCountTemp + 1;
                        beforeLine = currentLine;
                    }
                }
            }

            // Number of groups used; 0 when no line was grouped.
            int TmpGroupNum = iGroupCountTemp + 1;

            // With no grouped line the group settings are left as they were and false is returned,
            // which also makes ProjectToViewData fail.
            if (TmpGroupNum > 0)
            {
                //更新前に一旦消しておく
                for (int GroupNum = 0; GroupNum < 128; GroupNum++)
                {
                    // All 128 entries are written: the used ones from the scratch data, the rest
                    // cleared to -1 and 0.
                    CViewDataSlaveDevice.CGroupSettings GroupSettings = Main.ViewDataSlaveDevice.GroupSettings[GroupNum];

                    if (GroupNum < TmpGroupNum)
                    {
                        GroupSettings.CommAttribute = TempGroupData[GroupNum].CommAttribute;
                        GroupSettings.NotAutoUpdateFlag = TempGroupData[GroupNum].NotAutoUpdateFlag;
                        GroupSettings.SelectData = 0;                                           //更新したときは、このスレーブデバイスプロフィールを使用する固定
                        GroupSettings.RegisterNameNum = TempGroupData[GroupNum].RegisterNameNum;   //更新したときは、このレジスタ情報を使用する
                        GroupSettings.StartRegisterNum = TempGroupData[GroupNum].StartNum;     //更新したときは、ここから下に連続してデータ転送を行う
                        // EndRegisterNum is inclusive: a group starting at 100 with length 6 ends
                        // at 105.
                        GroupSettings.EndRegisterNum = GroupSettings.StartRegisterNum + TempGroupData[GroupNum].Length - 1;

                    }
                    else
                    {
                        GroupSettings.CommAttribute = 0;
                        GroupSettings.NotAutoUpdateFlag = 0;
                        GroupSettings.SelectData = -1;
                        GroupSettings.RegisterNameNum = -1;
                        GroupSettings.StartRegisterNum = -1;
                        GroupSettings.EndRegisterNum = -1;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets a scratch entry for a group starting at currentLine, turning the line's attribute
        /// strings into the numbers GroupSettings stores; the caller adds the line's length
        /// afterwards.
        /// </summary>
        private CTempGroupData RenewTempGroupData(int groupIndex, CTempGroupData tempGroupData, CViewDataRegisterMap.CPage.CLine currentLine)
        {
            tempGroupData.GroupNum = groupIndex + 1;
            tempGroupData.RegisterNameNum = currentLine.RegisterNameNum;
            tempGroupData.StartNum = currentLine.StartAddress;
            tempGroupData.Length = 0;
            tempGroupData.CommAttribute = Main.DataTools.GetCommAttributeValue(currentLine.strCommAttribute);
            tempGroupData.NotAutoUpdateFlag = Main.DataTools.GetNotAutoUpdateFlagValue(currentLine.NotAutoUpdateFlag);

            return tempGroupData;
        }

        /// <summary>
        /// スレーブセッティングからレジスタマップを再設定する
        /// リレーレジスタに関してはレジスタマップの情報が優先されるので以下の
        /// レジスタテーブルの更新で上書きされないことを留意
        /// </summary> 
        /// <returns></returns>
        public bool SlaveDeviceToRegisterMap()
        {
            // Both views must exist; otherwise every line is visited and true is returned.
            if (Main.ViewDataSlaveDevice == null || Main.ViewDataRegisterMap == null)
            {
                return false;
            }


            for (int iPage = 0; iPage < Main.ViewDataRegisterMap.Page.Count; iPage++)
            {
                CViewDataRegisterMap.CPage cRegisterPage = Main.ViewDataRegisterMap.Page[iPage];
                for (int iLine = 0; iLine < cRegisterPage.Line.Count; iLine++)
                {
                    CViewDataRegisterMap.CPage.CLine currentLine = cRegisterPage.Line[iLine];
                    // GroupNum is 1-based, so group n has GroupSettings[n - 1]; filler lines carry
                    // -1 and keep their own attributes.
                    if (currentLine.GroupNum != -1)
                    {
                        CViewDataSlaveDevice.CGroupSettings groupSettings = Main.ViewDataSlaveDevice.GroupSettings[currentLine.GroupNum - 1];
                        currentLine.strCommAttribute = Main.DataTools.GetCommAttributeString(groupSettings.CommAttribute);
                        // The flag string is built from the group's communication attribute as
                        // well as its flag value.
                        currentLine.NotAutoUpdateFlag = Main.DataTools.GetNotAutoUpdateFlagString(groupSettings.NotAutoUpdateFlag, groupSettings.CommAttribute);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Scratch record for one group while RegisterMapToSlaveDevice scans the lines;
        /// RenewTempGroupData fills it, and the copy into GroupSettings reads every field except
        /// GroupNum.
        /// </summary>
        private class CTempGroupData
        {
            public int GroupNum { get; set; }
            public int RegisterNameNum { get; set; }
            public int StartNum { get; set; }
            public int Length { get; set; }
            public int CommAttribute { get; set; }
            public int NotAutoUpdateFlag { get; set; }

            public CTempGroupData()
            {
                GroupNum = 0;
                RegisterNameNum = 0;
                StartNum = 0;
                Length = 0;
                CommAttribute = 0;
                NotAutoUpdateFlag = 0;
            }
        }
    }
}
