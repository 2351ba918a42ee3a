/*
 * Wraps CValidation for a single file path. Both methods first confirm that the path is non-null
 * and names an existing file, then verify or add the XML signature. Constructing an instance runs
 * CValidation.CreateKey, which has to happen before signing or verifying can succeed.
 */
using System.IO;

namespace Zeal
{
    public class CSignature
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSignature()
        {
            CValidation.CreateKey();
        }
        /// <summary>
        /// シグネチャチェック
        /// </summary>
        /// <param name="filePathAndName">ファイルパス＋ファイル名</param>
        /// <returns>true:正常 / false:確認出来てません</returns>
        public bool CheckSignature(string filePathAndName)
        {
            bool rValue = false;
            try
            {
                if(filePathAndName != null)
                {
                    rValue = File.Exists(filePathAndName);
                }
            }
            catch
            {
                rValue = false;
            }
            // A null or missing file returns false without loading the XML.
            if(false == rValue)
            {
                return rValue;
            }

            // シグネチャチェック
            rValue = CValidation.VerifySigneXml(filePathAndName);

            return rValue;
        }
        /// <summary>
        /// シグネチャ追加
        /// </summary>
        /// <param name="filePathAndName">ファイルパス＋ファイル名</param>
        /// <returns>true:正常 / false:追加出来てません</returns>
        public bool AppendSignature(string filePathAndName)
        {
            bool rValue = false;
            try
            {
                if (filePathAndName != null)
                {
                    rValue = File.Exists(filePathAndName);
                }
            }
            catch
            {
                rValue = false;
            }
            if (false == rValue)
            {
                return rValue;
            }

            // シグネチャ追加
            CValidation.AppendSigneXml(filePathAndName);

            return rValue;
        }
    }
}
