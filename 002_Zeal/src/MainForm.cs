/*
 * Loads and saves the program's settings and reference data from XML files in the config folder
 * under the main form's product path, and converts register addresses between text and numbers.
 * CCurrentMode reads user settings (locale, font, recent projects, serial port values) when
 * constructed and writes them back on demand. CDisplayString loads numbered message and UI strings
 * for the main form's locale, and CMasterDeviceProfile loads the device and register definitions.
 * CDataTools works on the current project's device profile and uses the main form's message lookup
 * for the strings it shows. Every reader follows the same pattern: load with no XML resolver, take
 * the first root element, switch on child element names, stop at a Version below 2, and turn any
 * exception into a false result.
 */
namespace Zeal
{
    using P04Com1;
    using P05RkcCom1;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the user settings read from CurrentMode.xml in the constructor. Callers change the
    /// public properties and call WriteFile to persist them, which also moves the open project to
    /// the top of the recent list.
    /// </summary>
    internal class CCurrentMode
    {
        /// <summary>
        /// Size of the recent-project list. The array allocation and the loops in this class write
        /// the same value 10 out directly rather than using this constant, so changing it here
        /// alone resizes nothing.
        /// </summary>
        public const int RECENTPROJECTFILE_COUNT = 10;

        public int Version { get; set; }

        public string LocaleId { get; set; }

        public Font UseFont { get; set; }

        /// <summary>
        /// Recent project paths, most recent first once RenewRecentProjectFile has run. ReadFile
        /// fills unused slots with "" rather than null, and WriteFile skips those slots.
        /// </summary>
        public string[] ProjectFilePathAndName { get; set; }

        /// <summary>
        /// Serial port settings. ReadFile replaces out-of-range values with defaults before storing
        /// them here.
        /// </summary>
        public CSet ComSet { get; set; }

        /// <summary>
        /// Stays true when the file has no such element. ReadFile sets it to false when the
        /// element's text is not a bool string.
        /// </summary>
        public bool IsEnableShowTargetDevice { get; set; }

        /// <summary>
        /// Fixed settings file under the product's config folder, read by the constructor and
        /// written by the parameterless WriteFile.
        /// </summary>
        private string FilePathAndName { get; set; }

        private FormMain Main { get; set; }

        /// <summary>
        /// Minimum Version a settings file must carry. WriteFile always writes this value, so a
        /// file it saved passes the check.
        /// </summary>
        public const int CURRENT_VERSION = 2;

        /// <summary>
        /// Assigns the defaults first so that anything the file lacks, or anything after a point
        /// where reading stops, keeps them. The boolean result of ReadFile is discarded, so a
        /// missing or old file just leaves the defaults in place.
        /// </summary>
        public CCurrentMode(FormMain main)
        {
            this.Main = main;
            this.Version = 0;
            this.LocaleId = "";
            this.UseFont = null;
            this.ProjectFilePathAndName = new string[10];
            this.ComSet = new CSet();
            this.IsEnableShowTargetDevice = true;
            this.FilePathAndName = this.Main.ThisProductPath + @"\config\CurrentMode.xml";
            this.ReadFile(this.FilePathAndName);
        }

        private bool ReadFile(string filePathAndName)
        {
            // Starts true and turns false on an old Version or on any exception.
            bool flag = true;
            try
            {
                // Cleared before the file is loaded, so the slots are "" even when loading fails
                // and the catch returns false.
                for (int i = 0; i < 10; i++)
                {
                    this.ProjectFilePathAndName[i] = "";
                }

                // Counts the Project elements stored so far and is also the next free slot.
                int projectFileNo = 0;

                // ファイルを読み込む
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while
                // loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filePathAndName);

                // 選択ノードの取得
                System.Xml.XmlNode node = xmlDoc.SelectNodes("CurrentMode").Item(0);

                // タグ検索
                // CurrentMode
                this.Version = 0;
                // Child elements are handled in file order, and unknown names fall through the
                // switch. Whatever was applied before a break or an exception stays applied.
                foreach (System.Xml.XmlNode n in node.ChildNodes)
                {
                    string text = n.InnerText;
                    switch (n.Name)
                    {
                        case "Version":
                            // Text that does not parse gives 0, which is below CURRENT_VERSION and
                            // so fails the check like an old file.
                            int.TryParse(text, out int n4);
                            this.Version = n4;
                            if (CURRENT_VERSION <= this.Version)
                            {
                                // 成功、何もしない
                            }
                            else
                            {
                                // バージョンが古いので、データベース変換失敗
                                flag = false;
                            }

                            break;
                        case "LocaleId":
                            this.LocaleId = text;
                            break;
                        case "UseFont":
                            {
                                // GetAttribute returns "" for a missing attribute, so a missing or
                                // unreadable Size becomes 0. Font rejects a size of 0 with an
                                // ArgumentException; the catch turns that into false, and the
                                // remaining elements are left unread.
                                string name = ((System.Xml.XmlElement)n).GetAttribute("Name");
                                string value = ((System.Xml.XmlElement)n).GetAttribute("Size");
                                float.TryParse(value, out float n5);
                                this.UseFont = new Font(name, n5);
                                break;
                            }

                        case "Project":
                            // Only the first ten Project elements are kept, in file order. Further
                            // ones are skipped without error.
                            if (10 <= projectFileNo)
                            {
                                break;
                            }

                            this.ProjectFilePathAndName[projectFileNo] = text;
                            projectFileNo++;
                            break;
                        case "ComPort":
                            {
                                this.ComSet.Name = ((System.Xml.XmlElement)n).GetAttribute("Name");
                                string value = ((System.Xml.XmlElement)n).GetAttribute("BaudRate");
                                // Only the six listed rates are accepted. Anything else, including
                                // a missing or unparseable attribute that yields 0, becomes 38400;
                                // for example "115200" is stored as 38400.
                                int.TryParse(value, out int num);
                                switch (num)
                                {
                                    case 2400:
                                    case 4800:
                                    case 9600:
                                    case 19200:
                                    case 38400:
                                    case 57600:
                                        break;
                                    default:
                                        num = 38400;
                                        break;
                                }

                                this.ComSet.BaudRate = num;
                                value = ((System.Xml.XmlElement)n).GetAttribute("DataBits");
                                int.TryParse(value, out num);
                                // Anything other than 7 or 8 data bits, including 0 from a failed
                                // parse, is stored as 8.
                                if (num != 7 && num != 8)
                                {
                                    num = 8;
                                }

                                this.ComSet.DataBits = num;
                                value = ((System.Xml.XmlElement)n).GetAttribute("Parity");
                                // The accepted names match the strings WriteFile produces. Any
                                // other value, including a missing attribute, gives Parity.None.
                                switch (value)
                                {
                                    case "None":
                                        this.ComSet.Parity = System.IO.Ports.Parity.None;
                                        break;
                                    case "Odd":
                                        this.ComSet.Parity = System.IO.Ports.Parity.Odd;
                                        break;
                                    case "Even":
                                        this.ComSet.Parity = System.IO.Ports.Parity.Even;
                                        break;
                                    default:
                                        this.ComSet.Parity = System.IO.Ports.Parity.None;
                                        break;
                                }

                                value = ((System.Xml.XmlElement)n).GetAttribute("StopBits");
                                // Unknown or missing stop-bit names likewise fall back to
                                // StopBits.One.
                                switch (value)
                                {
                                    case "One":
                                        this.ComSet.StopBits = System.IO.Ports.StopBits.One;
                                        break;
                                    case "OnePointFive":
                                        this.ComSet.StopBits = System.IO.Ports.StopBits.OnePointFive;
                                        break;
                                    case "Two":
                                        this.ComSet.StopBits = System.IO.Ports.StopBits.Two;
                                        break;
                                    default:
                                        this.ComSet.StopBits = System.IO.Ports.StopBits.One;
                                        break;
                                }

                                value = ((System.Xml.XmlElement)n).GetAttribute("SendInterval");
                                int.TryParse(value, out num);
                                // SendInterval is clamped to 0..500, so "800" becomes 500 and a
                                // missing attribute becomes 0.
                                if (num < 0)
                                {
                                    num = 0;
                                }
                                else if (500 < num)
                                {
                                    num = 500;
                                }

                                this.ComSet.SendInterval = num;
                                value = ((System.Xml.XmlElement)n).GetAttribute("TimeoutTime");
                                int.TryParse(value, out num);
                                // TimeoutTime is clamped to 1..10. A missing attribute parses to 0
                                // and is raised to 1, while "25" becomes 10.
                                if (num < 1)
                                {
                                    num = 1;
                                }
                                else if (10 < num)
                                {
                                    num = 10;
                                }

                                this.ComSet.TimeoutTime = num;
                                value = ((System.Xml.XmlElement)n).GetAttribute("RetryCount");
                                int.TryParse(value, out num);
                                // RetryCount is clamped to 0..5; for example "9" becomes 5.
                                if (num < 0)
                                {
                                    num = 0;
                                }
                                else if (5 < num)
                                {
                                    num = 5;
                                }

                                this.ComSet.RetryCount = num;
                                break;
                            }

                        case "IsEnableShowTargetDevice":
                            // For a present element whose text is not "True" or "False" (case
                            // ignored), TryParse outputs false. The setting then turns off rather
                            // than keeping its default.
                            bool.TryParse(text, out bool result);
                            this.IsEnableShowTargetDevice = result;
                            break;
                    }

                    // Only the Version check sets flag inside the loop, so this break ends reading
                    // right after an old or unreadable Version element.
                    if (flag == false)
                    {
                        break;
                    }
                }
            }
            catch
            {
                // 指定ファイルがなく、
                // または読み込み権限がなかった、ファイル形式が違った
                flag = false;
            }

            // True only when the whole file was walked without an exception and any Version
            // element met CURRENT_VERSION. A file with no Version element still returns true.
            return flag;
        }

        /// <summary>
        /// Saves to the fixed settings path set in the constructor.
        /// </summary>
        public bool WriteFile()
        {
            return this.WriteFile(this.FilePathAndName);
        }

        /// <summary>
        /// Refreshes the recent-project list first so the file records the open project at the top.
        /// It then rebuilds the whole document from the current properties and overwrites the
        /// target file. Only the Save call is guarded, and it returns false when writing fails.
        /// </summary>
        public bool WriteFile(string filePathAndName)
        {
            this.RenewRecentProjectFile();

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmlDec);

            // 選択ノードの取得
            System.Xml.XmlNode node = xmlDoc.CreateElement("CurrentMode");
            xmlDoc.AppendChild(node);
            System.Xml.XmlElement userElm = xmlDoc.CreateElement("Version");
            // Always writes CURRENT_VERSION rather than the Version read earlier, so an old file
            // rewritten here passes ReadFile's check next time.
            userElm.InnerText = CURRENT_VERSION.ToString();
            node.AppendChild(userElm);
            userElm = xmlDoc.CreateElement("LocaleId");
            userElm.InnerText = this.LocaleId;
            node.AppendChild(userElm);
            userElm = xmlDoc.CreateElement("UseFont");
            // UseFont must be set before saving, since its Name and Size are read without a null
            // check.
            userElm.SetAttribute("Name", this.UseFont.Name);
            userElm.SetAttribute("Size", this.UseFont.Size.ToString());
            node.AppendChild(userElm);
            // Empty slots are left out, so ReadFile gets the non-empty paths back in the same
            // order and pads the rest with "".
            for (int i = 0; i < 10; i++)
            {
                string fileName = this.ProjectFilePathAndName[i];
                if (fileName != "")
                {
                    userElm = xmlDoc.CreateElement("Project");
                    userElm.InnerText = fileName;
                    node.AppendChild(userElm);
                }
            }

            userElm = xmlDoc.CreateElement("ComPort");
            if (this.Main.ComMain == null)
            {
                CComMain cComMain = new CComMain(this.Main);
            }

            userElm.SetAttribute("Name", this.ComSet.Name);
            userElm.SetAttribute("BaudRate", this.ComSet.BaudRate.ToString());
            userElm.SetAttribute("DataBits", this.ComSet.DataBits.ToString());
            string buf;
            // Parity values other than None, Odd and Even are written as "None", and ReadFile
            // reads them back as Parity.None.
            switch (this.ComSet.Parity)
            {
                case System.IO.Ports.Parity.None:
                    buf = "None";
                    break;
                case System.IO.Ports.Parity.Odd:
                    buf = "Odd";
                    break;
                case System.IO.Ports.Parity.Even:
                    buf = "Even";
                    break;
                default:
                    buf = "None";
                    break;
            }

            userElm.SetAttribute("Parity", buf);
            // StopBits values other than the three listed, such as StopBits.None, are written as
            // "One".
            switch (this.ComSet.StopBits)
            {
                case System.IO.Ports.StopBits.One:
                    buf = "One";
                    break;
                case System.IO.Ports.StopBits.OnePointFive:
                    buf = "OnePointFive";
                    break;
                case System.IO.Ports.StopBits.Two:
                    buf = "Two";
                    break;
                default:
                    buf = "One";
                    break;
            }

            userElm.SetAttribute("StopBits", buf);
            userElm.SetAttribute("SendInterval", this.ComSet.SendInterval.ToString());
            userElm.SetAttribute("TimeoutTime", this.ComSet.TimeoutTime.ToString());
            userElm.SetAttribute("RetryCount", this.ComSet.RetryCount.ToString());
            node.AppendChild(userElm);

            userElm = xmlDoc.CreateElement("IsEnableShowTargetDevice");
            {
                bool b = this.IsEnableShowTargetDevice;
                userElm.InnerText = b.ToString();
                node.AppendChild(userElm);
                try
                {
                    // Save overwrites an existing file. Any exception, such as a missing folder or
                    // no write access, returns false.
                    xmlDoc.Save(filePathAndName);
                    return true;
                }
                catch
                {
                    // 失敗した
                    return false;
                }
            }
        }

        /// <summary>
        /// Moves the open project's path to slot 0 and shifts the others down, removing any earlier
        /// copies of it. For example, with [A, B, C, "", ...] and C open, the copy step gives [A,
        /// B, "", ...] and the result is [C, A, B, "", ...]. With ten entries and a new path X that
        /// matches none, the result is X followed by the first nine, and the tenth is dropped.
        /// Nothing happens when no project is open or its path is "".
        /// </summary>
        private void RenewRecentProjectFile()
        {
            // 最近開いたプロジェクトファイル一覧を最新に更新
            if (this.Main.ZealProject != null)
            {
                if (this.Main.ZealProject.ProjectFilePathAndName != "")
                {
                    // 現在の状態を退避
                    string[] projectFileName = new string[10];
                    for (int i = 0; i < 10; i++)
                    {
                        projectFileName[i] = "";
                    }

                    // j counts the copied entries, including "" slots, which never equal the open
                    // path. At most ten entries can be copied, so j never passes the array bound.
                    int j = 0;
                    for (int i = 0; i < 10; i++)
                    {
                        if (this.ProjectFilePathAndName[i] != this.Main.ZealProject.ProjectFilePathAndName)
                        {
                            projectFileName[j] = this.ProjectFilePathAndName[i];
                            j++;
                        }
                    }

                    // 状態を更新
                    for (int i = 0; i < 10; i++)
                    {
                        this.ProjectFilePathAndName[i] = "";
                    }

                    this.ProjectFilePathAndName[0] = this.Main.ZealProject.ProjectFilePathAndName;
                    // Only nine of the saved entries fit after the new first slot, so
                    // projectFileName[9] is dropped.
                    for (int i = 0; i < 9; i++)
                    {
                        this.ProjectFilePathAndName[i + 1] = projectFileName[i];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Converts register addresses between numbers and the text form shown for the current
    /// project's device. It also maps small attribute codes to and from display strings in the main
    /// form's message table. Every call reads the current device profile, so results follow
    /// whichever device the project has selected at that moment.
    /// </summary>
    public class CDataTools
    {
        public FormMain Main { get; set; }

        public CDataTools(FormMain main)
        {
            this.Main = main;
        }

        ////	レジスタの略称＋レジスタ番号をデバイスに合わせてフォーマット(入力)
        ////	戻り値　フォーマット成功→True	失敗→False
        public bool GetFormattedRegisterNameAndNum(int registerNameNum, int registerNum, out string formattedRegister)
        {
            // The register is looked up by Id. An unknown Id falls back to the device's first
            // register rather than failing.
            CMasterDeviceProfile.CDevice.CDeviceRegister curDeviceRegister =
                this.Main.ZealProject.GetCurrentMasterDeviceProfile().GetDeviceRegister(registerNameNum);
            return this.GetFormattedRegisterNameAndNum(
                curDeviceRegister.Name, registerNum, out formattedRegister, curDeviceRegister.Radix, curDeviceRegister.NumLength);
        }

        ////	レジスタの略称＋レジスタ番号をデバイスに合わせてフォーマット(入力 2)
        ////	戻り値　フォーマット成功→True	失敗→False
        public bool GetFormattedRegisterNameAndNum(string registerName, int registerNum, out string formattedRegister, int radix, int numLength)
        {
            // Only decimal and hexadecimal registers can be formatted. For example, name "D",
            // radix 10, length 5 and number 100 give "D00100", while radix 8 gives "" and false.
            if (radix == 10 || radix == 16)
            {
                this.GetFormattedRegisterNum(registerNum, out string numString, radix, numLength);
                // The name is prefixed as it is; the numeric part carries all of the padding.
                formattedRegister = registerName + numString;
            }
            else
            {
                formattedRegister = "";
                return false;
            }

            return true;
        }

        ////	レジスタ番号をデバイスに合わせてフォーマット(入力)
        ////	戻り値　フォーマット成功→True	失敗→False
        public bool GetFormattedRegisterNum(int registerNameNum, int registerNum, out string formattedRegister)
        {
            CMasterDeviceProfile.CDevice.CDeviceRegister curDeviceRegister =
                this.Main.ZealProject.GetCurrentMasterDeviceProfile().GetDeviceRegister(registerNameNum);
            return this.GetFormattedRegisterNum(registerNum, out formattedRegister, curDeviceRegister.Radix, curDeviceRegister.NumLength);
        }

        ////	レジスタ番号をデバイスに合わせてフォーマット(入力 2)
        ////	戻り値　フォーマット成功→True	失敗→False
        public bool GetFormattedRegisterNum(int registerNum, out string formattedRegister, int radix, int numLength)
        {
            // Radix 10 output is exactly numLength digits: longer numbers keep their last digits,
            // and shorter ones get leading zeros.
            switch (radix)
            {
                case 10:
                    {
                        string numString = registerNum.ToString();
                        if (numLength < numString.Length)
                        {
                            // For example, 123456 with length 5 becomes "23456".
                            numString = numString.Substring(numString.Length - numLength);
                        }
                        else
                        {
                            // numLength is reused as the count of zeros still to add. For example,
                            // 42 with length 5 gets three zeros and becomes "00042".
                            numLength -= numString.Length;
                            while (0 < numLength)
                            {
                                numString = "0" + numString;
                                numLength--;
                            }
                        }

                        formattedRegister = numString;
                        break;
                    }

                case 16:
                    // The "X" format pads to at least numLength upper-case hex digits but never
                    // truncates. So 255 with length 4 gives "00FF", and 0x12345 with length 4
                    // gives "12345".
                    formattedRegister = registerNum.ToString("X" + numLength.ToString());
                    break;
                default:
                    formattedRegister = "";
                    return false;
            }

            return true;
        }

        ////	デバイスに合わせてフォーマットされたレジスタの略称＋レジスタ番号をデバイスに合わせて非フォーマット(出力)
        ////	戻り値　デフォーマット成功→True	失敗→False
        public bool GetRegisterNameAndNum(out int registerNameNum, out int registerNum, string formattedRegister)
        {
            // Splits text such as "D00100" into a register and a number by matching register names
            // as prefixes. If no name matches, position 0 is used, and the text after that
            // register's name length is parsed.
            bool result = true;
            int curRegisterNameId = 0;
            CMasterDeviceProfile.CDevice curDevice = this.Main.ZealProject.GetCurrentMasterDeviceProfile();
            for (int i = 0; i < curDevice.DeviceRegister.Count; i++)
            {
                CMasterDeviceProfile.CDevice.CDeviceRegister deviceRegister = curDevice.DeviceRegister[i];
                // An input shorter than a register name does not match it. The loop does not stop
                // at the first match, so when several names are prefixes of the input the last one
                // in list order wins.
                if (formattedRegister.StartsWith(deviceRegister.Name, StringComparison.Ordinal))
                {
                    //	一致した、レジスタ名を決定
                    curRegisterNameId = i;
                }
            }

            // This output is the register's position in the DeviceRegister list, while the
            // formatting methods look registers up by Id. The two agree only where a register's Id
            // equals its position.
            registerNameNum = curRegisterNameId;

            //	一致したレジスタ名より、基数を割り出し、レジスタ番号を取得
            {
                CMasterDeviceProfile.CDevice.CDeviceRegister arbRegister = curDevice.DeviceRegister[curRegisterNameId];
                string numString;
                try
                {
                    // An input shorter than the name used lands in the catch as well.
                    numString = formattedRegister.Substring(arbRegister.Name.Length);
                    // Convert.ToInt32 parses in the register's base, so "D00100" with a decimal D
                    // gives 100, and hex digits "1F" give 31. An empty number, bad digits, or a
                    // radix other than 2, 8, 10 or 16 throws and yields false with 0.
                    registerNum = Convert.ToInt32(numString, arbRegister.Radix);
                }
                catch
                {
                    result = false;
                    registerNum = 0;
                }
            }

            return result;
        }

        ////	デバイスに合わせてフォーマットされたレジスタの番号部分をデバイスに合わせて非フォーマット(出力 2)
        ////	戻り値　通常は正常な整数	失敗した場合は0が返される。
        public int GetRegisterNum(int registerNameId, string formattedRegister)
        {
            // The register's Num, obtained from GetRegisterPageIndex, serves as its position in
            // the DeviceRegister list. Only the number conversion is inside the try, so that
            // position must be valid.
            CMasterDeviceProfile.CDevice.CDeviceRegister deviceRegister;
            CMasterDeviceProfile.CDevice curDevice = this.Main.ZealProject.GetCurrentMasterDeviceProfile();
            int registerPageIndex = this.Main.MasterDeviceProfile.GetRegisterPageIndex(curDevice.DeviceName, registerNameId);
            deviceRegister = curDevice.DeviceRegister[registerPageIndex];
            try
            {
                // Text that is not valid in the register's base, such as "1F" for a decimal
                // register, throws and comes back as 0, the same as a real 0.
                return Convert.ToInt32(formattedRegister, deviceRegister.Radix);
            }
            catch
            {
                return 0;
            }
        }

        ////	デバイスに合わせてフォーマットされたレジスタの番号部分をデバイスに合わせて非フォーマット(出力)
        ////	戻り値　通常は正常な整数	失敗した場合は0が返される。
        public int GetRegisterNum(string registerName, string formattedRegister)
        {
            // The name must match exactly, and the last matching position wins. No match leaves
            // position 0, so the first register's base is used.
            int registerPageIndex = 0;
            CMasterDeviceProfile.CDevice curDevice = this.Main.ZealProject.GetCurrentMasterDeviceProfile();
            for (int i = 0; i < curDevice.DeviceRegister.Count; i++)
            {
                CMasterDeviceProfile.CDevice.CDeviceRegister deviceRegister = curDevice.DeviceRegister[i];
                if (deviceRegister.Name == registerName)
                {
                    //	一致した、ページ番号を決定
                    registerPageIndex = i;
                }
            }

            CMasterDeviceProfile.CDevice.CDeviceRegister curRegister = curDevice.DeviceRegister[registerPageIndex];

            //	一致したページより、基数を割り出し、レジスタ番号を取得
            try
            {
                return Convert.ToInt32(formattedRegister, curRegister.Radix);
            }
            catch
            {
                return 0;
            }
        }

        ////	編集状態フォームを変更する
        public void RenewEditRegisterForm(ComboBox comboBox, NumericUpDown numericUpDown, int registerNameNum, int registerNum)
        {
            // Rebuilds the combo box from the current device's register names. It sets the
            // spinner's range from the register at position registerNameNum, which must be a valid
            // list index.
            CMasterDeviceProfile.CDevice curDevice = this.Main.ZealProject.GetCurrentMasterDeviceProfile();
            comboBox.Items.Clear();
            for (int i = 0; i < curDevice.DeviceRegister.Count; i++)
            {
                comboBox.Items.Add(curDevice.DeviceRegister[i].Name);
                if (registerNameNum == i)
                {
                    comboBox.SelectedIndex = i; // 他のレジスタも変更する
                }
            }

            // Minimum and Maximum are set before Value so the value is checked against the new
            // range. A registerNum outside that range makes NumericUpDown throw
            // ArgumentOutOfRangeException.
            numericUpDown.Minimum = curDevice.DeviceRegister[registerNameNum].Min;
            numericUpDown.Maximum = curDevice.DeviceRegister[registerNameNum].Max;
            numericUpDown.Value = registerNum;
        }

        public string GetCommAttributeString(int commAttributeValue)
        {
            string str = "";
            // Codes 0..7 map to message numbers 100..107; for example, 3 reads message 103. Other
            // codes give "".
            if (0 <= commAttributeValue && commAttributeValue <= 7)
            {
                str = this.Main.DisplayString.GetMessage(100 + commAttributeValue);
            }

            return str;
        }

        public int GetCommAttributeValue(string commAttributeString)
        {
            // Reverse of GetCommAttributeString: the first code whose message equals the text
            // wins. Text that matches none returns 0, which cannot be told apart from code 0.
            for (int j = 0; j <= 7; j++)
            {
                if (commAttributeString == this.Main.DisplayString.GetMessage(100 + j))
                {
                    return j;
                }
            }

            return 0;
        }

        public string GetNotAutoUpdateFlagString(int notAutoUpdateFlagValue, int commAttributeValue)
        {
            string str = "";
            // Codes 4 and 5 always show message 155. For other codes, flag 0 shows 154, flag 1
            // shows 153, and any other flag shows 155.
            if (commAttributeValue != 4 && commAttributeValue != 5)
            {
                switch (notAutoUpdateFlagValue)
                {
                    case 0:
                        str = this.Main.DisplayString.GetMessage(154);
                        break;
                    case 1:
                        str = this.Main.DisplayString.GetMessage(153);
                        break;
                    default:
                        str = this.Main.DisplayString.GetMessage(155);
                        break;
                }
            }
            else
            {
                str = this.Main.DisplayString.GetMessage(155);
            }

            return str;
        }

        /// <summary>
        /// Only message 153 maps to 1. Messages 155 and 154 and any other text map to 0, so a flag
        /// shown as 155 reads back as 0.
        /// </summary>
        public int GetNotAutoUpdateFlagValue(string notAutoUpdateFlagString)
        {
            if (notAutoUpdateFlagString == this.Main.DisplayString.GetMessage(155))
            {
                return 0;
            }
            else if (notAutoUpdateFlagString == this.Main.DisplayString.GetMessage(154))
            {
                return 0;
            }
            else if (notAutoUpdateFlagString == this.Main.DisplayString.GetMessage(153))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// 番号で取得するUI文字列
    /// </summary>
    internal static class UiInfoId
    {
        public const int SLAVE_MYPAGE = 1099;
        public const int SLAVEMESSAGE_DEFAULT = 2507;
        public const int SLAVEREST_DEFAULT = 2508;
    }

    /// <summary>
    /// 番号で取得するメッセージ
    /// </summary>
    internal static class MessageId
    {
        public const int SAME_OVERWRITED_FALE = 700;
        public const int FILE_EXTRACTION_COMPLETED = 701;
    }

    /// <summary>
    /// Holds two numbered string tables for the main form's locale, loaded once in the constructor.
    /// Lookups scan the list and give "" for numbers that were not loaded.
    /// </summary>
    internal class CDisplayString
    {
        /// <summary>
        /// FormAllRegisterMapで使うUI文字列の番号
        /// </summary>
        public enum IDs
        {
            MenuFile = 100,
            MenuFileSaveAs = 104,
            OverlapTitle = 2003,
            OverlapString = 2004,
            RegisterNameAndNum = 1100,
            RegisterRange = 1101,
            DeviceName = 1102,
            ItemName = 1103,
            ModbusID = 1104,
            StartCh = 1105,
            GroupNum = 1106,
            Attribute = 1107,
            NotUpdateFlag = 1108,
            Comment = 1109,
            FormAllRegisterMap = 1110
        }

        public int Version { get; set; }

        private List<Text> Messages { get; set; }

        private List<Text> UiInfo { get; set; }

        private FormMain Main { get; set; }

        public const int CURRENT_VERSION = 2;

        /// <summary>
        /// Both lists are created before their read calls, so each stays empty rather than null
        /// when its file cannot be read. Main.LocaleId must be set beforehand because it forms part
        /// of both file names.
        /// </summary>
        public CDisplayString(FormMain main)
        {
            this.Main = main;
            this.Version = 0;
            this.Messages = new List<Text>();
            this.ReadMessagesFile();
            this.UiInfo = new List<Text>();
            this.ReadUiInfoFile();
        }

        /// <summary>
        /// One numbered string taken from a Message element in the Messages or UiInfo file.
        /// </summary>
        public class Text
        {
            public int Num { get; set; }

            public string DisplayString { get; set; }

            public Text(int num, string displayString)
            {
                this.Num = num;
                this.DisplayString = displayString;
            }
        }

        /// <summary>
        /// The locale id is appended to the file name, so each locale has its own Messages file.
        /// Only a failed Load returns false.
        /// </summary>
        public bool ReadMessagesFile()
        {
            string filePath = this.Main.ThisProductPath + @"\config\Messages" + this.Main.LocaleId.ToString() + ".xml";
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(filePath);
                this.ReadMessagesXml(xmlDoc);
                return true;
            }
            catch
            {
                // ファイルを開けなかった
                return false;
            }
        }

        /// <summary>
        /// Appends every Message element to Messages. Entries read before a failing Version element
        /// stay in the list.
        /// </summary>
        private bool ReadMessagesXml(System.Xml.XmlDocument xmlDoc)
        {
            bool isSucceeded = true;

            if (xmlDoc != null)
            {
                try
                {
                    // The root must be Messages. A different root leaves messageEnv null, and the
                    // resulting exception gives false.
                    System.Xml.XmlNode messageEnv = xmlDoc.SelectNodes("Messages").Item(0);

                    // タグ検索
                    // Messages
                    this.Version = 0;
                    foreach (System.Xml.XmlNode messages in messageEnv.ChildNodes)
                    {
                        switch (messages.Name)
                        {
                            case "Version":
                                int.TryParse(messages.InnerText, out int n4);
                                this.Version = n4;
                                if (CURRENT_VERSION <= this.Version)
                                {
                                    // 成功、何もしない
                                }
                                else
                                {
                                    // バージョンが古いので、データベース変換失敗
                                    isSucceeded = false;
                                }

                                break;
                            case "Message":
                                {
                                    string attribute = ((System.Xml.XmlElement)messages).GetAttribute("Num");
                                    // A Num that does not parse is stored as 0, and a missing Text
                                    // attribute is stored as "".
                                    int.TryParse(attribute, out int num);
                                    attribute = ((System.Xml.XmlElement)messages).GetAttribute("Text");
                                    // Entries are appended, not replaced, so reading the file
                                    // again adds duplicates. GetMessage returns the first match,
                                    // so the earlier entries keep winning.
                                    this.Messages.Add(new Text(num, attribute));
                                    break;
                                }
                        }

                        if (isSucceeded == false)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                    // 指定ファイルがなく、
                    // または読み込み権限がなかった、ファイル形式が違った
                    isSucceeded = false;
                }
            }

            return isSucceeded;
        }

        public bool ReadUiInfoFile()
        {
            // Same pattern as ReadMessagesFile, with UiInfo in the file name.
            string filePath = this.Main.ThisProductPath + @"\config\UiInfo" + this.Main.LocaleId.ToString() + ".xml";
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(filePath);
                this.ReadUiInfoXml(xmlDoc);
                return true;
            }
            catch
            {
                // ファイルを開けなかった
                return false;
            }
        }

        private bool ReadUiInfoXml(System.Xml.XmlDocument xmlDoc)
        {
            bool isSucceeded = true;

            if (xmlDoc != null)
            {
                try
                {
                    System.Xml.XmlNode messages = xmlDoc.SelectNodes("UiInfo").Item(0);

                    // タグ検索
                    // UiInfo
                    foreach (System.Xml.XmlNode msgEnv in messages.ChildNodes)
                    {
                        switch (msgEnv.Name)
                        {
                            case "Version":
                                // The version is checked but not stored, so Version reflects only
                                // the Messages file.
                                int.TryParse(msgEnv.InnerText, out int n4);
                                if (CURRENT_VERSION <= n4)
                                {
                                    // 成功、何もしない
                                }
                                else
                                {
                                    // バージョンが古いので、データベース変換失敗
                                    isSucceeded = false;
                                }

                                break;
                            case "Message":
                                {
                                    string attribute = ((System.Xml.XmlElement)msgEnv).GetAttribute("Num");
                                    int.TryParse(attribute, out int num);
                                    attribute = ((System.Xml.XmlElement)msgEnv).GetAttribute("Text");
                                    this.UiInfo.Add(new Text(num, attribute));
                                    break;
                                }
                        }

                        if (isSucceeded == false)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                    // 指定ファイルがなく、
                    // または読み込み権限がなかった、ファイル形式が違った
                    isSucceeded = false;
                }
            }

            return isSucceeded;
        }

        /// <summary>
        /// A linear scan that returns the first entry with the given number, or "" when none
        /// matches.
        /// </summary>
        public string GetMessage(int num)
        {
            if (this.Messages != null)
            {
                for (int i = 0; i < this.Messages.Count; i++)
                {
                    if (this.Messages[i].Num == num)
                    {
                        return this.Messages[i].DisplayString;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// The same lookup over the UiInfo table.
        /// </summary>
        public string GetUiInfo(int num)
        {
            if (this.UiInfo != null)
            {
                for (int i = 0; i < this.UiInfo.Count; i++)
                {
                    if (this.UiInfo[i].Num == num)
                    {
                        return this.UiInfo[i].DisplayString;
                    }
                }
            }

            return "";
        }
    }

    internal class CMaintenance
    {
        private FormMain Main { get; set; }

        public CMaintenance(FormMain main)
        {
            this.Main = main;
        }
    }

    /// <summary>
    /// Holds the device and register definitions read from MasterDeviceProfile.xml in the
    /// constructor. Devices and their registers keep file order.
    /// </summary>
    public class CMasterDeviceProfile
    {
        public int Version { get; set; }

        public List<CDevice> Device { get; set; }

        private FormMain Main { get; set; }

        public const int CURRENT_VERSION = 2;

        #region " 主コマンド "

        /// <summary>
        /// The read result is ignored, so a missing or unreadable file leaves Device empty or
        /// partly filled.
        /// </summary>
        public CMasterDeviceProfile(FormMain main)
        {
            this.Main = main;
            this.Version = 0;
            this.Device = new List<CDevice>();
            string filePathAndName = this.Main.ThisProductPath + @"\config\MasterDeviceProfile.xml";
            this.ReadMasterDeviceFile(filePathAndName);
        }

        /// <summary>
        /// Searches devices whose trimmed name equals the upper-cased, trimmed argument, and
        /// returns the Num of the register with the given Id. Stored names are not upper-cased, so
        /// they must already be in upper case to match. If the first matching device lacks the Id,
        /// later devices with the same name are searched too. -1 means no match.
        /// </summary>
        public int GetRegisterPageIndex(string DeviceName, int RegisterId)
        {
            //	引数で指定したデバイスのレジスタ名の配列No.を返す。失敗した場合は-1
            string upperDeivceName = DeviceName.ToUpper();
            for (int i = 0; i < this.Device.Count; i++)
            {
                if (this.Device[i].DeviceName.Trim() == upperDeivceName.Trim())
                {
                    for (int j = 0; j < this.Device[i].DeviceRegister.Count; j++)
                    {
                        if (this.Device[i].DeviceRegister[j].Id == RegisterId)
                        {
                            return this.Device[i].DeviceRegister[j].Num;
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Inverse lookup: finds the register by Num and returns its Id under the same name rules,
        /// or -1.
        /// </summary>
        public int GetRegisterId(string DeviceName, int RegisterNum)
        {
            //	引数で指定したデバイスのレジスタIDを返す。失敗した場合は-1
            string upperDeivceName = DeviceName.ToUpper();
            for (int i = 0; i < this.Device.Count; i++)
            {
                if (this.Device[i].DeviceName.Trim() == upperDeivceName.Trim())
                {
                    for (int j = 0; j < this.Device[i].DeviceRegister.Count; j++)
                    {
                        if (this.Device[i].DeviceRegister[j].Num == RegisterNum)
                        {
                            return this.Device[i].DeviceRegister[j].Id;
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Each Device element becomes a CDevice with its defaults, is filled from its child
        /// elements, and is then appended.
        /// </summary>
        public bool ReadMasterDeviceFile(string filePathAndName)
        {
            bool isSucceeded = true;

            try
            {
                // ファイルを読み込む
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filePathAndName);

                // 選択ノードの取得
                System.Xml.XmlNode xlmNode = xmlDoc.SelectNodes("MasterDeviceProfile").Item(0);

                // タグ検索
                // MasterDeviceProfile
                this.Version = 0;
                CDevice cDev;
                int n;
                // A root other than MasterDeviceProfile leaves xlmNode null, and the resulting
                // exception ends in the catch.
                foreach (System.Xml.XmlNode profile in xlmNode.ChildNodes)
                {
                    switch (profile.Name)
                    {
                        case "Version":
                            int.TryParse(profile.InnerText, out n);
                            this.Version = n;
                            if (CURRENT_VERSION <= this.Version)
                            {
                                // 成功、何もしない
                            }
                            else
                            {
                                // バージョンが古いので、データベース変換失敗
                                isSucceeded = false;
                            }

                            break;
                        case "Device":
                            // Devices are added even when some children are missing or malformed,
                            // and unknown child names are ignored.
                            cDev = new CDevice();
                            foreach (System.Xml.XmlNode device in profile.ChildNodes)
                            {
                                string text = device.InnerText;
                                switch (device.Name)
                                {
                                    case "DeviceNum":
                                        int.TryParse(text, out n);
                                        cDev.DeviceNum = n;
                                        break;
                                    case "DeviceName":
                                        cDev.DeviceName = text;
                                        break;
                                    case "DeviceKind":
                                        cDev.DeviceKind = text;
                                        break;
                                    case "ImageFile":
                                        cDev.ImageFile = text;
                                        break;
                                    case "DeviceRegister":
                                        {
                                            CDevice.CDeviceRegister cRegister = new CDevice.CDeviceRegister();
                                            System.Xml.XmlElement devRegister = (System.Xml.XmlElement)device;
                                            // Num, Radix and Id values that do not parse become 0.
                                            // A Radix of 0 makes the base conversion below throw.
                                            int.TryParse(devRegister.GetAttribute("Num"), out n);
                                            cRegister.Num = n;
                                            int.TryParse(devRegister.GetAttribute("Radix"), out n);
                                            cRegister.Radix = n;
                                            cRegister.Name = devRegister.GetAttribute("Name");
                                            int.TryParse(devRegister.GetAttribute("Id"), out n);
                                            cRegister.Id = n;
                                            // Min and Max are first read in the register's own
                                            // base, so "7FFF" with radix 16 gives 32767. If either
                                            // conversion throws, both are reread as decimal, and
                                            // any text that does not parse becomes 0.
                                            try
                                            {
                                                cRegister.Min = Convert.ToInt32(devRegister.GetAttribute("Min"), cRegister.Radix);
                                                cRegister.Max = Convert.ToInt32(devRegister.GetAttribute("Max"), cRegister.Radix);
                                            }
                                            catch
                                            {
                                                int.TryParse(devRegister.GetAttribute("Min"), out n);
                                                cRegister.Min = n;
                                                int.TryParse(devRegister.GetAttribute("Max"), out n);
                                                cRegister.Max = n;
                                            }

                                            // NumLength sets the digit count used when formatting.
                                            // A missing value gives 0, which cuts decimal numbers
                                            // to "" and leaves hex output unpadded.
                                            int.TryParse(devRegister.GetAttribute("NumLength"), out n);
                                            cRegister.NumLength = n;
                                            cDev.DeviceRegister.Add(cRegister);
                                            break;
                                        }
                                }
                            }

                            // Appended after all its children are read. The Version check only
                            // stops later elements, so devices read before a failing Version stay
                            // in the list.
                            this.Device.Add(cDev);
                            break;
                    }

                    if (isSucceeded == false)
                    {
                        break;
                    }
                }

                return true;
            }
            catch
            {
                // 指定ファイルがなく、
                // または読み込み権限がなかった、ファイル形式が違った
                return false;
            }
        }

        #region " 構造体, クラス "

        /// <summary>
        /// One device: its identity and the ordered list of its registers.
        /// </summary>
        public class CDevice
        {
            public int DeviceNum { get; set; }

            public string DeviceName { get; set; }

            public string DeviceKind { get; set; }

            public string ImageFile { get; set; }

            public List<CDeviceRegister> DeviceRegister { get; set; }

            public CDevice()
            {
                // Defaults used when the profile file omits an element.
                this.DeviceNum = 1;
                this.DeviceName = "";
                this.DeviceKind = "PLC";
                this.ImageFile = "";
                this.DeviceRegister = new List<CDeviceRegister>();
            }

            /// <summary>
            /// Uses the same Id lookup and first-register fallback as GetDeviceRegister(int).
            /// </summary>
            public string GetDeviceRegisterName(int registerNameNum)
            {
                //	マスタデバイスプロファイルから登録済みのデバイスレジスタ名を取得する。
                return this.GetDeviceRegister(registerNameNum).Name;
            }

            public int GetDeviceRegisterNameNum(string registerName)
            {
                return this.GetDeviceRegister(registerName).Id;
            }

            /// <summary>
            /// Exact name match. An unknown name returns the first register, and an empty list
            /// throws ArgumentOutOfRangeException.
            /// </summary>
            public CDeviceRegister GetDeviceRegister(string name)
            {
                for (int i = 0; i < this.DeviceRegister.Count; i++)
                {
                    if (this.DeviceRegister[i].Name == name)
                    {
                        return this.DeviceRegister[i];
                    }
                }

                return this.DeviceRegister[0];
            }

            /// <summary>
            /// Matches on Id, not on list position. An unknown Id returns the first register.
            /// </summary>
            public CDeviceRegister GetDeviceRegister(int NameNum)
            {
                for (int i = 0; i < this.DeviceRegister.Count; i++)
                {
                    if (this.DeviceRegister[i].Id == NameNum)
                    {
                        return this.DeviceRegister[i];
                    }
                }

                return this.DeviceRegister[0];
            }

            /// <summary>
            /// Returns the Num of the register with this Id, or 0 when none matches, which cannot
            /// be told apart from a register whose Num is 0.
            /// </summary>
            public int GetDeviceRegisterIndex(int NameNum)
            {
                for (int i = 0; i < this.DeviceRegister.Count; i++)
                {
                    if (this.DeviceRegister[i].Id == NameNum)
                    {
                        return this.DeviceRegister[i].Num;
                    }
                }

                return 0;
            }

            /// <summary>
            /// One register kind: its name prefix, number base, value range and digit count for
            /// formatting. Num and Id are separate keys used by different lookups.
            /// </summary>
            public class CDeviceRegister
            {
                public int Num { get; set; }

                public int Radix { get; set; }

                public string Name { get; set; }

                public int Id { get; set; }

                public int Min { get; set; }

                public int Max { get; set; }

                public int NumLength { get; set; }

                /// <summary>
                /// Describes a five-digit decimal register named "D" with range 0..32767.
                /// ReadMasterDeviceFile assigns every field afterwards, so these defaults only hold
                /// for objects not filled from the profile file.
                /// </summary>
                public CDeviceRegister()
                {
                    this.Num = 0;
                    this.Radix = 10;
                    this.Name = "D";
                    this.Id = 0;
                    this.Min = 0;
                    this.Max = 32767;
                    this.NumLength = 5;
                }

                /// <summary>
                /// Returns Name, so a list or combo box that holds register objects displays the
                /// name.
                /// </summary>
                public override string ToString()
                {
                    return this.Name;
                }
            }
        }
        #endregion " 構造体, クラス "
        #endregion " 主コマンド "
    }
}
