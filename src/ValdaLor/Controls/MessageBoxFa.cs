/*
 * Builds and shows a modal right-to-left message dialog whose buttons, icon, sound and tab order
 * follow the caller's choices, and returns which button ended it. Each static Show overload fills
 * in defaults, constructs the private form, blocks in ShowDialog, then reads the result the form
 * stored. The constructor sizes the window from the measured message width and the number of
 * buttons, and wires every added button, and the form's own close, to one handler. That handler
 * maps a clicked button's Name to a result, while a close with no click before it leaves the
 * result None. Control names, texts and font names come from LookupStrings.TextResources, and each
 * button name must match between construction and the click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Holds only static Show overloads; each call creates its own form, so no dialog state is
    /// shared between calls.
    /// </summary>
    public class MessageBoxFa
    {
        /// <summary>
        /// A form built entirely in code; its result is set during its lifetime and read by the
        /// caller once ShowDialog has returned.
        /// </summary>
        private class MessageBoxForm : Form
        {
            /// <summary>
            /// Set when a button click is handled and cleared by the later close-time pass through
            /// OnButtonClick, so that pass can tell a button close from any other close.
            /// </summary>
            private bool buttonClicked;

            /// <summary>
            /// Written only through SetUserResult from OnButtonClick, and read by GetUserResult
            /// after the dialog ends.
            /// </summary>
            private MBFDialogResult userResult;

            /// <summary>
            /// A private multicast delegate raised by OnFormClosed; the constructor subscribes
            /// OnButtonClick to it, and the Add and Remove wrappers change its subscribers.
            /// </summary>
            private EventHandler resultChosen;

            /// <summary>
            /// Left null when the icon is None; every use of it sits behind the same icon check.
            /// </summary>
            private PictureBox iconBox;

            /// <summary>
            /// Chosen together with the icon and played on Load; it stays null only when the icon
            /// value matches none of the switch cases.
            /// </summary>
            private SystemSound sound;

            public MBFDialogResult GetUserResult()
            {
                return userResult;
            }

            private void SetUserResult(MBFDialogResult result)
            {
                userResult = result;
            }

            public void AddResultChosen(EventHandler handler)
            {
                // Combining with += keeps earlier handlers, so the same handler added twice runs
                // twice on each close.
                resultChosen += handler;
            }

            public void RemoveResultChosen(EventHandler handler)
            {
                resultChosen -= handler;
            }

            /// <summary>
            /// Builds the icon, then the label, then the buttons, then sets the form properties;
            /// the button layout reads the label's width, so the label gets its text before the
            /// button switch runs.
            /// </summary>
            public MessageBoxForm(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton, bool showInTaskbar)
            {
                int buttonLeft;
                // Stays 0 when the buttons value matches no case, which gives a client area of
                // zero width.
                int formWidth = 0;
                // A 32-pixel icon plus a 10-pixel gap; it is set to 0 when there is no icon, so
                // the label starts at x=10.
                int iconWidth = 42;
                // All seven buttons are created here, but only those of the chosen layout get a
                // position, a handler and a place in Controls.
                Button okButton = new Button();
                Label messageLabel = new Label();
                Button cancelButton = new Button();
                Button yesButton = new Button();
                Button noButton = new Button();
                Button retryButton = new Button();
                Button abortButton = new Button();
                Button ignoreButton = new Button();
                // BeginInit is paired with the EndInit near the end of the constructor under the
                // same condition.
                if (icon != MessageBoxFaIcon.None)
                {
                    iconBox = new PictureBox();
                    ((ISupportInitialize)iconBox).BeginInit();
                }
                // Layout stays suspended while controls are added, until ResumeLayout and
                // PerformLayout at the end.
                SuspendLayout();
                if (icon != MessageBoxFaIcon.None)
                {
                    iconBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                    // Error, Hand and Stop share the Hand sound, Exclamation and Warning share
                    // Exclamation, and Asterisk and Information share Asterisk.
                    switch (icon)
                    {
                        case MessageBoxFaIcon.Asterisk:
                            iconBox.Image = EasyCSR.Properties.Resources.Asterrisk;
                            sound = SystemSounds.Asterisk;
                            break;
                        case MessageBoxFaIcon.Error:
                            iconBox.Image = EasyCSR.Properties.Resources.Error;
                            sound = SystemSounds.Hand;
                            break;
                        case MessageBoxFaIcon.Exclamation:
                            iconBox.Image = EasyCSR.Properties.Resources.Exclamation;
                            sound = SystemSounds.Exclamation;
                            break;
                        case MessageBoxFaIcon.Hand:
                            iconBox.Image = EasyCSR.Properties.Resources.Hand;
                            sound = SystemSounds.Hand;
                            break;
                        case MessageBoxFaIcon.Information:
                            iconBox.Image = EasyCSR.Properties.Resources.Information;
                            sound = SystemSounds.Asterisk;
                            break;
                        case MessageBoxFaIcon.Question:
                            iconBox.Image = EasyCSR.Properties.Resources.Question;
                            sound = SystemSounds.Question;
                            break;
                        case MessageBoxFaIcon.Stop:
                            iconBox.Image = EasyCSR.Properties.Resources.Stop;
                            sound = SystemSounds.Hand;
                            break;
                        case MessageBoxFaIcon.Warning:
                            iconBox.Image = EasyCSR.Properties.Resources.Warning;
                            sound = SystemSounds.Exclamation;
                            break;
                    }
                    // The icon sits at (10,10); with AutoSize the box follows the image's own size
                    // rather than the 32x32 set next.
                    iconBox.Location = new Point(10, 10);
                    iconBox.Name = LookupStrings.TextResources.GetString(997995134 ^ 997987762);
                    iconBox.Size = new Size(32, 32);
                    iconBox.SizeMode = PictureBoxSizeMode.AutoSize;
                    iconBox.TabIndex = 0;
                    iconBox.TabStop = false;
                    iconBox.WaitOnLoad = true;
                    Controls.Add(iconBox);
                }
                else
                {
                    // Without an icon the label moves left by 42 pixels, and the Question sound
                    // still plays on Load.
                    iconWidth = 0;
                    sound = SystemSounds.Question;
                }
                messageLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                messageLabel.AutoSize = true;
                // Placed at y=20, above the button row at y=60.
                messageLabel.Location = new Point(10 + iconWidth, 20);
                messageLabel.Name = LookupStrings.TextResources.GetString(-961914727 ^ -961905013);
                messageLabel.TabIndex = 1;
                // The final argument, 178, is the GDI character set passed to the Font
                // constructor.
                messageLabel.Font = new Font(LookupStrings.TextResources.GetString(-2127806720 ^ -2127806720), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
                messageLabel.Text = text;
                messageLabel.TextAlign = ContentAlignment.MiddleCenter;
                Controls.Add(messageLabel);
                // Each layout has a minimum client width of the buttons plus their 10-pixel gaps
                // plus 64 pixels of margin: 144 for one button, 234 for two, 324 for three. When
                // label width + 20 + iconWidth is larger, the form takes that width and the button
                // row is centred in it.
                switch (buttons)
                {
                    case MessageBoxFaButtons.AbortRetryIgnore:
                        // Example: a 400-pixel label with an icon gives 400+20+42 = 462 > 324, so
                        // formWidth is 462 and buttonLeft is (462-260)/2 = 101.
                        if (messageLabel.Size.Width + 20 + iconWidth > 324)
                        {
                            formWidth = messageLabel.Width + 20 + iconWidth;
                            buttonLeft = (formWidth - 260) / 2;
                        }
                        else
                        {
                            formWidth = 324;
                            buttonLeft = 32;
                        }
                        // Buttons are 80 wide and 10 apart at y=60, so the row starts at
                        // buttonLeft, buttonLeft+90 and buttonLeft+180.
                        abortButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        abortButton.Location = new Point(buttonLeft, 60);
                        abortButton.Name = LookupStrings.TextResources.GetString(unchecked(-1222799486 - 1657978800) ^ 1414195252);
                        abortButton.Size = new Size(80, 23);
                        abortButton.Text = LookupStrings.TextResources.GetString(-669391590 ^ -953303038 ^ 523504920);
                        abortButton.UseVisualStyleBackColor = true;
                        abortButton.Visible = true;
                        // Every button shares OnButtonClick, which tells them apart by Name, so
                        // the Name set here must equal the one compared there.
                        abortButton.Click += OnButtonClick;
                        Controls.Add(abortButton);
                        retryButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        retryButton.Location = new Point(buttonLeft + 80 + 10, 60);
                        retryButton.Name = LookupStrings.TextResources.GetString(-1899636118 << 3 ^ 1982790494);
                        retryButton.Size = new Size(80, 23);
                        retryButton.Text = LookupStrings.TextResources.GetString(-1346560944 ^ -1346554760);
                        retryButton.UseVisualStyleBackColor = true;
                        retryButton.Visible = true;
                        retryButton.Click += OnButtonClick;
                        Controls.Add(retryButton);
                        ignoreButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        ignoreButton.Location = new Point(buttonLeft + 180, 60);
                        ignoreButton.Name = LookupStrings.TextResources.GetString(unchecked(-536190568 - -471976974) ^ -64223848);
                        ignoreButton.Size = new Size(80, 23);
                        ignoreButton.Text = LookupStrings.TextResources.GetString(2003062858 ^ 2003073040);
                        ignoreButton.UseVisualStyleBackColor = true;
                        ignoreButton.Visible = true;
                        ignoreButton.Click += OnButtonClick;
                        Controls.Add(ignoreButton);
                        // The button given TabIndex 2 comes first in tab order after the icon (0,
                        // no tab stop) and the label (1), so it has focus when the form opens;
                        // Button1, Button2 and Button3 rotate that order.
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                abortButton.TabIndex = 2;
                                retryButton.TabIndex = 3;
                                ignoreButton.TabIndex = 4;
                                break;
                            case MessageBoxFaDefaultButton.Button2:
                                abortButton.TabIndex = 4;
                                retryButton.TabIndex = 2;
                                ignoreButton.TabIndex = 3;
                                break;
                            case MessageBoxFaDefaultButton.Button3:
                                abortButton.TabIndex = 3;
                                retryButton.TabIndex = 4;
                                ignoreButton.TabIndex = 2;
                                break;
                        }
                        break;
                    case MessageBoxFaButtons.OK:
                        // Example: a 200-pixel label with no icon gives 220 > 144, so formWidth is
                        // 220 and buttonLeft is (220-80)/2 = 70.
                        if (messageLabel.Size.Width + 20 + iconWidth > 144)
                        {
                            formWidth = messageLabel.Width + 20 + iconWidth;
                            buttonLeft = (formWidth - 80) / 2;
                        }
                        else
                        {
                            formWidth = 144;
                            buttonLeft = 32;
                        }
                        okButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        okButton.Location = new Point(buttonLeft, 60);
                        okButton.Name = LookupStrings.TextResources.GetString(unchecked(-(1204907320)) ^ -1204897116);
                        okButton.Size = new Size(80, 23);
                        // With a single button it always gets TabIndex 2, whatever defaultButton
                        // says.
                        okButton.TabIndex = 2;
                        okButton.Text = LookupStrings.TextResources.GetString(~-879117379 ^ 879127746);
                        okButton.UseVisualStyleBackColor = true;
                        okButton.Visible = true;
                        okButton.Click += OnButtonClick;
                        Controls.Add(okButton);
                        break;
                    case MessageBoxFaButtons.OKCancel:
                        // Two buttons span 80+10+80 = 170. Example: a 150-pixel label with an icon
                        // gives 212 ≤ 234, so the width is 234 and the buttons sit at 32–112 and
                        // 122–202, leaving 32 pixels on each side.
                        if (messageLabel.Size.Width + 20 + iconWidth > 234)
                        {
                            formWidth = messageLabel.Width + 20 + iconWidth;
                            buttonLeft = (formWidth - 170) / 2;
                        }
                        else
                        {
                            formWidth = 234;
                            buttonLeft = 32;
                        }
                        okButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        okButton.Location = new Point(buttonLeft, 60);
                        okButton.Name = LookupStrings.TextResources.GetString(941732435 ^ 941726271);
                        okButton.Size = new Size(80, 23);
                        okButton.Text = LookupStrings.TextResources.GetString(1375292306 ^ 1301977548 ^ 476314334);
                        okButton.UseVisualStyleBackColor = true;
                        okButton.Visible = true;
                        okButton.Click += OnButtonClick;
                        Controls.Add(okButton);
                        cancelButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        // The second button starts one button width plus a 10-pixel gap after the
                        // first.
                        cancelButton.Location = new Point(buttonLeft + 80 + 10, 60);
                        cancelButton.Name = LookupStrings.TextResources.GetString(997995134 ^ 997989104);
                        cancelButton.Size = new Size(80, 23);
                        cancelButton.Text = LookupStrings.TextResources.GetString(1098242021 ^ 81000418 ^ 1168509101);
                        cancelButton.UseVisualStyleBackColor = true;
                        cancelButton.Visible = true;
                        cancelButton.Click += OnButtonClick;
                        Controls.Add(cancelButton);
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                okButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;
                            case MessageBoxFaDefaultButton.Button2:
                                okButton.TabIndex = 3;
                                cancelButton.TabIndex = 2;
                                break;
                            case MessageBoxFaDefaultButton.Button3:
                                okButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;
                        }
                        break;
                    // Uses the same two-button sizing as OKCancel, with Retry in the first slot.
                    case MessageBoxFaButtons.RetryCancel:
                        if (messageLabel.Size.Width + 20 + iconWidth > 234)
                        {
                            formWidth = messageLabel.Width + 20 + iconWidth;
                            buttonLeft = (formWidth - 170) / 2;
                        }
                        else
                        {
                            formWidth = 234;
                            buttonLeft = 32;
                        }
                        retryButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        retryButton.Location = new Point(buttonLeft, 60);
                        retryButton.Name = LookupStrings.TextResources.GetString(941732435 ^ 941726301);
                        retryButton.Size = new Size(80, 23);
                        retryButton.Text = LookupStrings.TextResources.GetString(unchecked(-1222799486 - 1657978800) ^ 1414195194);
                        retryButton.UseVisualStyleBackColor = true;
                        retryButton.Visible = true;
                        retryButton.Click += OnButtonClick;
                        Controls.Add(retryButton);
                        cancelButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        cancelButton.Location = new Point(buttonLeft + 80 + 10, 60);
                        cancelButton.Name = LookupStrings.TextResources.GetString(-1041340863 << 6 ^ 2073671886);
                        cancelButton.Size = new Size(80, 23);
                        cancelButton.Text = LookupStrings.TextResources.GetString(1617365943 ^ 1617371933);
                        cancelButton.UseVisualStyleBackColor = true;
                        cancelButton.Visible = true;
                        // Adding the button before wiring Click changes nothing, since no click
                        // can arrive before the form is shown.
                        Controls.Add(cancelButton);
                        cancelButton.Click += OnButtonClick;
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                retryButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;
                            case MessageBoxFaDefaultButton.Button2:
                                retryButton.TabIndex = 3;
                                cancelButton.TabIndex = 2;
                                break;
                            case MessageBoxFaDefaultButton.Button3:
                                retryButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;
                        }
                        break;
                    // Uses the same two-button sizing, with Yes first and No second.
                    case MessageBoxFaButtons.YesNo:
                        if (messageLabel.Size.Width + 20 + iconWidth > 234)
                        {
                            formWidth = messageLabel.Width + 20 + iconWidth;
                            buttonLeft = (formWidth - 170) / 2;
                        }
                        else
                        {
                            formWidth = 234;
                            buttonLeft = 32;
                        }
                        yesButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        yesButton.Location = new Point(buttonLeft, 60);
                        yesButton.Name = LookupStrings.TextResources.GetString(766664207 ^ 766670523);
                        yesButton.Size = new Size(80, 23);
                        yesButton.Text = LookupStrings.TextResources.GetString(589589335 ^ 589579165);
                        yesButton.UseVisualStyleBackColor = true;
                        yesButton.Visible = true;
                        yesButton.Click += OnButtonClick;
                        Controls.Add(yesButton);
                        noButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        noButton.Location = new Point(buttonLeft + 10 + 80, 60);
                        noButton.Name = LookupStrings.TextResources.GetString(695607039 ^ 695612971);
                        noButton.Size = new Size(80, 23);
                        noButton.Text = LookupStrings.TextResources.GetString(-807525802 >> 4 ^ -50476339);
                        noButton.UseVisualStyleBackColor = true;
                        noButton.Visible = true;
                        noButton.Click += OnButtonClick;
                        Controls.Add(noButton);
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                yesButton.TabIndex = 2;
                                noButton.TabIndex = 3;
                                break;
                            case MessageBoxFaDefaultButton.Button2:
                                yesButton.TabIndex = 3;
                                noButton.TabIndex = 2;
                                break;
                            case MessageBoxFaDefaultButton.Button3:
                                yesButton.TabIndex = 2;
                                noButton.TabIndex = 3;
                                break;
                        }
                        break;
                    // Uses the three-button sizing of AbortRetryIgnore: 260 pixels of buttons
                    // within a minimum width of 324.
                    case MessageBoxFaButtons.YesNoCancel:
                        if (messageLabel.Size.Width + 20 + iconWidth > 324)
                        {
                            formWidth = messageLabel.Width + 20 + iconWidth;
                            buttonLeft = (formWidth - 260) / 2;
                        }
                        else
                        {
                            formWidth = 324;
                            buttonLeft = 32;
                        }
                        yesButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        yesButton.Location = new Point(buttonLeft, 60);
                        yesButton.Name = LookupStrings.TextResources.GetString(-855209901 ^ -855203609);
                        yesButton.Size = new Size(80, 23);
                        yesButton.Text = LookupStrings.TextResources.GetString(-1118478534 ^ 1739764519 ^ -622345001);
                        yesButton.UseVisualStyleBackColor = true;
                        yesButton.Visible = true;
                        yesButton.Click += OnButtonClick;
                        Controls.Add(yesButton);
                        noButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        noButton.Location = new Point(buttonLeft + 10 + 80, 60);
                        noButton.Name = LookupStrings.TextResources.GetString(-2124192779 ^ -2124199135);
                        noButton.Size = new Size(80, 23);
                        noButton.Text = LookupStrings.TextResources.GetString(~900038092 ^ -900027685);
                        noButton.UseVisualStyleBackColor = true;
                        noButton.Visible = true;
                        noButton.Click += OnButtonClick;
                        Controls.Add(noButton);
                        cancelButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                        // The third slot is 80+10+80+10 = 180 pixels from the row start.
                        cancelButton.Location = new Point(buttonLeft + 180, 60);
                        cancelButton.Name = LookupStrings.TextResources.GetString(unchecked(-(398829865)) ^ -398819751);
                        cancelButton.Size = new Size(80, 23);
                        cancelButton.Text = LookupStrings.TextResources.GetString(1416968195 << 1 ^ -1461036884);
                        cancelButton.UseVisualStyleBackColor = true;
                        cancelButton.Visible = true;
                        cancelButton.Click += OnButtonClick;
                        Controls.Add(cancelButton);
                        switch (defaultButton)
                        {
                            case MessageBoxFaDefaultButton.Button1:
                                yesButton.TabIndex = 2;
                                noButton.TabIndex = 3;
                                cancelButton.TabIndex = 4;
                                break;
                            case MessageBoxFaDefaultButton.Button2:
                                yesButton.TabIndex = 4;
                                noButton.TabIndex = 2;
                                cancelButton.TabIndex = 3;
                                break;
                            case MessageBoxFaDefaultButton.Button3:
                                yesButton.TabIndex = 3;
                                noButton.TabIndex = 4;
                                cancelButton.TabIndex = 2;
                                break;
                        }
                        break;
                }
                // With font scaling against a 6x13 base, the form rescales its layout when the
                // runtime font measures differently from that base.
                AutoScaleDimensions = new SizeF(6f, 13f);
                AutoScaleMode = AutoScaleMode.Font;
                Font = new Font(LookupStrings.TextResources.GetString(1331094405 >> 6 ^ 20798350), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
                // A fixed border and no maximise or minimise box keep the computed size from being
                // changed by the user.
                FormBorderStyle = FormBorderStyle.FixedSingle;
                Icon = EasyCSR.Properties.Resources.Message3;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = showInTaskbar;
                Name = LookupStrings.TextResources.GetString(-38613352 << 3 ^ -308913102);
                // Together these mirror the form, so X positions are measured from the right edge
                // and the icon at x=10 appears on the right.
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                StartPosition = FormStartPosition.CenterParent;
                Text = title;
                // Width comes from the button switch; height is fixed at 100, leaving 17 pixels
                // below the buttons that span 60–83.
                ClientSize = new Size(formWidth, 100);
                // OnButtonClick is subscribed to resultChosen as well, so it runs once more after
                // the form closes, with the form as sender.
                AddResultChosen(OnButtonClick);
                FormClosed += OnFormClosed;
                Load += OnFormLoad;
                // Guarded like BeginInit because iconBox is null when there is no icon.
                if (icon != MessageBoxFaIcon.None)
                {
                    ((ISupportInitialize)iconBox).EndInit();
                }
                // Applies all pending layout once, after every control, font and size has been
                // set.
                ResumeLayout(false);
                PerformLayout();
            }

            private void OnFormClosed(object obj, FormClosedEventArgs e)
            {
                // resultChosen is null only if every handler has been removed through
                // RemoveResultChosen.
                if (resultChosen != null)
                {
                    // The sender is the form itself, so OnButtonClick receives the form rather
                    // than a button on this call.
                    resultChosen(this, new EventArgs());
                }
            }

            private void OnFormLoad(object obj, EventArgs e)
            {
                // Null when the icon value matched none of the switch cases, so no sound plays.
                if (sound != null)
                {
                    sound.Play();
                }
            }

            /// <summary>
            /// Runs for each button click and once more at close through resultChosen;
            /// buttonClicked links the two calls.
            /// </summary>
            private void OnButtonClick(object obj, EventArgs e)
            {
                // Compares the sender's runtime type name with a resource string; on a match the
                // sender is cast to Button, and that cast would throw for a sender of any other
                // type.
                if (obj.GetType().ToString() == LookupStrings.TextResources.GetString(1618116624 ^ 1618127086))
                {
                    buttonClicked = true;
                    string name = ((Button)obj).Name;
                    // Maps the button Name to a result by comparing it with resource strings in
                    // turn; a Name that matches none of them gives None.
                    if (name == LookupStrings.TextResources.GetString(-937466139 ^ -937472375))
                    {
                        SetUserResult(MBFDialogResult.OK);
                    }
                    else if (name == LookupStrings.TextResources.GetString(-140635502 ^ -140625380))
                    {
                        SetUserResult(MBFDialogResult.Cancel);
                    }
                    else if (name == LookupStrings.TextResources.GetString(318550159 ^ 318543931))
                    {
                        SetUserResult(MBFDialogResult.Yes);
                    }
                    else if (name == LookupStrings.TextResources.GetString(unchecked(-(-1003415602)) ^ 1003405542))
                    {
                        SetUserResult(MBFDialogResult.No);
                    }
                    else if (name == LookupStrings.TextResources.GetString(unchecked(-64618325 + -30639878) ^ -95265213))
                    {
                        SetUserResult(MBFDialogResult.Abort);
                    }
                    else if (name == LookupStrings.TextResources.GetString(908619566 ^ 908609312))
                    {
                        SetUserResult(MBFDialogResult.Retry);
                    }
                    else if (name == LookupStrings.TextResources.GetString(-70943372 << 4 ^ -1135083650))
                    {
                        SetUserResult(MBFDialogResult.Ignore);
                    }
                    else
                    {
                        SetUserResult(MBFDialogResult.None);
                    }
                    // Closing raises FormClosed, which calls this method again with the form as
                    // sender; buttonClicked, set above, tells that second pass to keep the result
                    // chosen here.
                    Close();
                    return;
                }
                // Reached when the sender's type name does not match. After a button click the
                // flag is cleared and the result kept; when the form was closed any other way the
                // flag is false, so the result becomes None.
                if (!buttonClicked)
                {
                    SetUserResult(MBFDialogResult.None);
                }
                else
                {
                    buttonClicked = false;
                }
            }
        }

        public static MBFDialogResult Show(string text)
        {
            // Defaults to an empty title, one OK button, no icon, Button1 and a taskbar entry.
            MessageBoxForm form = new MessageBoxForm(text, "", MessageBoxFaButtons.OK, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, showInTaskbar: true);
            // ShowDialog blocks until the form closes, so GetUserResult reads the final value,
            // including the None set on the close-time pass.
            form.ShowDialog();
            return form.GetUserResult();
        }

        public static MBFDialogResult Show(string text, string title)
        {
            // Same defaults as the text-only overload, with the caller's title.
            MessageBoxForm form = new MessageBoxForm(text, title, MessageBoxFaButtons.OK, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, showInTaskbar: true);
            form.ShowDialog();
            return form.GetUserResult();
        }

        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons)
        {
            // The caller chooses the buttons; there is no icon, so the Question sound plays on
            // Load.
            MessageBoxForm form = new MessageBoxForm(text, title, buttons, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, showInTaskbar: true);
            form.ShowDialog();
            return form.GetUserResult();
        }

        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            // With an icon, both the image and the sound follow the icon's switch case.
            MessageBoxForm form = new MessageBoxForm(text, title, buttons, icon, MessageBoxFaDefaultButton.Button1, showInTaskbar: true);
            form.ShowDialog();
            return form.GetUserResult();
        }

        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton)
        {
            // The caller's defaultButton sets which button comes first in tab order.
            MessageBoxForm form = new MessageBoxForm(text, title, buttons, icon, defaultButton, showInTaskbar: true);
            form.ShowDialog();
            return form.GetUserResult();
        }

        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton, bool showInTaskbar)
        {
            // Passes every option through unchanged, including whether the dialog gets a taskbar
            // entry.
            MessageBoxForm form = new MessageBoxForm(text, title, buttons, icon, defaultButton, showInTaskbar);
            form.ShowDialog();
            return form.GetUserResult();
        }
    }
}
