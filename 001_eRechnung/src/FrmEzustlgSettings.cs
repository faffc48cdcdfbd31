/*
 * A dialog for one delivery service: the caller sets zsClicked before showing it. On load, the
 * fields come from the saved entry for that service, or from zsClicked when none is saved. OK
 * requires a non-empty client path, then writes the trimmed path and the check box into zsClicked.
 * It stores that entry under its service in a freshly loaded settings set and saves, so the
 * entries of the other services stay as they were.
 */
using System;
using System.Windows.Forms;

namespace eRechnung_3_0
{
    /// <summary>
    /// Configures the delivery service in zsClicked: its client program and "always sign". OK
    /// adds it to the configured services.
    /// </summary>
    public class FrmEzustlgSettings : Form
    {
        /// <summary>
        /// Must be set before the form loads, since the Load handler reads its Dienst; OK changes
        /// this object itself, so the caller sees the new values afterwards.
        /// </summary>
        public ZustellSetting zsClicked;
        private TextBox txtClientPath = new TextBox() { Name = "txtClientPath", Width = 320 };
        private CheckBox chkSignAlways = new CheckBox() { Name = "chkSignAlways", Text = "Immer signieren", AutoSize = true };

        public FrmEzustlgSettings()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            TableLayoutPanel table = new TableLayoutPanel() { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            Button btnOK = new Button() { Text = "OK", Name = "btnOK" };
            Button btnCancel = new Button() { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            table.Controls.Add(new Label() { Text = "Client Programm", AutoSize = true });
            table.Controls.Add(txtClientPath);
            table.Controls.Add(new Label());
            table.Controls.Add(chkSignAlways);
            table.Controls.Add(btnOK);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += (s, e) =>
            {
                Text = "Zustelldienst " + zsClicked.Dienst;
                ZustellSettings zss = ZustellSettings.LoadSettings();
                // A saved entry wins over zsClicked: if BRZ is already saved with a client path,
                // that path is shown even when zsClicked carries an empty one.
                ZustellSetting saved = zss.ContainsKey(zsClicked.Dienst) ? zss[zsClicked.Dienst] : zsClicked;
                txtClientPath.Text = saved.ClientPath;
                chkSignAlways.Checked = saved.SignAlways;
            };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtClientPath.Text.Trim() == "")
            {
                MessageBox.Show("Bitte das Client Programm des Zustelldienstes angeben.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            zsClicked.ClientPath = txtClientPath.Text.Trim();
            zsClicked.SignAlways = chkSignAlways.Checked;
            ZustellSettings zss = ZustellSettings.LoadSettings();
            zss[zsClicked.Dienst] = zsClicked;
            zss.SaveSettings();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
