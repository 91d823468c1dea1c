/*
 * Static helpers that let code on any thread change WinForms controls, forms, tool strips and
 * progress bars. Each public method checks InvokeRequired on the object that owns the window
 * handle. If the caller is on another thread, the method wraps itself in a matching private
 * delegate and re-enters through Invoke, which waits until the UI thread has run it. On the UI
 * thread the change is applied directly. No state is kept between calls.
 */
using System.Drawing;
using System.Windows.Forms;

using ValdaLor.Controls;

namespace ThreadSafeControls
{
	internal class ControlInvoker
	{
		/// <summary>
		/// Each private delegate has the same signature as its public method, so the method can
		/// pass itself to Invoke. The object array handed to Invoke must list the arguments in that
		/// same order and with matching types.
		/// </summary>
		private delegate void ControlTextSetter(Control ctrl, string text);
		public static void SetControlText(Control o, string s)
		{
			if (o.InvokeRequired)
            {
            	ControlTextSetter d = new ControlTextSetter(SetControlText);
            	// Invoke is synchronous, so when SetControlText returns on a worker thread the
            	// text is already set. A later read from that thread therefore sees the new value.
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.Text = s;
		}
		
		private delegate void ControlEnabledSetter(Control ctrl, bool en);
		public static void SetControlEnabled(Control o, bool s)
		{
			if (o.InvokeRequired)
            {
            	ControlEnabledSetter d = new ControlEnabledSetter(SetControlEnabled);
            	// The bool is boxed into the argument array and unboxed when the delegate runs on
            	// the UI thread.
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.Enabled = s;
		}
		
		private delegate void ControlVisibleSetter(Control ctrl, bool en);
		public static void SetControlVisible(Control o, bool s)
		{
			if (o.InvokeRequired)
            {
            	ControlVisibleSetter d = new ControlVisibleSetter(SetControlVisible);
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.Visible = s;
		}
		
		private delegate void ControlBackColorSetter(Control ctrl, Color color);
		public static void SetControlBackColor(Control o, Color s)
		{
			if (o.InvokeRequired)
            {
            	ControlBackColorSetter d = new ControlBackColorSetter(SetControlBackColor);
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.BackColor = s;
		}
		
		private delegate void ControlForeColorSetter(Control ctrl, Color color);
		public static void SetControlForeColor(Control o, Color s)
		{
			if (o.InvokeRequired)
            {
            	ControlForeColorSetter d = new ControlForeColorSetter(SetControlForeColor);
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.ForeColor = s;
		}
		
		private delegate void ControlFocusAction(Control ctrl);
		public static void FocusControl(Control o)
		{
			if (o.InvokeRequired)
            {
            	ControlFocusAction d = new ControlFocusAction(FocusControl);
            	// On the UI thread Focus runs directly. Its bool result is discarded, so callers
            	// cannot tell whether the focus actually moved.
            	o.Invoke(d, new object[] {o});
            }
			else
				o.Focus();
		}
		
		private delegate void ListViewAddItemAction(ListView list, string[] data, object tag);
		public static void AddListViewItem(ListView o, string[] s, object u)
		{
			if (o.InvokeRequired)
            {
            	ListViewAddItemAction d = new ListViewAddItemAction(AddListViewItem);
            	o.Invoke(d, new object[] {o, s, u});
            }
			else
			{
				// The strings fill the first column and then the subitems in order. The tag object
				// is kept on the item so later handlers can recover it from a row.
				ListViewItem lsvi = new ListViewItem(s) {Tag = u};
				o.Items.Add(lsvi);
			}
		}
		
		private delegate void ListViewAddItemColorAction(ListView list, string[] data, object tag, Color backColor);
		public static void AddListViewItemWithColor(ListView o, string[] s, object u, Color v)
		{
			if (o.InvokeRequired)
            {
            	ListViewAddItemColorAction d = new ListViewAddItemColorAction(AddListViewItemWithColor);
            	o.Invoke(d, new object[] {o, s, u, v});
            }
			else
			{
				// BackColor is assigned in the initializer, before the item is added, so the row
				// appears in that colour at once.
				ListViewItem lsvi = new ListViewItem(s) {Tag = u, BackColor = v};
				o.Items.Add(lsvi);
			}
		}
		
		private delegate void ListViewAddItemImageAction(ListView list, string[] data, object tag, Color backColor, int imageIndex);
		public static void AddListViewItemWithImage(ListView o, string[] s, object u, Color v, int w)
		{
			if (o.InvokeRequired)
            {
            	ListViewAddItemImageAction d = new ListViewAddItemImageAction(AddListViewItemWithImage);
            	o.Invoke(d, new object[] {o, s, u, v, w});
            }
			else
			{
				ListViewItem lsvi = new ListViewItem(s) {Tag = u, BackColor = v};
				// Any negative value, for example -1, leaves ImageIndex unset. A value of 0 or
				// more selects that image from the list view's image list.
				if (w > -1)
					lsvi.ImageIndex = w;
				o.Items.Add(lsvi);
			}
		}
		
		private delegate void ListViewClearAction(ListView list);
		public static void ClearListViewItems(ListView o)
		{
			if (o.InvokeRequired)
            {
            	ListViewClearAction d = new ListViewClearAction(ClearListViewItems);
            	o.Invoke(d, new object[] {o});
            }
			else
				o.Items.Clear();
		}
		
		private delegate void FormCloseAction(Form frm);
		public static void CloseForm(Form o)
		{
			if (o.InvokeRequired)
            {
            	FormCloseAction d = new FormCloseAction(CloseForm);
            	o.Invoke(d, new object[] {o});
            }
			else
				o.Close();
		}
		
		private delegate void FormDialogResultCloser(Form frm, DialogResult res);
		public static void CloseFormWithResult(Form o, DialogResult s)
		{
			if (o.InvokeRequired)
            {
            	FormDialogResultCloser d = new FormDialogResultCloser(CloseFormWithResult);
            	o.Invoke(d, new object[] {o, s});
            }
			else
			{
				// DialogResult is assigned first, so the value is in place when the form closes
				// and the code that showed it can read it.
				o.DialogResult = s;
				o.Close();
			}
		}
		
		private delegate void ProgressBarAction(ProgressBar progress);
		public static void IncrementProgressBar(ProgressBar o)
		{
			if (o.InvokeRequired)
            {
            	ProgressBarAction d = new ProgressBarAction(IncrementProgressBar);
            	o.Invoke(d, new object[] {o});
            }
			else
				o.Value++;
		}
		
		private delegate void ProgressBarIntAction(ProgressBar progress, int value);
		public static void SetProgressValue(ProgressBar o, int s)
		{
			if (o.InvokeRequired)
            {
            	ProgressBarIntAction d = new ProgressBarIntAction(SetProgressValue);
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.Value = s;
		}
		
		private delegate void ProgressBarMaximumSetter(ProgressBar progress, int max);
		public static void SetProgressMaximum(ProgressBar o, int s)
		{
			if (o.InvokeRequired)
            {
            	ProgressBarMaximumSetter d = new ProgressBarMaximumSetter(SetProgressMaximum);
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.Maximum = s;
		}
		
		private delegate void ToolStripItemTextSetter(ToolStripItem tool, string text);
		public static void SetToolStripItemText(ToolStripItem o, string s)
		{
			// ToolStripItem is not a Control, so the thread check and the Invoke go through the
			// ToolStrip that owns the item. The item must already belong to a strip, because Owner
			// is dereferenced without a check.
			if (o.Owner.InvokeRequired)
            {
            	ToolStripItemTextSetter d = new ToolStripItemTextSetter(SetToolStripItemText);
            	o.Owner.Invoke(d, new object[] {o, s});
            }
			else
				o.Text = s;
		}
		
		private delegate void ToolStripItemEnabledSetter(ToolStripItem tool, bool en);
		public static void SetToolStripItemEnabled(ToolStripItem o, bool s)
		{
			if (o.Owner.InvokeRequired)
            {
            	ToolStripItemEnabledSetter d = new ToolStripItemEnabledSetter(SetToolStripItemEnabled);
            	o.Owner.Invoke(d, new object[] {o, s});
            }
			else
				o.Enabled = s;
		}
		
		private delegate void ToolStripEnabledSetter(ToolStrip tool, bool en);
		public static void SetToolStripEnabled(ToolStrip o, bool s)
		{
			if (o.InvokeRequired)
            {
				ToolStripEnabledSetter d = new ToolStripEnabledSetter(SetToolStripEnabled);
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.Enabled = s;
		}
		
		private delegate void ToolStripVisibleSetter(ToolStrip tool, bool en);
		public static void SetToolStripVisible(ToolStrip o, bool s)
		{
			if (o.InvokeRequired)
            {
				ToolStripVisibleSetter d = new ToolStripVisibleSetter(SetToolStripVisible);
            	o.Invoke(d, new object[] {o, s});
            }
			else
				o.Visible = s;
		}
		
		private delegate void WebBrowserNavigateAction(Form frm, WebBrowser ctrl, string link);
		public static void NavigateWebBrowser(Form o, WebBrowser s, string u)
		{
			// Only the form's thread is checked, not the browser's. The browser is assumed to live
			// on the same UI thread as the form.
			if (o.InvokeRequired)
            {
            	WebBrowserNavigateAction d = new WebBrowserNavigateAction(NavigateWebBrowser);
            	o.Invoke(d, new object[] {o, s, u});
            }
			else
				s.Navigate(u);
		}
		
		private delegate void ShowToolTipAction(Form frm, EasyToolTip tool, string text, Control ctrl);
		public static void ShowToolTip(Form o, EasyToolTip s, string u, Control v)
		{
			// The form decides which thread runs the call, and the tooltip is then shown over
			// control v.
			if (o.InvokeRequired)
            {
				ShowToolTipAction d = new ShowToolTipAction(ShowToolTip);
            	o.Invoke(d, new object[] {o, s, u, v});
            }
			else
			{
				// The point is the centre of v in v's own coordinates. For a 100×30 control it is
				// (50, 15), using integer division.
				Point loc = new Point(v.Width / 2, v.Height / 2);
				s.Show(u, v, loc, 5000);
			}
		}
	}
}
