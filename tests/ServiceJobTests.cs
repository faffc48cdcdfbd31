/*
 * Exercises the ribbon's service jobs against locally started services: VAT ID confirmation, the
 * about box, mailing an invoice with its PDF, signing and mailing it, the error messages for
 * failed sends, and handing the invoice to a configured delivery client. All tests share one
 * opened document and the global Settings, so the constructor resets the login settings and
 * re-points the service URLs before each test, and Dispose puts back the recipient VAT ID and
 * e-mail that some tests change. Mails are counted before and after an action by reading the
 * Maildir that StandIns fills.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using eRechnung_3_0;
using eRechnung_3_0.Inv;
using eRechnung_3_0.Properties;
using WordHost;
using Xunit;

namespace eRechnung.Tests
{
    /// <summary>
    /// Membership in the "Word" collection makes xUnit run these tests one after another with the
    /// shared fixture, so they never race on the single document or on Settings.
    /// </summary>
    [Collection("Word")]
    public class ServiceJobTests : IDisposable
    {
        /// <summary>
        /// The same document instance is used by every test, so any field a test changes persists
        /// into later tests unless it is reset.
        /// </summary>
        private readonly ThisDocument doc = Opened.Doc;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own empty temp folder;
        /// SendingMistakesGiveAMessageAndWriteNothing relies on it being empty.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "eRechnung-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Tests overwrite these settings (the PIN is emptied, the URL is pointed at an unreachable
        /// port), so each test starts by restoring them.
        /// </summary>
        public ServiceJobTests()
        {
            StandIns.Restore();
            Directory.CreateDirectory(dir);
            Settings.Default.setFinOnlTeilnehmerId = "123456789012";
            Settings.Default.setFinOnlBenutzerId = "WEBUSER1";
            Settings.Default.setFinOnlPin = "geheim";
            Settings.Default.setFinOnlUid = "ATU13585627";
            Settings.Default.setHandyNr = "+436641234567";
        }

        /// <summary>
        /// Undoes the recipient changes made by the VAT ID and send-error tests, so later tests see
        /// the demo invoice's recipient again.
        /// </summary>
        public void Dispose()
        {
            doc.CC_ReceipientVATID.Text = "ATU36975500";
            doc.CC_ReceipientEmail.Text = "einkauf@beispiel-handel.at";
        }

        /// <summary>
        /// Returns the text of every delivered mail, or an empty array while the Maildir "new"
        /// folder does not exist yet because nothing has arrived.
        /// </summary>
        private string[] Mails()
        {
            string inbox = Path.Combine(StandIns.MailDir, "new");
            return Directory.Exists(inbox) ? Directory.GetFiles(inbox).Select(File.ReadAllText).ToArray() : new string[0];
        }

        [Fact]
        public void UidBestaetigungShowsNameAndAddressOrTheRefusal()
        {
            // The confirmation message carries the company name, street and town joined by
            // newlines.
            var messages = Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.btnUIDBestaetigung));
            Assert.Contains("Beispiel Handels AG\nLandstraße 5\n4020 Linz", messages.Single());
            doc.CC_ReceipientVATID.Text = "ATU99999999";
            messages = Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.btnUIDBestaetigung));
            Assert.Contains("nicht bestätigt: Die UID des Erwerbers ist nicht gültig.", messages.Single());
        }

        [Fact]
        public void UidBestaetigungWithoutUidOrWithARefusedLoginGivesAMessage()
        {
            Settings.Default.setFinOnlPin = "";
            var messages = Opened.Answer(() => doc.UID_Bestaetigung());
            Assert.StartsWith("Anmeldung bei FinanzOnline abgelehnt", messages.Single());
            doc.CC_ReceipientVATID.Text = "";
            messages = Opened.Answer(() => doc.UID_Bestaetigung());
            Assert.StartsWith("Bitte die UID", messages.Single());
            Settings.Default.setFinOnlUrl = "http://127.0.0.1:1";
            doc.CC_ReceipientVATID.Text = "ATU36975500";
            Settings.Default.setFinOnlPin = "geheim";
            messages = Opened.Answer(() => doc.UID_Bestaetigung());
            // Settings are restored before the assertion, so a failing assertion cannot leave
            // later tests pointed at the closed port.
            StandIns.Restore();
            Assert.StartsWith("FinanzOnline ist nicht erreichbar", messages.Single());
        }

        [Fact]
        public void AboutShowsTheAssemblysData()
        {
            string text = null;
            Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.BtnAbout), (Action<Form>)(form =>
            {
                // The four label texts are joined with "|" in this fixed order, which is the order
                // of the expected string below; clicking okButton closes the dialog.
                text = string.Join("|", new[] { "labelProductName", "labelVersion", "labelCopyright", "textBoxDescription" }.Select(n => form.Controls.Find(n, true)[0].Text));
                ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
            }));
            Assert.Equal("eRechnung|Version 3.0.0.0|Copyright © RALLALOR 2026|Word-Vorlage zum Ausfüllen, Speichern, Signieren und Versenden von ebInterface 3.0 Rechnungen", text);
        }

        [Fact]
        public void VersendenUndSpeichernMailsTheInvoiceAndItsPdf()
        {
            int before = Mails().Length;
            string file = Path.Combine(dir, "rechnung.xml");
            // The file path given to Answer becomes the XML target; the PDF is expected beside it
            // with the same base name, so "rechnung.xml" yields "rechnung.pdf".
            var messages = Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.btnMailAndSave), file);
            Assert.Equal("Die Rechnung wurde an einkauf@beispiel-handel.at gesendet.", messages.Single());
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(dir, "rechnung.pdf")));
            string mail = string.Join("", Mails());
            // Exactly one new mail must have arrived, and it must carry both files as attachments.
            Assert.Equal(before + 1, Mails().Length);
            Assert.Contains("filename=rechnung.xml", mail);
            Assert.Contains("filename=rechnung.pdf", mail);
        }

        [Fact]
        public void SignierenUndVersendenMailsAnInvoiceWhoseSignatureVerifies()
        {
            int before = Mails().Length;
            string file = Path.Combine(dir, "signiert.xml");
            var messages = Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.btnSignAndMail), file);
            Assert.Contains("gesendet", messages.Single());
            Assert.Equal(before + 1, Mails().Length);
            // Whitespace is kept because XML signature digests cover the exact canonical text, and
            // reformatting would make CheckSignature fail.
            XmlDocument signed = new XmlDocument() { PreserveWhitespace = true };
            signed.Load(file);
            SignedXml check = new SignedXml(signed);
            // The root element is passed to LoadXml as the Signature element, so the invoice sits
            // inside the signature and is found in OuterXml below; CheckSignature then verifies
            // with the key carried in the signature itself.
            check.LoadXml(signed.DocumentElement);
            Assert.True(check.CheckSignature());
            Assert.Contains("<eb:InvoiceNumber>2026-0815</eb:InvoiceNumber>", signed.OuterXml);
        }

        [Fact]
        public void SendingMistakesGiveAMessageAndWriteNothing()
        {
            // Without a phone number the signing service refuses; the empty e-mail address then
            // stops the plain send, and neither failure may write a file.
            Settings.Default.setHandyNr = "";
            var messages = Opened.Answer(() => doc.InvXml.SaveXml(InvoiceXML.SaveMethodeTypes.MailSignedInvoice));
            Assert.StartsWith("Die Signatur wurde abgelehnt", messages.Single());
            doc.CC_ReceipientEmail.Text = "";
            messages = Opened.Answer(() => WordRuntime.Click(Opened.Ribbon.btnMailAndSave));
            Assert.StartsWith("Die Rechnung enthält keine E-Mail Adresse", messages.Single());
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void AConfiguredDeliveryServiceGetsTheWrittenInvoice()
        {
            // The delivery client script is found four folders above the test binary's folder,
            // under stubs.
            string client = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/zustelldienst.sh"));
            string outbox = Path.Combine(dir, "ausgang");
            // The variable is set in the test process, so a client program started from it
            // inherits the outbox path.
            Environment.SetEnvironmentVariable("ZUSTELL_OUTBOX", outbox);
            ebI_Ribbon ribbon = Opened.Ribbon;
            ribbon.btgZsEinstellg.SelectedItem = ribbon.btgZsEinstellg.Items.Single(i => i.Label == "hpcDual");
            // Clicking the settings gallery opens two dialogs: the first callback only confirms,
            // the second enters the client path and confirms.
            var messages = Opened.Answer(() => WordRuntime.Click(ribbon.btgZsEinstellg), (Action<Form>)(form => ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick()), (Action<Form>)(form =>
            {
                form.Controls.Find("txtClientPath", true)[0].Text = client;
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            }));
            Assert.StartsWith("Bitte das Client Programm", messages.Single());
            // The client path must have been stored in the saved delivery settings under hpcDual,
            // and the delivery gallery is expected to be enabled afterwards.
            Assert.Equal(client, ZustellSettings.LoadSettings()[ZustellSetting.Zustelldienst.hpcDual].ClientPath);
            Assert.True(ribbon.btgZustellung.Enabled);

            ribbon.btgZustellung.SelectedItem = ribbon.btgZustellung.Items.Single(i => i.Label == "hpcDual");
            messages = Opened.Answer(() => WordRuntime.Click(ribbon.btgZustellung), Path.Combine(dir, "zustellung.xml"));
            Assert.Equal("Die Rechnung wurde an den Zustelldienst hpcDual übergeben.", messages.Single());
            // After the handover the selected delivery service is cleared again.
            Assert.Null(doc.InvXml.SelectedZustelldienst);
            // The file may appear only after the click has returned, so the outbox is polled up to
            // 50 times at 100 ms, about five seconds.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(outbox, "zustellung.xml")); i++) Thread.Sleep(100);
            Assert.True(File.Exists(Path.Combine(outbox, "zustellung.xml")));
            // Clearing the saved delivery settings keeps the configured client from carrying into
            // other tests.
            Settings.Default.setZustellSettings = "";
        }
    }
}
