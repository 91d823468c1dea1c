namespace ValdaLor.Controls
{
    using System.Windows.Forms;

    /// <summary>
    /// The tooltip that the thread-safe helpers show over a control.
    /// </summary>
    public class EasyToolTip : ToolTip
    {
    }
}
