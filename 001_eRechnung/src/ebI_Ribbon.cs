/*
 * Builds and drives a Word ribbon tab for an e-invoice document: buttons open modal or modeless
 * forms, start web pages, or ask Globals.ThisDocument.InvXml.SaveXml to save or mail the invoice
 * in a chosen save mode. On Load, it disables sign-and-mail when no phone number is stored, fills
 * the configuration gallery from the default delivery-service settings, and fills the delivery
 * gallery from the saved settings. After a service is configured through the first gallery, the
 * second gallery is rebuilt from freshly loaded settings. In both galleries, each item's Tag
 * carries the service enum value, which the click handlers use to look up the matching setting.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;


namespace eRechnung_3_0
{
    public partial class ebI_Ribbon : RibbonBase
    {
        /// <summary>
        /// Composite format string set in the constructor: {0} receives the gallery item's label
        /// and {1} a verb phrase chosen by SetGalleryItems.
        /// </summary>
        private string _supertip;
        private string _status;

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal RibbonTab tab1;
        internal RibbonGroup group1;
        internal RibbonButton BtnDetails;
        internal RibbonButton BtnSkonto;
        internal RibbonButton BtnSave;
        internal RibbonButton BtnEditSettings;
        internal RibbonGroup group2;
        internal RibbonButton BtnSaveAsTemplate;
        internal RibbonButton BtnLoadTemplate;
        internal RibbonGroup group3;
        internal RibbonButton BtnEbInterface;
        internal RibbonButton BtnRallaLor;
        internal RibbonButton BtnSignatur;
        internal RibbonButton BtnAbout;
        internal RibbonButton BtnHelp;
        internal RibbonGroup group4;
        internal RibbonButton btnSignAndMail;
        internal RibbonGroup rbGrpSignSend;
        internal RibbonButton btnVerifySignature;
        internal RibbonGroup group6;
        internal RibbonButton btnEinstellgSignatur;
        internal RibbonButton btnNewInvoice;
        internal RibbonButton btnEinstellgFinOnl;
        internal RibbonButton btnUIDBestaetigung;
        /// <summary>
        /// Lists every default delivery service so the user can configure it; clicking an item
        /// opens FrmEzustlgSettings.
        /// </summary>
        internal RibbonGallery btgZsEinstellg;
        /// <summary>
        /// Lists only the saved delivery services; clicking an item saves and hands over the
        /// invoice through the chosen service.
        /// </summary>
        internal RibbonGallery btgZustellung;
        internal RibbonButton btnMailAndSave;
        internal RibbonButton btnErbGvAt;

        public ebI_Ribbon()
            : base()
        {
            InitializeComponent();
            // Assigned after InitializeComponent but before the Load event, which is the first
            // point where SetGalleryItems reads it.
            _supertip = "Klicken Sie hier, um den Zustelldienst {0} {1}.";
        }

        private void ebI_Ribbon_Load(object sender, RibbonUIEventArgs e)
        {
            btnErbGvAt.Visible = false;    //Button "eRechnung an den Bund" stets auf unsichtbar setzen

            // The phone-number setting is checked only here at load, and nothing in this class
            // enables the button again afterwards.
            if (Properties.Settings.Default.setHandyNr == "")
            {
                btnSignAndMail.Enabled = false;
            }

            ZustellSettings zsDefault = ZustellSettings.LoadDefaults();
            SetGalleryItems(btgZsEinstellg, zsDefault, true);

            var zs = ZustellSettings.LoadSettings();
            // When the list is empty, the gallery stays disabled and keeps the placeholder item
            // added in InitializeComponent.
            if (zs.Count == 0)
            {
                btgZustellung.Enabled = false;
            }
            else
            {
               SetGalleryItems(btgZustellung, zs, false);
               btgZustellung.Enabled = true;
            }
        }

        /// <summary>
        /// Clears pRbGallery and adds one item per entry of pZs, with image, label and tips taken
        /// from the entry's Dienst. pConfig switches the tip wording between configuring and
        /// running a service. The gallery is enabled exactly when at least one item was added.
        /// </summary>
        private void SetGalleryItems(RibbonGallery pRbGallery, ZustellSettings pZs, bool pConfig)
        {

            pRbGallery.Items.Clear();
            ZustellSettings alreadyConfZs = ZustellSettings.LoadSettings();
            
            foreach(var item in pZs)
            {
                RibbonDropDownItem RbDrDwItem = Factory.CreateRibbonDropDownItem();
                string idIntString = Enum.Format(typeof(ZustellSetting.Zustelldienst), item.Value.Dienst, "d");

                RbDrDwItem.Image = item.Value.Image;
                // The click handlers cast Tag back to ZustellSetting.Zustelldienst and use it as a
                // dictionary key, so Tag must hold the enum value itself.
                RbDrDwItem.Tag = item.Value.Dienst;
                RbDrDwItem.Label = item.Value.Dienst.ToString();
                RbDrDwItem.ScreenTip ="eZustellung" + (pConfig ? " konfigurieren" : " ausführen");
                
                if (alreadyConfZs != null)
                {
                    alreadyConfZs.ContainsKey(item.Key);
                }

                // For an item labelled A, a configuration gallery yields "Klicken Sie hier, um den
                // Zustelldienst A zu konfigurieren."
                string situationText = string.Format(_supertip, RbDrDwItem.Label, pConfig ? "zu konfigurieren" : "auszuwählen");
                RbDrDwItem.SuperTip = situationText;

                pRbGallery.Items.Add(RbDrDwItem);
             }

            pRbGallery.ShowItemLabel = true;

            if (pRbGallery.Items.Count > 0)
            {
                pRbGallery.Enabled = true;
            }
            else
            {
                pRbGallery.Enabled = false;
            }
        }

        private void BtnDetails_Click(object sender, RibbonControlEventArgs e)
        {
            Form frmDetail = new FrmDetails();
            frmDetail.Show();
        }

        private void BtnSkonto_Click(object sender, RibbonControlEventArgs e)
        {    
            Form frmSkonto = new FrmSkonto();
            frmSkonto.Show();
        }

        private void BtnSave_Click(object sender, RibbonControlEventArgs e)
        {
            // All save and mail buttons share SaveXml and differ only in the SaveMethodeTypes
            // value they pass.
            Globals.ThisDocument.InvXml.SaveXml(Inv.InvoiceXML.SaveMethodeTypes.SaveAsUnsignedInvoice);
        }

        private void BtnEditSettings_Click(object sender, RibbonControlEventArgs e)
        {
            Form frmEbInterfaceSettings = new FrmEbInterfaceSettings();
            frmEbInterfaceSettings.Show();
        }

        private void BtnSaveAsTemplate_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisDocument.InvXml.SaveXml(Inv.InvoiceXML.SaveMethodeTypes.SaveAsTemplate);
        }

        private void BtnLoadTemplate_Click(object sender, RibbonControlEventArgs e)
        {
            // Loads a template chosen from a file, while btnNewInvoice uses TemplateTypes.Empty to
            // reset the form.
            Globals.ThisDocument.LoadTemplateXML(global::eRechnung_3_0.Inv.InvoiceXML.TemplateTypes.FromFile);
        }

        private void BtnEbInterface_Click(object sender, RibbonControlEventArgs e)
        {
            Process.Start("http://www.ebinterface.at");
        }
        
        private void BtnRallaLor_Click(object sender, RibbonControlEventArgs e)
        {
            Process.Start("http://www.rallalor.at");
        }

        private void BtnSignatur_Click(object sender, RibbonControlEventArgs e)
        {
            Process.Start("http://portal.wko.at/wk/format_detail.wk?AngID=1&StID=424389&DstID=940");
        }

        private void btnErbGvAt_Click(object sender, RibbonControlEventArgs e)
        {
            Process.Start("https://www.erb.gv.at");
        }

        private void BtnAbout_Click(object sender, RibbonControlEventArgs e)
        {
            Form AboutBox = new AboutForm();
            AboutBox.ShowDialog();
        }

        private void BtnHelp_Click(object sender, RibbonControlEventArgs e)
        {
            MessageBox.Show("Weitere Hilfe finden Sie im mitgelieferten Dokument 'Ausfüllhilfe.pdf'.");
        }

        private void btnSignAndMail_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisDocument.InvXml.SaveXml(Inv.InvoiceXML.SaveMethodeTypes.MailSignedInvoice);
        }

        private void btnVerifySignature_Click(object sender, RibbonControlEventArgs e)
        {
            Process.Start("https://pruefung.signatur.rtr.at/");
        }

        private void btnEinstellgSignatur_Click(object sender, RibbonControlEventArgs e)
        {
            Form frmHandyEinstellungen = new FrmHandyEinstellungen();
            frmHandyEinstellungen.ShowDialog();
        }

        private void btnNewInvoice_Click(object sender, RibbonControlEventArgs e)
        {
            // Any answer other than Yes returns before any data is cleared.
            DialogResult result = MessageBox.Show("Sollen alle Datenfelder gelöscht werden und die Werte aus den Einstellungen neu übernommen werden?","Daten löschen",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
            if (result != DialogResult.Yes)
            {
                return;
            }
            Globals.ThisDocument.LoadTemplateXML(global::eRechnung_3_0.Inv.InvoiceXML.TemplateTypes.Empty);
        }
        /// <summary>
        /// Reaches the buttons through Globals.Ribbons.ebI_Ribbon instead of this instance and
        /// switches save, Skonto and details together.
        /// </summary>
        public void SetRibbonButtonsEnable(bool enable)
        {
            Globals.Ribbons.ebI_Ribbon.BtnSave.Enabled = enable;
            Globals.Ribbons.ebI_Ribbon.BtnSkonto.Enabled = enable;
            Globals.Ribbons.ebI_Ribbon.BtnDetails.Enabled = enable;
        }

        private void btnEinstellgFinOnl_Click(object sender, RibbonControlEventArgs e)
        {
            Form FrmFinOnlSettings = new FrmFinOnlSettings();
            FrmFinOnlSettings.Show();
        }

        private void btnUIDBestaetigung_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisDocument.UID_Bestaetigung();
        }

        private void BtnZustellungClick(object sender, RibbonControlEventArgs e)
        {
            // Settings are reloaded on every click, so changes saved in FrmEzustlgSettings take
            // effect without a restart.
            ZustellSettings zss = ZustellSettings.LoadSettings();
            if (zss == null)
            {
                MessageBox.Show("Kein Zustelldienst konfiguriert", "Zustellung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            RibbonGallery galery = (RibbonGallery)sender; 
            RibbonDropDownItem item = galery.SelectedItem;

            // Tag was set by SetGalleryItems to the service enum, which is the key into the loaded
            // settings.
            ZustellSetting.Zustelldienst itemzd = (ZustellSetting.Zustelldienst)(item.Tag);
            ZustellSetting zs = zss[itemzd];

            // SignAlways selects a signed or an unsigned mail save for this service.
            Inv.InvoiceXML.SaveMethodeTypes saveMethode = zs.SignAlways ? Inv.InvoiceXML.SaveMethodeTypes.MailSignedInvoice : Inv.InvoiceXML.SaveMethodeTypes.MailUnsignedInvoice;
            // Must be set before SaveXml, so the save step can read which delivery service was
            // chosen.
            Globals.ThisDocument.InvXml.SelectedZustelldienst = zs;
            Globals.ThisDocument.InvXml.SaveXml(saveMethode);
        }

        /// <summary>
        /// Looks up the clicked service in the defaults rather than the saved settings and passes
        /// it to the settings form through zsClicked.
        /// </summary>
        private void btgZsEinstellg_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonGallery galery = (RibbonGallery)sender;

            RibbonDropDownItem item = galery.SelectedItem;

            ZustellSetting.Zustelldienst itemzd = (ZustellSetting.Zustelldienst)(item.Tag);

            ZustellSettings zsDefault = ZustellSettings.LoadDefaults();
            ZustellSetting zs = zsDefault[itemzd];

            FrmEzustlgSettings frmZustelldienstEinstellungen = new FrmEzustlgSettings() { zsClicked = zs };
            DialogResult result = frmZustelldienstEinstellungen.ShowDialog();
            // A cancelled dialog leaves the delivery gallery unchanged.
            if (result == DialogResult.Cancel)
            {
                return;
            }
            var zss = ZustellSettings.LoadSettings();
            // Rebuilding also enables btgZustellung once it has items, so a newly configured
            // service can be used at once.
            SetGalleryItems(btgZustellung, zss, false);
        }

        private void btnMailAndSave_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisDocument.InvXml.SaveXml(Inv.InvoiceXML.SaveMethodeTypes.MailUnsignedInvoice);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tab and its six groups in display order, sets labels, images and tips, and
        /// wires each button's Click and the ribbon's Load handler. The delivery gallery starts
        /// disabled with a single placeholder item that SetGalleryItems replaces. RibbonType ties
        /// the ribbon to Word documents.
        /// </summary>
        private void InitializeComponent()
        {
            RibbonDropDownItem ribbonDropDownItemImpl1 = this.Factory.CreateRibbonDropDownItem();
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.btnNewInvoice = this.Factory.CreateRibbonButton();
            this.BtnDetails = this.Factory.CreateRibbonButton();
            this.BtnSkonto = this.Factory.CreateRibbonButton();
            this.BtnSave = this.Factory.CreateRibbonButton();
            this.btnUIDBestaetigung = this.Factory.CreateRibbonButton();
            this.rbGrpSignSend = this.Factory.CreateRibbonGroup();
            this.btnSignAndMail = this.Factory.CreateRibbonButton();
            this.btnMailAndSave = this.Factory.CreateRibbonButton();
            this.btgZustellung = this.Factory.CreateRibbonGallery();
            this.btnVerifySignature = this.Factory.CreateRibbonButton();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.BtnSaveAsTemplate = this.Factory.CreateRibbonButton();
            this.BtnLoadTemplate = this.Factory.CreateRibbonButton();
            this.group6 = this.Factory.CreateRibbonGroup();
            this.BtnEditSettings = this.Factory.CreateRibbonButton();
            this.btnEinstellgSignatur = this.Factory.CreateRibbonButton();
            this.btnEinstellgFinOnl = this.Factory.CreateRibbonButton();
            this.btgZsEinstellg = this.Factory.CreateRibbonGallery();
            this.group4 = this.Factory.CreateRibbonGroup();
            this.BtnEbInterface = this.Factory.CreateRibbonButton();
            this.BtnRallaLor = this.Factory.CreateRibbonButton();
            this.BtnSignatur = this.Factory.CreateRibbonButton();
            this.btnErbGvAt = this.Factory.CreateRibbonButton();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.BtnHelp = this.Factory.CreateRibbonButton();
            this.BtnAbout = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.rbGrpSignSend.SuspendLayout();
            this.group2.SuspendLayout();
            this.group6.SuspendLayout();
            this.group4.SuspendLayout();
            this.group3.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.rbGrpSignSend);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Groups.Add(this.group6);
            this.tab1.Groups.Add(this.group4);
            this.tab1.Groups.Add(this.group3);
            this.tab1.Label = "RALLALOR";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this.btnNewInvoice);
            this.group1.Items.Add(this.BtnDetails);
            this.group1.Items.Add(this.BtnSkonto);
            this.group1.Items.Add(this.BtnSave);
            this.group1.Items.Add(this.btnUIDBestaetigung);
            this.group1.Label = "Aktionen";
            this.group1.Name = "group1";
            // 
            // btnNewInvoice
            // 
            this.btnNewInvoice.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnNewInvoice.Image = Images.NewDocument_32x32;
            this.btnNewInvoice.Label = "Daten löschen";
            this.btnNewInvoice.Name = "btnNewInvoice";
            this.btnNewInvoice.ScreenTip = "Daten löschen";
            this.btnNewInvoice.ShowImage = true;
            this.btnNewInvoice.SuperTip = "Löscht alle Daten im Formular und setzt die Werte aus den Einstellungen ein.";
            this.btnNewInvoice.Click += new RibbonControlEventHandler(this.btnNewInvoice_Click);
            // 
            // BtnDetails
            // 
            this.BtnDetails.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.BtnDetails.Image = Images.DetailsBearbeiten;
            this.BtnDetails.Label = "Details bearbeiten";
            this.BtnDetails.Name = "BtnDetails";
            this.BtnDetails.ScreenTip = "Details bearbeiten";
            this.BtnDetails.ShowImage = true;
            this.BtnDetails.SuperTip = "Öffnet ein Fenster zur Bearbeitung der Einzelpositionen dieser Rechnung";
            this.BtnDetails.Click += new RibbonControlEventHandler(this.BtnDetails_Click);
            // 
            // BtnSkonto
            // 
            this.BtnSkonto.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.BtnSkonto.Image = Images.SkontoBearbeiten;
            this.BtnSkonto.Label = "Skonti bearbeiten";
            this.BtnSkonto.Name = "BtnSkonto";
            this.BtnSkonto.ScreenTip = "Skonti bearbeiten";
            this.BtnSkonto.ShowImage = true;
            this.BtnSkonto.SuperTip = "Öffnet ein FEsnter zur Bearbeitung der Skonto Tabelle";
            this.BtnSkonto.Click += new RibbonControlEventHandler(this.BtnSkonto_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.BtnSave.Image = Images.ebInterfaceSpeichern;
            this.BtnSave.Label = "ebInterface speichern";
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.ScreenTip = "ebInterface speichern";
            this.BtnSave.ShowImage = true;
            this.BtnSave.SuperTip = "Überprüft die Einträge im Formular gemäß ebInterface Standard und speichert die eRechnung in der ausgewählten Datei";
            this.BtnSave.Click += new RibbonControlEventHandler(this.BtnSave_Click);
            // 
            // btnUIDBestaetigung
            // 
            this.btnUIDBestaetigung.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnUIDBestaetigung.Image = Images.FinanzOnline2;
            this.btnUIDBestaetigung.Label = "UID Bestätigung";
            this.btnUIDBestaetigung.Name = "btnUIDBestaetigung";
            this.btnUIDBestaetigung.ScreenTip = "UID Bestätigung über FinanzOnline für die UID des Rechnungsempfängers";
            this.btnUIDBestaetigung.ShowImage = true;
            this.btnUIDBestaetigung.SuperTip = "Sendet die UID des Rechnungsempfängers zur Überprüfung zum FinanzOnline des BMF";
            this.btnUIDBestaetigung.Click += new RibbonControlEventHandler(this.btnUIDBestaetigung_Click);
            // 
            // rbGrpSignSend
            // 
            this.rbGrpSignSend.Items.Add(this.btnSignAndMail);
            this.rbGrpSignSend.Items.Add(this.btnMailAndSave);
            this.rbGrpSignSend.Items.Add(this.btgZustellung);
            this.rbGrpSignSend.Items.Add(this.btnVerifySignature);
            this.rbGrpSignSend.Label = "Signatur & Versand";
            this.rbGrpSignSend.Name = "rbGrpSignSend";
            // 
            // btnSignAndMail
            // 
            this.btnSignAndMail.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSignAndMail.Image = Images.SignAndSendByEmail_32x32;
            this.btnSignAndMail.Label = "Signieren und versenden";
            this.btnSignAndMail.Name = "btnSignAndMail";
            this.btnSignAndMail.ScreenTip = "Signieren und versenden";
            this.btnSignAndMail.ShowImage = true;
            this.btnSignAndMail.SuperTip = "Überprüft die Rechnung gemäß ebInterface Standard, erstellt die A-Trust Handy Signatur für diese eRechnung und ermöglicht den Versand per E-Mail";
            this.btnSignAndMail.Click += new RibbonControlEventHandler(this.btnSignAndMail_Click);
            // 
            // btnMailAndSave
            // 
            this.btnMailAndSave.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnMailAndSave.Image = Images.SendLinkByEmail_32x32;
            this.btnMailAndSave.Label = "Versenden und speichern";
            this.btnMailAndSave.Name = "btnMailAndSave";
            this.btnMailAndSave.ScreenTip = "Versenden ohne Signatur";
            this.btnMailAndSave.ShowImage = true;
            this.btnMailAndSave.SuperTip = "Überprüft die Rechnung gemäß ebInterface Standard, erstellt ein PDF und ermöglicht den Versand per E-Mail";
            this.btnMailAndSave.Click += new RibbonControlEventHandler(this.btnMailAndSave_Click);
            // 
            // btgZustellung
            // 
            this.btgZustellung.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btgZustellung.Enabled = false;
            this.btgZustellung.Image = Images.SendLinkByEmail_32x32;
            this.btgZustellung.ItemImageSize = new Size(100, 70);
            ribbonDropDownItemImpl1.Label = "Item0";
            this.btgZustellung.Items.Add(ribbonDropDownItemImpl1);
            this.btgZustellung.Label = "Zustelldienst aufrufen";
            this.btgZustellung.Name = "btgZustellung";
            this.btgZustellung.ScreenTip = "eZustellung aufrufen";
            this.btgZustellung.ShowImage = true;
            this.btgZustellung.SuperTip = "Ruft das Cientprogramm des ausgewählten Zustelldienstes auf und übergibt die ebInterface Rechnung als Parameter.";
            this.btgZustellung.Click += new RibbonControlEventHandler(this.BtnZustellungClick);
            // 
            // btnVerifySignature
            // 
            this.btnVerifySignature.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnVerifySignature.Image = Images.PageVerifySignature;
            this.btnVerifySignature.Label = "Signatur prüfen";
            this.btnVerifySignature.Name = "btnVerifySignature";
            this.btnVerifySignature.ScreenTip = "Signatur prüfen";
            this.btnVerifySignature.ShowImage = true;
            this.btnVerifySignature.SuperTip = "Öffnet für die Signaturprüfung die Webseite der RTR";
            this.btnVerifySignature.Click += new RibbonControlEventHandler(this.btnVerifySignature_Click);
            // 
            // group2
            // 
            this.group2.Items.Add(this.BtnSaveAsTemplate);
            this.group2.Items.Add(this.BtnLoadTemplate);
            this.group2.Label = "Vorlagen";
            this.group2.Name = "group2";
            // 
            // BtnSaveAsTemplate
            // 
            this.BtnSaveAsTemplate.Image = Images.SaveFormDesignHS;
            this.BtnSaveAsTemplate.Label = "XML Vorlage speichern";
            this.BtnSaveAsTemplate.Name = "BtnSaveAsTemplate";
            this.BtnSaveAsTemplate.ScreenTip = "Vorlage speichern";
            this.BtnSaveAsTemplate.ShowImage = true;
            this.BtnSaveAsTemplate.SuperTip = "Speichert die Formular-Einträge als eRechnungs-Vorlage in der ausgwählten Datei";
            this.BtnSaveAsTemplate.Click += new RibbonControlEventHandler(this.BtnSaveAsTemplate_Click);
            // 
            // BtnLoadTemplate
            // 
            this.BtnLoadTemplate.Image = Images.OpenSelectedItemHS;
            this.BtnLoadTemplate.Label = "XML Vorlage laden";
            this.BtnLoadTemplate.Name = "BtnLoadTemplate";
            this.BtnLoadTemplate.ScreenTip = "Vorlage laden";
            this.BtnLoadTemplate.ShowImage = true;
            this.BtnLoadTemplate.SuperTip = "Lädt eine eRechnungs-Vorlage aus der ausgewählten Datei";
            this.BtnLoadTemplate.Click += new RibbonControlEventHandler(this.BtnLoadTemplate_Click);
            // 
            // group6
            // 
            this.group6.Items.Add(this.BtnEditSettings);
            this.group6.Items.Add(this.btnEinstellgSignatur);
            this.group6.Items.Add(this.btnEinstellgFinOnl);
            this.group6.Items.Add(this.btgZsEinstellg);
            this.group6.Label = "Einstellungen";
            this.group6.Name = "group6";
            // 
            // BtnEditSettings
            // 
            this.BtnEditSettings.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.BtnEditSettings.Image = Images.InvoicePreference;
            this.BtnEditSettings.Label = "Rechnungs- steller";
            this.BtnEditSettings.Name = "BtnEditSettings";
            this.BtnEditSettings.ScreenTip = "Einstellungen Rechnungssteller";
            this.BtnEditSettings.ShowImage = true;
            this.BtnEditSettings.SuperTip = "Öffnet ein Fenster zur Bearbeitung der Einstellungen zum Rechnungssteller";
            this.BtnEditSettings.Click += new RibbonControlEventHandler(this.BtnEditSettings_Click);
            // 
            // btnEinstellgSignatur
            // 
            this.btnEinstellgSignatur.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnEinstellgSignatur.Image = Images.KeyPreference;
            this.btnEinstellgSignatur.Label = "Mail & Signatur";
            this.btnEinstellgSignatur.Name = "btnEinstellgSignatur";
            this.btnEinstellgSignatur.ScreenTip = "Einstellungen Handy Signatur";
            this.btnEinstellgSignatur.ShowImage = true;
            this.btnEinstellgSignatur.SuperTip = "Öffnet ein Fenster zur Bearbeitung der Einstellungen der Handy Signatur";
            this.btnEinstellgSignatur.Click += new RibbonControlEventHandler(this.btnEinstellgSignatur_Click);
            // 
            // btnEinstellgFinOnl
            // 
            this.btnEinstellgFinOnl.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnEinstellgFinOnl.Image = Images.InvoicePreference;
            this.btnEinstellgFinOnl.Label = "FinanzOnline";
            this.btnEinstellgFinOnl.Name = "btnEinstellgFinOnl";
            this.btnEinstellgFinOnl.ScreenTip = "Einstellungen für FinanzOnline";
            this.btnEinstellgFinOnl.ShowImage = true;
            this.btnEinstellgFinOnl.SuperTip = "Öffnet ein Fenster zur Bearbeitung der Einstellungen für die UID Abfrage über FinanzOnline";
            this.btnEinstellgFinOnl.Click += new RibbonControlEventHandler(this.btnEinstellgFinOnl_Click);
            // 
            // btgZsEinstellg
            // 
            this.btgZsEinstellg.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btgZsEinstellg.Image = Images.KonfigZustellung_32x32_Kopie;
            this.btgZsEinstellg.ItemImageSize = new Size(100, 70);
            this.btgZsEinstellg.Label = "Zustelldienst";
            this.btgZsEinstellg.Name = "btgZsEinstellg";
            this.btgZsEinstellg.ScreenTip = "eZustellung konfigurieren";
            this.btgZsEinstellg.ShowImage = true;
            this.btgZsEinstellg.SuperTip = "Anklicken um Liste der konfigurierbaren eZustellung Client Programme anzuzeigen";
            this.btgZsEinstellg.Click += new RibbonControlEventHandler(this.btgZsEinstellg_Click);
            // 
            // group4
            // 
            this.group4.Items.Add(this.BtnEbInterface);
            this.group4.Items.Add(this.BtnRallaLor);
            this.group4.Items.Add(this.BtnSignatur);
            this.group4.Items.Add(this.btnErbGvAt);
            this.group4.Label = "Informationen";
            this.group4.Name = "group4";
            // 
            // BtnEbInterface
            // 
            this.BtnEbInterface.Image = Images.WebInsertHyperlinkHS;
            this.BtnEbInterface.Label = "ebInterface";
            this.BtnEbInterface.Name = "BtnEbInterface";
            this.BtnEbInterface.ScreenTip = "ebInterface";
            this.BtnEbInterface.ShowImage = true;
            this.BtnEbInterface.SuperTip = "Öffenet die ebInterface Home Page";
            this.BtnEbInterface.Click += new RibbonControlEventHandler(this.BtnEbInterface_Click);
            // 
            // BtnRallaLor
            // 
            this.BtnRallaLor.Image = Images.WebInsertHyperlinkHS;
            this.BtnRallaLor.Label = "RALLALOR";
            this.BtnRallaLor.Name = "BtnRallaLor";
            this.BtnRallaLor.ScreenTip = "RALLALOR";
            this.BtnRallaLor.ShowImage = true;
            this.BtnRallaLor.SuperTip = "Öffnet die Home Page der RALLALOR";
            this.BtnRallaLor.Click += new RibbonControlEventHandler(this.BtnRallaLor_Click);
            // 
            // BtnSignatur
            // 
            this.BtnSignatur.Image = Images.WebInsertHyperlinkHS;
            this.BtnSignatur.Label = "Signatur";
            this.BtnSignatur.Name = "BtnSignatur";
            this.BtnSignatur.ScreenTip = "Signatur";
            this.BtnSignatur.ShowImage = true;
            this.BtnSignatur.SuperTip = "Öffnet eine Webseite der WKO mit Hinweisen zur digitalen Signatur";
            this.BtnSignatur.Click += new RibbonControlEventHandler(this.BtnSignatur_Click);
            // 
            // btnErbGvAt
            // 
            this.btnErbGvAt.Image = Images.WebInsertHyperlinkHS;
            this.btnErbGvAt.Label = "eRechnung Bund";
            this.btnErbGvAt.Name = "btnErbGvAt";
            this.btnErbGvAt.ScreenTip = "eRechnung an den Bund";
            this.btnErbGvAt.ShowImage = true;
            this.btnErbGvAt.SuperTip = "Öffnet eine Webseite des BMF mit Informationen zur eRechnung an den Bund";
            this.btnErbGvAt.Click += new RibbonControlEventHandler(this.btnErbGvAt_Click);
            // 
            // group3
            // 
            this.group3.Items.Add(this.BtnHelp);
            this.group3.Items.Add(this.BtnAbout);
            this.group3.Label = "Hilfe";
            this.group3.Name = "group3";
            // 
            // BtnHelp
            // 
            this.BtnHelp.Image = Images.HilfeIcon;
            this.BtnHelp.Label = " Hilfe";
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.ScreenTip = "Hilfe";
            this.BtnHelp.ShowImage = true;
            this.BtnHelp.Click += new RibbonControlEventHandler(this.BtnHelp_Click);
            // 
            // BtnAbout
            // 
            this.BtnAbout.Image = Images.command_link_16x16;
            this.BtnAbout.Label = "Über das PlugIn";
            this.BtnAbout.Name = "BtnAbout";
            this.BtnAbout.ScreenTip = "Über dsa PlugIn";
            this.BtnAbout.ShowImage = true;
            this.BtnAbout.SuperTip = "Öffent ein Fester mit Angaben über das PlugIn";
            this.BtnAbout.Click += new RibbonControlEventHandler(this.BtnAbout_Click);
            // 
            // ebI_Ribbon
            // 
            this.Name = "ebI_Ribbon";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tab1);
            this.Load += new RibbonUIEventHandler(this.ebI_Ribbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.rbGrpSignSend.ResumeLayout(false);
            this.rbGrpSignSend.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group6.ResumeLayout(false);
            this.group6.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
        }
    }
}
