/*
 * Provides a TextBox that keeps its text as a formatted number and caches the parsed value.
 * KeyPress blocks a second or disallowed '-' or '.' as it is typed. Every text change goes through
 * NumericTextBox_TextChanged, which strips disallowed characters, rebuilds the digits, stores the
 * value that GetValue returns, rewrites Text with Format and shifts the caret by the change in
 * length. That handler detaches itself while it rewrites Text, so its own assignments don't run it
 * again.
 */
namespace ValdaLor.Controls
{
    using PersianCalendarUtilities;


    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Globalization;

    public class NumericTextBox : TextBox
    {
        #region Private Declarations
        private bool acceptNegative = false;
        private bool hasDecimal = false;
        /// <summary>
        /// Holds the last parsed value; it is set only by the TextChanged handler, and is 0 for
        /// empty or partial input such as '-' or '.'.
        /// </summary>
        private double numericValue = 0d;
        private IContainer components;
        private string format = "#,##0";
        #endregion
        #region Constructors and Destructors
        public NumericTextBox()
        {
            InitializeComponent();
            this.MaxLength = 17;
            this.TextChanged += new EventHandler(this.NumericTextBox_TextChanged);
            this.KeyPress += new KeyPressEventHandler(this.NumericTextBox_KeyPress);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Protected and Public Properties
        public string Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }

        public bool AcceptNegative
        {
            get
            {
                return acceptNegative;
            }
            set
            {
                acceptNegative = value;
            }
        }

        public bool HasDecimal
        {
            get
            {
                return hasDecimal;
            }
            set
            {
                hasDecimal = value;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns the value cached at the last text change, not a fresh parse of Text.
        /// </summary>
        public double GetValue()
        {
            return numericValue;
        }
        #endregion
        #region Private Methods
        private void NumericTextBox_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.Text))
            {
                numericValue = 0d;
                
            }
            else
            {
                // The handler is detached here and attached again at the end, so the Text
                // assignments below don't run it recursively.
                this.TextChanged -= new EventHandler(this.NumericTextBox_TextChanged);

                if (acceptNegative == false && this.Text.Contains("-"))
                    this.Text = this.Text.Replace("-", "");

                // Without decimals, Text is cut at the first '.', so '12.5' becomes '12'.
                if (hasDecimal == false && this.Text.Contains("."))
                    this.Text = this.Text.Remove(this.Text.IndexOf('.'));

                // A lone '-' stays in the box with value 0, and the handler re-attaches itself
                // before returning early.
                if (this.Text == "-")
                {
                    numericValue = 0d;
                    this.TextChanged += new EventHandler(this.NumericTextBox_TextChanged);
                    return;
                }
                // Any exception in this block, such as a failing parse, is swallowed and leaves
                // Text as last assigned; the handler is still re-attached afterwards.
                try
                {
                    // Length and caret are taken before the grouping commas are removed and
                    // re-added, so the caret can later be shifted by the net length change.
                    int last_length = this.Text.Length;
                    int start_position = this.SelectionStart;
                    
                    this.Text = this.Text.Replace(",", "");

                    string whole_part = "";

                    string decimal_part = "";

                    bool has_decimal_part = false;

                    bool has_negative = false;

                    // decimal_part gathers the digits before the first '.', and whole_part gathers
                    // those after it. A '-' counts only if Text starts with it, and every other
                    // character, including a further '.', is dropped. Typing '-' inside '123' to
                    // get '12-3' therefore yields '123'.
                    foreach (char ch in this.Text)
                    {
                        // Only the character returned by PersianDateHelper.ToLatinDigit is tested
                        // against '0'–'9'.
                        char c = PersianDateHelper.ToLatinDigit(ch);
                        if (has_decimal_part == true)
                        {
                            if ((c >= '0' && c <= '9'))
                                whole_part += c.ToString();
                        }
                        else
                        {
                            if (c == '.')
                                has_decimal_part = true;
                            else if (c >= '0' && c <= '9')
                                decimal_part += c.ToString();
                            else if (c == '-' && has_negative == false && this.Text.IndexOf('-') == 0)
                                has_negative = true;
                               
                        }
                    }

                    string digit_result = decimal_part;

                    if (acceptNegative && has_negative)
                    {
                        digit_result = "-" + decimal_part;
                    }

                    if (hasDecimal && has_decimal_part)
                    {
                        digit_result = digit_result + "." + whole_part;
                    }

                    // Partial or emptied entries are written back as built, with value 0, so
                    // typing can continue from '-' or '.'.
                    if (digit_result == "" || digit_result == "-" || digit_result == "." || digit_result == "-.")
                    {
                        numericValue = 0d;
                        this.Text = digit_result;
                    }
                    else
                    {
                        numericValue = double.Parse(digit_result, CultureInfo.InvariantCulture);
                        // The sign is written from has_negative rather than from the value, so
                        // "-0.5" keeps its minus; formatting the floored absolute value alone
                        // would lose it. Format applies to the integer part only, and fraction
                        // digits are appended as typed. For example, 1234567.50 shows as
                        // 1,234,567.50 with the default Format, whatever the culture.
                        long long_number = (long)Math.Floor(Math.Abs(numericValue));
                        this.Text = "";
                        if (acceptNegative && has_negative)
                            this.Text = this.Text + "-";
                        this.Text = this.Text + long_number.ToString(format, CultureInfo.InvariantCulture);
                        if (hasDecimal && has_decimal_part)
                        {
                            this.Text = this.Text + "." + whole_part;
                        }
                    }

                    int new_length = this.Text.Length;
                    // For example, typing a fourth 9 into '999' gives '9999' with length 4 and
                    // caret 4. It is rewritten as '9,999' with length 5, so the caret moves to 5,
                    // just after the new digit.
                    int new_start_position = start_position + (new_length - last_length);
                    if (new_start_position > 0 && new_start_position <= this.Text.Length)
                    {
                        this.SelectionStart = new_start_position;
                    }
                    else if (new_start_position <= 0)
                    {
                        this.SelectionStart = 0;
                    }
                    else
                    {
                        this.SelectionStart = new_start_position - 1;
                    }
                }
                catch
                {
                }

                this.TextChanged += new EventHandler(this.NumericTextBox_TextChanged);

            }
        }

        /// <summary>
        /// Blocks a typed '-' or '.' when that option is off or the text already holds one. This
        /// screens keystrokes only; text set by assignment is cleaned by the TextChanged handler
        /// instead.
        /// </summary>
        private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-')
            {
                if (acceptNegative == false || this.Text.IndexOf('-') >= 0)
                    e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                if (hasDecimal == false || this.Text.IndexOf('.') >= 0)
                    e.Handled = true;
            }
        }
        #endregion
    }
}
