/*
 * Lets worker threads change Windows Forms controls, list views, progress bars, tool strips,
 * forms, a web browser and a tooltip without touching them from the wrong thread. Every public
 * method follows one pattern. When InvokeRequired says the caller is not on the thread that
 * created the target, the method wraps itself in its matching private delegate and calls Invoke.
 * Invoke runs the same method again on the UI thread and blocks the caller until it finishes. On
 * that second pass InvokeRequired is false, so the property is set directly. No state is kept
 * between calls.
 */
using System.Windows.Forms;
using System.Drawing;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
	/// <summary>
	/// The class has only static methods and no fields, so calls from different threads share
	/// nothing but the controls they target.
	/// </summary>
	class CallbackHelper
	{
		/// <summary>
		/// Each private delegate mirrors the parameter list of one public method so Invoke can feed
		/// the same arguments back into it. If a method's parameters change, its delegate must
		/// change too, or the line that creates the delegate no longer compiles.
		/// </summary>
		private delegate void ListClearCallback(ListView list);
        private delegate void ListAddItemCallback(ListView list, string[] data, object tag);
		private delegate void ListAddItemWithColorCallback(ListView list, string[] data, object tag, Color backColor);
		private delegate void ListAddItemWithColorImageCallback(ListView list, string[] data, object tag, Color backColor, int imageIndex);
		private delegate void SetFocusCallback(Control ctrl);
		private delegate void SetTextCallback(Control ctrl, string text);
		private delegate void SetEnableCallback(Control ctrl, bool en);
		private delegate void SetVisibleCallback(Control ctrl, bool en);
		private delegate void SetBackColorCallback(Control ctrl, Color color);
		private delegate void SetForeColorCallback(Control ctrl, Color color);
		private delegate void CloseFormCallback(Form frm);
		private delegate void CloseFormWithResultCallback(Form frm, DialogResult res);
		private delegate void IncreaseProgressCallback(ProgressBar progress);
		private delegate void SetProgressValueCallback(ProgressBar progress, int value);
		private delegate void SetProgressMaxCallback(ProgressBar progress, int max);
		private delegate void ToolItemSetTextCallback(ToolStripItem tool, string text);
		private delegate void ToolItemSetEnableCallback(ToolStripItem tool, bool en);
		private delegate void ToolSetEnableCallback(ToolStrip tool, bool en);
		private delegate void ToolSetVisibleCallback(ToolStrip tool, bool en);
		private delegate void WebBrowserNavigateCallback(Form frm, WebBrowser ctrl, string link);
		private delegate void ShowTooltipCallback(Form frm, EasyToolTip tool, string text, Control ctrl);

		public static void SetText(Control ctrl, string text)
		{
			if (ctrl.InvokeRequired)
			{
				SetTextCallback d = new SetTextCallback(SetText);
				// Invoke is synchronous: the worker waits here until the UI thread has set the
				// text, and an exception thrown there is rethrown to this caller. The object array
				// must list the arguments in the delegate's parameter order.
				ctrl.Invoke(d, new object[] { ctrl, text });
			}
			else
				ctrl.Text = text;
		}

		public static void SetEnable(Control ctrl, bool en)
		{
			if (ctrl.InvokeRequired)
			{
				SetEnableCallback d = new SetEnableCallback(SetEnable);
				ctrl.Invoke(d, new object[] { ctrl, en });
			}
			else
				ctrl.Enabled = en;
		}

		public static void SetVisible(Control ctrl, bool en)
		{
			if (ctrl.InvokeRequired)
			{
				SetVisibleCallback d = new SetVisibleCallback(SetVisible);
				ctrl.Invoke(d, new object[] { ctrl, en });
			}
			else
				ctrl.Visible = en;
		}

		public static void SetBackColor(Control ctrl, Color color)
		{
			if (ctrl.InvokeRequired)
			{
				SetBackColorCallback d = new SetBackColorCallback(SetBackColor);
				ctrl.Invoke(d, new object[] { ctrl, color });
			}
			else
				ctrl.BackColor = color;
		}

		public static void SetForeColor(Control ctrl, Color color)
		{
			if (ctrl.InvokeRequired)
			{
				SetForeColorCallback d = new SetForeColorCallback(SetForeColor);
				ctrl.Invoke(d, new object[] { ctrl, color });
			}
			else
				ctrl.ForeColor = color;
		}

		public static void SetFocus(Control ctrl)
		{
			if (ctrl.InvokeRequired)
			{
				SetFocusCallback d = new SetFocusCallback(SetFocus);
				// Focus returns whether the control took focus, and that result is dropped here. A
				// caller cannot tell whether a hidden or disabled control refused focus.
				ctrl.Invoke(d, new object[] { ctrl });
			}
			else
				ctrl.Focus();
		}

		public static void ListAddItem(ListView list, string[] data, object tag)
		{
			if (list.InvokeRequired)
			{
				ListAddItemCallback d = new ListAddItemCallback(ListAddItem);
				list.Invoke(d, new object[] { list, data, tag });
			}
			else
			{
                // The first string of data becomes the item text, and any further strings become
                // its subitems, filling the list's columns in order. The tag object is stored on
                // the item unchanged so it can be read back later.
                ListViewItem li=new ListViewItem(data);
                li.Tag = tag;
				list.Items.Add(li);
			}
		}

		public static void ListAddItemWithColor(ListView list, string[] data, object tag, Color backColor)
		{
			if (list.InvokeRequired)
			{
				ListAddItemWithColorCallback d = new ListAddItemWithColorCallback(ListAddItemWithColor);
				list.Invoke(d, new object[] { list, data, tag, backColor });
			}
			else
			{
				ListViewItem li = new ListViewItem(data);
				li.Tag = tag;
                li.BackColor = backColor;
				list.Items.Add(li);
			}
		}

		public static void ListAddItemWithColorImage(ListView list, string[] data, object tag, Color backColor, int imageIndex)
		{
			if (list.InvokeRequired)
			{
				ListAddItemWithColorImageCallback d = new ListAddItemWithColorImageCallback(ListAddItemWithColorImage);
				list.Invoke(d, new object[] { list, data, tag, backColor, imageIndex });
			}
			else
			{
				ListViewItem li = new ListViewItem(data);
				li.Tag = tag;
				li.BackColor = backColor;
				// Only a non-negative index is applied. Passing -1 leaves the item's default image
				// index, so the row shows no image.
				if (imageIndex > -1)
					li.ImageIndex = imageIndex;
				list.Items.Add(li);
			}
		}

		public static void ListClear(ListView list)
		{
			if (list.InvokeRequired)
			{
				ListClearCallback d = new ListClearCallback(ListClear);
				list.Invoke(d, new object[] { list });
			}
			else
			{
				list.Items.Clear();
			}
		}

        public static void CloseForm(Form frm)
        {
            if (frm.InvokeRequired)
            {
                CloseFormCallback d = new CloseFormCallback(CloseForm);
                frm.Invoke(d, new object[] { frm });
            }
            else
            {
                frm.Close();
            }
        }

		public static void CloseFormWithResult(Form frm, DialogResult res)
		{
			if (frm.InvokeRequired)
			{
				CloseFormWithResultCallback d = new CloseFormWithResultCallback(CloseFormWithResult);
				frm.Invoke(d, new object[] { frm, res });
			}
			else
			{
				// DialogResult is set before Close, so code that reads the form's DialogResult
				// after ShowDialog returns sees res.
				frm.DialogResult = res;
				frm.Close();
			}
		}

		public static void IncreaseProgress(ProgressBar progress)
		{
			if (progress.InvokeRequired)
			{
				IncreaseProgressCallback d = new IncreaseProgressCallback(IncreaseProgress);
				progress.Invoke(d, new object[] { progress });
			}
			else
			{
				// ProgressBar.Value throws ArgumentOutOfRangeException when it would pass Maximum.
				// For example, with Maximum 10 and Value starting at 0, the eleventh increment
				// throws, and Invoke carries that exception back to the worker. Call
				// SetProgressMax before counting up.
				progress.Value += 1;
			}
		}

		public static void SetProgressValue(ProgressBar progress, int value)
		{
			if (progress.InvokeRequired)
			{
				SetProgressValueCallback d = new SetProgressValueCallback(SetProgressValue);
				progress.Invoke(d, new object[] { progress, value });
			}
			else
				progress.Value = value;

		}

		public static void SetProgressMax(ProgressBar progress, int max)
		{
			if (progress.InvokeRequired)
			{
				SetProgressMaxCallback d = new SetProgressMaxCallback(SetProgressMax);
				progress.Invoke(d, new object[] { progress, max });
			}
			else
				progress.Maximum = max;
		}

		public static void ToolItemSetText(ToolStripItem tool, string text)
		{
			// A ToolStripItem is not a Control and has no InvokeRequired of its own, so its owning
			// ToolStrip decides the thread. The item must already sit on a strip, because Owner is
			// used without a null check.
			if (tool.Owner.InvokeRequired)
			{
				ToolItemSetTextCallback d = new ToolItemSetTextCallback(ToolItemSetText);
				tool.Owner.Invoke(d, new object[] { tool, text });
			}
			else
				tool.Text = text;
		}

		public static void ToolItemSetEnable(ToolStripItem tool, bool en)
		{
			if (tool.Owner.InvokeRequired)
			{
				ToolItemSetEnableCallback d = new ToolItemSetEnableCallback(ToolItemSetEnable);
				tool.Owner.Invoke(d, new object[] { tool, en });
			}
			else
				tool.Enabled = en;
		}

		public static void ToolSetEnable(ToolStrip tool, bool en)
		{
			if (tool.InvokeRequired)
			{
				ToolSetEnableCallback d = new ToolSetEnableCallback(ToolSetEnable);
				tool.Invoke(d, new object[] { tool, en });
			}
			else
				tool.Enabled = en;
		}

		public static void ToolSetVisible(ToolStrip tool, bool en)
		{
			if (tool.InvokeRequired)
			{
				ToolSetVisibleCallback d = new ToolSetVisibleCallback(ToolSetVisible);
				tool.Invoke(d, new object[] { tool, en });
			}
			else
				tool.Visible = en;
		}

		public static void WebBrowserNavigate(Form frm, WebBrowser ctrl, string link)
		{
			// The form, not the browser, decides which thread runs Navigate, so ctrl must have
			// been created on the same thread as frm.
			if (frm.InvokeRequired)
			{
				WebBrowserNavigateCallback d = new WebBrowserNavigateCallback(WebBrowserNavigate);
				frm.Invoke(d, new object[] { frm, ctrl, link });
			}
			else
			{
				ctrl.Navigate(link);
			}
		}

		public static void ShowTooltip(Form frm, EasyToolTip tool, string text, Control ctrl)
		{
			if (frm.InvokeRequired)
			{
				ShowTooltipCallback d = new ShowTooltipCallback(ShowTooltip);
				frm.Invoke(d, new object[] { frm, tool, text, ctrl });
			}
			else
			{
				// The anchor point is the control's centre in its own coordinates: a 120x30 button
				// gives (60, 15), and integer division truncates odd sizes.
				Point p = new Point(ctrl.Width / 2, ctrl.Height / 2);
				tool.Show(text, ctrl, p, 5000);
			}
		}
	}
}
