/*
 * Holds two 65536-byte byte images and reads or writes fixed-size little-endian records inside
 * them. CPlcMapGroup treats its image as 50-byte records of WORD and DWORD fields, addressed by
 * record number, field number (uNum) and channel. CPlcMapData treats its image as 3-byte records,
 * each a WORD ID followed by a channel-count byte. Each image can be copied whole and compared
 * over a leading byte count. Each can also be turned into an uppercase hex string kept in its
 * HexString property, which ToHexString fills and FromHexString reads back. The outer class
 * creates one empty instance of each and stores the form passed to it.
 */
using System;
namespace Zeal
{
    /// <summary>
    /// Owns one CPlcMapGroup and one CPlcMapData instance; both are created in the constructor and
    /// can be replaced through their public setters.
    /// </summary>
    public class CPlcMap
    {
        /// <summary>
        /// PLCマップグループ
        /// </summary>
        public CPlcMapGroup PlcMapGroup { get; set; }
        /// <summary>
        /// PLCマップデータ
        /// </summary>
        public CPlcMapData PlcMapData { get; set; }
        /// <summary>
        /// システムレジスタ認識番号
        /// </summary>
        public int SystemDataRegisterRecognizeNumber_QZ { get; set; }
        /// <summary>
        /// システムレジスタアドレス(デバイス先頭アドレス)
        /// </summary>
        public int SystemDataRegisterAddress_QSQX { get; set; }
        /// <summary>
        /// アドレスバイアス値
        /// </summary>
        public int AddressBiasValue_QQ { get; set; }
        /// <summary>
        /// 有効フラグ
        /// </summary>
        public int EnableAddressBiasFlag_RK { get; set; }
        /// <summary>
        /// Mainフォーム
        /// </summary>
        private FormMain Main { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CPlcMap(FormMain main)
        {
            // The form reference is only stored; both images start zero-filled, with Length 0 and
            // an empty HexString.
            Main = main;
            PlcMapGroup = new CPlcMapGroup();
            PlcMapData = new CPlcMapData();
        }
        /// <summary>
        /// PLCマップグループクラス
        /// </summary>
        public class CPlcMapGroup
        {
            /// <summary>
            /// リードライトデータエリアの最大Byte数
            /// </summary>
            public const int ROMIMAPGE_SIZE = 65536;
            /// <summary>
            /// 比較・アップロードで扱うByte数
            /// </summary>
            public const int DataLength_6400 = 6400;
            /// <summary>
            /// ROMイメージデータ
            /// </summary>
            public byte[] RomImage { get; set; }
            /// <summary>
            /// RomImageバッファ長
            /// </summary>
            public int Length { get; set; }
            /// <summary>
            /// RomImageのHex文字列暫定バッファー
            /// </summary>
            public string HexString { get; set; }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CPlcMapGroup()
            {
                // Every instance owns a full 65536-byte buffer whatever amount is in use, so the
                // accessors below can index it without resizing; of this class's methods only
                // DeepCopy changes Length.
                RomImage = new byte[ROMIMAPGE_SIZE];
                Length = 0;
                HexString = "";
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CPlcMapGroup(CPlcMapGroup src)
            {
                // The buffer must exist before DeepCopy, because DeepCopy writes into dst.RomImage
                // element by element; the result shares no array or string instance with src.
                RomImage = new byte[ROMIMAPGE_SIZE];
                DeepCopy(this, src);
            }
            /// <summary>
            /// ROMイメージデータの比較
            /// </summary>
            /// <param name="plcMapGroup">ROMイメージデータ</param>
            /// <param name="length">比較データ数</param>
            /// <returns>true:一致 / false:不一致</returns>
            public bool CompareRomImage(CPlcMapGroup plcMapGroup, int length)
            {
                // Compares only the first length bytes and stops at the first difference; length 0
                // or less returns true, and length above 65536 runs past the buffer and throws
                // IndexOutOfRangeException. Example: two images that differ only at byte 6400
                // compare equal with length DataLength_6400, because index 6400 is never reached.
                for (int i = 0; i < length; i++)
                {
                    if (RomImage[i] != plcMapGroup.RomImage[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// 完全なメンバー複写
            /// </summary>
            public static void DeepCopy(CPlcMapGroup dst, CPlcMapGroup src)
            {
                // Copies all 65536 bytes, not just src.Length, so bytes beyond the used length are
                // carried over as well.
                for (int i = 0; i < ROMIMAPGE_SIZE; i++)
                {
                    dst.RomImage[i] = src.RomImage[i];
                }
                dst.Length = src.Length;
                // String.Copy yields a separate string instance; a null src.HexString makes it
                // throw ArgumentNullException.
                dst.HexString = String.Copy(src.HexString);
            }
            /// <summary>
            /// データの取得
            /// </summary>
            /// <param name="num">取得データ番号</param>
            /// <param name="uNum">ユーザ定義メモリ番号</param>
            /// <param name="ch">チャネル番号</param>
            /// <returns></returns>
            public int GetItem(int num, int uNum , int ch)
            {
                // Each record is 50 bytes, so record num starts at byte num*50. Bytes 0-5 hold
                // three WORDs shared by all channels. The per-channel fields sit at bytes 6-15 for
                // channel 1, 16-25 for channel 2, 28-37 for channel 3 and 40-49 for channel 4, and
                // the two uNum 9 WORDs sit at 26 and 38.
                num = num * 50;
                // The whole record must fit in the buffer: num 1309 ends at byte 65499 and passes,
                // while num 1310 would need bytes up to 65549 and returns 0, so a 0 result can
                // mean either out of range or a stored zero.
                if(RomImage.Length < (num + 50))
                {
                    return 0;
                }
                switch(uNum)
                {
                    case 1:  // 測定温度値
                        // WORD
                        return (int)((RomImage[num + 1] << 8) | (RomImage[num + 0]));
                    case 2:      // 設定温度値SV
                        // WORD
                        return (int)((RomImage[num + 3] << 8) | (RomImage[num + 2]));
                    case 3:      // MVフィルタ出力(プロセス値)
                        // WORD
                        return (int)((RomImage[num + 5] << 8) | (RomImage[num + 4]));
                    // uNum 4, 5, 6, 7 and 8 each select one of four channel blocks through ch 1-4;
                    // any other ch returns 0.
                    case 4:          // 冷却側操作量
                        switch (ch)
                        {
                            case 1:
                                // WORD
                                return (int)((RomImage[num + 7] << 8) | (RomImage[num + 6]));
                            case 2:
                                // WORD
                                return (int)((RomImage[num + 17] << 8) | (RomImage[num + 16]));
                            case 3:
                                // WORD
                                return (int)((RomImage[num + 29] << 8) | (RomImage[num + 28]));
                            case 4:
                                // WORD
                                return (int)((RomImage[num + 41] << 8) | (RomImage[num + 40]));
                            default:
                                // 指定チャネル番号なし
                                return 0;
                        }
                    case 5:          // 加熱側操作量
                        switch (ch)
                        {
                            case 1:
                                // WORD
                                return (int)((RomImage[num + 9] << 8) | (RomImage[num + 8]));
                            case 2:
                                // WORD
                                return (int)((RomImage[num + 19] << 8) | (RomImage[num + 18]));
                            case 3:
                                // WORD
                                return (int)((RomImage[num + 31] << 8) | (RomImage[num + 30]));
                            case 4:
                                // WORD
                                return (int)((RomImage[num + 43] << 8) | (RomImage[num + 42]));
                            default:
                                // 指定チャネル番号なし
                                return 0;
                        }
                    // uNum 6 falls through to the uNum 7 code, so both read the same four bytes
                    // for a given channel.
                    case 6:         // タイマ内部値 残りorパターン番号
                    case 7:         // PID制御部比例動作成分出力(P)
                        int data1;
                        switch (ch)
                        {
                            case 1:
                                // DWORD
                                data1 = (int)((RomImage[num + 13] << 24) | (RomImage[num + 12] << 16) | (RomImage[num + 11] << 8) | (RomImage[num + 10]));
                                break;
                            case 2:
                                // DWORD
                                data1 = (int)((RomImage[num + 23] << 24) | (RomImage[num + 22] << 16) | (RomImage[num + 21] << 8) | (RomImage[num + 20]));
                                break;
                            case 3:
                                // DWORD
                                data1 = (int)((RomImage[num + 35] << 24) | (RomImage[num + 34] << 16) | (RomImage[num + 33] << 8) | (RomImage[num + 32]));
                                break;
                            case 4:
                                // DWORD
                                data1 = (int)((RomImage[num + 47] << 24) | (RomImage[num + 46] << 16) | (RomImage[num + 45] << 8) | (RomImage[num + 44]));
                                break;
                            default:
                                // 指定チャネル番号なし
                                data1 = 0;
                                break;
                        }
                        return data1;
                    case 8:           // 自己診断機能状態
                        switch (ch)
                        {
                            case 1:
                                // WORD
                                return (int)((RomImage[num + 15] << 8) | (RomImage[num + 14]));
                            case 2:
                                // WORD
                                return (int)((RomImage[num + 25] << 8) | (RomImage[num + 24]));
                            case 3:
                                // WORD
                                return (int)((RomImage[num + 37] << 8) | (RomImage[num + 36]));
                            case 4:
                                // WORD
                                return (int)((RomImage[num + 49] << 8) | (RomImage[num + 48]));
                            default:
                                // 指定チャネル番号なし
                                return 0;
                        }
                    case 9:          // MV1モニタ値（マニュアル時）・MV2モニタ値（マニュアル時）
                        // uNum 9 has only channels 1 and 2, at record offsets 26 and 38, which lie
                        // between the channel blocks.
                        switch (ch)
                        {
                            case 1:
                                // WORD
                                return (int)((RomImage[num + 27] << 8) | (RomImage[num + 26]));
                            case 2:
                                // WORD
                                return (int)((RomImage[num + 39] << 8) | (RomImage[num + 38]));
                            default:
                                // 指定チャネル番号なし
                                return 0;
                        }
                    // A uNum outside 1-9 returns 0, the same value as an out-of-range record.
                    default:
                        // 該当なし
                        return 0;
                }
            }
            /// <summary>
            /// データの設定
            /// </summary>
            /// <param name="num">設定データ番号</param>
            /// <param name="uNum">ユーザ定義メモリ番号</param>
            /// <param name="ch">チャネル番号</param>
            /// <param name="data">設定データ</param>
            /// <returns>true:正常 / false:指定データ番号がメモリ範囲外</returns>
            public bool SetItem(int num, int uNum, int ch , int data)
            {
                // Uses the same 50-byte record layout and offsets as GetItem, so a value written
                // here reads back through GetItem with the same num, uNum and ch.
                num = num * 50;
                // An out-of-range record returns false before anything is written; an unmatched
                // uNum or ch writes nothing but still returns true.
                if (RomImage.Length < (num + 50))
                {
                    return false;
                }
                switch (uNum)
                {
                    case 1:  // 測定温度値
                        // WORD
                        RomImage[num + 1] = (byte)((data & 0xff00) >> 8);
                        RomImage[num + 0] = (byte)((data & 0xff));
                        break;
                    case 2:      // 設定温度値SV
                        // WORD
                        RomImage[num + 3] = (byte)((data & 0xff00) >> 8);
                        RomImage[num + 2] = (byte)((data & 0xff));
                        break;
                    case 3:      // MVフィルタ出力(プロセス値)
                        // WORD
                        RomImage[num + 5] = (byte)((data & 0xff00) >> 8);
                        RomImage[num + 4] = (byte)((data & 0xff));
                        break;
                    case 4:          // 冷却側操作量
                        switch (ch)
                        {
                            case 1:
                                // WORD
                                RomImage[num + 7] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 6] = (byte)((data & 0xff));
                                break;
                            case 2:
                                // WORD
                                RomImage[num + 17] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 16] = (byte)((data & 0xff));
                                break;
                            case 3:
                                // WORD
                                RomImage[num + 29] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 28] = (byte)((data & 0xff));
                                break;
                            case 4:
                                // WORD
                                RomImage[num + 41] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 40] = (byte)((data & 0xff));
                                break;
                        }
                        break;
                    case 5:          // 加熱側操作量
                        switch (ch)
                        {
                            case 1:
                                // WORD
                                RomImage[num + 9] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 8] = (byte)((data & 0xff));
                                break;
                            case 2:
                                // WORD
                                RomImage[num + 19] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 18] = (byte)((data & 0xff));
                                break;
                            case 3:
                                // WORD
                                RomImage[num + 31] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 30] = (byte)((data & 0xff));
                                break;
                            case 4:
                                // WORD
                                RomImage[num + 43] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 42] = (byte)((data & 0xff));
                                break;
                        }
                        break;
                    case 6:         // タイマ内部値 残りorパターン番号
                    case 7:         // PID制御部比例動作成分出力(P)
                        // uNum 6 and 7 write the same four bytes per channel, matching how GetItem
                        // reads them.
                        switch (ch)
                        {
                            case 1:
                                // DWORD
                                RomImage[num + 13] = (byte)((data & 0xff000000) >> 24);
                                RomImage[num + 12] = (byte)((data & 0x00ff0000) >> 16);
                                RomImage[num + 11] = (byte)((data & 0x0000ff00) >> 8);
                                RomImage[num + 10] = (byte)((data & 0x000000ff));
                                break;
                            case 2:
                                // DWORD
                                RomImage[num + 23] = (byte)((data & 0xff000000) >> 24);
                                RomImage[num + 22] = (byte)((data & 0x00ff0000) >> 16);
                                RomImage[num + 21] = (byte)((data & 0x0000ff00) >> 8);
                                RomImage[num + 20] = (byte)((data & 0x000000ff));
                                break;
                            case 3:
                                // DWORD
                                RomImage[num + 35] = (byte)((data & 0xff000000) >> 24);
                                RomImage[num + 34] = (byte)((data & 0x00ff0000) >> 16);
                                RomImage[num + 33] = (byte)((data & 0x0000ff00) >> 8);
                                RomImage[num + 32] = (byte)((data & 0x000000ff));
                                break;
                            case 4:
                                // DWORD
                                RomImage[num + 47] = (byte)((data & 0xff000000) >> 24);
                                RomImage[num + 46] = (byte)((data & 0x00ff0000) >> 16);
                                RomImage[num + 45] = (byte)((data & 0x0000ff00) >> 8);
                                RomImage[num + 44] = (byte)((data & 0x000000ff));
                                break;
                        }
                        break;
                    case 8:           // 自己診断機能状態
                        switch (ch)
                        {
                            case 1:
                                // WORD
                                RomImage[num + 15] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 14] = (byte)((data & 0xff));
                                break;
                            case 2:
                                // WORD
                                RomImage[num + 25] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 24] = (byte)((data & 0xff));
                                break;
                            case 3:
                                // WORD
                                RomImage[num + 37] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 36] = (byte)((data & 0xff));
                                break;
                            case 4:
                                // WORD
                                RomImage[num + 49] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 48] = (byte)((data & 0xff));
                                break;
                        }
                        break;
                    case 9:          // MV1モニタ値（マニュアル時）・MV2モニタ値（マニュアル時）
                        // Only channels 1 and 2 exist for uNum 9, matching GetItem.
                        switch (ch)
                        {
                            case 1:
                                // WORD
                                RomImage[num + 27] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 26] = (byte)((data & 0xff));
                                break;
                            case 2:
                                // WORD
                                RomImage[num + 39] = (byte)((data & 0xff00) >> 8);
                                RomImage[num + 38] = (byte)((data & 0xff));
                                break;
                        }
                        break;
                }
                return true;
            }
            /// <summary>
            /// データをHex文字列に変換して取得
            /// </summary>
            /// <param name="startIndex">取得対象の先頭位置</param>
            /// <param name="length">取得対象のByteサイズ</param>
            /// <returns>取得した文字列</returns>
            public string ToHexString(int startIndex, int length)
            {
                // Each byte is appended to HexString as two uppercase hex digits. HexString is
                // cleared first and then returned, so the property keeps the last result. Example:
                // bytes 0x0A and 0xFF from startIndex give "0AFF". A length of 0 gives an empty
                // string; reading past byte 65535 throws and leaves HexString partly built.
                int romIndex = startIndex;
                this.HexString = "";

                while (0 < length)
                {
                    this.HexString += RomImage[romIndex].ToString("X2");
                    romIndex++;
                    length--;
                }
                return this.HexString;
            }
            /// <summary>
            /// Hex文字列をByteデータに変換して取得
            /// </summary>
            /// <param name="startIndex">設定対象の先頭位置</param>
            /// <param name="length">設定対象のByteサイズ</param>
            public void FromHexString(int startIndex, int length)
            {
                // Reads HexString from its first character, two characters per byte, into RomImage
                // from startIndex onward. HexString must therefore be set before this call, and
                // startIndex offsets only the buffer, not the string.
                int romIndex = startIndex;
                int hexIndex = 0;
                // Any failure ends the loop silently and the bytes already written stay. Failures
                // include a string shorter than 2*length characters, a non-hex pair, or an index
                // past the buffer. Example: HexString "0AZZ" with length 2 writes 0x0A and then
                // stops.
                try
                {
                    while (0 < length)
                    {
                        this.RomImage[romIndex] = (byte)Convert.ToInt32(HexString.Substring(hexIndex, 2), 16);
                        romIndex++;
                        hexIndex = hexIndex + 2;
                        length--;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// PLCマップデータクラス
        /// </summary>
        public class CPlcMapData
        {
            /// <summary>
            /// リードライトデータエリアの最大Byte数
            /// </summary>
            public const int ROMIMAPGE_SIZE = 65536;
            /// <summary>
            /// 比較・アップロードで扱うByte数
            /// </summary>
            public const int DataLength_12300 = 12300;
            /// <summary>
            /// ROMイメージデータ
            /// </summary>
            public byte[] RomImage { get; set; }
            /// <summary>
            /// RomImageバッファ長
            /// </summary>
            public int Length { get; set; }
            /// <summary>
            /// RomImageのHex文字列暫定バッファー
            /// </summary>
            public string HexString { get; set; }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CPlcMapData()
            {
                // Same 65536-byte buffer as CPlcMapGroup, but the accessors below read it as
                // 3-byte records.
                RomImage = new byte[ROMIMAPGE_SIZE];
                Length = 0;
                HexString = "";
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CPlcMapData(CPlcMapData src)
            {
                // Allocated before DeepCopy for the same reason as in CPlcMapGroup's copy
                // constructor.
                RomImage = new byte[ROMIMAPGE_SIZE];
                DeepCopy(this, src);
            }
            /// <summary>
            /// ROMイメージデータの比較
            /// </summary>
            /// <param name="plcMapData">ROMイメージデータ</param>
            /// <param name="length">比較データ数</param>
            /// <returns>true:一致 / false:不一致</returns>
            public bool CompareRomImage(CPlcMapData plcMapData, int length)
            {
                // Same rule as CPlcMapGroup.CompareRomImage: only the first length bytes are
                // compared, and a length of 0 or less counts as a match.
                for (int i = 0; i < length; i++)
                {
                    if (RomImage[i] != plcMapData.RomImage[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// 完全なメンバー複写
            /// </summary>
            public static void DeepCopy(CPlcMapData dst, CPlcMapData src)
            {
                // Copies the full buffer regardless of src.Length; a null src.HexString makes
                // String.Copy throw.
                for (int i = 0; i < ROMIMAPGE_SIZE; i++)
                {
                    dst.RomImage[i] = src.RomImage[i];
                }
                dst.Length = src.Length;
                dst.HexString = String.Copy(src.HexString);
            }
            /// <summary>
            /// 内部IDの取得
            /// </summary>
            /// <param name="num">取得対象番号</param>
            /// <returns>内部ID</returns>
            public int GetInternalId(int num)
            {
                // Each record is 3 bytes, a little-endian WORD ID at offsets 0-1 and a
                // channel-count byte at offset 2, starting at num*3; num 10 therefore covers bytes
                // 30-32.
                num = num * 3;
                // num up to 21844 fits, ending at byte 65534; num 21845 would need byte 65537, so
                // it returns 0, the same as a stored zero ID.
                if(RomImage.Length < (num + 3))
                {
                    return 0;
                }
                // Example: byte 30 = 0x01 and byte 31 = 0x02 give 0x0201 = 513.
                return (int)((this.RomImage[num + 1] << 8) | this.RomImage[num + 0]);
            }
            /// <summary>
            /// 使用チャネル数の取得
            /// </summary>
            /// <param name="num">取得対象番号</param>
            /// <returns>使用チャネル数</returns>
            public int GetChNum(int num)
            {
                num = num * 3;
                if (RomImage.Length < (num + 3))
                {
                    return 0;
                }
                // The byte is returned as 0-255; a record past the buffer also gives 0.
                return (int)this.RomImage[num + 2];
            }
            /// <summary>
            /// 内部IDの設定
            /// </summary>
            /// <param name="num">設定対象番号</param>
            /// <param name="data">設定データ</param>
            /// <returns></returns>
            public bool SetInternalId(int num, int data)
            {
                num = num * 3;
                if (RomImage.Length < (num + 3))
                {
                    return false;
                }
                // Only the low 16 bits are kept, which matches what GetInternalId can return; the
                // count byte at offset 2 is left untouched.
                this.RomImage[num + 1] = (byte)((data & 0xff00) >> 8);
                this.RomImage[num + 0] = (byte)((data & 0xff));
                return true;
            }
            /// <summary>
            /// 使用チャネル数の設定
            /// </summary>
            /// <param name="num">設定対象番号</param>
            /// <param name="data">設定データ</param>
            /// <returns></returns>
            public bool SetChNum(int num, int data)
            {
                num = num * 3;
                if (RomImage.Length < (num + 3))
                {
                    return false;
                }
                // The cast keeps only the low byte, so 300 is stored as 44 and GetChNum returns
                // 44; the ID bytes are not touched.
                this.RomImage[num + 2] = (byte)data;
                return true;
            }
            /// <summary>
            /// データをHex文字列に変換して取得
            /// </summary>
            /// <param name="startIndex">取得対象の先頭位置</param>
            /// <param name="length">取得対象のByteサイズ</param>
            /// <returns>取得した文字列</returns>
            public string ToHexString(int startIndex, int length)
            {
                // Same conversion as CPlcMapGroup.ToHexString: uppercase two-digit hex, with the
                // result also left in HexString.
                int romIndex = startIndex;
                this.HexString = "";

                while (0 < length)
                {
                    this.HexString += RomImage[romIndex].ToString("X2");
                    romIndex++;
                    length--;
                }
                return this.HexString;
            }
            /// <summary>
            /// Hex文字列をByteデータに変換して取得
            /// </summary>
            /// <param name="startIndex">設定対象の先頭位置</param>
            /// <param name="length">設定対象のByteサイズ</param>
            public void FromHexString(int startIndex, int length)
            {
                // Same as CPlcMapGroup.FromHexString: HexString must be set first, and any error
                // stops silently after a partial write.
                int romIndex = startIndex;
                int hexIndex = 0;
                try
                {
                    while (0 < length)
                    {
                        this.RomImage[romIndex] = (byte)Convert.ToInt32(HexString.Substring(hexIndex, 2), 16);
                        romIndex++;
                        hexIndex = hexIndex + 2;
                        length--;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
