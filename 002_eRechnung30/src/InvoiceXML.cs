/*
 * Moves an ebInterface 3.0 invoice between the Word document's custom XML part, the DsInvoice
 * tables and an XML file. AddCustomXmlPart finds or creates the part and registers the "eb" prefix
 * that the XPaths here rely on. LoadDetailsTable and LoadSkontoTable read items and discounts from
 * the part into the dataset through GetNodeValue. SaveXml copies drop-down texts into the Inv*
 * fields and rebuilds items and discounts in the part with Details2XML and Skonto2XML. SaveXML
 * then writes a patched, optionally signed copy to a file, which the mailed variants hand to a
 * delivery service or send by mail.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;

namespace eRechnung_3_0.Inv
{
    class InvoiceXML
    {
        // xml namespaces definitions
        public const string Prefix = @"xmlns:eb='http://www.ebinterface.at/schema/3p0/'";
        /// <summary>
        /// Namespace URI bound to the "eb" prefix, both on the Word part and on the local
        /// XmlDocument in SaveXML; every eb: path below resolves only once that binding exists.
        /// </summary>
        public const string PrefixURL = @"http://www.ebinterface.at/schema/3p0/";
        /// <summary>
        /// Paths without a leading "//" start at the document root. The item and discount list
        /// paths are indexed by GetNodeValue, which appends "[n]" and one of the relative field
        /// paths below.
        /// </summary>
        public const string xPathListLine = "eb:Invoice/eb:Details/eb:ItemList/eb:ListLineItem";
        public const string xPathItemList = "eb:Invoice/eb:Details/eb:ItemList";

        /// <summary>
        /// Field paths relative to one ListLineItem. GetNodeValue joins them to the indexed list
        /// path, so index 0 and xPathQuantity give
        /// "eb:Invoice/eb:Details/eb:ItemList/eb:ListLineItem[1]/eb:Quantity".
        /// </summary>
        public const string  xPathPos = "eb:PositionNumber";
        public const string xPathDesc = "eb:Description";
        public const string xPathArtikelNr = "eb:BillersArticleNumber";
        /// <summary>
        /// Selects the Unit attribute of Quantity, so the node's text is the unit, not the amount.
        /// </summary>
        public const string xPathUnit = "eb:Quantity/@eb:Unit";
        public const string xPathQuantity = "eb:Quantity";
        public const string xPathUnitPrice = "eb:UnitPrice";
        public const string xPathReductionRate = "eb:ReductionRate";
        public const string xPathAmount = "eb:LineItemAmount";
        public const string xPathTaxRate = "eb:TaxRate";


        public const string xPathInvoice = "eb:Invoice";
                // Biller
        public const string xPathBillerName = "//eb:Biller/eb:Address/eb:Name";
        public const string xPathBillerStreet = "//eb:Biller/eb:Address/eb:Street";
        public const string xPathBillerTown = "//eb:Biller/eb:Address/eb:Town";
        public const string xPathBillerZip = "//eb:Biller/eb:Address/eb:ZIP";
        public const string xPathBillerCountry = "//eb:Biller/eb:Address/eb:Country";
        public const string xPathBillerContact = "//eb:Biller/eb:Address/eb:Contact";
        public const string xPathBillerPhone = "//eb:Biller/eb:Address/eb:Phone";
        public const string xPathBillerEmail = "//eb:Biller/eb:Address/eb:Email";
        public const string xPathBillerVATID = "//eb:Biller/eb:VATIdentificationNumber";
                   // InvoiceRecipient
        public const string xPathInvRecName = "//eb:InvoiceRecipient/eb:Address/eb:Name";
        public const string xPathInvRecSalute = "//eb:InvoiceRecipient/eb:Address/eb:Salutation";
        public const string xPathInvRecStreet = "//eb:InvoiceRecipient/eb:Address/eb:Street";
        public const string xPathInvRecTown = "//eb:InvoiceRecipient/eb:Address/eb:Town";
        public const string xPathInvRecZip = "//eb:InvoiceRecipient/eb:Address/eb:ZIP";
        public const string xPathInvRecCountry = "//eb:InvoiceRecipient/eb:Address/eb:Country";
        public const string xPathInvRecPhone = "//eb:InvoiceRecipient/eb:Address/eb:Phone";
        public const string xPathInvRecContact = "//eb:InvoiceRecipient/eb:Address/eb:Contact";
        public const string xPathInvRecEmail = "//eb:InvoiceRecipient/eb:Address/eb:Email";
        public const string xPathInvRecVATID = "//eb:InvoiceRecipient/eb:VATIdentificationNumber";
        public const string xPathInvRecBillerID = "//eb:InvoiceRecipient/eb:BillersInvoiceRecipientID";
        // Invoice
        public const string xPathDocumentType = "//eb:Invoice/@eb:DocumentType";
        public const string xPathDocumentTitle = "//eb:Invoice/@eb:DocumentTitle";
        public const string xPathCurrency = "//eb:Invoice/@eb:InvoiceCurrency";
        public const string xPathInvNumber = "//eb:InvoiceNumber";
        public const string xPathInvDate = "//eb:InvoiceDate";
        public const string xPathDeliveryDate = "//eb:Delivery/eb:Date";
        public const string xPathOrderRef = "//eb:OrderReference/eb:OrderID";
        public const string xPathOrderRefDate = "//eb:OrderReference/eb:ReferenceDate";
        // Payment
        public const string xPathPaymtDuedate = "//eb:PaymentConditions/eb:DueDate";

                // BankAccount
        public const string xPathBankName = "//eb:PaymentMethod/eb:BeneficiaryAccount/eb:BankName";
        public const string xPathBankBLZ = "//eb:PaymentMethod/eb:BeneficiaryAccount/eb:BankCode";
        /// <summary>
        /// The BankCodeType attribute receives InvBankCountry when SaveXML writes the file.
        /// </summary>
        public const string xPathBankLand = "//eb:PaymentMethod/eb:BeneficiaryAccount/eb:BankCode/@eb:BankCodeType";
        public const string xPathBankAcctNr = "//eb:PaymentMethod/eb:BeneficiaryAccount/eb:BankAccountNr";
        public const string xPathBankAcctOwner = "//eb:PaymentMethod/eb:BeneficiaryAccount/eb:BankAccountOwner";
        public const string xPathBankIBAN = "//eb:PaymentMethod/eb:BeneficiaryAccount/eb:IBAN";

        /// <summary>
        /// Rooted list path of the discount elements, used to count, delete and index them. The
        /// three paths below are relative to one Discount.
        /// </summary>
        public const string xPathDiscntLine = @"eb:Invoice/eb:PaymentConditions/eb:Discount";
        public const string xPathDiscntDate = @"eb:PaymentDate";
        public const string xPathDiscntProz = @"eb:Percentage";
        public const string xPathDiscntBetrag = @"eb:Amount";



        // Members
        // Invoice leaf nodes
        public string InvCurrency;
        /// <summary>
        /// These five fields and InvCurrency are filled by SaveXml from the document's content
        /// controls. SaveXML then writes them over the matching values in its copy of the XML.
        /// </summary>
        public string InvBillerCountry;
        public string InvRecipientCountry;
        public string InvBankCountry;
        public string InvDocType;
        public string InvDocTitle;

        /// <summary>
        /// Dataset whose TblInvDetails and TblInvSkonto tables hold the items and discounts that
        /// are read from and written back to the XML part.
        /// </summary>
        public DsInvoice InvDetails;        // details of details

        /// <summary>
        /// Only the two Mail* values send the file on, and only MailSignedInvoice signs it.
        /// SaveAsTemplate is handled the same as SaveAsUnsignedInvoice by SaveXml.
        /// </summary>
        public enum SaveMethodeTypes { SaveAsUnsignedInvoice, SaveAsTemplate, MailUnsignedInvoice, MailSignedInvoice }
        public enum TemplateTypes { Empty, FromFile }

        /// <summary>
        /// Set by the launch gallery: the mailed variants of SaveXml hand the file to this
        /// delivery service instead of mailing it. SaveXml clears it.
        /// </summary>
        public ZustellSetting SelectedZustelldienst;

        /// <summary>
        /// Passed for the optional COM parameter of CustomXMLParts.Add, so Word applies its
        /// default.
        /// </summary>
        object missing = System.Type.Missing;

        // constructor
        public InvoiceXML()
        {
            InvDetails = new DsInvoice();
        }

        /// <summary>
        /// Reads the embedded demo invoice as one string for use as the initial XML data.
        /// </summary>
        public string GetFromXMLResource()
        {
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

            Stream resStream = asm.GetManifestResourceStream("eRechnung_3_0.DEMORechnungVALREBEX.XML");
            using (StreamReader sr = new System.IO.StreamReader(resStream))
            {
                if (sr != null)
                {
                    string values = sr.ReadToEnd();
                    return values;
                }
            }
            return null;

        }

        /// <summary>
        /// Reuses the part whose ID the document has stored. Only when none is found is a new part
        /// added from xmlData and its ID stored, so xmlData is ignored once a part exists. The "eb"
        /// prefix is registered on every call. A null xmlData gives null without touching the
        /// document.
        /// </summary>
        public CustomXMLPart AddCustomXmlPart(string xmlData)
        {
            if (xmlData != null)
            {
                CustomXMLPart MyXMLPart = Globals.ThisDocument.CustomXMLParts.SelectByID(Globals.ThisDocument.InvoiceXMLPartID);
                if (MyXMLPart == null)
                {
                    MyXMLPart = Globals.ThisDocument.CustomXMLParts.Add(xmlData, missing);
                    Globals.ThisDocument.InvoiceXMLPartID = MyXMLPart.Id;
                }
                MyXMLPart.NamespaceManager.AddNamespace("eb", InvoiceXML.PrefixURL);
                return MyXMLPart;
            }
            return null;
        }
        /// <summary>
        /// Works on a local copy of the part's XML, so the part itself is not changed. With sign,
        /// the signed invoice is written. Gives the written file's name, or null.
        /// </summary>
        public string SaveXML(CustomXMLPart XMLPart, bool sign = false)
        {
            // Working on a separate XmlDocument means the overwritten values and the signature
            // reach only the file, not the Word part.
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(doc.NameTable);
            xmlnsManager.AddNamespace("eb", InvoiceXML.PrefixURL);
            XmlNode nn;
            try
            {
                // Load the XML data file into a local XmlDocument object.
                doc.LoadXml(XMLPart.XML);
                doc.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
                // If any of these six paths finds no node, the null access throws. The catch shows
                // the message and rethrows, so no file is written.
                nn = doc.SelectSingleNode(xPathBillerCountry, xmlnsManager);
                nn.InnerText = this.InvBillerCountry;
                nn = doc.SelectSingleNode(xPathBankLand, xmlnsManager);
                nn.InnerText = this.InvBankCountry;
                nn = doc.SelectSingleNode(xPathCurrency, xmlnsManager);
                nn.InnerText = this.InvCurrency;
                nn = doc.SelectSingleNode(xPathInvRecCountry, xmlnsManager);
                nn.InnerText = this.InvRecipientCountry;
                // DocType, DocTitle
                nn = doc.SelectSingleNode(xPathDocumentType, xmlnsManager);
                nn.InnerText = this.InvDocType;
                nn = doc.SelectSingleNode(xPathDocumentTitle, xmlnsManager);
                nn.InnerText = this.InvDocTitle;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler bei XML Verarbeitung" + ex.Message);
                throw;
            }
            // Sign returning null stops the save with null, before the file dialog is shown.
            if (sign)
            {
                doc = HandySignatur.Sign(doc);
                if (doc == null) return null;
            }

            // Display a dialog box where the user can select a path and filename for the file:
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter =
                "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            try
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    // A signed invoice is written as signed: indenting it would break the signature.
                    settings.Indent = !sign;
                    // With sign set, Indent is false, so this setting adds no line breaks; it only
                    // applies to indented output.
                    settings.NewLineChars = Environment.NewLine;
                    using (XmlWriter xWriter = XmlWriter.Create(saveFileDialog.FileName, settings))
                    {
                        // Save the document to a file.
                        doc.Save(xWriter);
                        xWriter.Close();
                    }
                    // The chosen path is returned; a cancelled dialog falls through to null. A
                    // write error is shown and also gives null rather than an exception.
                    return saveFileDialog.FileName;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Save As XML");
            }
            return null;
        }

        /// <summary>
        /// Takes the drop-down values, the items and the discounts into the part and writes the
        /// file. The mailed variants (signed with MailSignedInvoice) then hand the file to the
        /// selected delivery service, or mail it with a PDF of the document to the recipient.
        /// </summary>
        public void SaveXml(SaveMethodeTypes saveMethode)
        {
            // The order matters: the address check comes first, then the Inv* fields are filled,
            // because SaveXML reads them. Details2XML and Skonto2XML then change the Word part
            // itself, not a copy, before SaveXML copies it.
            ThisDocument thisDoc = Globals.ThisDocument;
            bool send = saveMethode == SaveMethodeTypes.MailUnsignedInvoice || saveMethode == SaveMethodeTypes.MailSignedInvoice;
            try
            {
                string mailTo = thisDoc.CC_ReceipientEmail.Text.Trim();
                // A missing e-mail address blocks sending only when no delivery service is chosen.
                // Saving without sending never needs one.
                if (send && SelectedZustelldienst == null && mailTo == "")
                {
                    MessageBox.Show("Die Rechnung enthält keine E-Mail Adresse des Rechnungsempfängers.", "Versenden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                InvCurrency = thisDoc.CC_Currency.Text;
                InvBillerCountry = thisDoc.CC_BillerCountry.Text;
                InvRecipientCountry = thisDoc.CC_ReceipientCountry.Text;
                InvBankCountry = thisDoc.CC_BankCountry.Text;
                InvDocType = thisDoc.CC_DocumentType.Text;
                InvDocTitle = thisDoc.CC_DocumentTitle.Text;
                // The part is looked up by the ID that AddCustomXmlPart stored, so that method
                // must have run on this document first.
                CustomXMLPart part = thisDoc.CustomXMLParts.SelectByID(thisDoc.InvoiceXMLPartID);
                try
                {
                    Details2XML(part);
                    Skonto2XML(part);
                }
                catch (Exception)
                {
                    // Details2XML or Skonto2XML has shown the message; no file is written.
                    return;
                }
                string fileName = SaveXML(part, saveMethode == SaveMethodeTypes.MailSignedInvoice);
                // Null means a cancelled dialog, a failed signature or a write error. In each case
                // nothing is sent.
                if (fileName == null || !send)
                {
                    return;
                }
                if (SelectedZustelldienst != null)
                {
                    // The client program is started directly, without the shell, and gets the file
                    // path in quotes so a path with spaces stays one argument.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(SelectedZustelldienst.ClientPath, "\"" + fileName + "\"") { UseShellExecute = false });
                    MessageBox.Show("Die Rechnung wurde an den Zustelldienst " + SelectedZustelldienst.Dienst + " übergeben.", "Zustellung");
                    return;
                }
                // The PDF goes next to the XML under the same name, for example "Rechnung.xml"
                // gives "Rechnung.pdf", and an existing file of that name is overwritten by the
                // export.
                string pdfName = Path.ChangeExtension(fileName, ".pdf");
                thisDoc.ExportAsFixedFormat(pdfName, WdExportFormat.wdExportFormatPDF);
                SendMail(mailTo, fileName, pdfName);
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so a chosen service
                // applies to one save only.
                SelectedZustelldienst = null;
            }
        }

        /// <summary>
        /// Sends one mail with the XML and PDF attached, using the sender, host, port and account
        /// from the application settings. Any failure is shown as a message, because the file is
        /// already saved by then.
        /// </summary>
        private void SendMail(string mailTo, string xmlFile, string pdfFile)
        {
            Properties.Settings settings = Properties.Settings.Default;
            try
            {
                using (System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage(settings.setMailFrom, mailTo))
                {
                    mail.Subject = Globals.ThisDocument.CC_DocumentTitle.Text + " " + Globals.ThisDocument.CC_InvoiceNumber.Text;
                    mail.Body = "Im Anhang finden Sie die Rechnung im ebInterface Format und als PDF.";
                    mail.Attachments.Add(new System.Net.Mail.Attachment(xmlFile));
                    mail.Attachments.Add(new System.Net.Mail.Attachment(pdfFile));
                    System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(settings.setMailHost, settings.setMailPort);
                    // Credentials are set only when a user name is configured; otherwise the
                    // SmtpClient sends without them.
                    if (settings.setMailUser != "")
                    {
                        client.Credentials = new System.Net.NetworkCredential(settings.setMailUser, settings.setMailPassword);
                    }
                    client.Send(mail);
                }
                MessageBox.Show("Die Rechnung wurde an " + mailTo + " gesendet.", "Versenden");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Die Rechnung wurde gespeichert, aber nicht gesendet: " + ex.Message, "Versenden", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the discounts of the payment conditions from TblInvSkonto, as Details2XML
        /// does with the items.
        /// </summary>
        public CustomXMLPart Skonto2XML(CustomXMLPart xDoc)
        {
            // Each discount gets a date and a percentage. The Amount element (xPathDiscntBetrag)
            // is not written.
            const string xmlDiscount = "<eb:Discount xmlns:eb=\"http://www.ebinterface.at/schema/3p0/\"><eb:PaymentDate>{0}</eb:PaymentDate><eb:Percentage>{1}</eb:Percentage></eb:Discount>";
            try
            {
                // All existing discounts are deleted first, so the table fully replaces them and
                // repeated saves don't duplicate them. New ones are appended after the other
                // children of PaymentConditions.
                foreach (CustomXMLNode vNode in xDoc.SelectNodes(xPathDiscntLine)) vNode.Delete();
                CustomXMLNode xParent = xDoc.SelectSingleNode("eb:Invoice/eb:PaymentConditions");
                foreach (DataRow row in this.InvDetails.TblInvSkonto.Select())
                {
                    // The cast needs a DateTime in SpBisDatum; an empty cell throws, and the error
                    // is shown and rethrown. The date is written as yyyy-MM-dd, for example 2
                    // March of a year gives "-03-02" after the year.
                    string datum = ((DateTime)row["SpBisDatum"]).ToString("yyyy-MM-dd");
                    xParent.AppendChildSubtree(String.Format(xmlDiscount, datum, FormatDecimal(row["SpSkontoProz"].ToString())));
                }
            }
            catch (Exception eSkonto)
            {
                MessageBox.Show(eSkonto.Message);
                throw;
            }
            return xDoc;
        }

        /// <summary>
        /// Turns the 0-based row index into XPath's 1-based position: i = 2 selects the third
        /// element of xPathList. A missing node gives an empty string, not null.
        /// </summary>
        public string GetNodeValue(CustomXMLPart XMLPart, string xPathList, string XMLFieldName, int i)
        {
            string Result = string.Empty;
            string strValue = string.Empty;
            Result = String.Format(xPathList + "[{0}]", i + 1) + @"/" + XMLFieldName;
            CustomXMLNode xnode = XMLPart.SelectSingleNode(Result);
            // A missing node, such as an optional ReductionRate, gives an empty value.
            if (xnode != null) strValue = xnode.Text;
            return strValue;
        }


        // all changes to the XML document by binding the XML content
        public CustomXMLPart Details2XML(CustomXMLPart xDocIn)
        {
            // Changes are made in place on the given part, and the same object is returned.
            CustomXMLPart xDoc = xDocIn;
            string Menge,
                   ArtikelNr ,
                   Bezeichnung,
                   Einzelpreis,
                   Einheit,
                   Position,
                   ZeilenPreis;

            // Placeholders {0} to {8} do not run in element order: {6} is the line amount and goes
            // last, {7} is the reduction rate and {8} the tax rate. DiscountFlag is always false.
            const string xmlItem = "<eb:ListLineItem xmlns:eb=\"http://www.ebinterface.at/schema/3p0/\"><eb:PositionNumber>{0}</eb:PositionNumber><eb:Description>{1}</eb:Description><eb:BillersArticleNumber>{2}</eb:BillersArticleNumber><eb:Quantity eb:Unit='{3}'>{4}</eb:Quantity><eb:UnitPrice>{5}</eb:UnitPrice><eb:DiscountFlag>false</eb:DiscountFlag><eb:ReductionRate>{7}</eb:ReductionRate><eb:TaxRate>{8}</eb:TaxRate><eb:LineItemAmount>{6}</eb:LineItemAmount></eb:ListLineItem>";
            try
            {
                // go through each line
                DataRow[] tblRows = this.InvDetails.TblInvDetails.Select();
                // first delete existing line items
                CustomXMLNodes NodeSet = xDoc.SelectNodes(xPathListLine);
                // As in Skonto2XML, the items are deleted and rebuilt from TblInvDetails, so rows
                // removed in the table also disappear from the XML.
                foreach (CustomXMLNode vNode in NodeSet) vNode.Delete();

                // Search NamespaceManager
                string nsManager = xDoc.NamespaceManager.LookupPrefix(PrefixURL);
                CustomXMLNode xParent = xDoc.SelectSingleNode(String.Format("//{0}:Details/{0}:ItemList",nsManager));
                string TargetNode = String.Empty;

                for (int i = 0; i < tblRows.Length; i++)
                {
                    // Text fields are escaped because they are spliced into raw XML. A "&" or "<"
                    // in a description would otherwise make AppendChildSubtree reject the
                    // fragment.
                    ArtikelNr = System.Security.SecurityElement.Escape(tblRows[i]["SpArtikelNr"].ToString());
                    // Numbers go through FormatDecimal, so a cell that is empty or not a number
                    // throws. The error is shown and rethrown, and the caller writes no file.
                    Menge = FormatDecimal(tblRows[i]["SpMenge"].ToString());
                    Bezeichnung = System.Security.SecurityElement.Escape(tblRows[i]["SpBezeichnung"].ToString());
                    Einzelpreis = FormatDecimal(tblRows[i]["SpEinzelpreis"].ToString());
                    Einheit = System.Security.SecurityElement.Escape(tblRows[i]["SpEinheit"].ToString());
                    Position = System.Security.SecurityElement.Escape(tblRows[i]["SpPosition"].ToString());
                    ZeilenPreis = FormatDecimal(tblRows[i]["SpZeilenPreis"].ToString());

                    // Create a line and set it up
                    TargetNode = String.Format(xmlItem, Position, Bezeichnung, ArtikelNr,Einheit,Menge,Einzelpreis, ZeilenPreis, FormatDecimal(tblRows[i]["SpRabattProz"].ToString()), FormatDecimal(tblRows[i]["SpMwSt"].ToString()));
                    xParent.AppendChildSubtree(TargetNode);
                    }

               
            }
            catch (Exception eXml2Txt)
            {
                MessageBox.Show(eXml2Txt.Message);
                throw;

            }
            return xDoc;
        }
        /// <summary>
        /// Parses with the current culture, matching how the DataRow value was turned into a
        /// string, and writes with the invariant culture and two decimals. So 2.5 gives "2.50",
        /// 1.234 gives "1.23" and 3 gives "3.00", always with a dot.
        /// </summary>
        private string FormatDecimal(string wert)
        {
            decimal workWert = decimal.Parse(wert);
            string parseString = workWert.ToString("0.00", CultureInfo.InvariantCulture);
            return parseString;
        }
        /// <summary>
        /// XML numbers always use a dot, so they are parsed with the invariant culture. An empty
        /// value, from a missing node, is 0.
        /// </summary>
        private decimal ConvertXML2Decimal(string wert)
        {
            if (wert == string.Empty) return 0;
            decimal work = decimal.Parse(wert, CultureInfo.InvariantCulture);
            return work;
        }
        public void LoadSkontoTable(CustomXMLPart XMLPart, DsInvoice myDs)
        {
            try
            {
                decimal Discount;
                DateTime DiscDate;
                // The count is taken once; each discount is then read again by position through
                // GetNodeValue.
                int count = XMLPart.SelectNodes(xPathDiscntLine).Count;
                for (int i = 0; i < count; i++)
                {
         
                    // A missing Percentage becomes 0. A missing PaymentDate gives an empty string,
                    // which DateTime.Parse rejects. That error is shown, and no more discounts are
                    // read.
                    Discount = ConvertXML2Decimal(GetNodeValue(XMLPart, xPathDiscntLine, xPathDiscntProz,i));
                    DiscDate = DateTime.Parse(GetNodeValue(XMLPart, xPathDiscntLine, xPathDiscntDate,i));
                    // Rows.Add() adds an empty row to the table before its values are set.
                    DataRow myRow = myDs.TblInvSkonto.Rows.Add();
                    myRow["SpSkontoProz"] = Discount;
                    myRow["SpBisDatum"] = DiscDate;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown. Rows added before the failure stay in the
                // table.
                MessageBox.Show(ex.Message);
            }
        }
         /// <summary>
         /// Reads each ListLineItem into a new TblInvDetails row. Missing numeric fields such as
         /// ReductionRate become 0, and missing text fields become empty. Position number and line
         /// amount are not read into the row.
         /// </summary>
         public void LoadDetailsTable(CustomXMLPart XMLPart, DsInvoice myDs)
        {
            try
            {
                decimal Menge, Rabatt;
                string ArtikelNr, Beschreibung;
                decimal Einzelpreis, MwSt;
                string Einheit;
                int count = XMLPart.SelectNodes(xPathListLine).Count;
                for (int i = 0; i < count; i++)
                {
                    Menge = ConvertXML2Decimal(GetNodeValue(XMLPart, xPathListLine, xPathQuantity, i));
                    Rabatt = ConvertXML2Decimal(GetNodeValue(XMLPart, xPathListLine, xPathReductionRate, i));
                    // Artikeltabelle
                    ArtikelNr = GetNodeValue(XMLPart, xPathListLine, xPathArtikelNr, i);
                    Beschreibung = GetNodeValue(XMLPart, xPathListLine, xPathDesc,i);
                    Einzelpreis = ConvertXML2Decimal(GetNodeValue(XMLPart, xPathListLine, xPathUnitPrice,i));
                    MwSt = ConvertXML2Decimal(GetNodeValue(XMLPart, xPathListLine, xPathTaxRate,i));
                    // This is the Unit attribute of Quantity, read through the attribute path.
                    Einheit = GetNodeValue(XMLPart, xPathListLine, xPathUnit,i);
                    DataRow myRow = myDs.TblInvDetails.Rows.Add();
                    myRow["SpMenge"] = Menge;
                    myRow["SpArtikelNr"] = ArtikelNr;
                    myRow["SpBezeichnung"] = Beschreibung;
                    myRow["SpEinzelpreis"] = Einzelpreis;
                    myRow["SpEinheit"] = Einheit;
                    myRow["SpRabattProz"] = Rabatt;
                    myRow["SpMwSt"] = MwSt;
                }
            }
            catch (Exception ex)
            {
                // As in LoadSkontoTable, an error ends the loop, and the rows read so far remain.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
