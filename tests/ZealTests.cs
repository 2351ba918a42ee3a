/*
 * The tests drive FormMain and the dialogs it opens through the shared ZealFixture. Each test body
 * runs inside m_Fixture.Run and starts from a fresh main window made by NewMain. Every scripted
 * answer, whether Expect for a form or ExpectMessage for a message box, is queued before the
 * handler call that brings up that window. Results are read back through ZealFixture.Map and Lines
 * for the register map and through Messages for the texts of the message boxes shown. Round trips
 * write the project to a TempFile and reopen it through RenewProject, with ProjectOpenMode set as
 * the welcome window would set it.
 */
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
        /// <summary>
        /// Fixture shared by every test in the "Zeal" collection, handed in by xUnit through the
        /// constructor.
        /// </summary>
        private readonly ZealFixture m_Fixture;

        public ZealTests(ZealFixture fixture)
        {
            m_Fixture = fixture;
        }

        /// <summary>
        /// Invokes the FormMain handler named by handler with no sender and empty event data, as a
        /// menu click would reach it.
        /// </summary>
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
                // A new project takes its master and slave devices from the default profiles.
                Assert.Equal("MELSEC", main.ZealProject.MasterDevice.DeviceName);
                Assert.Equal("SRZ Z-COM", main.ZealProject.SlaveDevice.DeviceName);
                var catalog = main.SlaveDeviceProfile.Device[0].ItemCatalog.SlaveDeviceItemList.TabPage;
                // Each catalog tab's title and item names must match the item-list page at the
                // same position. Take limits the comparison to the catalog's page count, so any
                // pages the item list holds after them are left out.
                Assert.Equal(catalog.Select(p => p.Title + ": " + string.Join(", ", p.Item.Select(i => i.ItemName))),
                    main.ViewDataItemList.ItemListPage.Take(catalog.Count).Select(p => p.PageName + ": " + string.Join(", ", p.Item.Select(i => i.DefaultItemName))));
                // The register map has three pages in the order D, W, R, so index 0 is D and index
                // 1 is W.
                Assert.Equal(new[] { "D", "W", "R" }, main.ViewDataRegisterMap.Page.Select(p => p.PageName));
                Assert.Empty(ZealFixture.Map(main));

                // File > New with the device dialog cancelled keeps the project shown.
                m_Fixture.Add(main, 0, 10, 4);
                // Snapshot taken before File > New, so the cancelled dialog can be shown to leave
                // the map untouched.
                string[] map = ZealFixture.Map(main);
                // Closing the device selection dialog, rather than pressing OK, is how the cancel
                // is answered.
                m_Fixture.Expect<FormSelectDevice>(f => f.Close());
                Call(main, "MenuFileNew_Click");
                Assert.Equal(map, ZealFixture.Map(main));
            });
        }

        [Fact]
        public void AddedItemsAreMappedFromTheGivenRegister()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                // Add's arguments are, going by the map lines it yields, the item-list row, the
                // start register and the register count.
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 1, 14, 8);
                // Each map line starts with the page name, start register and length, followed by
                // the item's own fields.
                Assert.Equal(new[] { "D 10 4 0000 1 Measured value (PV) 4", "D 14 8 0040 1 Comprehensive event state 5" },
                    ZealFixture.Map(main));

                // A project whose D page holds all 128 groups: an add on the W page is shown in
                // the last group with the group-limit error.
                string path = m_Fixture.TempFile(".xml");
                // WriteProject reports success as true; the saved XML is then edited to build the
                // full-group case.
                Assert.True(main.ZealProject.WriteProject(path));
                XmlDocument project = new XmlDocument();
                project.Load(path);
                // The line at D14 is cloned, so every copy carries its length of 8.
                XmlNode item = project.SelectSingleNode("//RegisterMapItemInfos[StartAddress='14']");
                // 126 copies plus the two lines already there make 128 groups. Starts run 30, 40,
                // … up to 30 + 10 × 125 = 1280, and each spans 8 registers, so no copy overlaps
                // another or the D14 line, which ends at 21.
                for (int i = 0; i < 126; i++)
                {
                    XmlNode copy = item.CloneNode(true);
                    copy["StartAddress"].InnerText = (30 + 10 * i).ToString();
                    item.ParentNode.AppendChild(copy);
                }
                project.Save(path);
                main.ProjectFilePathAndName = path;
                main.ProjectOpenMode = FormMain.EnumProjectOpenMode.RecentProject;
                // Reloads the edited file exactly as a recent project is opened.
                ZealFixture.Call(main, "RenewProject");
                // Every line is its own group here, so the highest group number is 128.
                Assert.Equal(128, ZealFixture.Lines(main).Max(l => l.GroupNum));
                // Switches to the W page (index 1) so the add lands on a page other than the full
                // D page.
                main.EditFormInformation.TabRegisterMap.SelectedIndex = 1;
                ZealFixture.Select(main.EditFormInformation.TabItemList, 0);
                // Accepts the register map edit dialog with its defaults.
                m_Fixture.Expect<FormEditRegisterMap>(f => ZealFixture.Click(f, "buttonOK"));
                // The OK answer dismisses the error message that follows the add.
                m_Fixture.ExpectMessage(DialogResult.OK);
                Call(main, "buttonAdd_Click");
                // Exactly one message is shown, and it is message 405.
                Assert.Equal(new[] { main.DisplayString.GetMessage(405) }, m_Fixture.Messages);
                // The new line is kept, but with group 128 rather than a number past the limit.
                Assert.Equal(128, ZealFixture.Lines(main).Last().GroupNum);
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
                // Map as written, to compare with the map read back from the file.
                string[] map = ZealFixture.Map(main);
                string path = m_Fixture.TempFile(".xml");
                Assert.True(main.ZealProject.WriteProject(path));
                // Opened as the welcome window's recent list opens it.
                main.ProjectFilePathAndName = path;
                main.ProjectOpenMode = FormMain.EnumProjectOpenMode.RecentProject;
                ZealFixture.Call(main, "RenewProject");
                Assert.Equal(map, ZealFixture.Map(main));

                // File > Exit, saving the changes: a save that fails says so and the program
                // stays open with the changes.
                m_Fixture.Add(main, 1, 30, 2);
                // The folder path + ".missing" does not exist, so writing the project there fails.
                main.ZealProject.ProjectFilePathAndName = Path.Combine(path + ".missing", "project.xml");
                // Yes answers the question about saving the changes; the OK that follows dismisses
                // the failure message.
                m_Fixture.ExpectMessage(DialogResult.Yes);
                m_Fixture.ExpectMessage(DialogResult.OK);
                Call(main, "MenuFileExit_Click");
                // The failure text must be the last message shown.
                Assert.Equal(main.DisplayString.GetMessage(201), m_Fixture.Messages.Last());
                // The window stays visible and still counts as modified, so the added item is not
                // lost.
                Assert.True(main.Visible && main.m_bModified);
                // Cleared so main no longer counts as having unsaved changes.
                main.m_bModified = false;
            });
        }

        [Fact]
        public void DeletedItemIsUnmapped()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                m_Fixture.Add(main, 0, 10, 4);
                // SelectLine picks the register map line by its start register.
                ZealFixture.SelectLine(main, 10);
                // Yes confirms the deletion question.
                m_Fixture.ExpectMessage(DialogResult.Yes);
                Call(main, "MenuRegisterMapDeleteThisItem_Click");
                Assert.Empty(ZealFixture.Map(main));

                // The Delete key typed into the register map asks and deletes as the menu does.
                m_Fixture.Add(main, 0, 10, 4);
                ZealFixture.SelectLine(main, 10);
                m_Fixture.ExpectMessage(DialogResult.Yes);
                // Sends the Delete key straight to the grid on the selected register map tab,
                // through its OnKeyDown.
                ZealFixture.Call(main.EditFormInformation.TabRegisterMap.SelectedTab.Controls[0], "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Empty(ZealFixture.Map(main));
                // Deleting the line also clears the registered mark on the item-list entry it came
                // from (page 0, row 0).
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
                // The blanks are inserted before the line at D14.
                ZealFixture.SelectLine(main, 14);
                m_Fixture.Expect<FormInsertBlankRegister>(f =>
                {
                    // numericUpDown1 holds the number of blank registers to insert.
                    f.numericUpDown1.Value = 6;
                    ZealFixture.Click(f, "buttonOK");
                });
                Call(main, "MenuRegisterMapInsertBlanks_Click");
                // Six blanks push the second line from 14 to 14 + 6 = 20, while the line at 10
                // stays.
                Assert.Equal(new[] { 10, 20 }, ZealFixture.Lines(main).Select(l => l.StartAddress));

                ZealFixture.SelectLine(main, 10);
                // Yes confirms the truncation question.
                m_Fixture.ExpectMessage(DialogResult.Yes);
                // Truncating after the line at 10 removes the blanks, so the next line moves back
                // to 10 + 4 = 14.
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
                // Resizing starts from the line at D14; the line at D10 is before it and is left
                // alone.
                ZealFixture.SelectLine(main, 14);
                m_Fixture.Expect<FormMapAlignment>(f =>
                {
                    // numericUpDown1 holds the uniform register count to apply.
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
                // The move starts from the line at D14.
                ZealFixture.SelectLine(main, 14);
                m_Fixture.Expect<FormMapBlockMove>(f =>
                {
                    // numericUpDownAddress is the new start for the first moved line.
                    ZealFixture.Get<NumericUpDown>(f, "numericUpDownAddress").Value = 100;
                    ZealFixture.Click(f, "buttonOK");
                });
                Call(main, "MenuRegisterMapMoveCollectivelyAfterThisItem_Click");
                // The line at 14 moves to 100 and the line at 18 keeps its gap of 4 behind it,
                // landing at 104. The line at 10 is before the selection and does not move.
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
                m_Fixture.Add(main, 2, 20, 2);
                // Group 1's status register lies inside its own line, and four request bits of
                // two groups share D30. The overlap is shown after each setting.
                Action overlap = () =>
                {
                    // Queues the answers for the overlap report: OK for the message box, then
                    // closing the FormAllRegisterMap window. It runs inside each dialog answer, so
                    // the answers are in place before that dialog's OK is clicked.
                    m_Fixture.ExpectMessage(DialogResult.OK);
                    m_Fixture.Expect<FormAllRegisterMap>(f => f.Close());
                };
                EditGroup(main, 0, "buttonEdit", f =>
                {
                    overlap();
                    // D11 lies within group 0's own line, D10 to D13.
                    Check(f, "checkBoxComState", "numericUpDownComRegister", 11);
                    Check(f, "checkBoxSettingRequest", "numericUpDownSettingRegister", 30);
                    // Group 0's setting request uses bit 0 at D30 (its bit is not changed), and
                    // its monitor request uses bit 1.
                    Check(f, "checkBoxMonitorRequest", "numericUpDownMonitorRegister", 30);
                    ZealFixture.Get<NumericUpDown>(f, "numericUpDownMonitorBit").Value = 1;
                });
                EditGroup(main, 1, "buttonEdit", f =>
                {
                    overlap();
                    // Group 1 takes bits 2 and 3 of the same D30, making four request bits on one
                    // register.
                    Check(f, "checkBoxSettingRequest", "numericUpDownSettingRegister", 30);
                    ZealFixture.Get<NumericUpDown>(f, "numericUpDownSettingBit").Value = 2;
                    Check(f, "checkBoxMonitorRequest", "numericUpDownMonitorRegister", 30);
                    ZealFixture.Get<NumericUpDown>(f, "numericUpDownMonitorBit").Value = 3;
                });
                string csv = m_Fixture.TempFile(".csv");
                string htm = m_Fixture.TempFile(".htm");
                // What File > Export does with the file name chosen.
                CAllDataViewMap all = new CAllDataViewMap(main);
                main.MakeAllDataViewMap(all);
                // Blanks fill exactly what no line covers; only the first bit at D30 is kept.
                string blank = main.DisplayString.GetMessage(151);
                // On the D page, blanks begin at 14 (after D10–D13), at 22 (after D20–D21) and at
                // 31 (after D30), as well as at 8.
                Assert.Equal(new[] { 8, 14, 22, 31 }, all.ListPage[0].ListLine.Where(l => l.Line.ItemName == blank).Select(l => l.Line.StartAddress));
                // Four entries sit at D30, one for each request bit. Only the first spans a
                // register (length 1); the other three have length 0, so D30 is counted once.
                Assert.Equal(new[] { 1, 0, 0, 0 }, all.ListPage[0].ListLine.Where(l => l.Line.StartAddress == 30).Select(l => l.Line.Length));
                main.ExportCsv(csv, all);
                main.ExportHtml(htm, all);
                // The CSV is read as shift_jis. Its line for the D10 item carries the zero-padded
                // address D00010, the count 4 and the item name.
                Assert.Contains(",D00010,4,SRZ Z-COM: 0,Measured value (PV),0000,1,1,", File.ReadAllText(csv, Encoding.GetEncoding("shift_jis")));
                // The HTML puts the address and the item name each in their own FONT element.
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
                // Starts the converter the download and upload talk to.
                m_Fixture.StartConverter(main);
                m_Fixture.Add(main, 0, 10, 4);
                m_Fixture.Add(main, 2, 14, 8);
                string[] map = ZealFixture.Map(main);
                m_Fixture.Download(main);
                // The download ends with one message box that joins messages 401 and 402 with a
                // blank line between them.
                Assert.Equal(new[] { main.DisplayString.GetMessage(401) + "\n\n" + main.DisplayString.GetMessage(402) }, m_Fixture.Messages);

                // File > New, then Upload into the empty map.
                m_Fixture.ExpectDevices();
                Call(main, "MenuFileNew_Click");
                Assert.Empty(ZealFixture.Map(main));
                m_Fixture.Upload(main);
                Assert.Equal(map, ZealFixture.Map(main));
                // The item list shows the uploaded items mapped.
                DataGridView items = (DataGridView)main.EditFormInformation.TabItemList.TabPages[0].Controls[0];
                // The first column of the first three item rows shows rows 0 and 2 as mapped,
                // matching the rows added above, and row 1 as not.
                Assert.Equal(new object[] { true, false, true }, Enumerable.Range(0, 3).Select(r => items[0, r].Value));

                // Downloaded with the address bias (from system data at D2), uploaded, then
                // downloaded and uploaded again without it: the groups stay where they were.
                Bias(main, true);
                m_Fixture.Download(main);
                m_Fixture.Upload(main);
                Bias(main, false);
                m_Fixture.Download(main);
                m_Fixture.Upload(main);
                Assert.Equal(map, ZealFixture.Map(main));
                // Group 0 still starts at register 10, where its line was added.
                Assert.Equal(10, main.ViewDataSlaveDevice.GroupSettings[0].StartRegisterNum);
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
                // 2309 and 2310 are the texts the result dialog shows for a matching and a
                // differing map.
                string same = main.DisplayString.GetUiInfo(2309);
                string different = main.DisplayString.GetUiInfo(2310);
                // Right after a download, the device holds the same map.
                Assert.Equal(same, Compare(main));
                m_Fixture.Add(main, 1, 14, 4);
                // The second item exists only in the program, so the comparison now differs.
                Assert.Equal(different, Compare(main));
            });
        }

        // Device > Compare: what the result dialog says of the register map data.
        private string Compare(FormMain main)
        {
            // Stays null if the result dialog never opens.
            string result = null;
            // OK on the start-of-communication dialog lets the compare run.
            m_Fixture.Expect<FormStartCom>(f => ZealFixture.Click(f, "buttonOK"));
            m_Fixture.Expect<FormComparedResult>(f =>
            {
                // label122 holds the register map verdict on the result dialog.
                result = ZealFixture.Get<Label>(f, "label122").Text;
                ZealFixture.Click(f, "buttonOK");
            });
            // Under mono the result dialog's OK does not close the compare dialog it was opened
            // from (a modal form ignores Close while its child is open): the user clicks its OK.
            m_Fixture.Expect<FormComCompare>(f => ZealFixture.Click(f, "buttonOK"));
            Call(main, "MenuDeviceCompare_Click");
            return result;
        }

        // Device > Slave Device Setting: the address bias on (100, system data at D2) or off.
        private void Bias(FormMain main, bool on)
        {
            // Every call sets the bias to 100 and the system register to 2, whether the bias is on
            // or off; only the check box changes.
            m_Fixture.Expect<FormSlaveDeviceSetting>(f =>
            {
                ZealFixture.Get<CheckBox>(f, "checkBoxAddressBias").Checked = on;
                ZealFixture.Get<NumericUpDown>(f, "numericUpDownAddressBias").Value = 100;
                ZealFixture.Get<NumericUpDown>(f, "numericUpDownSystemRegister").Value = 2;
                ZealFixture.Click(f, "buttonOK");
            });
            Call(main, "MenuDeviceSlaveDeviceSetting_Click");
        }

        // Device > Slave Device Setting: the group's row, then the button's dialog answered by
        // answer, then OK.
        private void EditGroup(FormMain main, int group, string button, Action<Form> answer)
        {
            m_Fixture.Expect<FormSlaveDeviceSetting>(f =>
            {
                // dataGridView41 lists one row per group; selecting the row picks the group that
                // the button acts on.
                DataGridView groups = ZealFixture.Get<DataGridView>(f, "dataGridView41");
                groups.CurrentCell = groups[0, group];
                // Matches any form other than the setting dialog itself, which here is the dialog
                // that the button opens.
                m_Fixture.Expect<Form>(d => d != f, d =>
                {
                    // The answer runs before that dialog's OK, so any answers it queues are in
                    // place for what OK brings up.
                    answer(d);
                    ZealFixture.Click(d, "buttonOK");
                });
                // The group's dialog is opened and answered first, then the setting dialog is
                // confirmed.
                ZealFixture.Click(f, button);
                ZealFixture.Click(f, "buttonOK");
            });
            Call(main, "MenuDeviceSlaveDeviceSetting_Click");
        }

        // Ticks a check box of a dialog and sets the number that goes with it.
        private static void Check(Form f, string checkBox, string number, int value)
        {
            ZealFixture.Get<CheckBox>(f, checkBox).Checked = true;
            ZealFixture.Get<NumericUpDown>(f, number).Value = value;
        }

        [Fact]
        public void JapaneseTextsComeFromThe1041File()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                Call(main, "MenuSettingJapanese1041_Click");
                XmlDocument uiInfo = new XmlDocument();
                // UiInfo1041.xml is read from the config folder under the program's path.
                uiInfo.Load(Path.Combine(main.ThisProductPath, "config", "UiInfo1041.xml"));
                // Message 100's Text attribute in that file must equal what the display strings
                // now return for 100.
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
                // Language is switched first, so Convert renames to Japanese names.
                Call(main, "MenuSettingJapanese1041_Click");
                Call(main, "MenuSettingConvert_Click");
                CViewDataRegisterMap.CPage.CLine line = ZealFixture.Lines(main).Single();
                // A profile made after the switch supplies the expected name, looked up by the ID
                // "0000" that the added item's map line shows.
                Assert.Equal(new CSlaveDeviceProfile(main).Device[0].ItemCatalog.SlaveDeviceItemList.GetItem("0000").ItemName, line.ItemName);
                Assert.NotEqual("Measured value (PV)", line.ItemName);
                // Renaming keeps the line's iCommAttribute of 4.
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
                // The welcome window is only made to read its combo boxes and is disposed straight
                // away.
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
                    // The file is named from the master's 1-based position, the slave name and the
                    // channel count. For example, the first master with slave "Z-COM" and a count
                    // of 4 gives "1Z-COM_4ch.xml".
                    string file = Path.Combine(main.ThisProductPath, "Default" + language, (m + 1) + slave + "_" + channels + "ch.xml");
                    Assert.True(File.Exists(file), file + " is missing");
                    // A warning is expected only when both the master is not MELSEC and the slave
                    // is not Z-COM.
                    if (masters[m] != "MELSEC" && slave != "Z-COM")
                    {
                        m_Fixture.ExpectMessage(DialogResult.OK);  // the warning of an unusual combination
                    }
                    // Opened as the welcome window's Open Default Project opens it.
                    main.ProjectFilePathAndName = file;
                    main.ProjectOpenMode = FormMain.EnumProjectOpenMode.DefaultProject;
                    ZealFixture.Call(main, "RenewProject");
                    // The slave device's name is the welcome window's slave entry prefixed with
                    // "SRZ ".
                    Assert.Equal(masters[m] + " / SRZ " + slave, main.ZealProject.MasterDevice.DeviceName + " / " + main.ZealProject.SlaveDevice.DeviceName);
                    // Each line covers the channels from StartCh over Length; the set of covered
                    // channels must be exactly 1 through the count, with no gap and none extra.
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
                // The port name is set to a path that does not exist.
                main.CurrentMode.ComSet.Name = "/nonexistent/tty";  // no converter on the line
                string[] titles = new string[3];
                m_Fixture.Expect<FormSlaveDeviceSetting>(f => f.Close());
                // FormComSetting is expected only once, before the first transfer.
                m_Fixture.Expect<FormComSetting>(f => f.Close());  // before the first transfer
                for (int i = 0; i < 3; i++)
                {
                    // Copied into n because each lambda would otherwise capture the shared loop
                    // variable. Once the loop ends it is 3, so every answer would write past the
                    // end of titles.
                    int n = i;
                    m_Fixture.Expect<FormStartCom>(f =>
                    {
                        titles[n] = f.Text;
                        f.Close();
                    });
                }
                // Clicks every menu item in order, so each queued answer meets its own dialog.
                foreach (MenuItem item in ZealFixture.Get<ContextMenu>(main, "m_contextMenuSlaveDevices").MenuItems)
                {
                    item.PerformClick();
                }
                // The three start dialogs carry UI texts 1600, 1900 and 2200, in menu order.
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
                // Lines D10–D13 and D14–D17 are contiguous, so the check ends after the last of
                // them at 14 + 4 = 18.
                Assert.Equal(18, main.m_iMaxRegisterAddress);

                // Advanced: a shift past register 0 stops there, on the system data.
                EditGroup(main, 0, "buttonEdit", f => Check(f, "checkBoxComState", "numericUpDownComRegister", 30));
                EditGroup(main, 0, "buttonAdvancedSetting", f =>
                {
                    // Shifting by -100 would take D30 to -70.
                    Check(f, "CheckBoxChangeRegAddress", "numericUpDownRegAddress", -100);
                    m_Fixture.ExpectMessage(DialogResult.OK);
                    m_Fixture.Expect<FormAllRegisterMap>(d => d.Close());
                });
                // The test expects the status register to be held at 0 instead of going negative.
                Assert.Equal(0, main.ViewDataSlaveDevice.GroupSettings[0].GroupData.stat_regadd);
            });
        }

        [Fact]
        public void HiddenTargetDeviceColumnStaysHiddenAfterAnEdit()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                // Turns off the display of the target device.
                ZealFixture.Get<ToolStripMenuItem>(main, "enableShowTargetDeviceToolStripMenuItem").PerformClick();
                Assert.False(main.CurrentMode.IsEnableShowTargetDevice);
                m_Fixture.Add(main, 0, 10, 4);
                // After the add rebuilds the grids, column 2 of every register map page must still
                // be hidden.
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
                // With the fifth argument true, the add is expected to be refused; D12–D15
                // overlaps the line at D10–D13.
                m_Fixture.Add(main, 1, 12, 4, true);
                // Starts in the blank before D200 and runs into it.
                m_Fixture.Add(main, 1, 190, 20, true);
                string refused = main.DisplayString.GetMessage(250);
                // Both refusals show message 250, and nothing else is shown.
                Assert.Equal(new[] { refused, refused }, m_Fixture.Messages);
                // Neither refused add changes the map.
                Assert.Equal(map, ZealFixture.Map(main));
            });
        }

        [Fact]
        public void MyPageCopyOfARenamedItemKeepsTheName()
        {
            m_Fixture.Run(() =>
            {
                FormMain main = m_Fixture.NewMain();
                // Row 2 of the first item-list page is the item renamed and then copied.
                ZealFixture.Select(main.EditFormInformation.TabItemList, 2);
                m_Fixture.Expect<FormEditItemCatalog>(f =>
                {
                    // textBoxUserItemName holds the user's name for the item.
                    ZealFixture.Get<TextBox>(f, "textBoxUserItemName").Text = "Heater MV";
                    ZealFixture.Click(f, "buttonOK");
                });
                Call(main, "MenuItemCatalogEditThisItem_Click");
                ZealFixture.Select(main.EditFormInformation.TabItemList, 2);
                // The item is selected again before the copy, since the edit may change the
                // selection.
                Call(main, "MenuItemCatalogAddToMyPage_Click");
                string path = m_Fixture.TempFile(".xml");
                Assert.True(main.ZealProject.WriteProject(path));
                main.ProjectFilePathAndName = path;
                main.ProjectOpenMode = FormMain.EnumProjectOpenMode.RecentProject;
                ZealFixture.Call(main, "RenewProject");
                // After the write and reopen, the last item-list page holds only the copy, and the
                // copy keeps the user's name.
                Assert.Equal("Heater MV", main.ViewDataItemList.ItemListPage.Last().Item.Single().DefaultItemName);
            });
        }
    }
}
