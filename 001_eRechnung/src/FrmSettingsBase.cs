/*
 * Builds a settings dialog from pairs of setting name and label; each pair adds a label and a text
 * box that holds the setting's current value as text, in a two-column table. OK converts each
 * box's text back to the setting's declared type and saves all settings. Abbrechen only closes, so
 * nothing is written. The three subclasses differ only in title and pairs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace eRechnung_3_0
{
    /// <summary>
    /// A settings form: one labelled field per setting of Properties.Settings. OK saves the
    /// fields, Abbrechen leaves the settings as they were.
    /// </summary>
    public class FrmSettingsBase : Form
    {
        /// <summary>
        /// Text boxes keyed by setting name; if a name is given twice, only the last box is saved
        /// from, although both labels and boxes still appear.
        /// </summary>
        private readonly Dictionary<string, TextBox> fields = new Dictionary<string, TextBox>();

        /// <param name="settings">Pairs of setting name and label.</param>
        protected FrmSettingsBase(string title, params string[] settings)
        {
            Text = title;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            TableLayoutPanel table = new TableLayoutPanel() { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            // Steps by two: settings[i] is the name and settings[i + 1] its label. An odd count
            // leaves the last name without a label, and reading i + 1 then throws.
            for (int i = 0; i < settings.Length; i += 2)
            {
                TextBox box = new TextBox() { Name = settings[i], Width = 320, Text = Properties.Settings.Default[settings[i]].ToString() };
                // Names ending in Pin or Password are masked, e.g. setFinOnlPin and
                // setMailPassword.
                box.UseSystemPasswordChar = settings[i].EndsWith("Pin") || settings[i].EndsWith("Password");
                fields[settings[i]] = box;
                table.Controls.Add(new Label() { Text = settings[i + 1], AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(box);
            }
            Button btnOK = new Button() { Text = "OK", Name = "btnOK" };
            Button btnCancel = new Button() { Text = "Abbrechen", Name = "btnCancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            table.Controls.Add(btnOK);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, TextBox> field in fields)
            {
                Type type = Properties.Settings.Default.Properties[field.Key].PropertyType;
                // Convert.ChangeType throws on text that does not fit the type, e.g. "abc" for a
                // numeric setting. Save comes after the loop, so then nothing is saved, but
                // settings converted earlier in the loop stay changed in memory.
                Properties.Settings.Default[field.Key] = Convert.ChangeType(field.Value.Text, type);
            }
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    public class FrmEbInterfaceSettings : FrmSettingsBase
    {
        public FrmEbInterfaceSettings() : base("Einstellungen Rechnungssteller",
            "setBillerName", "Name", "setBillerStreet", "Straße", "setBillerZip", "PLZ", "setBillerTown", "Ort",
            "setBillerCountry", "Land", "setBillerPhone", "Telefon", "setBillerEmail", "E-Mail", "setBillerVATID", "UID",
            "setBankName", "Bank", "setBankCode", "BLZ", "setBankCountry", "Land der Bank", "setBankAccountNr", "Kontonummer",
            "setBankAccountOwner", "Kontoinhaber", "setBankIBAN", "IBAN")
        {
        }
    }

    public class FrmFinOnlSettings : FrmSettingsBase
    {
        public FrmFinOnlSettings() : base("Einstellungen FinanzOnline",
            "setFinOnlTeilnehmerId", "Teilnehmer-Identifikation", "setFinOnlBenutzerId", "Benutzer-Identifikation",
            "setFinOnlPin", "PIN", "setFinOnlUid", "Eigene UID", "setFinOnlUrl", "Adresse FinanzOnline")
        {
        }
    }

    public class FrmHandyEinstellungen : FrmSettingsBase
    {
        public FrmHandyEinstellungen() : base("Einstellungen Mail & Signatur",
            "setHandyNr", "Handy-Nummer", "setSignaturUrl", "Adresse Handy-Signatur",
            "setMailHost", "Mail-Server", "setMailPort", "Port", "setMailFrom", "Absender",
            "setMailUser", "Benutzer", "setMailPassword", "Passwort")
        {
        }
    }
}
