// Stand-in for EBStream.Cryptography.DocSigner (the detached document signer that signs with the
// user's signature card). It signs with the first certificate that has a private key in the
// current user's certificate store (CurrentUser/My), where a card's certificate is registered.
// The ".xades" file it writes is an XML list of the signed files' SHA-256 digests, enveloped in an
// XML-DSig signature (RSA-SHA256, System.Security.Cryptography.Xml) that carries the certificate.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace EBStream.Cryptography
{
    public class DocSigner
    {
        private const string sNamespace = "urn:detached-signature:files";
        private const string sRsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        private const string sSha256 = "http://www.w3.org/2001/04/xmlenc#sha256";

        /// <summary>
        /// Signs the files and writes the detached signature to sBasePath + ".xades". Files are
        /// recorded by name (the part after the last '/' or '\'), in the given order. Throws
        /// CryptographicException when no certificate with a private key is available, as when the
        /// signature card is missing.
        /// </summary>
        public void SignDetachedResources(List<string> lstFiles, string sBasePath)
        {
            X509Certificate2 x509Cert = FindSigningCertificate();
            RSA rsaKey = x509Cert.GetRSAPrivateKey();
            if (rsaKey == null)
            {
                throw new CryptographicException("The signing certificate has no RSA private key.");
            }

            XmlDocument xdDocument = new XmlDocument();
            xdDocument.PreserveWhitespace = true;
            XmlElement xeRoot = xdDocument.CreateElement("DetachedSignature", sNamespace);
            xdDocument.AppendChild(xeRoot);
            XmlElement xeTime = xdDocument.CreateElement("SigningTime", sNamespace);
            xeTime.InnerText = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local);
            xeRoot.AppendChild(xeTime);
            foreach (string sFile in lstFiles)
            {
                XmlElement xeFile = xdDocument.CreateElement("File", sNamespace);
                xeFile.SetAttribute("Name", FileName(sFile));
                xeFile.SetAttribute("DigestMethod", sSha256);
                xeFile.InnerText = Convert.ToBase64String(Digest(sFile));
                xeRoot.AppendChild(xeFile);
            }

            SignedXml sxSigned = new SignedXml(xdDocument);
            sxSigned.SigningKey = rsaKey;
            sxSigned.SignedInfo.SignatureMethod = sRsaSha256;
            Reference refDocument = new Reference("");
            refDocument.DigestMethod = sSha256;
            refDocument.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            sxSigned.AddReference(refDocument);
            KeyInfo kiKey = new KeyInfo();
            kiKey.AddClause(new KeyInfoX509Data(x509Cert));
            sxSigned.KeyInfo = kiKey;
            sxSigned.ComputeSignature();
            xeRoot.AppendChild(xdDocument.ImportNode(sxSigned.GetXml(), true));

            using (XmlTextWriter xtwWriter = new XmlTextWriter(sBasePath + ".xades", new System.Text.UTF8Encoding(false)))
            {
                xdDocument.Save(xtwWriter);
            }
        }

        /// <summary>
        /// True when the signature in sSignaturePath is valid for the certificate it carries and
        /// the files (matched by name) are exactly the signed ones, unchanged.
        /// </summary>
        public bool VerifyDetachedSignature(List<string> lstFiles, string sSignaturePath)
        {
            XmlDocument xdDocument = new XmlDocument();
            xdDocument.PreserveWhitespace = true;
            xdDocument.Load(sSignaturePath);

            XmlNodeList xnlSignatures = xdDocument.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (xnlSignatures.Count != 1)
            {
                return false;
            }
            SignedXml sxSigned = new SignedXml(xdDocument);
            sxSigned.LoadXml((XmlElement)xnlSignatures[0]);
            X509Certificate2 x509Cert = null;
            foreach (KeyInfoClause kicClause in sxSigned.KeyInfo)
            {
                KeyInfoX509Data kixData = kicClause as KeyInfoX509Data;
                if (kixData != null && kixData.Certificates != null && kixData.Certificates.Count > 0)
                {
                    x509Cert = (X509Certificate2)kixData.Certificates[0];
                }
            }
            // Only the whole document, with the signature taken out, may be the signed content.
            if (x509Cert == null || sxSigned.SignedInfo.References.Count != 1 || ((Reference)sxSigned.SignedInfo.References[0]).Uri != "")
            {
                return false;
            }
            if (!sxSigned.CheckSignature(x509Cert, true))
            {
                return false;
            }

            Dictionary<string, string> dctSigned = new Dictionary<string, string>();
            foreach (XmlNode xnFile in xdDocument.DocumentElement.ChildNodes)
            {
                XmlElement xeFile = xnFile as XmlElement;
                if (xeFile != null && xeFile.LocalName == "File" && xeFile.NamespaceURI == sNamespace)
                {
                    dctSigned[xeFile.GetAttribute("Name")] = xeFile.InnerText;
                }
            }
            if (dctSigned.Count != lstFiles.Count)
            {
                return false;
            }
            foreach (string sFile in lstFiles)
            {
                string sDigest;
                if (!dctSigned.TryGetValue(FileName(sFile), out sDigest) || !File.Exists(sFile))
                {
                    return false;
                }
                if (Convert.ToBase64String(Digest(sFile)) != sDigest)
                {
                    return false;
                }
            }
            return true;
        }

        private static X509Certificate2 FindSigningCertificate()
        {
            X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                x509Store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                foreach (X509Certificate2 x509Cert in x509Store.Certificates)
                {
                    if (x509Cert.HasPrivateKey)
                    {
                        return x509Cert;
                    }
                }
            }
            catch (CryptographicException)
            {
                // No personal store at all: the same as a store without a usable certificate.
            }
            finally
            {
                x509Store.Close();
            }
            throw new CryptographicException("No certificate with a private key was found in the current user's store. Insert the signature card.");
        }

        private static string FileName(string sPath)
        {
            return sPath.Substring(sPath.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
        }

        private static byte[] Digest(string sPath)
        {
            using (SHA256 shaDigest = SHA256.Create())
            using (FileStream fsFile = File.OpenRead(sPath))
            {
                return shaDigest.ComputeHash(fsFile);
            }
        }
    }
}
