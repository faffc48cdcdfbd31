// Stand-in for FinanzOnline's session and UID-Abfrage web services and for the A-Trust
// Handy-Signatur's Security Layer: one small HTTP program. UIDs are answered from uids.xml; the
// signer signs for real (XMLDSig, enveloping) with an RSA key it makes at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Services
{
    public static class Program
    {
        private const string SL = "http://www.buergerkarte.at/namespaces/securitylayer/1.2#";
        private static readonly HashSet<string> sessions = new HashSet<string>();
        private static readonly RSA key = RSA.Create();
        private static XmlDocument uids = new XmlDocument();

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/";
            uids.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uids.xml"));
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string path = context.Request.Url.AbsolutePath;
                string answer;
                try
                {
                    if (path.EndsWith("/fonws/ws/session")) answer = Soap(Session(Request(body)));
                    else if (path.EndsWith("/fonuid/ws/uidAbfrage")) answer = Soap(UidAbfrage(Request(body)));
                    else if (path.Contains("security-layer")) answer = CreateXMLSignature(System.Web.HttpUtility.ParseQueryString(body));
                    else { context.Response.StatusCode = 404; answer = ""; }
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    answer = ex.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static XmlElement Request(string soap)
        {
            var doc = new XmlDocument();
            doc.LoadXml(soap);
            return (XmlElement)doc.SelectSingleNode("//*[local-name()='Body']/*");
        }

        private static string Field(XmlElement request, string name)
        {
            XmlNode n = request.SelectSingleNode("*[local-name()='" + name + "']");
            return n == null ? "" : n.InnerText;
        }

        private static string Soap(string response)
        {
            return "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>" + response + "</soapenv:Body></soapenv:Envelope>";
        }

        private static string Element(string name, string value)
        {
            return "<" + name + ">" + System.Security.SecurityElement.Escape(value) + "</" + name + ">";
        }

        private static string Session(XmlElement request)
        {
            if (request.LocalName == "logoutRequest")
            {
                bool known = sessions.Remove(Field(request, "id"));
                return "<logoutResponse>" + Element("rc", known ? "0" : "-1") + "</logoutResponse>";
            }
            // Accepts any non-empty tid, benid and pin and opens a session, whereas FinanzOnline's
            // session service checks these against the account.
            if (Field(request, "tid") == "" || Field(request, "benid") == "" || Field(request, "pin") == "")
                return "<loginResponse>" + Element("rc", "-4") + Element("msg", "Die Zugangsdaten sind ungültig.") + "</loginResponse>";
            string id = Guid.NewGuid().ToString("N");
            sessions.Add(id);
            return "<loginResponse>" + Element("id", id) + Element("rc", "0") + "</loginResponse>";
        }

        private static string UidAbfrage(XmlElement request)
        {
            if (!sessions.Contains(Field(request, "id")))
                return "<uidAbfrageResponse>" + Element("rc", "-1") + Element("msg", "Die Session ID ist ungültig oder abgelaufen.") + "</uidAbfrageResponse>";
            // Checks the UID only against the local uids.xml, not against FinanzOnline's register;
            // every attribute besides nr goes back as a response field.
            var known = (XmlElement)uids.SelectSingleNode("/uids/uid[@nr='" + Field(request, "uid").Replace("'", "") + "']");
            if (known == null)
                return "<uidAbfrageResponse>" + Element("rc", "1") + Element("msg", "Die UID des Erwerbers ist nicht gültig.") + "</uidAbfrageResponse>";
            string lines = string.Concat(known.Attributes.Cast<XmlAttribute>().Where(a => a.Name != "nr").Select(a => Element(a.Name, a.Value)));
            return "<uidAbfrageResponse>" + Element("rc", "0") + lines + "</uidAbfrageResponse>";
        }

        /// <summary>Signs the request's XMLContent in an enveloping XMLDSig signature.</summary>
        private static string CreateXMLSignature(System.Collections.Specialized.NameValueCollection form)
        {
            // Signs at once as soon as a phone number is present, using the RSA key made at start
            // with only its bare key value in KeyInfo. The real Handy-Signatur has the user
            // confirm on the phone and signs with a certified key.
            if (string.IsNullOrEmpty(form["Mobile"]))
                return "<sl:ErrorResponse xmlns:sl=\"" + SL + "\"><sl:ErrorCode>1000</sl:ErrorCode><sl:Info>Keine Handy-Nummer angegeben.</sl:Info></sl:ErrorResponse>";
            var request = new XmlDocument { PreserveWhitespace = true };
            request.LoadXml(form["XMLRequest"]);
            var ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("sl", SL);
            XmlNode content = request.SelectSingleNode("//sl:DataObject/sl:XMLContent", ns);
            var signedXml = new SignedXml { SigningKey = key };
            var data = new DataObject { Id = "signed-data" };
            data.Data = content.ChildNodes;
            signedXml.AddObject(data);
            signedXml.AddReference(new Reference("#signed-data"));
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new RSAKeyValue(key));
            signedXml.ComputeSignature();
            return "<sl:CreateXMLSignatureResponse xmlns:sl=\"" + SL + "\">" + signedXml.GetXml().OuterXml + "</sl:CreateXMLSignatureResponse>";
        }
    }
}
