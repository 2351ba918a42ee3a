/*
 * Signs XML files with an enveloped XML digital signature and verifies them, using one RSA key
 * held in a static property. CreateKey must run first: it opens the key pair in the named CSP key
 * container, creating it when absent, so the same key is found again on later runs under the same
 * key store. AppendSigneXml loads a file, replaces a single existing Signature with a new one over
 * the whole document, and saves it back. VerifySigneXml checks a file's single Signature element
 * against that key.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Zeal
{
    public static class CValidation
    {
        /// <summary>
        /// RSACryptoServiceProviderプロパティ
        /// </summary>
        private static  RSACryptoServiceProvider PrivateKey { get; set; }

        /// <summary>
        /// キー作成
        /// </summary>
        public static void CreateKey()
        {
            CspParameters parms = new CspParameters();
            parms.KeyContainerName = "XML_RSA_KEY";
            // Each call replaces the static instance, but the named container gives back the same
            // stored key pair.
            PrivateKey = new RSACryptoServiceProvider(parms);
        }

        /// <summary>
        /// 署名付与
        /// </summary>
        /// <param name="fileFullPath">署名格納先のフルパス</param>
        /// <returns>true：成功 / false：失敗</returns>
        public static bool AppendSigneXml(string fileFullPath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileFullPath);
                SignUpXml(doc);
                doc.Save(fileFullPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 署名付与
        /// </summary>
        /// <param name="xmlDoc">署名を追加するXML XmlDocument</param>
        private static void SignUpXml(XmlDocument xmlDoc)
        {
            // If CreateKey has not run, PrivateKey is null and the document is left unsigned, yet
            // AppendSigneXml still saves it and returns true.
            if ((xmlDoc != null) && (PrivateKey != null))
            {
                //署名済のxmlであれば既存の署名を削除
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList tmpNodeList = root.GetElementsByTagName("Signature");
                // An existing signature is removed only when exactly one is found; RemoveChild
                // throws if it is not a direct child of the root, which makes AppendSigneXml
                // return false.
                if ((0 < tmpNodeList.Count) && (tmpNodeList.Count < 2))
                {
                    root.RemoveChild(tmpNodeList[0]);
                }
                SignedXml signedXml = new SignedXml(xmlDoc);
                signedXml.SigningKey = PrivateKey;

                Reference reference = new Reference();
                // An empty URI references the whole document, and the enveloped transform leaves
                // the Signature element out of the digest, so appending it does not change what
                // was signed.
                reference.Uri = "";
                XmlDsigEnvelopedSignatureTransform envelopedSignatureTransform = new XmlDsigEnvelopedSignatureTransform();
                reference.AddTransform(envelopedSignatureTransform);
                signedXml.AddReference(reference);
                signedXml.ComputeSignature();
                XmlElement xmlDigitalSignature = signedXml.GetXml();
                //Rootの直下にSignatureエレメントを追加
                xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
            }
        }

        /// <summary>
        /// 署名確認
        /// </summary>
        /// <param name="fileFullPath">署名されたxmlのフルパス</param>
        /// <returns>true：確認OK / false：確認NG</returns>
        public static bool VerifySigneXml(string fileFullPath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileFullPath);
                return VerifyXml(doc);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 署名確認
        /// </summary>
        /// <param name="xmlDoc">署名されたXML XmlDocument</param>
        /// <returns>true：確認OK / false：確認NG</returns>
        private static bool VerifyXml(XmlDocument xmlDoc)
        {
            bool rValue = false;
            if ((xmlDoc != null) && (PrivateKey != null))
            {
                SignedXml signedXml = new SignedXml(xmlDoc);
                XmlNodeList tmpNodeList = xmlDoc.GetElementsByTagName("Signature");
                // Verification needs exactly one Signature element; none or several give false.
                if ((0 < tmpNodeList.Count) && (tmpNodeList.Count < 2))
                {
                    signedXml.LoadXml((XmlElement)tmpNodeList[0]);
                    // Checks against the public part of the same key, so any edit to the file
                    // after signing, or a signature made with another key, gives false.
                    rValue = signedXml.CheckSignature(PrivateKey);
                }
            }
            return rValue;
        }
    }
}
