/*
 * Builds a modal message dialog entirely in code. Each static Show overload creates a private
 * instance, runs it with ShowDialog, disposes it and returns the DialogResult. The constructor
 * places an optional warning icon and the text in a two-column table, with a right-to-left row of
 * buttons under the text. Button captions follow GlobalSetting.language at the moment the box is
 * built. Each button carries its own DialogResult, so pressing one closes the dialog without any
 * click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// The program's message box: a text, a caption and the buttons asked for, in the current language.
    /// It may be shown from any thread; closing it without a button answers Cancel (No for YesNo).
    /// </summary>
    public class Form_MessageBox : Form
    {
        public enum CYButtons { OK, OKCancel, YesNo }
        public enum CYIcon { Warning }

        public static DialogResult Show(string text)
        {
            // Shows an empty caption, a single OK button and no icon.
            return Show(text, string.Empty, CYButtons.OK);
        }

        public static DialogResult Show(string text, string caption, CYButtons buttons)
        {
            using (Form_MessageBox box = new Form_MessageBox(text, caption, buttons, null))
            {
                return box.ShowDialog();
            }
        }

        /// <summary>
        /// CYIcon has a single member, so this overload draws SystemIcons.Warning whatever value is
        /// passed.
        /// </summary>
        public static DialogResult Show(string text, string caption, CYButtons buttons, CYIcon icon)
        {
            using (Form_MessageBox box = new Form_MessageBox(text, caption, buttons, SystemIcons.Warning))
            {
                return box.ShowDialog();
            }
        }

        private Form_MessageBox(string text, string caption, CYButtons buttons, Icon icon)
        {
            bool chinese = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese;
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            // GrowAndShrink makes the window fit its content, so its size follows the text length
            // and the buttons asked for.
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(12);

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.AutoSize = true;
            layout.ColumnCount = 2;
            layout.RowCount = 2;
            layout.Dock = DockStyle.Fill;
            if (icon != null)
            {
                layout.Controls.Add(new PictureBox { Image = icon.ToBitmap(), Size = new Size(32, 32), Margin = new Padding(0, 0, 12, 0) }, 0, 0);
            }
            // A height of 0 leaves the height unbounded, so long text wraps at 600 pixels wide and
            // then grows downward.
            layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(600, 0), Margin = new Padding(0, 8, 0, 16) }, 1, 0);

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            // Under the text, not across both columns: Mono's table widens no column for a spanning control.
            layout.Controls.Add(buttonPanel, 1, 1);
            // With RightToLeft flow, the first button added sits rightmost, so OKCancel reads "OK
            // Cancel" from left to right.
            switch (buttons)
            {
                case CYButtons.OKCancel:
                    this.CancelButton = AddButton(buttonPanel, chinese ? "取消" : "Cancel", DialogResult.Cancel);
                    this.AcceptButton = AddButton(buttonPanel, chinese ? "确定" : "OK", DialogResult.OK);
                    break;
                case CYButtons.YesNo:
                    this.CancelButton = AddButton(buttonPanel, chinese ? "否" : "No", DialogResult.No);
                    this.AcceptButton = AddButton(buttonPanel, chinese ? "是" : "Yes", DialogResult.Yes);
                    break;
                default:
                    this.AcceptButton = AddButton(buttonPanel, chinese ? "确定" : "OK", DialogResult.OK);
                    // With one button, Escape also presses OK, so the box returns OK.
                    this.CancelButton = this.AcceptButton;
                    break;
            }
            this.Controls.Add(layout);
        }

        /// <summary>
        /// The DialogResult on the button closes the modal form when it is clicked. The button is
        /// returned so the caller can assign it as AcceptButton or CancelButton.
        /// </summary>
        private static Button AddButton(FlowLayoutPanel panel, string text, DialogResult result)
        {
            Button button = new Button { Text = text, DialogResult = result };
            panel.Controls.Add(button);
            return button;
        }
    }
}
