/*
 * Loads the embedded invoice schema once and reads the allowed values of its CurrencyType and
 * DocumentTypeType enumerations, for example to fill a ComboBox.
 */
using System.Xml;
using System.Reflection;
using System.IO;
using System.Windows.Forms;


namespace eRechnung_3_0
{
    public class InvoiceXSD
    {
        // members
        private XmlDocument xsdDoc;
        /// <summary>
        /// Binds "xs" to the XML Schema namespace so the enumeration paths can be evaluated.
        /// </summary>
        private XmlNamespaceManager xMan;

        // constructor
        public InvoiceXSD()
        {
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

            Stream resStream = asm.GetManifestResourceStream("eRechnung_3_0.Invoice.xsd");
            using (StreamReader sr = new System.IO.StreamReader(resStream))
            {
                xsdDoc = new XmlDocument();
                if (sr != null)
                {
                    xsdDoc.Load(sr); 
                }
            }
            xMan = new XmlNamespaceManager(xsdDoc.NameTable);
            xMan.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");

        }

        /// <summary>
        /// Returns the value attribute of each matched node in document order. An enumeration
        /// without one throws.
        /// </summary>
        private string[] GetAllValues(string xPath)
        {
            XmlNodeList nl =  xsdDoc.SelectNodes(xPath, xMan);
            string[] valueList = new string[nl.Count];
            int i = 0;
            foreach (XmlNode n in nl)
            {
                valueList[i] = n.Attributes["value"].Value;
                i++;
            }
            return valueList;
        }
        public string[] GetAllCurrencies()
        {
            string xPath = "xs:schema/xs:simpleType[@name = 'CurrencyType']/xs:restriction/xs:enumeration";
            string[] cList = GetAllValues(xPath);
            return cList;
        }

        /// <summary>
        /// Fills the box with the schema's currency codes, replacing its items. It sets "EUR" only
        /// when the box's text is empty, so an existing choice is kept.
        /// </summary>
        public void FillCountryCCbox(ComboBox lb)
        {
            string[] cList = GetAllCurrencies();
            lb.Items.Clear();
            foreach (string c in cList)
            {
                lb.Items.Add(c);
            }
            // init LB default
            if (lb.Text.ToString() == "") lb.Text = "EUR";
        }

        public string[] GetAllInvoiceTypes()
        {
            string xPath = "xs:schema/xs:simpleType[@name = 'DocumentTypeType']/xs:restriction/xs:enumeration";
            string[] cList = GetAllValues(xPath);
            return cList;
        }


        
    }
}
