/*
 * Signs an invoice through a Security Layer service over HTTP. Sign embeds the invoice's root
 * element in a CreateXMLSignatureRequest and posts it as the form field XMLRequest, with the phone
 * number from the settings, to setSignaturUrl. It then looks for a dsig:Signature directly under
 * the CreateXMLSignatureResponse root. It returns that signature alone in a new document, or shows
 * an error box and returns null.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace eRechnung_3_0.Inv
{
    /// <summary>
    /// Signs an invoice with the Handy-Signatur: a Security Layer CreateXMLSignatureRequest with
    /// the invoice enveloped, sent with the phone number from the settings.
    /// </summary>
    internal static class HandySignatur
    {
        private const string SL = "http://www.buergerkarte.at/namespaces/securitylayer/1.2#";

        /// <summary>
        /// Gives the signed invoice (its dsig:Signature), or null after a message when the service
        /// refused or could not be reached.
        /// </summary>
        public static XmlDocument Sign(XmlDocument invoice)
        {
            // The invoice goes in as raw OuterXml, so it keeps its own namespace declarations
            // inside XMLContent.
            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><sl:CreateXMLSignatureRequest xmlns:sl=\"" + SL + "\">"
                + "<sl:KeyboxIdentifier>SecureSignatureKeypair</sl:KeyboxIdentifier><sl:SingleSignatureInfo SecurityLayerEncoding=\"false\">"
                + "<sl:DataObjectInfo Structure=\"enveloping\"><sl:DataObject><sl:XMLContent>" + invoice.DocumentElement.OuterXml + "</sl:XMLContent></sl:DataObject>"
                + "<sl:TransformsInfo><sl:FinalDataMetaInfo><sl:MimeType>application/xml</sl:MimeType></sl:FinalDataMetaInfo></sl:TransformsInfo>"
                + "</sl:DataObjectInfo></sl:SingleSignatureInfo></sl:CreateXMLSignatureRequest>";
            NameValueCollection form = new NameValueCollection();
            form["XMLRequest"] = request;
            form["Mobile"] = Properties.Settings.Default.setHandyNr;
            XmlDocument response = new XmlDocument();
            try
            {
                using (WebClient client = new WebClient())
                {
                    // UploadValues posts the form url-encoded. The reply is read as UTF-8 and
                    // parsed, so a reply that is not XML throws in LoadXml and is also reported as
                    // unreachable.
                    response.LoadXml(Encoding.UTF8.GetString(client.UploadValues(Properties.Settings.Default.setSignaturUrl, form)));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Der Signaturdienst ist nicht erreichbar: " + ex.Message, "Handy-Signatur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            XmlNamespaceManager ns = new XmlNamespaceManager(response.NameTable);
            ns.AddNamespace("sl", SL);
            ns.AddNamespace("dsig", "http://www.w3.org/2000/09/xmldsig#");
            XmlNode signature = response.SelectSingleNode("/sl:CreateXMLSignatureResponse/dsig:Signature", ns);
            // An ErrorResponse, or any other root, gives no match, and its whole InnerText is
            // shown with error code and info run together.
            if (signature == null)
            {
                MessageBox.Show("Die Signatur wurde abgelehnt: " + response.DocumentElement.InnerText, "Handy-Signatur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // PreserveWhitespace keeps the imported signature's whitespace as it came, which its
            // digest values depend on.
            XmlDocument signed = new XmlDocument() { PreserveWhitespace = true };
            signed.AppendChild(signed.ImportNode(signature, true));
            return signed;
        }
    }
}
