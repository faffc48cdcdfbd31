// Stand-in for the Office COM types (Microsoft.Office.Core, Microsoft.Office.Interop.Word, stdole)
// and the VSTO runtime types that the add-in names. Custom XML parts are kept on System.Xml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace stdole
{
    public interface IPictureDisp { }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { Index = index; }
        public int Index { get; }
    }

    public interface IEntryPoint { }

    /// <summary>The cached-data host; this runtime keeps no cached data, so documents get none.</summary>
    public interface ICachedDataHost
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }
}

namespace Microsoft.VisualStudio.Tools.Office
{
    public interface IOfficeEntryPoint { }
}

namespace Microsoft.Office.Interop.Word
{
    public class Application { }

    public enum WdExportFormat { wdExportFormatPDF = 17, wdExportFormatXPS = 18 }
}

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }

    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void Invalidate();
    }

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
        string Tag { get; }
    }

    /// <summary>The prefix mappings of a part: an XmlNamespaceManager on the part's name table.</summary>
    public class CustomXMLPrefixMappings : XmlNamespaceManager
    {
        public CustomXMLPrefixMappings(XmlNameTable table) : base(table) { }
    }

    public class CustomXMLPart
    {
        internal readonly XmlDocument Doc = new XmlDocument();
        internal CustomXMLParts Owner;

        internal CustomXMLPart(string xml)
        {
            Doc.LoadXml(xml);
            NamespaceManager = new CustomXMLPrefixMappings(Doc.NameTable);
        }

        public string Id { get; } = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
        public CustomXMLPrefixMappings NamespaceManager { get; }
        public string XML { get { return Doc.OuterXml; } }

        public CustomXMLNode SelectSingleNode(string XPath)
        {
            XmlNode n = Doc.SelectSingleNode(XPath, NamespaceManager);
            return n == null ? null : new CustomXMLNode(this, n);
        }

        public CustomXMLNodes SelectNodes(string XPath)
        {
            return new CustomXMLNodes(Doc.SelectNodes(XPath, NamespaceManager).Cast<XmlNode>().Select(n => new CustomXMLNode(this, n)).ToList());
        }

        public void Delete() { Owner.Remove(this); }
    }

    public class CustomXMLNode
    {
        private readonly CustomXMLPart part;
        internal readonly XmlNode Node;
        internal CustomXMLNode(CustomXMLPart part, XmlNode node) { this.part = part; Node = node; }

        public string Text
        {
            get { return Node.InnerText; }
            set { Node.InnerText = value; }
        }

        public void Delete()
        {
            if (Node is XmlAttribute a) a.OwnerElement.Attributes.Remove(a);
            else Node.ParentNode.RemoveChild(Node);
        }

        /// <summary>Parses the fragment with the part's prefixes in scope and appends it as the last child.</summary>
        public void AppendChildSubtree(string XML)
        {
            var ctx = new XmlParserContext(part.Doc.NameTable, part.NamespaceManager, null, XmlSpace.None);
            using (var reader = XmlReader.Create(new System.IO.StringReader(XML), new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }, ctx))
            {
                reader.MoveToContent();
                Node.AppendChild(part.Doc.ReadNode(reader));
            }
        }
    }

    /// <summary>
    /// Only Count and enumeration here; Office's CustomXMLNodes also has a 1-based Item indexer.
    /// </summary>
    public class CustomXMLNodes : IEnumerable<CustomXMLNode>
    {
        private readonly List<CustomXMLNode> nodes;
        internal CustomXMLNodes(List<CustomXMLNode> nodes) { this.nodes = nodes; }
        public int Count { get { return nodes.Count; } }
        public IEnumerator<CustomXMLNode> GetEnumerator() { return nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class CustomXMLParts : IEnumerable<CustomXMLPart>
    {
        private readonly List<CustomXMLPart> parts = new List<CustomXMLPart>();

        /// <summary>
        /// SchemaCollection is ignored and nothing is validated, whereas Office validates the part
        /// against a given schema collection.
        /// </summary>
        public CustomXMLPart Add(string XML, object SchemaCollection)
        {
            var part = new CustomXMLPart(XML) { Owner = this };
            parts.Add(part);
            return part;
        }

        public CustomXMLPart SelectByID(string Id)
        {
            return parts.FirstOrDefault(p => p.Id == Id);
        }

        internal void Remove(CustomXMLPart part) { parts.Remove(part); }
        public IEnumerator<CustomXMLPart> GetEnumerator() { return parts.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return parts.GetEnumerator(); }
    }
}
