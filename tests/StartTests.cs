/*
 * Checks the state right after the document opens: the demo invoice is loaded into the content
 * controls and its single custom XML part, typing in a control updates that part, both ribbons are
 * built, and the XSD helper lists currencies and document types. Tests that change a field put it
 * back, because the document is shared with the other test classes in the collection.
 */
using System.Linq;
using System.Windows.Forms;
using eRechnung_3_0;
using Xunit;

namespace eRechnung.Tests
{
    [Collection("Word")]
    public class StartTests
    {
        [Fact]
        public void OpeningTheDocumentLoadsTheDemoInvoice()
        {
            ThisDocument doc = Opened.Doc;
            Assert.Same(doc, Globals.ThisDocument);
            // There is one custom XML part before and after AddCustomXmlPart, which returns the
            // existing invoice part found by InvoiceXMLPartID instead of adding a second one.
            Assert.Single(doc.CustomXMLParts);
            Assert.Same(doc.CustomXMLParts.SelectByID(doc.InvoiceXMLPartID), doc.InvXml.AddCustomXmlPart("<Rechnung/>"));
            Assert.Single(doc.CustomXMLParts);
            Assert.Equal("Muster Software GmbH", doc.CC_BillerName.Text);
            Assert.Equal("EUR", doc.CC_Currency.Text);
            Assert.Equal("Invoice", doc.CC_DocumentType.Text);
            Assert.Contains(doc.CC_Currency.DropDownListEntries, e => e.Text == "CHF");
            Assert.Contains(doc.CC_DocumentType.DropDownListEntries, e => e.Text == "CreditMemo");
            Assert.Equal(2, doc.InvXml.InvDetails.TblInvDetails.Rows.Count);
            // The second detail row must hold a line price of 270 as a decimal, and the first
            // discount row a percentage of 2.
            Assert.Equal(270m, doc.InvXml.InvDetails.TblInvDetails.Rows[1]["SpZeilenPreis"]);
            Assert.Equal(2m, doc.InvXml.InvDetails.TblInvSkonto.Rows[0]["SpSkontoProz"]);
        }

        [Fact]
        public void TypingInAFieldChangesThePart()
        {
            ThisDocument doc = Opened.Doc;
            string before = doc.CC_ReceipientTown.Text;
            // Setting a bound control's text must reach the invoice part's XML directly; the old
            // town is written back afterwards for the other tests.
            doc.CC_ReceipientTown.Text = "Graz";
            Assert.Contains("<eb:Town>Graz</eb:Town>", doc.CustomXMLParts.SelectByID(doc.InvoiceXMLPartID).XML);
            doc.CC_ReceipientTown.Text = before;
        }

        [Fact]
        public void BothRibbonsAreBuiltAndLoaded()
        {
            // GetCustomUI must return ribbon XML that names the save callback for a Word document.
            Assert.Contains("RbnBtn_SaveXML_Click", new eRechung_Ribbon().GetCustomUI("Microsoft.Word.Document"));
            Assert.NotNull(Opened.Word.CustomUI);
            ebI_Ribbon ribbon = Opened.Ribbon;
            Assert.Same(ribbon, Globals.Ribbons.ebI_Ribbon);
            Assert.False(ribbon.btnErbGvAt.Visible);
            // The settings gallery holds one item per default delivery service, and the first
            // item's tip asks for configuration.
            Assert.Equal(ZustellSettings.LoadDefaults().Count, ribbon.btgZsEinstellg.Items.Count);
            Assert.Contains("zu konfigurieren", ribbon.btgZsEinstellg.Items[0].SuperTip);
        }

        [Fact]
        public void SetRibbonButtonsEnableSwitchesTheThreeButtons()
        {
            ebI_Ribbon ribbon = Opened.Ribbon;
            // SetRibbonButtonsEnable switches BtnSave, BtnSkonto and BtnDetails together but
            // leaves BtnSaveAsTemplate enabled.
            ribbon.SetRibbonButtonsEnable(false);
            Assert.False(ribbon.BtnSave.Enabled || ribbon.BtnSkonto.Enabled || ribbon.BtnDetails.Enabled);
            Assert.True(ribbon.BtnSaveAsTemplate.Enabled);
            ribbon.SetRibbonButtonsEnable(true);
            Assert.True(ribbon.BtnSave.Enabled && ribbon.BtnSkonto.Enabled && ribbon.BtnDetails.Enabled);
        }

        [Fact]
        public void InvoiceXsdListsCurrenciesAndDocumentTypes()
        {
            InvoiceXSD xsd = new InvoiceXSD();
            Assert.Equal("EUR", xsd.GetAllCurrencies()[0]);
            Assert.Contains("SelfBilling", xsd.GetAllInvoiceTypes());
            ComboBox box = new ComboBox();
            // FillCountryCCbox fills currency entries; calling it twice must still leave exactly
            // one entry per currency, with EUR selected.
            xsd.FillCountryCCbox(box);
            xsd.FillCountryCCbox(box);
            Assert.Equal(xsd.GetAllCurrencies().Length, box.Items.Count);
            Assert.Equal("EUR", box.Text);
        }

        [Fact]
        public void RibbonMessagesAreShown()
        {
            var messages = Opened.Answer(() =>
            {
                // The help callback is invoked once by name through RibbonX and once by clicking
                // BtnHelp, and the two messages are expected in that order.
                WordHost.WordRuntime.Callback(Opened.Word.RibbonX, "RbnBtn_Help_Click", new WordHost.RibbonXControl());
                WordHost.WordRuntime.Click(Opened.Ribbon.BtnHelp);
            });
            Assert.Equal(new[] { "Help", "Weitere Hilfe finden Sie im mitgelieferten Dokument 'Ausfüllhilfe.pdf'." }, messages);
        }
    }
}
