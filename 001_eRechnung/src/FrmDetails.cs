using System.Data;
using System.Windows.Forms;

namespace eRechnung_3_0
{
    /// <summary>
    /// Edits a table of the invoice in a grid; the grid writes into the table itself, so the
    /// next save takes the edits.
    /// </summary>
    public class FrmDetails : Form
    {
        public FrmDetails() : this("Details bearbeiten", Globals.ThisDocument.InvXml.InvDetails.TblInvDetails)
        {
        }

        protected FrmDetails(string title, DataTable table)
        {
            Text = title;
            Width = 820;
            Height = 360;
            DataGridView grid = new DataGridView() { Name = "grid", Dock = DockStyle.Fill, DataSource = table };
            Button btnClose = new Button() { Text = "Schließen", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            btnClose.Click += (s, e) => Close();
            Controls.Add(grid);
            Controls.Add(btnClose);
        }
    }

    public class FrmSkonto : FrmDetails
    {
        public FrmSkonto() : base("Skonti bearbeiten", Globals.ThisDocument.InvXml.InvDetails.TblInvSkonto)
        {
        }
    }
}
