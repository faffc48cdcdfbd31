using System;
using System.Net;
using System.Text;
using System.Xml;

namespace eRechnung_3_0
{
    /// <summary>
    /// FinanzOnline's web services: the session service (login, logout) and the UID-Abfrage,
    /// called with the account from the settings.
    /// </summary>
    internal static class FinanzOnline
    {
        private const string SessionNs = "https://finanzonline.bmf.gv.at/fon/ws/session";
        private const string UidNs = "https://finanzonline.bmf.gv.at/fon/ws/uidAbfrage";

        /// <summary>
        /// Logs in, asks for the UID with name and address (Stufe 2) and logs out again. Gives the
        /// text to show: name and address for a valid UID, else the service's message.
        /// </summary>
        public static string UidAbfrage(string uid)
        {
            Properties.Settings s = Properties.Settings.Default;
            XmlNode login = Call("/fonws/ws/session", SessionNs, "loginRequest", "tid", s.setFinOnlTeilnehmerId, "benid", s.setFinOnlBenutzerId, "pin", s.setFinOnlPin, "herstellerid", s.setFinOnlUid);
            if (Field(login, "rc") != "0")
            {
                return "Anmeldung bei FinanzOnline abgelehnt: " + Field(login, "msg");
            }
            string id = Field(login, "id");
            try
            {
                XmlNode answer = Call("/fonuid/ws/uidAbfrage", UidNs, "uidAbfrageRequest", "tid", s.setFinOnlTeilnehmerId, "benid", s.setFinOnlBenutzerId, "id", id, "uid_tn", s.setFinOnlUid, "uid", uid, "stufe", "2");
                if (Field(answer, "rc") != "0")
                {
                    return "Die UID " + uid + " wurde nicht bestätigt: " + Field(answer, "msg");
                }
                StringBuilder text = new StringBuilder("Die UID " + uid + " ist gültig:\n" + Field(answer, "name"));
                for (int i = 1; i <= 6; i++)
                {
                    if (Field(answer, "adrz" + i) != "") text.Append("\n" + Field(answer, "adrz" + i));
                }
                return text.ToString();
            }
            finally
            {
                Call("/fonws/ws/session", SessionNs, "logoutRequest", "tid", s.setFinOnlTeilnehmerId, "benid", s.setFinOnlBenutzerId, "id", id);
            }
        }

        /// <summary>
        /// Sends one SOAP request with the given name and value pairs; gives the response element.
        /// </summary>
        private static XmlNode Call(string path, string ns, string request, params string[] fields)
        {
            StringBuilder body = new StringBuilder("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>");
            body.Append("<" + request + " xmlns=\"" + ns + "\">");
            for (int i = 0; i < fields.Length; i += 2)
            {
                body.Append("<" + fields[i] + ">" + System.Security.SecurityElement.Escape(fields[i + 1]) + "</" + fields[i] + ">");
            }
            body.Append("</" + request + "></soapenv:Body></soapenv:Envelope>");
            XmlDocument response = new XmlDocument();
            using (WebClient client = new WebClient() { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                response.LoadXml(client.UploadString(Properties.Settings.Default.setFinOnlUrl.TrimEnd('/') + path, body.ToString()));
            }
            return response.SelectSingleNode("//*[local-name()='Body']/*");
        }

        private static string Field(XmlNode response, string name)
        {
            XmlNode n = response.SelectSingleNode("*[local-name()='" + name + "']");
            return n == null ? "" : n.InnerText;
        }
    }
}
