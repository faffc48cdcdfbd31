/*
 * Drives the invoice add-in through its ribbon buttons on the one document that all tests share,
 * and checks what it saves, loads, clears and refuses. Each dialog that a click opens is answered
 * by Opened.Answer with the queued file path, DialogResult or form action, and the message box
 * texts come back for asserting. xUnit builds a new instance for each test, so each test gets its
 * own empty temp folder, and Dispose reloads the demo invoice afterwards. The asserts rely on that
 * demo state: two item lines, the recipient Beispiel Handels AG and one discount line.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using eRechnung_3_0;
using eRechnung_3_0.Inv;
using WordHost;
using Xunit;

namespace eRechnung.Tests
{
    [Collection("Word")]
    public class InvoiceJobTests : IDisposable
    {
        /// <summary>
        /// Opened keeps the document in a static field, so changes that a test makes stay until
        /// Dispose reloads the demo invoice.
        /// </summary>
        private readonly ThisDocument doc = Opened.Doc;
        /// <summary>
        /// A fresh Guid gives each test instance its own folder, so a test only sees the files it
        /// writes itself.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "eRechnung-" + Guid.NewGuid().ToString("N"));

        public InvoiceJobTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            string demo = Path.Combine(dir, "demo.xml");
            File.WriteAllText(demo, doc.InvXml.GetFromXMLResource());
            // The file dialog of the template button is answered with the demo file's path, so the
            // next test starts from the demo data whatever this one changed.
            Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.BtnLoadTemplate), demo);
        }

        [Fact]
        public void SavedInvoiceHoldsTheEditsAndLoadsBack()
        {
            DataTable items = doc.InvXml.InvDetails.TblInvDetails;
            items.Rows[0]["SpMenge"] = 5m;
            DataRow row = items.Rows.Add();
            row["SpBezeichnung"] = "Schulung <intern>";
            row["SpMenge"] = 1m;
            row["SpEinheit"] = "TAG";
            row["SpEinzelpreis"] = 800m;
            row["SpRabattProz"] = 5m;
            row["SpMwSt"] = 10m;
            doc.InvXml.InvDetails.TblInvSkonto.Rows.Add(3m, new DateTime(2026, 12, 5));
            doc.CC_Currency.Text = "CHF";
            string file = Path.Combine(dir, "rechnung.xml");
            // The path answers the save dialog.
            Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.BtnSave), file);

            XmlDocument saved = new XmlDocument();
            saved.Load(file);
            XmlNamespaceManager ns = new XmlNamespaceManager(saved.NameTable);
            ns.AddNamespace("eb", InvoiceXML.PrefixURL);
            // The two demo lines plus the added one.
            Assert.Equal(3, saved.SelectNodes(InvoiceXML.xPathListLine, ns).Count);
            XmlNode last = saved.SelectSingleNode(InvoiceXML.xPathListLine + "[3]", ns);
            Assert.Equal("3", last.SelectSingleNode(InvoiceXML.xPathPos, ns).InnerText);
            // The angle brackets must come back as plain text after escaping in the XML.
            Assert.Equal("Schulung <intern>", last.SelectSingleNode("eb:Description", ns).InnerText);
            Assert.Equal("5.00", last.SelectSingleNode("eb:ReductionRate", ns).InnerText);
            Assert.Equal("10.00", last.SelectSingleNode("eb:TaxRate", ns).InnerText);
            // Net line amount: 1 × 800 less 5 percent gives 760.00, and the 10 percent tax is not
            // part of it.
            Assert.Equal("760.00", last.SelectSingleNode("eb:LineItemAmount", ns).InnerText);
            // The demo has one discount line, so the added row is saved as the second.
            Assert.Equal("2026-12-05", saved.SelectSingleNode(InvoiceXML.xPathDiscntLine + "[2]/eb:PaymentDate", ns).InnerText);
            Assert.Equal("CHF", saved.SelectSingleNode(InvoiceXML.xPathCurrency, ns).Value);

            Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.btnNewInvoice), DialogResult.Yes);
            Assert.Equal(0, items.Rows.Count);
            Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.BtnLoadTemplate), file);
            Assert.Equal(new[] { 1, 2, 3 }, items.Select().Select(r => (int)r["SpPosition"]));
            Assert.Equal(5m, items.Rows[0]["SpMenge"]);
            Assert.Equal(10m, items.Rows[2]["SpMwSt"]);
            Assert.Equal(2, doc.InvXml.InvDetails.TblInvSkonto.Rows.Count);
            Assert.Equal("CHF", doc.CC_Currency.Text);
        }

        [Fact]
        public void DatenLoeschenEmptiesTheInvoiceAndTakesTheBillerFromTheSettings()
        {
            Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.BtnEditSettings), (Action<Form>)(f => { }));
            FrmEbInterfaceSettings form = Application.OpenForms.OfType<FrmEbInterfaceSettings>().Single();
            form.Controls.Find("setBillerName", true)[0].Text = "Neue Firma KG";
            ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            Assert.Equal("Neue Firma KG", eRechnung_3_0.Properties.Settings.Default.setBillerName);

            Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.btnNewInvoice), DialogResult.No);
            // Answering No to the confirmation leaves the document as it was.
            Assert.Equal("Beispiel Handels AG", doc.CC_ReceipientName.Text);
            Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.btnNewInvoice), DialogResult.Yes);
            Assert.Equal("", doc.CC_ReceipientName.Text);
            Assert.Equal("", doc.CC_InvoiceNumber.Text);
            // After clearing, the biller fields are filled from the settings, here with the name
            // that was just saved.
            Assert.Equal("Neue Firma KG", doc.CC_BillerName.Text);
            Assert.Equal(0, doc.InvXml.InvDetails.TblInvDetails.Rows.Count + doc.InvXml.InvDetails.TblInvSkonto.Rows.Count);
        }

        [Fact]
        public void AnItemWithoutQuantityGivesAMessageAndNoFile()
        {
            doc.InvXml.InvDetails.TblInvDetails.Rows[0]["SpMenge"] = DBNull.Value;
            // No answers are queued, so each message box is closed with OK.
            var messages = Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.BtnSave));
            Assert.Single(messages);
            // The folder was created empty for this test, so any file in it would mean the save
            // went ahead.
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void ItemsWithoutTheOptionalFieldsAreLoaded()
        {
            string file = Path.Combine(dir, "knapp.xml");
            // Removing the reduction rate 10.00 and the article number B-100 leaves lines without
            // these optional elements.
            File.WriteAllText(file, doc.InvXml.GetFromXMLResource().Replace("<eb:ReductionRate>10.00</eb:ReductionRate>", "").Replace("<eb:BillersArticleNumber>B-100</eb:BillersArticleNumber>", ""));
            var messages = Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.BtnLoadTemplate), file);
            Assert.Empty(messages);
            DataTable items = doc.InvXml.InvDetails.TblInvDetails;
            Assert.Equal(2, items.Rows.Count);
            // A missing article number becomes an empty string and a missing reduction rate
            // becomes 0.
            Assert.Equal("", items.Rows[0]["SpArtikelNr"]);
            Assert.Equal(0m, items.Rows[1]["SpRabattProz"]);
            Assert.Equal(300m, items.Rows[1]["SpZeilenPreis"]);
        }

        [Fact]
        public void AFileThatIsNoInvoiceLeavesTheDocumentAsItWas()
        {
            string file = Path.Combine(dir, "brief.xml");
            File.WriteAllText(file, "<Brief><An>Niemand</An></Brief>");
            var messages = Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.BtnLoadTemplate), file);
            // This is well-formed XML that is no invoice.
            Assert.Contains("keine ebInterface Rechnung", messages.Single());
            // The demo values, the recipient and two lines, are still in place.
            Assert.Equal("Beispiel Handels AG", doc.CC_ReceipientName.Text);
            Assert.Equal(2, doc.InvXml.InvDetails.TblInvDetails.Rows.Count);
        }
    }
}
