namespace eRechnung_3_0
{
    using System;
    using System.Windows.Forms;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;
    using Microsoft.VisualStudio.Tools.Office;
    using Word = Microsoft.Office.Interop.Word;
    using Office = Microsoft.Office;
    using Microsoft.Office.Tools.Word;
    
    
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
    public sealed class ThisDocument : Microsoft.Office.Tools.Word.Document, Microsoft.VisualStudio.Tools.Office.IOfficeEntryPoint, Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint
    {
        
        internal Microsoft.Office.Tools.ActionsPane ActionsPane;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BillerName;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BillerStreet;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BillerZip;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BillerTown;
        internal Microsoft.Office.Tools.Word.DropDownListContentControl CC_BillerCountry;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BillerPhone;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BillerEmail;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BillerVATID;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_ReceipientName;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_ReceipientStreet;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_ReceipientZip;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_ReceipientTown;
        internal Microsoft.Office.Tools.Word.DropDownListContentControl CC_ReceipientCountry;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_ReceipientPhone;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_ReceipientEmail;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_ReceipientVATID;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_RecipientSalutation;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_DocumentTitle;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BillersReceipientID;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_InvoiceNumber;
        internal Microsoft.Office.Tools.Word.DatePickerContentControl CC_InvoiceDate;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_DetailsHeaderDescription;
        internal Microsoft.Office.Tools.Word.DropDownListContentControl CC_DocumentType;
        internal Microsoft.Office.Tools.Word.DropDownListContentControl CC_Currency;
        internal Microsoft.Office.Tools.Word.DatePickerContentControl CC_DeliverydateStart;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_DetailsFooter;
        internal Microsoft.Office.Tools.Word.DatePickerContentControl CC_DueDate;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BankName;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BankCode;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BankAccountNr;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BankAccountOwner;
        internal Microsoft.Office.Tools.Word.DropDownListContentControl CC_BankCountry;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_BankIBAN;
        internal Microsoft.Office.Tools.Word.DatePickerContentControl CC_DeliveryDateEnd;
        internal Microsoft.Office.Tools.Word.PlainTextContentControl CC_OrderReference;
        internal Microsoft.Office.Tools.Word.DatePickerContentControl CC_OrderDate;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        internal Microsoft.Office.Interop.Word.Application ThisApplication;
        
        internal Microsoft.Office.Tools.Word.Controls.Button Btn_Help;
        
        internal Microsoft.Office.Tools.Word.Controls.Button Btn_Settings;
        
        internal Microsoft.Office.Tools.Word.Controls.Button Btn_SAveXML;
        
        internal Microsoft.Office.Tools.Word.Controls.Button Btn_Details;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private object missing = System.Type.Missing;

        internal Inv.InvoiceXML InvXml;

        internal string InvoiceXMLPartID;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ThisDocument() : 
                base("ThisDocument", "ThisDocument")
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            this.ThisApplication = base.GetHostItem<Microsoft.Office.Interop.Word.Application>(typeof(Microsoft.Office.Interop.Word.Application), "Application");
            Globals.ThisDocument = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        protected override void InitializeDataBindings()
        {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void InitializeCachedData()
        {
            if ((this.DataHost == null))
            {
                return;
            }
            if (this.DataHost.IsCacheInitialized)
            {
                this.DataHost.FillCachedData(this);
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void InitializeData()
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void BindToData()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void StartCaching(string MemberName)
        {
            this.DataHost.StartCaching(this, MemberName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void StopCaching(string MemberName)
        {
            this.DataHost.StopCaching(this, MemberName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private bool IsCached(string MemberName)
        {
            return this.DataHost.IsCached(this, MemberName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void BeginInitialization()
        {
            this.BeginInit();
            this.ActionsPane.BeginInit();
            this.CC_BillerName.BeginInit();
            this.CC_BillerStreet.BeginInit();
            this.CC_BillerZip.BeginInit();
            this.CC_BillerTown.BeginInit();
            this.CC_BillerCountry.BeginInit();
            this.CC_BillerPhone.BeginInit();
            this.CC_BillerEmail.BeginInit();
            this.CC_BillerVATID.BeginInit();
            this.CC_ReceipientName.BeginInit();
            this.CC_ReceipientStreet.BeginInit();
            this.CC_ReceipientZip.BeginInit();
            this.CC_ReceipientTown.BeginInit();
            this.CC_ReceipientCountry.BeginInit();
            this.CC_ReceipientPhone.BeginInit();
            this.CC_ReceipientEmail.BeginInit();
            this.CC_ReceipientVATID.BeginInit();
            this.CC_RecipientSalutation.BeginInit();
            this.CC_DocumentTitle.BeginInit();
            this.CC_BillersReceipientID.BeginInit();
            this.CC_InvoiceNumber.BeginInit();
            this.CC_InvoiceDate.BeginInit();
            this.CC_DetailsHeaderDescription.BeginInit();
            this.CC_DocumentType.BeginInit();
            this.CC_Currency.BeginInit();
            this.CC_DeliverydateStart.BeginInit();
            this.CC_DetailsFooter.BeginInit();
            this.CC_DueDate.BeginInit();
            this.CC_BankName.BeginInit();
            this.CC_BankCode.BeginInit();
            this.CC_BankAccountNr.BeginInit();
            this.CC_BankAccountOwner.BeginInit();
            this.CC_BankCountry.BeginInit();
            this.CC_BankIBAN.BeginInit();
            this.CC_DeliveryDateEnd.BeginInit();
            this.CC_OrderReference.BeginInit();
            this.CC_OrderDate.BeginInit();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void EndInitialization()
        {
            this.CC_OrderDate.EndInit();
            this.CC_OrderReference.EndInit();
            this.CC_DeliveryDateEnd.EndInit();
            this.CC_BankIBAN.EndInit();
            this.CC_BankCountry.EndInit();
            this.CC_BankAccountOwner.EndInit();
            this.CC_BankAccountNr.EndInit();
            this.CC_BankCode.EndInit();
            this.CC_BankName.EndInit();
            this.CC_DueDate.EndInit();
            this.CC_DetailsFooter.EndInit();
            this.CC_DeliverydateStart.EndInit();
            this.CC_Currency.EndInit();
            this.CC_DocumentType.EndInit();
            this.CC_DetailsHeaderDescription.EndInit();
            this.CC_InvoiceDate.EndInit();
            this.CC_InvoiceNumber.EndInit();
            this.CC_BillersReceipientID.EndInit();
            this.CC_DocumentTitle.EndInit();
            this.CC_RecipientSalutation.EndInit();
            this.CC_ReceipientVATID.EndInit();
            this.CC_ReceipientEmail.EndInit();
            this.CC_ReceipientPhone.EndInit();
            this.CC_ReceipientCountry.EndInit();
            this.CC_ReceipientTown.EndInit();
            this.CC_ReceipientZip.EndInit();
            this.CC_ReceipientStreet.EndInit();
            this.CC_ReceipientName.EndInit();
            this.CC_BillerVATID.EndInit();
            this.CC_BillerEmail.EndInit();
            this.CC_BillerPhone.EndInit();
            this.CC_BillerCountry.EndInit();
            this.CC_BillerTown.EndInit();
            this.CC_BillerZip.EndInit();
            this.CC_BillerStreet.EndInit();
            this.CC_BillerName.EndInit();
            this.ActionsPane.EndInit();
            this.EndInit();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void InitializeControls()
        {
            this.ActionsPane = new Microsoft.Office.Tools.ActionsPane(this.ItemProvider, this.HostContext, "ActionsPane", this, "ActionsPane");
            this.CC_BillerName = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801737", this, "CC_BillerName");
            this.CC_BillerStreet = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801743", this, "CC_BillerStreet");
            this.CC_BillerZip = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801754", this, "CC_BillerZip");
            this.CC_BillerTown = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801761", this, "CC_BillerTown");
            this.CC_BillerCountry = new Microsoft.Office.Tools.Word.DropDownListContentControl(this.ItemProvider, this.HostContext, "79801769", this, "CC_BillerCountry");
            this.CC_BillerPhone = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801778", this, "CC_BillerPhone");
            this.CC_BillerEmail = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801790", this, "CC_BillerEmail");
            this.CC_BillerVATID = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801796", this, "CC_BillerVATID");
            this.CC_ReceipientName = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801802", this, "CC_ReceipientName");
            this.CC_ReceipientStreet = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801803", this, "CC_ReceipientStreet");
            this.CC_ReceipientZip = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801804", this, "CC_ReceipientZip");
            this.CC_ReceipientTown = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801805", this, "CC_ReceipientTown");
            this.CC_ReceipientCountry = new Microsoft.Office.Tools.Word.DropDownListContentControl(this.ItemProvider, this.HostContext, "79801806", this, "CC_ReceipientCountry");
            this.CC_ReceipientPhone = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801807", this, "CC_ReceipientPhone");
            this.CC_ReceipientEmail = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801808", this, "CC_ReceipientEmail");
            this.CC_ReceipientVATID = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801809", this, "CC_ReceipientVATID");
            this.CC_RecipientSalutation = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801823", this, "CC_RecipientSalutation");
            this.CC_DocumentTitle = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801890", this, "CC_DocumentTitle");
            this.CC_BillersReceipientID = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801899", this, "CC_BillersReceipientID");
            this.CC_InvoiceNumber = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801908", this, "CC_InvoiceNumber");
            this.CC_InvoiceDate = new Microsoft.Office.Tools.Word.DatePickerContentControl(this.ItemProvider, this.HostContext, "79801915", this, "CC_InvoiceDate");
            this.CC_DetailsHeaderDescription = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801934", this, "CC_DetailsHeaderDescription");
            this.CC_DocumentType = new Microsoft.Office.Tools.Word.DropDownListContentControl(this.ItemProvider, this.HostContext, "79801940", this, "CC_DocumentType");
            this.CC_Currency = new Microsoft.Office.Tools.Word.DropDownListContentControl(this.ItemProvider, this.HostContext, "79801943", this, "CC_Currency");
            this.CC_DeliverydateStart = new Microsoft.Office.Tools.Word.DatePickerContentControl(this.ItemProvider, this.HostContext, "79801974", this, "CC_DeliverydateStart");
            this.CC_DetailsFooter = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79801982", this, "CC_DetailsFooter");
            this.CC_DueDate = new Microsoft.Office.Tools.Word.DatePickerContentControl(this.ItemProvider, this.HostContext, "79801996", this, "CC_DueDate");
            this.CC_BankName = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79802057", this, "CC_BankName");
            this.CC_BankCode = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79802061", this, "CC_BankCode");
            this.CC_BankAccountNr = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79802065", this, "CC_BankAccountNr");
            this.CC_BankAccountOwner = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79802069", this, "CC_BankAccountOwner");
            this.CC_BankCountry = new Microsoft.Office.Tools.Word.DropDownListContentControl(this.ItemProvider, this.HostContext, "79802085", this, "CC_BankCountry");
            this.CC_BankIBAN = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79802182", this, "CC_BankIBAN");
            this.CC_DeliveryDateEnd = new Microsoft.Office.Tools.Word.DatePickerContentControl(this.ItemProvider, this.HostContext, "79802313", this, "CC_DeliveryDateEnd");
            this.CC_OrderReference = new Microsoft.Office.Tools.Word.PlainTextContentControl(this.ItemProvider, this.HostContext, "79802353", this, "CC_OrderReference");
            this.CC_OrderDate = new Microsoft.Office.Tools.Word.DatePickerContentControl(this.ItemProvider, this.HostContext, "79802359", this, "CC_OrderDate");
            this.Btn_Help = new Microsoft.Office.Tools.Word.Controls.Button(this.ItemProvider, this.HostContext, "29372F2D82837624B082BD892BBBC9CF115CA2", "29372F2D82837624B082BD892BBBC9CF115CA2", this, "Btn_Help");
            this.Btn_Settings = new Microsoft.Office.Tools.Word.Controls.Button(this.ItemProvider, this.HostContext, "318825AEC3F0DA34527399A63094DF8FE9FE53", "318825AEC3F0DA34527399A63094DF8FE9FE53", this, "Btn_Settings");
            this.Btn_SAveXML = new Microsoft.Office.Tools.Word.Controls.Button(this.ItemProvider, this.HostContext, "04B72A4A1038EF044DE0A17B00F8C6071D52B0", "04B72A4A1038EF044DE0A17B00F8C6071D52B0", this, "Btn_SAveXML");
            this.Btn_Details = new Microsoft.Office.Tools.Word.Controls.Button(this.ItemProvider, this.HostContext, "162C34C3E18EBC14AA819E701E654DCB0F9121", "162C34C3E18EBC14AA819E701E654DCB0F9121", this, "Btn_Details");
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private void InitializeComponents()
        {
            ((System.ComponentModel.ISupportInitialize)(this.ActionsPane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerTown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerVATID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientTown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientVATID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_RecipientSalutation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DocumentTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillersReceipientID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_InvoiceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_InvoiceDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DetailsHeaderDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DocumentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_Currency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DeliverydateStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DetailsFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankAccountNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankAccountOwner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankIBAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DeliveryDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_OrderReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_OrderDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ActionsPane
            // 
            this.ActionsPane.AutoSize = false;
            this.ActionsPane.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            // 
            // Btn_Help
            // 
            this.Btn_Help.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Help.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_Help.Name = "Btn_Help";
            this.Btn_Help.Text = "Hilfe";
            this.Btn_Help.UseVisualStyleBackColor = false;
            // 
            // Btn_Settings
            // 
            this.Btn_Settings.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Settings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_Settings.Name = "Btn_Settings";
            this.Btn_Settings.Text = "Einstellungen";
            this.Btn_Settings.UseVisualStyleBackColor = false;
            // 
            // Btn_SAveXML
            // 
            this.Btn_SAveXML.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_SAveXML.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_SAveXML.Name = "Btn_SAveXML";
            this.Btn_SAveXML.Text = "Als ebInterface XML speichern";
            this.Btn_SAveXML.UseVisualStyleBackColor = false;
            // 
            // Btn_Details
            // 
            this.Btn_Details.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Details.CausesValidation = false;
            this.Btn_Details.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_Details.Name = "Btn_Details";
            this.Btn_Details.Text = "Bearbeiten";
            this.Btn_Details.UseVisualStyleBackColor = false;
            ((System.ComponentModel.ISupportInitialize)(this.ActionsPane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillerVATID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_ReceipientVATID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_RecipientSalutation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DocumentTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BillersReceipientID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_InvoiceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_InvoiceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DetailsHeaderDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DocumentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_Currency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DeliverydateStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DetailsFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankAccountNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankAccountOwner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_BankIBAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_DeliveryDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_OrderReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CC_OrderDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.Btn_Help.BindingContext = this.BindingContext;
            this.Btn_Settings.BindingContext = this.BindingContext;
            this.Btn_SAveXML.BindingContext = this.BindingContext;
            this.Btn_Details.BindingContext = this.BindingContext;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        private bool NeedsFill(string MemberName)
        {
            return this.DataHost.NeedsFill(this, MemberName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
        protected override void OnShutdown()
        {
            this.CC_OrderDate.Dispose();
            this.CC_OrderReference.Dispose();
            this.CC_DeliveryDateEnd.Dispose();
            this.CC_BankIBAN.Dispose();
            this.CC_BankCountry.Dispose();
            this.CC_BankAccountOwner.Dispose();
            this.CC_BankAccountNr.Dispose();
            this.CC_BankCode.Dispose();
            this.CC_BankName.Dispose();
            this.CC_DueDate.Dispose();
            this.CC_DetailsFooter.Dispose();
            this.CC_DeliverydateStart.Dispose();
            this.CC_Currency.Dispose();
            this.CC_DocumentType.Dispose();
            this.CC_DetailsHeaderDescription.Dispose();
            this.CC_InvoiceDate.Dispose();
            this.CC_InvoiceNumber.Dispose();
            this.CC_BillersReceipientID.Dispose();
            this.CC_DocumentTitle.Dispose();
            this.CC_RecipientSalutation.Dispose();
            this.CC_ReceipientVATID.Dispose();
            this.CC_ReceipientEmail.Dispose();
            this.CC_ReceipientPhone.Dispose();
            this.CC_ReceipientCountry.Dispose();
            this.CC_ReceipientTown.Dispose();
            this.CC_ReceipientZip.Dispose();
            this.CC_ReceipientStreet.Dispose();
            this.CC_ReceipientName.Dispose();
            this.CC_BillerVATID.Dispose();
            this.CC_BillerEmail.Dispose();
            this.CC_BillerPhone.Dispose();
            this.CC_BillerCountry.Dispose();
            this.CC_BillerTown.Dispose();
            this.CC_BillerZip.Dispose();
            this.CC_BillerStreet.Dispose();
            this.CC_BillerName.Dispose();
            this.ActionsPane.Dispose();
            base.OnShutdown();
        }
        
        private void ThisDocument_Startup(object sender, System.EventArgs e)
        {
            this.InvXml = new Inv.InvoiceXML();
            InvoiceXSD invoiceXsd = new InvoiceXSD();
            foreach (string currency in invoiceXsd.GetAllCurrencies())
            {
                this.CC_Currency.DropDownListEntries.Add(currency, currency, 0);
            }
            foreach (string docType in invoiceXsd.GetAllInvoiceTypes())
            {
                this.CC_DocumentType.DropDownListEntries.Add(docType, docType, 0);
            }
            this.LoadInvoice(this.InvXml.GetFromXMLResource());
        }

        /// <summary>
        /// Puts the invoice in place of the document's custom XML part, maps the content controls
        /// to its nodes and loads the item and discount tables from it.
        /// </summary>
        private void LoadInvoice(string xmlData)
        {
            Microsoft.Office.Core.CustomXMLPart part = this.CustomXMLParts.SelectByID(this.InvoiceXMLPartID);
            if (part != null)
            {
                part.Delete();
                this.InvoiceXMLPartID = null;
            }
            part = this.InvXml.AddCustomXmlPart(xmlData);
            this.CC_BillerName.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBillerName, Inv.InvoiceXML.Prefix, part);
            this.CC_BillerStreet.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBillerStreet, Inv.InvoiceXML.Prefix, part);
            this.CC_BillerZip.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBillerZip, Inv.InvoiceXML.Prefix, part);
            this.CC_BillerTown.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBillerTown, Inv.InvoiceXML.Prefix, part);
            this.CC_BillerCountry.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBillerCountry, Inv.InvoiceXML.Prefix, part);
            this.CC_BillerPhone.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBillerPhone, Inv.InvoiceXML.Prefix, part);
            this.CC_BillerEmail.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBillerEmail, Inv.InvoiceXML.Prefix, part);
            this.CC_BillerVATID.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBillerVATID, Inv.InvoiceXML.Prefix, part);
            this.CC_ReceipientName.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecName, Inv.InvoiceXML.Prefix, part);
            this.CC_ReceipientStreet.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecStreet, Inv.InvoiceXML.Prefix, part);
            this.CC_ReceipientZip.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecZip, Inv.InvoiceXML.Prefix, part);
            this.CC_ReceipientTown.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecTown, Inv.InvoiceXML.Prefix, part);
            this.CC_ReceipientCountry.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecCountry, Inv.InvoiceXML.Prefix, part);
            this.CC_ReceipientPhone.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecPhone, Inv.InvoiceXML.Prefix, part);
            this.CC_ReceipientEmail.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecEmail, Inv.InvoiceXML.Prefix, part);
            this.CC_ReceipientVATID.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecVATID, Inv.InvoiceXML.Prefix, part);
            this.CC_RecipientSalutation.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecSalute, Inv.InvoiceXML.Prefix, part);
            this.CC_DocumentTitle.XMLMapping.SetMapping(Inv.InvoiceXML.xPathDocumentTitle, Inv.InvoiceXML.Prefix, part);
            this.CC_BillersReceipientID.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvRecBillerID, Inv.InvoiceXML.Prefix, part);
            this.CC_InvoiceNumber.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvNumber, Inv.InvoiceXML.Prefix, part);
            this.CC_InvoiceDate.XMLMapping.SetMapping(Inv.InvoiceXML.xPathInvDate, Inv.InvoiceXML.Prefix, part);
            this.CC_DocumentType.XMLMapping.SetMapping(Inv.InvoiceXML.xPathDocumentType, Inv.InvoiceXML.Prefix, part);
            this.CC_Currency.XMLMapping.SetMapping(Inv.InvoiceXML.xPathCurrency, Inv.InvoiceXML.Prefix, part);
            this.CC_DeliverydateStart.XMLMapping.SetMapping(Inv.InvoiceXML.xPathDeliveryDate, Inv.InvoiceXML.Prefix, part);
            this.CC_DueDate.XMLMapping.SetMapping(Inv.InvoiceXML.xPathPaymtDuedate, Inv.InvoiceXML.Prefix, part);
            this.CC_BankName.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBankName, Inv.InvoiceXML.Prefix, part);
            this.CC_BankCode.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBankBLZ, Inv.InvoiceXML.Prefix, part);
            this.CC_BankAccountNr.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBankAcctNr, Inv.InvoiceXML.Prefix, part);
            this.CC_BankAccountOwner.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBankAcctOwner, Inv.InvoiceXML.Prefix, part);
            this.CC_BankCountry.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBankLand, Inv.InvoiceXML.Prefix, part);
            this.CC_BankIBAN.XMLMapping.SetMapping(Inv.InvoiceXML.xPathBankIBAN, Inv.InvoiceXML.Prefix, part);
            this.CC_OrderReference.XMLMapping.SetMapping(Inv.InvoiceXML.xPathOrderRef, Inv.InvoiceXML.Prefix, part);
            this.CC_OrderDate.XMLMapping.SetMapping(Inv.InvoiceXML.xPathOrderRefDate, Inv.InvoiceXML.Prefix, part);
            this.InvXml.InvDetails.Clear();
            this.InvXml.LoadDetailsTable(part, this.InvXml.InvDetails);
            this.InvXml.LoadSkontoTable(part, this.InvXml.InvDetails);
        }

        /// <summary>
        /// Empty: every field and both tables emptied, the biller taken from the settings.
        /// FromFile: an ebInterface invoice chosen by the user replaces the document's invoice.
        /// </summary>
        internal void LoadTemplateXML(Inv.InvoiceXML.TemplateTypes templateType)
        {
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            if (templateType == Inv.InvoiceXML.TemplateTypes.FromFile)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    xml.Load(openFileDialog.FileName);
                }
                catch (System.Xml.XmlException)
                {
                    xml = new System.Xml.XmlDocument();
                }
                if (xml.DocumentElement == null || xml.DocumentElement.LocalName != "Invoice" || xml.DocumentElement.NamespaceURI != Inv.InvoiceXML.PrefixURL)
                {
                    MessageBox.Show("Die Datei ist keine ebInterface Rechnung.", "XML Vorlage laden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                this.LoadInvoice(xml.OuterXml);
            }
            else
            {
                xml.LoadXml(this.InvXml.GetFromXMLResource());
                foreach (System.Xml.XmlNode node in xml.SelectNodes("//*[local-name() = 'ListLineItem' or local-name() = 'Discount']"))
                {
                    node.ParentNode.RemoveChild(node);
                }
                foreach (System.Xml.XmlNode node in xml.SelectNodes("//text() | //@*[not(starts-with(name(), 'xmlns'))]"))
                {
                    node.Value = "";
                }
                this.LoadInvoice(xml.OuterXml);
                this.CC_BillerName.Text = Properties.Settings.Default.setBillerName;
                this.CC_BillerStreet.Text = Properties.Settings.Default.setBillerStreet;
                this.CC_BillerZip.Text = Properties.Settings.Default.setBillerZip;
                this.CC_BillerTown.Text = Properties.Settings.Default.setBillerTown;
                this.CC_BillerCountry.Text = Properties.Settings.Default.setBillerCountry;
                this.CC_BillerPhone.Text = Properties.Settings.Default.setBillerPhone;
                this.CC_BillerEmail.Text = Properties.Settings.Default.setBillerEmail;
                this.CC_BillerVATID.Text = Properties.Settings.Default.setBillerVATID;
                this.CC_BankName.Text = Properties.Settings.Default.setBankName;
                this.CC_BankCode.Text = Properties.Settings.Default.setBankCode;
                this.CC_BankCountry.Text = Properties.Settings.Default.setBankCountry;
                this.CC_BankAccountNr.Text = Properties.Settings.Default.setBankAccountNr;
                this.CC_BankAccountOwner.Text = Properties.Settings.Default.setBankAccountOwner;
                this.CC_BankIBAN.Text = Properties.Settings.Default.setBankIBAN;
            }
        }

        internal void SaveXML()
        {
            this.InvXml.SaveXml(Inv.InvoiceXML.SaveMethodeTypes.SaveAsUnsignedInvoice);
        }

        internal void Click_Settings()
        {
            Form frmEbInterfaceSettings = new FrmEbInterfaceSettings();
            frmEbInterfaceSettings.Show();
        }

        /// <summary>
        /// Confirms the recipient's UID at FinanzOnline and shows the answer.
        /// </summary>
        internal void UID_Bestaetigung()
        {
            string uid = this.CC_ReceipientVATID.Text.Trim();
            if (uid == "")
            {
                MessageBox.Show("Bitte die UID des Rechnungsempfängers eintragen.", "UID Bestätigung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (Properties.Settings.Default.setFinOnlTeilnehmerId == "" || Properties.Settings.Default.setFinOnlBenutzerId == "")
            {
                MessageBox.Show("Bitte zuerst die Zugangsdaten für FinanzOnline in den Einstellungen eintragen.", "UID Bestätigung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                MessageBox.Show(FinanzOnline.UidAbfrage(uid), "UID Bestätigung");
            }
            catch (Exception ex)
            {
                MessageBox.Show("FinanzOnline ist nicht erreichbar: " + ex.Message, "UID Bestätigung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void ThisDocument_Shutdown(object sender, System.EventArgs e)
        {
        }
        
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new eRechung_Ribbon();
        }

        protected override Microsoft.Office.Tools.Ribbon.IRibbonExtension[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.IRibbonExtension[] { new ebI_Ribbon() };
        }

        #region VSTO generated code

        private void InternalStartup()
        {
            this.Btn_Help.Click += new System.EventHandler(this.Btn_Help_Click);
            this.Btn_Settings.Click += new System.EventHandler(this.Btn_Settings_Click);
            this.Btn_SAveXML.Click += new System.EventHandler(this.Btn_SAveXML_Click);
            this.Btn_Details.Click += new System.EventHandler(this.Btn_Details_Click);
            this.Shutdown += new System.EventHandler(this.ThisDocument_Shutdown);
            this.Startup += new System.EventHandler(this.ThisDocument_Startup);
        }
        #endregion
        

        private void Btn_Details_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Details bearbeiten from Doc");
        }

        private void Btn_SAveXML_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Save XML from Doc");
        }

        private void Btn_Settings_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Settings from Doc");
        }

        private void Btn_Help_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Help from Doc");
        }
    }
}
