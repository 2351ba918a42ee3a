using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Zeal.Tests
{
    /// <summary>
    /// The mapping program's jobs through FormMain and the dialogs it opens, answered as a user
    /// would (see ZealFixture).
    /// </summary>
    [Collection("Zeal")]
    public class ZealTests
    {
        private readonly ZealFixture m_Fixture;

        public ZealTests(ZealFixture fixture)
        {
            m_Fixture = fixture;
        }

        private static void Call(FormMain main, string handler)
        {
            ZealFixture.Call(main, handler, null, EventArgs.Empty);
        }

        [Fact]
        public void NewProjectTakesDevicesAndItemsFromTheProfiles()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                Assert.Equal("MELSEC", main.ZealProject.MasterDevice.DeviceName);
                Assert.Equal("SRZ Z-COM", main.ZealProject.SlaveDevice.DeviceName);
                var catalog = main.SlaveDeviceProfile.Device[0].ItemCatalog.SlaveDeviceItemList.TabPage;
                Assert.Equal(catalog.Select(p => p.Title + ": " + string.Join(", ", p.Item.Select(i => i.ItemName))),
                    main.ViewDataItemList.ItemListPage.Take(catalog.Count).Select(p => p.PageName + ": " + string.Join(", ", p.Item.Select(i => i.DefaultItemName))));
                Assert.Equal(new[] { "D", "W", "R" }, main.ViewDataRegisterMap.Page.Select(p => p.PageName));
                Assert.Empty(ZealFixture.Map(main));
            });
        }

        [Fact]
        public void AddedItemsAreMappedFromTheGivenRegister()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 1, 14, 8);
                Assert.Equal(new[] { "D 10 4 0000 1 Measured value (PV) 4", "D 14 8 0040 1 Comprehensive event state 5" },
                    ZealFixture.Map(main));
            });
        }

        [Fact]
        public void WrittenProjectReadsBackToTheSameMap()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 2, 20, 2);
                string[] map = ZealFixture.Map(main);
                string path = m_Fixture.TempFile(".xml");
                Assert.True(main.ZealProject.WriteProject(path));
                // Opened as the welcome window's recent list opens it.
                main.ProjectFilePathAndName = path;
                main.ProjectOpenMode = FormMain.EnumProjectOpenMode.RecentProject;
                ZealFixture.Call(main, "RenewProject");
                Assert.Equal(map, ZealFixture.Map(main));
            });
        }

        [Fact]
        public void DeletedItemIsUnmapped()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                ZealFixture.SelectLine(main, 10);
                m_Fixture.ExpectMessage(DialogResult.Yes);
                Call(main, "MenuRegisterMapDeleteThisItem_Click");
                Assert.Empty(ZealFixture.Map(main));

                // The Delete key typed into the register map asks and deletes as the menu does.
                m_Fixture.Add(main, 0, 10, 4);
                ZealFixture.SelectLine(main, 10);
                m_Fixture.ExpectMessage(DialogResult.Yes);
                ZealFixture.Call(main.EditFormInformation.TabRegisterMap.SelectedTab.Controls[0], "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Empty(ZealFixture.Map(main));
                Assert.False(main.ViewDataItemList.ItemListPage[0].Item[0].IsRegistered);
            });
        }

        [Fact]
        public void InsertedBlanksAreTruncatedAgain()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 1, 14, 4);
                ZealFixture.SelectLine(main, 14);
                m_Fixture.Expect<FormInsertBlankRegister>(f =>
                {
                    f.numericUpDown1.Value = 6;
                    ZealFixture.Click(f, "buttonOK");
                });
                Call(main, "MenuRegisterMapInsertBlanks_Click");
                Assert.Equal(new[] { 10, 20 }, ZealFixture.Lines(main).Select(l => l.StartAddress));

                ZealFixture.SelectLine(main, 10);
                m_Fixture.ExpectMessage(DialogResult.Yes);
                Call(main, "MenuRegisterMapTruncateBlanksAfterThisItem_Click");
                Assert.Equal(new[] { 10, 14 }, ZealFixture.Lines(main).Select(l => l.StartAddress));
            });
        }

        [Fact]
        public void UniformItemCountResizesTheLinesFromTheSelectedOne()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 1, 14, 8);
                m_Fixture.Add(main, 2, 22, 2);
                ZealFixture.SelectLine(main, 14);
                m_Fixture.Expect<FormMapAlignment>(f =>
                {
                    ZealFixture.Get<NumericUpDown>(f, "numericUpDown1").Value = 6;
                    ZealFixture.Click(f, "buttonOK");
                });
                Call(main, "MenuRegisterMapUniformItemCountAfterThisItem_Click");
                // Lines before the selected one keep their size; a resized line that would
                // overlap the next one pushes it on.
                Assert.Equal(new[] { "10 4", "14 6", "22 6" }, ZealFixture.Lines(main).Select(l => l.StartAddress + " " + l.Length));
            });
        }

        [Fact]
        public void BlockMoveMovesTheLinesFromTheSelectedOne()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 1, 14, 4);
                m_Fixture.Add(main, 2, 18, 4);
                ZealFixture.SelectLine(main, 14);
                m_Fixture.Expect<FormMapBlockMove>(f =>
                {
                    ZealFixture.Get<NumericUpDown>(f, "numericUpDownAddress").Value = 100;
                    ZealFixture.Click(f, "buttonOK");
                });
                Call(main, "MenuRegisterMapMoveCollectivelyAfterThisItem_Click");
                Assert.Equal(new[] { 10, 100, 104 }, ZealFixture.Lines(main).Select(l => l.StartAddress));
            });
        }

        [Fact]
        public void ExportWritesTheMappedItemsAsCsvAndHtml()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                string csv = m_Fixture.TempFile(".csv");
                string htm = m_Fixture.TempFile(".htm");
                // What File > Export does with the file name chosen.
                CAllDataViewMap all = new CAllDataViewMap(main);
                main.MakeAllDataViewMap(all);
                main.ExportCsv(csv, all);
                main.ExportHtml(htm, all);
                Assert.Contains(",D00010,4,SRZ Z-COM: 0,Measured value (PV),0000,1,1,", File.ReadAllText(csv, Encoding.GetEncoding("shift_jis")));
                Assert.Contains(">D00010</FONT>", File.ReadAllText(htm));
                Assert.Contains(">Measured value (PV)</FONT>", File.ReadAllText(htm));
            });
        }

        [Fact]
        public void DownloadThenUploadGivesBackTheSameMap()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.StartConverter(main);
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 2, 14, 8);
                string[] map = ZealFixture.Map(main);
                m_Fixture.Download(main);
                Assert.Equal(new[] { main.DisplayString.GetMessage(401) + "\n\n" + main.DisplayString.GetMessage(402) }, m_Fixture.Messages);

                // File > New, then Upload into the empty map.
                m_Fixture.ExpectDevices();
                Call(main, "MenuFileNew_Click");
                Assert.Empty(ZealFixture.Map(main));
                m_Fixture.Expect<FormStartCom>(f => ZealFixture.Click(f, "buttonOK"));
                m_Fixture.Expect<FormComUpload>(ZealFixture.IsDone, f => ZealFixture.Click(f, "buttonOK"));
                Call(main, "MenuDeviceUpload_Click");
                Assert.Equal(map, ZealFixture.Map(main));
                // The item list shows the uploaded items mapped.
                DataGridView items = (DataGridView)main.EditFormInformation.TabItemList.TabPages[0].Controls[0];
                Assert.Equal(new object[] { true, false, true }, Enumerable.Range(0, 3).Select(r => items[0, r].Value));
            });
        }

        [Fact]
        public void CompareFindsAChangedMapDifferent()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.StartConverter(main);
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Download(main);
                string same = main.DisplayString.GetUiInfo(2309);
                string different = main.DisplayString.GetUiInfo(2310);
                Assert.Equal(same, Compare(main));
                m_Fixture.Add(main, 1, 14, 4);
                Assert.Equal(different, Compare(main));
            });
        }

        // Device > Compare: what the result dialog says of the register map data.
        private string Compare(FormMain main)
        {
            string result = null;
            m_Fixture.Expect<FormStartCom>(f => ZealFixture.Click(f, "buttonOK"));
            m_Fixture.Expect<FormComparedResult>(f =>
            {
                result = ZealFixture.Get<Label>(f, "label122").Text;
                ZealFixture.Click(f, "buttonOK");
            });
            // Under mono the result dialog's OK does not close the compare dialog it was opened
            // from (a modal form ignores Close while its child is open): the user clicks its OK.
            m_Fixture.Expect<FormComCompare>(f => ZealFixture.Click(f, "buttonOK"));
            Call(main, "MenuDeviceCompare_Click");
            return result;
        }

        [Fact]
        public void JapaneseTextsComeFromThe1041File()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                Call(main, "MenuSettingJapanese1041_Click");
                XmlDocument uiInfo = new XmlDocument();
                uiInfo.Load(Path.Combine(main.ThisProductPath, "config", "UiInfo1041.xml"));
                Assert.Equal(uiInfo.SelectSingleNode("/UiInfo/Message[@Num='100']/@Text").Value, main.DisplayString.GetUiInfo(100));
            });
        }

        [Fact]
        public void ConvertingToJapaneseRenamesMapItemsByModbusId()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                Call(main, "MenuSettingJapanese1041_Click");
                Call(main, "MenuSettingConvert_Click");
                CViewDataRegisterMap.CPage.CLine line = ZealFixture.Lines(main).Single();
                Assert.Equal(new CSlaveDeviceProfile(main).Device[0].ItemCatalog.SlaveDeviceItemList.GetItem("0000").ItemName, line.ItemName);
                Assert.NotEqual("Measured value (PV)", line.ItemName);
                Assert.Equal(4, line.iCommAttribute);
            });
        }

        [Fact]
        public void EachDefaultMapHoldsTheChannelsOfItsName()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                // Every master, slave and channel count that the welcome window's Open Default Project offers.
                string[] masters, slaves, channelCounts;
                using (FormSelectProject welcome = new FormSelectProject(main))
                {
                    masters = ZealFixture.Get<ComboBox>(welcome, "comboBoxMaster").Items.Cast<string>().ToArray();
                    slaves = ZealFixture.Get<ComboBox>(welcome, "comboBoxSlave").Items.Cast<string>().ToArray();
                    channelCounts = ZealFixture.Get<ComboBox>(welcome, "comboBoxChannels").Items.Cast<string>().ToArray();
                }
                foreach (string language in new[] { "1033", "1041" })
                for (int m = 0; m < masters.Length; m++)
                foreach (string slave in slaves)
                foreach (string channels in channelCounts)
                {
                    string file = Path.Combine(main.ThisProductPath, "Default" + language, (m + 1) + slave + "_" + channels + "ch.xml");
                    Assert.True(File.Exists(file), file + " is missing");
                    if (masters[m] != "MELSEC" && slave != "Z-COM")
                    {
                        m_Fixture.ExpectMessage(DialogResult.OK);  // the warning of an unusual combination
                    }
                    // Opened as the welcome window's Open Default Project opens it.
                    main.ProjectFilePathAndName = file;
                    main.ProjectOpenMode = FormMain.EnumProjectOpenMode.DefaultProject;
                    ZealFixture.Call(main, "RenewProject");
                    Assert.Equal(masters[m] + " / SRZ " + slave, main.ZealProject.MasterDevice.DeviceName + " / " + main.ZealProject.SlaveDevice.DeviceName);
                    int[] mapped = ZealFixture.Lines(main).SelectMany(l => Enumerable.Range(l.StartCh, l.Length)).Distinct().OrderBy(c => c).ToArray();
                    Assert.True(mapped.SequenceEqual(Enumerable.Range(1, int.Parse(channels))), Path.GetFileName(file) + " maps channels " + string.Join(",", mapped));
                }
            });
        }

        [Fact]
        public void SlaveDeviceContextMenuItemsReachTheirHandlers()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                main.CurrentMode.ComSet.Name = "/nonexistent/tty";  // no converter on the line
                string[] titles = new string[3];
                m_Fixture.Expect<FormSlaveDeviceSetting>(f => f.Close());
                m_Fixture.Expect<FormComSetting>(f => f.Close());  // before the first transfer
                for (int i = 0; i < 3; i++)
                {
                    int n = i;
                    m_Fixture.Expect<FormStartCom>(f =>
                    {
                        titles[n] = f.Text;
                        f.Close();
                    });
                }
                foreach (MenuItem item in ZealFixture.Get<ContextMenu>(main, "m_contextMenuSlaveDevices").MenuItems)
                {
                    item.PerformClick();
                }
                Assert.Equal(new[] { 1600, 1900, 2200 }.Select(main.DisplayString.GetUiInfo), titles);
            });
        }

        [Fact]
        public void AddressBiasCheckEndsAtTheLastOfContiguousLines()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 1, 14, 4);
                m_Fixture.Expect<FormSlaveDeviceSetting>(f =>
                {
                    ZealFixture.Get<CheckBox>(f, "checkBoxAddressBias").Checked = true;
                    ZealFixture.Get<NumericUpDown>(f, "numericUpDownAddressBias").Value = 100;
                    ZealFixture.Click(f, "buttonOK");
                });
                Call(main, "MenuDeviceSlaveDeviceSetting_Click");
                Assert.Equal(18, main.m_iMaxRegisterAddress);
            });
        }

        [Fact]
        public void HiddenTargetDeviceColumnStaysHiddenAfterAnEdit()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                ZealFixture.Get<ToolStripMenuItem>(main, "enableShowTargetDeviceToolStripMenuItem").PerformClick();
                Assert.False(main.CurrentMode.IsEnableShowTargetDevice);
                m_Fixture.Add(main, 0, 10, 4);
                Assert.All(main.EditFormInformation.TabRegisterMap.TabPages.Cast<TabPage>(),
                    p => Assert.False(((DataGridView)p.Controls[0]).Columns[2].Visible));
            });
        }

        [Fact]
        public void AddingOntoAUsedRegisterIsRefused()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 2, 200, 4);
                string[] map = ZealFixture.Map(main);
                m_Fixture.Add(main, 1, 12, 4, true);
                // Starts in the blank before D200 and runs into it.
                m_Fixture.Add(main, 1, 190, 20, true);
                string refused = main.DisplayString.GetMessage(250);
                Assert.Equal(new[] { refused, refused }, m_Fixture.Messages);
                Assert.Equal(map, ZealFixture.Map(main));
            });
        }

        [Fact]
        public void MyPageCopyOfARenamedItemKeepsTheName()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                ZealFixture.Select(main.EditFormInformation.TabItemList, 2);
                m_Fixture.Expect<FormEditItemCatalog>(f =>
                {
                    ZealFixture.Get<TextBox>(f, "textBoxUserItemName").Text = "Heater MV";
                    ZealFixture.Click(f, "buttonOK");
                });
                Call(main, "MenuItemCatalogEditThisItem_Click");
                ZealFixture.Select(main.EditFormInformation.TabItemList, 2);
                Call(main, "MenuItemCatalogAddToMyPage_Click");
                string path = m_Fixture.TempFile(".xml");
                Assert.True(main.ZealProject.WriteProject(path));
                main.ProjectFilePathAndName = path;
                main.ProjectOpenMode = FormMain.EnumProjectOpenMode.RecentProject;
                ZealFixture.Call(main, "RenewProject");
                Assert.Equal("Heater MV", main.ViewDataItemList.ItemListPage.Last().Item.Single().DefaultItemName);
            });
        }
    }
}
