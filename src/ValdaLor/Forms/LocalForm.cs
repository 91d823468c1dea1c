namespace ValdaLor.Forms
{
    using System.Windows.Forms;

    /// <summary>
    /// The base class of the program's windows.
    /// </summary>
    public class LocalForm : Form
    {
    }
}
