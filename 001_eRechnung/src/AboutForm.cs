using System;
using System.Reflection;
using System.Windows.Forms;

namespace eRechnung_3_0
{
    /// <summary>
    /// Shows product name, version, copyright and description of the assembly.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            Text = "Info über " + product;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel panel = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
            panel.Controls.Add(new Label() { Name = "labelProductName", Text = product, AutoSize = true });
            panel.Controls.Add(new Label() { Name = "labelVersion", Text = "Version " + asm.GetName().Version, AutoSize = true });
            panel.Controls.Add(new Label() { Name = "labelCopyright", Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute))).Copyright, AutoSize = true });
            panel.Controls.Add(new TextBox() { Name = "textBoxDescription", Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyDescriptionAttribute))).Description, Multiline = true, ReadOnly = true, Width = 360, Height = 60 });
            Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
            panel.Controls.Add(okButton);
            Controls.Add(panel);
            // OK is both accept and cancel button, so Enter and Esc both close the form with
            // DialogResult.OK.
            AcceptButton = okButton;
            CancelButton = okButton;
        }
    }
}
