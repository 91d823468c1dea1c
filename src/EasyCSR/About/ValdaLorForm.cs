/*
 * Builds a fixed-size about dialog in code alone: one label with the assembly's name and version,
 * and one button that ends the dialog with OK when it is shown modally.
 */
namespace EasyCSR.About
{
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// The about box: the program's name and version, and a button that closes it.
    /// </summary>
    public class ValdaLorForm : Form
    {
        public ValdaLorForm()
        {
            AssemblyName program = typeof(ValdaLorForm).Assembly.GetName();

            Label lbl_Product = new Label();
            lbl_Product.AutoSize = true;
            lbl_Product.Location = new System.Drawing.Point(12, 15);
            lbl_Product.Name = "lbl_Product";
            lbl_Product.Text = program.Name + " V" + program.Version;

            Button btn_Close = new Button();
            // The button's DialogResult is what closes a ShowDialog window on click, so no click
            // handler is needed.
            btn_Close.DialogResult = DialogResult.OK;
            btn_Close.Location = new System.Drawing.Point(97, 50);
            btn_Close.Name = "btn_Close";
            btn_Close.Size = new System.Drawing.Size(90, 25);
            btn_Close.Text = "关闭";

            // AcceptButton lets Enter press the close button as well.
            AcceptButton = btn_Close;
            ClientSize = new System.Drawing.Size(284, 90);
            Controls.Add(lbl_Product);
            Controls.Add(btn_Close);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = program.Name;
        }
    }
}
