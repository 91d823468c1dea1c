/*
 * Exposes the Win32 MapWindowPoints function so managed code can convert points between two
 * windows' coordinate spaces.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.Classes
{
    public class WinHelper
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true)]
        public static extern int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.Drawing.Point pt, int cPoints);
    }
}
