// Stand-in for Word and the VSTO runtime: opens the document customization given on the command
// line as Word does (start sequence, ribbons, content controls) and shows it in one window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace WordHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: WordHost.exe ADD-IN.dll");
                return 2;
            }
            Application.EnableVisualStyles();
            OpenedDocument opened = WordRuntime.Open(Assembly.LoadFrom(args[0]));
            Application.Run(new DocumentWindow(opened));
            return 0;
        }
    }

    public class OpenedDocument : IRibbonUI
    {
        public Document Document;
        public IRibbonExtensibility RibbonX;
        public XDocument CustomUI;
        public List<RibbonBase> Ribbons = new List<RibbonBase>();
        /// <summary>
        /// Does nothing here, unlike Office, where Invalidate makes the ribbon call the customUI
        /// get callbacks again.
        /// </summary>
        public void Invalidate() { }
    }

    public class RibbonXControl : IRibbonControl
    {
        public string Id { get; set; }
        /// <summary>
        /// This is always null here, unlike Office, where Context gives the window that the ribbon
        /// control belongs to.
        /// </summary>
        public object Context { get { return null; } }
        public string Tag { get; set; }
    }

    /// <summary>What Word and the VSTO runtime do with a document customization.</summary>
    public static class WordRuntime
    {
        public static OpenedDocument Open(Assembly addIn)
        {
            Type type = addIn.GetTypes().First(t => t.GetCustomAttributes(typeof(StartupObjectAttribute), false).Length > 0);
            var opened = new OpenedDocument { Document = (Document)Activator.CreateInstance(type) };
            opened.Document.Initialize();
            opened.Document.InitializeDataBindings();
            opened.Document.FinishInitialization();

            opened.RibbonX = opened.Document.CreateRibbonExtensibilityObject();
            string xml = opened.RibbonX == null ? null : opened.RibbonX.GetCustomUI("Microsoft.Word.Document");
            if (xml != null)
            {
                opened.CustomUI = XDocument.Parse(xml);
                string onLoad = (string)opened.CustomUI.Root.Attribute("onLoad");
                if (onLoad != null) Callback(opened.RibbonX, onLoad, opened);
            }
            foreach (RibbonBase ribbon in opened.Document.CreateRibbonObjects().OfType<RibbonBase>())
            {
                RibbonReadOnlyCollection.Loaded.Add(ribbon);
                opened.Ribbons.Add(ribbon);
                Run(ribbon.RaiseLoad);
            }
            return opened;
        }

        /// <summary>Calls a customUI callback of the ribbon object by name.</summary>
        public static object Callback(object target, string name, params object[] args)
        {
            object result = null;
            Run(() => result = target.GetType().GetMethod(name).Invoke(target, args));
            return result;
        }

        public static void Click(RibbonControl control)
        {
            Run(control.RaiseClick);
        }

        /// <summary>Runs add-in code; an exception is reported on stderr and in a message box.</summary>
        public static bool Run(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                Console.Error.WriteLine("add-in error: " + ex);
                MessageBox.Show(ex.GetType().Name + ": " + ex.Message, "Add-In Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }

    /// <summary>The document window: each ribbon a toolbar, the content controls as labelled fields.</summary>
    public class DocumentWindow : Form
    {
        private readonly OpenedDocument opened;
        private readonly Dictionary<ToolStripItem, RibbonControl> ribbonItems = new Dictionary<ToolStripItem, RibbonControl>();
        private readonly Dictionary<Control, ContentControlBase> fields = new Dictionary<Control, ContentControlBase>();

        public DocumentWindow(OpenedDocument opened)
        {
            this.opened = opened;
            Text = opened.Document.GetType().Name + " - Word";
            Width = 1100;
            Height = 820;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoScroll = true };
            int i = 0;
            foreach (object c in opened.Document.Controls)
            {
                var cc = c as ContentControlBase;
                Control field;
                if (cc == null) { field = (Control)c; field.AutoSize = true; }
                else
                {
                    table.Controls.Add(new Label { Text = cc.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                    field = cc is DropDownListContentControl ? (Control)new ComboBox() : new TextBox();
                    field.Width = 330;
                    fields[field] = cc;
                    field.TextChanged += (s, e) => { if (field.Focused) cc.Text = field.Text; };
                    if (field is ComboBox box)
                    {
                        box.DropDown += (s, e) => { box.Items.Clear(); box.Items.AddRange(((DropDownListContentControl)cc).DropDownListEntries.Select(en => en.Text).ToArray()); };
                        box.SelectionChangeCommitted += (s, e) => cc.Text = (string)box.SelectedItem;
                    }
                }
                if (cc == null && i % 2 == 1) table.Controls.Add(new Label());
                table.Controls.Add(field);
                i++;
            }
            Controls.Add(table);
            foreach (RibbonBase ribbon in Enumerable.Reverse(opened.Ribbons)) Controls.Add(DesignerToolbar(ribbon));
            if (opened.CustomUI != null) Controls.Add(CustomUIToolbar());
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => Sync();
            timer.Start();
            Sync();
            FormClosed += (s, e) => WordRuntime.Run(opened.Document.OnShutdown);
        }

        private ToolStrip CustomUIToolbar()
        {
            var bar = new ToolStrip { Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };
            XNamespace ns = opened.CustomUI.Root.Name.Namespace;
            string loadImage = (string)opened.CustomUI.Root.Attribute("loadImage");
            foreach (XElement group in opened.CustomUI.Descendants(ns + "group"))
            {
                bar.Items.Add(new ToolStripLabel("[" + (string)group.Attribute("label") + "]"));
                // Only button elements directly inside a group get a toolbar item, and only their
                // onAction and the root's loadImage are called. Office also shows the other
                // control kinds and calls getLabel, getEnabled, getVisible and similar callbacks.
                foreach (XElement button in group.Elements(ns + "button"))
                {
                    var control = new RibbonXControl { Id = (string)button.Attribute("id"), Tag = (string)button.Attribute("tag") };
                    string onAction = (string)button.Attribute("onAction");
                    var item = new ToolStripButton((string)button.Attribute("label"));
                    item.Click += (s, e) => WordRuntime.Callback(opened.RibbonX, onAction, control);
                    string image = (string)button.Attribute("image");
                    if (loadImage != null && image != null) LoadImage(loadImage, image);
                    bar.Items.Add(item);
                }
            }
            return bar;
        }

        /// <summary>A picture that can't be made is left out, the button shows its label alone.</summary>
        private void LoadImage(string callback, string image)
        {
            try
            {
                // The picture that the callback returns is dropped, so a button never shows it,
                // whereas Office draws the returned image on the button.
                opened.RibbonX.GetType().GetMethod(callback).Invoke(opened.RibbonX, new object[] { image });
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine("image '" + image + "' not shown: " + ex.InnerException.Message);
            }
        }

        private ToolStrip DesignerToolbar(RibbonBase ribbon)
        {
            var bar = new ToolStrip { Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };
            foreach (RibbonGroup group in ribbon.Tabs.SelectMany(t => t.Groups))
            {
                bar.Items.Add(new ToolStripLabel("[" + group.Label + "]"));
                foreach (RibbonControl control in group.Items)
                {
                    ToolStripItem item;
                    if (control is RibbonGallery gallery)
                    {
                        var drop = new ToolStripDropDownButton(gallery.Label);
                        drop.DropDownOpening += (s, e) =>
                        {
                            drop.DropDownItems.Clear();
                            foreach (RibbonDropDownItem entry in gallery.Items)
                                drop.DropDownItems.Add(entry.Label, null, (s2, e2) => { gallery.SelectedItem = entry; WordRuntime.Click(gallery); });
                        };
                        drop.DropDownItems.Add("-");
                        item = drop;
                    }
                    else
                    {
                        item = new ToolStripButton(control.Label.Replace("&", "&&"));
                        item.Click += (s, e) => WordRuntime.Click(control);
                    }
                    item.ToolTipText = control.ScreenTip;
                    ribbonItems[item] = control;
                    bar.Items.Add(item);
                }
            }
            return bar;
        }

        /// <summary>Shows the ribbon controls' states and the fields' values as the add-in left them.</summary>
        private void Sync()
        {
            foreach (var pair in ribbonItems)
            {
                pair.Key.Enabled = pair.Value.Enabled;
                pair.Key.Visible = pair.Value.Visible;
            }
            foreach (var pair in fields)
                if (!pair.Key.Focused && pair.Key.Text != pair.Value.Text) pair.Key.Text = pair.Value.Text;
        }
    }

    /// <summary>A plain one-page PDF of text lines (Helvetica, WinAnsi).</summary>
    public static class PdfFile
    {
        public static void Write(string path, IEnumerable<string> lines)
        {
            var content = new StringBuilder("BT /F1 10 Tf 50 800 Td 14 TL\n");
            foreach (string line in lines)
                content.Append("(").Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            content.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + Encoding.GetEncoding(1252).GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            Encoding enc = Encoding.GetEncoding(1252);
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(enc.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = enc.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, enc.GetBytes(pdf.ToString()));
        }
    }
}
