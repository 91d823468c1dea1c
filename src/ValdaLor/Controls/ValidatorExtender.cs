/*
 * Provides a designer component that marks controls as required and, on Validate, checks them in
 * TabIndex order and shows a balloon tip on the first one that fails. A single dictionary serves
 * both extender properties: a control is required exactly when it is a key, and the value is its
 * error message. For each required control, Validate first raises ValidatePro so a handler can
 * fail it or skip the built-in check. It then applies the type-specific emptiness test, and on
 * failure shows the message and raises ValidateError. Entries leave the dictionary when their
 * control is disposed.
 */
namespace ValdaLor.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;

    [ProvideProperty("Required", typeof(Control))]
    [DesignTimeVisible(true)]
    [ProvideProperty("RequiredErrorMessage", typeof(Control))]
    public class ValidatorExtender : Component, IExtenderProvider, IValidatorPro
    {
        /// <summary>
        /// Raised during Validate for each enabled required control with CausesValidation set,
        /// before its default check, until one fails; the sender is this extender.
        /// </summary>
        public event EventHandler<ValidateProEventArgs> ValidatePro;
        private IContainer components;

        /// <summary>
        /// Maps required controls to their error messages; an empty message still means the control
        /// is required.
        /// </summary>
        private Dictionary<Control, string> messageControlBag = new Dictionary<Control, string>();
        private ToolTip tipMessage;
        /// <summary>
        /// Display time in milliseconds, passed as the duration to every ToolTip.Show call.
        /// </summary>
        private int tipDelay;
        public ValidatorExtender()
        {
            components = new Container();

            messageControlBag = new Dictionary<Control, string>();

            // The tip is created in components, so disposing the extender disposes it.
            tipMessage = new ToolTip(this.components);
            tipMessage.IsBalloon = true;
            tipMessage.OwnerDraw = true;
            tipMessage.ToolTipIcon = ToolTipIcon.Error;
            this.TipDelay = 2000;
        }

        public ValidatorExtender(IContainer container) : this()
        {
            // Adds this extender to the given container, whose disposal then disposes it.
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (components != null & disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [Browsable(true)]
        [DefaultValue(2000)]
        [Category("Misc")]
        public int TipDelay
        {
            get
            {
                return tipDelay;
            }
            set
            {
                tipDelay = value;
            }
        }

        private void OnValidatePro(ValidateProEventArgs e)
        {
            if (ValidatePro != null)
                ValidatePro(this, e);
        }

        #region IExtenderProvider Members
        bool IExtenderProvider.CanExtend(object extendee)
        {
            // Only these control types get the extender properties, and none that implement
            // IValidatorPro themselves. TreeView qualifies, but Validate has no default check for
            // it, so only a ValidatePro handler can fail one.
            return ((extendee is TextBox || extendee is ComboBox
                || extendee is DataGridView || extendee is ListView
                || extendee is ListBox || extendee is TreeView
                || extendee is NumericUpDown) && !(extendee is IValidatorPro));
        }
		
        /// <summary>
        /// True adds the control with an empty message if it is not already a key, hooking Disposed
        /// once; false removes the entry and the hook. Removing a handler that was never added is a
        /// no-op, so false on an unregistered control changes nothing.
        /// </summary>
        [Browsable(true)]
        [Category("Validation")]
        [DefaultValue(false)]
        [DisplayName("Required")]

        public void SetRequired(Control extendee, bool value)
        {
            if (value == true)
            {
                if (this.messageControlBag.ContainsKey(extendee) == false)
                {
                    this.messageControlBag.Add(extendee, "");
                    extendee.Disposed += new EventHandler(this.Extendee_Disposed);
                }
            }
            else
            {
                extendee.Disposed -= new EventHandler(this.Extendee_Disposed);
                this.messageControlBag.Remove(extendee);
            }
            
        }
		
        /// <summary>
        /// Reports key membership only, so a control given just an error message also reads as
        /// required.
        /// </summary>
        [DisplayName("Required")]

        [Category("Validation")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool GetRequired(Control extendee)
        {
            if (this.messageControlBag.ContainsKey(extendee) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A non-empty message adds or updates the entry and so also makes the control required; an
        /// empty message removes the entry, which clears Required too.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [DisplayName("ErrorMessage")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor", typeof(UITypeEditor))]
        [Category("Validation")]
        public void SetRequiredErrorMessage(Control extendee, string value)
        {
            if (value == "")
            {
                if (this.messageControlBag.ContainsKey(extendee))
                {
                    extendee.Disposed -= new EventHandler(this.Extendee_Disposed);
                    this.messageControlBag.Remove(extendee);
                }
                
            }
            else
            {
                if (this.messageControlBag.ContainsKey(extendee) == false)
                {
                    this.messageControlBag.Add(extendee, value);
                    extendee.Disposed += new EventHandler(this.Extendee_Disposed);
                }
                else
                {
                    this.messageControlBag[extendee] = value;
                }
                    
            }
        }

        private void Extendee_Disposed(object sender, EventArgs e)
        {
            // Removes the disposed control so Validate no longer visits it.
            this.messageControlBag.Remove((Control)sender);
        }

        /// <summary>
        /// Returns "" for a control that is not required, the same as for a required control with
        /// no message.
        /// </summary>
        [Editor("System.ComponentModel.Design.MultilineStringEditor", typeof(UITypeEditor))]
        [DisplayName("ErrorMessage")]

        [DefaultValue("")]
        [Category("Validation")]
        [Browsable(true)]
        public string GetRequiredErrorMessage(Control extendee)
        {
            string result;

            if (this.messageControlBag.ContainsKey(extendee) == false)
            {
                return "";
            }

            result = this.messageControlBag[extendee];

            return result;
        }
        #endregion

        /// <summary>
        /// Raises ValidateError with the failing control as sender, not this extender.
        /// </summary>
        private void OnValidateError(Control sender, ValidateEventArgs e)
        {
            if (ValidateError != null)
                ValidateError(sender, e);
        }

        public event EventHandler<ValidateEventArgs> ValidateError;

        #region IValidatorPro Members
        /// <summary>
        /// Visits entries by ascending TabIndex from 0. Each pass over the dictionary handles the
        /// entries whose TabIndex equals index, and the loop ends once every entry has been
        /// counted. Entries with TabIndex 0, 2 and 5 take six passes, and controls in different
        /// containers with the same TabIndex are taken in dictionary order. An empty dictionary
        /// returns true at once.
        /// </summary>
        public bool Validate()
        {
            int count = messageControlBag.Count;
            int valid_count = 0;
            int index = -1;
            while (valid_count < count)
            {
                index = index + 1;
                foreach (KeyValuePair<Control, string> pair in this.messageControlBag)
                {
                    if (pair.Key.TabIndex == index)
                    {
                        valid_count = valid_count + 1;
                        // Disabled controls and those with CausesValidation false have already
                        // been counted, so they are skipped without failing.
                        if (pair.Key.Enabled == true & pair.Key.CausesValidation == true)
                        {
                            ValidateProEventArgs xx =
                                new ValidateProEventArgs(pair.Key);
                            // A handler may set PerformDefault to false to skip the type check
                            // below, or set ValidateOK to false to fail the control.
                            OnValidatePro(xx);
                            // The default check runs before ValidateOK is read, so when both fail
                            // the configured message is shown rather than ErrorString.
                            if (xx.PerformDefault == true)
                            {
                                if (pair.Key is TextBox)
                                {
                                    TextBox t = (TextBox)pair.Key;
                                    // A read-only TextBox is never failed by the default check.
                                    if (t.ReadOnly == false && t.Text == "")
                                    {
                                        // Shows the configured message for TipDelay milliseconds,
                                        // then reports the control and stops; later controls are
                                        // not checked.
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.OnValidateError(pair.Key, new ValidateEventArgs(null));
                                        return false;
                                    }
                                }
                                else if (pair.Key is ComboBox)
                                {
                                    ComboBox c = (ComboBox)pair.Key;
                                    if (c.SelectedIndex == -1)
                                    {
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.OnValidateError(pair.Key, new ValidateEventArgs(null));
                                        return false;
                                    }
                                }
                                else if (pair.Key is DataGridView)
                                {
                                    DataGridView d = (DataGridView)pair.Key;
                                    if (d.SelectedRows.Count == 0)
                                    {
                                        // Location is relative to the parent, so the tip goes on
                                        // the parent at the grid's centre in parent coordinates; a
                                        // 200x100 grid at (10,20) centres on (110,70).
                                        Point point = new Point(
                                            pair.Key.Location.X + pair.Key.Width / 2,
                                            pair.Key.Location.Y + pair.Key.Height / 2
                                        );
                                        this.tipMessage.Show(pair.Value, pair.Key.Parent, point, this.TipDelay);
                                        this.tipMessage.Show(pair.Value, pair.Key.Parent, point, this.TipDelay);
                                        this.OnValidateError(pair.Key, new ValidateEventArgs(null));
                                        return false;
                                    }
                                }
                                else if (pair.Key is ListView)
                                {
                                    ListView l = (ListView)pair.Key;
                                    if (l.SelectedItems.Count == 0)
                                    {
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.OnValidateError(pair.Key, new ValidateEventArgs(null));
                                        return false;
                                    }
                                }
                                else if (pair.Key is ListBox)
                                {
                                    ListBox l = (ListBox)pair.Key;
                                    if (l.SelectedIndex == -1)
                                    {
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.OnValidateError(pair.Key, new ValidateEventArgs(null));
                                        return false;
                                    }
                                }
                                else if (pair.Key is NumericUpDown)
                                {
                                    NumericUpDown n = (NumericUpDown)pair.Key;
                                    // A NumericUpDown counts as empty when its value is exactly 0.
                                    if (n.Value == 0)
                                    {
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.tipMessage.Show(pair.Value, pair.Key, this.TipDelay);
                                        this.OnValidateError(pair.Key, new ValidateEventArgs(null));
                                        return false;
                                    }
                                }
                            }

                            if (xx.ValidateOK == false)
                            {
                                Control c;
                                Point p;

                                // Uses the same point as the default check: a grid's centre in
                                // parent coordinates, and any other control's centre in its own
                                // coordinates.
                                if (pair.Key is DataGridView)
                                {
                                    c = pair.Key.Parent;
                                    p = new Point(
                                        pair.Key.Location.X + pair.Key.Width / 2,
                                        pair.Key.Location.Y + pair.Key.Height / 2
                                    );
                                }
                                else 
                                {
                                    c = pair.Key;

                                    p = new Point(
                                        pair.Key.Width / 2,
                                        pair.Key.Height / 2
                                    );
                                }

                                string msg;

                                // Handler text wins; an empty or null ErrorString falls back to
                                // the configured message.
                                msg = string.IsNullOrEmpty(xx.ErrorString) ? pair.Value : xx.ErrorString;

                                this.tipMessage.Show(msg, c, p, this.TipDelay);
                                this.tipMessage.Show(msg, c, p, this.TipDelay);

                                // ValidateError always carries a null Value from this method.
                                this.OnValidateError(pair.Key, new ValidateEventArgs(null));

                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Passed with ValidateError; Validate always supplies null for Value, and ExceptionSuppress
    /// starts false.
    /// </summary>
    public class ValidateEventArgs : EventArgs
    {
        public ValidateEventArgs(object value)
        {
            this.Value = value;
            ExceptionSuppress = false;
        }


        public object Value
        {
            get;

            private set;
        }

        public bool ExceptionSuppress
        {
            get;

            set;
        }
    }

    /// <summary>
    /// With these defaults, a handler that changes nothing lets the default check decide; an
    /// ErrorString of "" defers to the configured message.
    /// </summary>
    public class ValidateProEventArgs : EventArgs
    {
        public ValidateProEventArgs()
        {
            this.ValidateOK = true;
            this.PerformDefault = true;
            this.ErrorString = "";
        }

        /// <summary>
        /// Control is the control being validated and is fixed at construction.
        /// </summary>
        public ValidateProEventArgs(Control control)
            : this()
        {
            this.Control = control;
        }

        public string ErrorString
        {
            get;

            set;
        }		

        public bool ValidateOK
        {
            get;

            set;
        }

        public bool PerformDefault
        {
            get;

            set;
        }

        public Control Control
        {
            get;

            private set;
        }
    }
}
