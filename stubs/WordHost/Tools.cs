// Stand-in for the VSTO types Microsoft.Office.Tools (ActionsPane), .Word (Document, content
// controls), .Word.Controls (Button) and .Ribbon, with the members the add-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.Office.Tools
{
    public class ActionsPane : UserControl, ISupportInitialize
    {
        public ActionsPane(object itemProvider, IServiceProvider hostContext, string primaryCookie, object container, string identifier) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Microsoft.Office.Tools.Word
{
    /// <summary>The document host item: the runtime (WordHost.WordRuntime) runs its start sequence.</summary>
    public class Document : ISupportInitialize
    {
        public Document(string primaryCookie, string identifier) { }

        /// <summary>The document's content controls and controls, in the order they were created.</summary>
        public readonly List<object> Controls = new List<object>();
        public CustomXMLParts CustomXMLParts { get; } = new CustomXMLParts();
        public BindingContext BindingContext { get; } = new BindingContext();
        /// <summary>
        /// These three give null here, while under the VSTO runtime they give the objects the
        /// runtime hosts the document with.
        /// </summary>
        protected object ItemProvider { get { return null; } }
        protected IServiceProvider HostContext { get { return null; } }
        protected ICachedDataHost DataHost { get { return null; } }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected internal virtual void Initialize() { }
        protected internal virtual void InitializeDataBindings() { }
        protected internal virtual void FinishInitialization() { }
        protected virtual void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
        protected internal virtual void OnShutdown() { Shutdown?.Invoke(this, EventArgs.Empty); }
        protected internal virtual IRibbonExtensibility CreateRibbonExtensibilityObject() { return null; }
        protected internal virtual IRibbonExtension[] CreateRibbonObjects() { return new IRibbonExtension[0]; }
        protected T GetHostItem<T>(Type type, string name) { return (T)Activator.CreateInstance(type); }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Writes the document's fields, one line each, as a plain one-page PDF.</summary>
        public void ExportAsFixedFormat(string OutputFileName, Microsoft.Office.Interop.Word.WdExportFormat ExportFormat)
        {
            // ExportFormat is never read, so an XPS request also gets this PDF. Only the content
            // controls' names (with CC_ removed) and texts are written, unlike Word, which renders
            // the whole document in the chosen format.
            var lines = new List<string>();
            foreach (object c in Controls)
                if (c is ContentControlBase cc) lines.Add(cc.Name.Replace("CC_", "") + ": " + cc.Text);
            WordHost.PdfFile.Write(OutputFileName, lines);
        }
    }

    public class XMLMapping
    {
        internal CustomXMLPart Part;
        private string xPath;
        private XmlNamespaceManager prefixes;

        public bool IsMapped { get { return Node != null; } }

        /// <summary>Maps the control to the node at XPath; PrefixMapping is a list of xmlns:p='uri' declarations.</summary>
        public bool SetMapping(string XPath, string PrefixMapping, CustomXMLPart Source)
        {
            prefixes = new XmlNamespaceManager(Source.Doc.NameTable);
            var decl = new XmlDocument();
            decl.LoadXml("<m " + PrefixMapping + "/>");
            foreach (XmlAttribute a in decl.DocumentElement.Attributes)
                if (a.Prefix == "xmlns") prefixes.AddNamespace(a.LocalName, a.Value);
            Part = Source;
            xPath = XPath;
            return IsMapped;
        }

        internal XmlNode Node { get { return Part == null ? null : Part.Doc.SelectSingleNode(xPath, prefixes); } }
    }

    public abstract class ContentControlBase : ISupportInitialize, IDisposable
    {
        private string text = "";

        protected ContentControlBase(object itemProvider, IServiceProvider hostContext, string id, object container, string name)
        {
            ID = id;
            Name = name;
            ((Document)container).Controls.Add(this);
        }

        public string ID { get; }
        public string Name { get; }
        public XMLMapping XMLMapping { get; } = new XMLMapping();

        /// <summary>A mapped control reads and writes its node; an unmapped one keeps its own text.</summary>
        public string Text
        {
            get { XmlNode n = XMLMapping.Node; return n != null ? n.InnerText : text; }
            set { XmlNode n = XMLMapping.Node; if (n != null) n.InnerText = value; else text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }
    }

    public class PlainTextContentControl : ContentControlBase
    {
        public PlainTextContentControl(object itemProvider, IServiceProvider hostContext, string id, object container, string name) : base(itemProvider, hostContext, id, container, name) { }
    }

    public class DatePickerContentControl : ContentControlBase
    {
        public DatePickerContentControl(object itemProvider, IServiceProvider hostContext, string id, object container, string name) : base(itemProvider, hostContext, id, container, name) { }
    }

    public class ContentControlListEntry
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }

    public class ContentControlListEntries : List<ContentControlListEntry>
    {
        public ContentControlListEntry Add(string Text, string Value, int Index)
        {
            var entry = new ContentControlListEntry { Text = Text, Value = Value };
            Insert(Index <= 0 || Index > Count ? Count : Index - 1, entry);
            return entry;
        }
    }

    public class DropDownListContentControl : ContentControlBase
    {
        public DropDownListContentControl(object itemProvider, IServiceProvider hostContext, string id, object container, string name) : base(itemProvider, hostContext, id, container, name) { }
        public ContentControlListEntries DropDownListEntries { get; } = new ContentControlListEntries();
    }
}

namespace Microsoft.Office.Tools.Word.Controls
{
    public class Button : System.Windows.Forms.Button
    {
        public Button(object itemProvider, IServiceProvider hostContext, string primaryCookie, string identifier, object container, string name)
        {
            ((Microsoft.Office.Tools.Word.Document)container).Controls.Add(this);
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public interface IRibbonExtension { }
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public class RibbonControlEventArgs : EventArgs { }
    public class RibbonUIEventArgs : EventArgs { }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public object Tag { get; set; }
    }

    public class RibbonControl : RibbonComponent
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;
        internal void RaiseClick() { Click?.Invoke(this, new RibbonControlEventArgs()); }
    }

    public class RibbonButton : RibbonControl { }

    public class RibbonGallery : RibbonControl
    {
        public List<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public RibbonDropDownItem SelectedItem { get; set; }
        public bool ShowItemLabel { get; set; }
        public Size ItemImageSize { get; set; }
    }

    public class RibbonDropDownItem : RibbonComponent
    {
        public Image Image { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonGroup
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonGallery CreateRibbonGallery() { return new RibbonGallery(); }
        public RibbonDropDownItem CreateRibbonDropDownItem() { return new RibbonDropDownItem(); }
    }

    public class RibbonBase : Component, IRibbonExtension
    {
        public RibbonFactory Factory { get; } = new RibbonFactory();
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;
        internal void RaiseLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }
    }

    /// <summary>The ribbons the runtime took from the document, looked up by type.</summary>
    public class RibbonReadOnlyCollection
    {
        internal static readonly List<RibbonBase> Loaded = new List<RibbonBase>();
        protected T GetRibbon<T>() where T : RibbonBase
        {
            return Loaded.Find(r => r is T) as T;
        }
    }
}
