using System;
using System.Drawing;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// A message box with three buttons of the caller's own texts. Buttons 1 and 2 answer OK and
    /// button 3 answers Cancel; Value tells which button was pressed.
    /// </summary>
    public partial class myMessageBox : Form
    {
        public enum value { btn1, btn2, btn3 }

        /// <summary>
        /// The button pressed. Closing the box without a button leaves btn3, the same as Cancel.
        /// </summary>
        public value Value = value.btn3;

        public myMessageBox(string caption, string text, Icon icon, string btn1, string btn2, string btn3)
        {
            InitializeComponent();
            this.Text = caption;
            this.label_Text.Text = text;
            if (icon != null)
                this.pictureBox_Icon.Image = icon.ToBitmap();
            this.button1.Text = btn1;
            this.button2.Text = btn2;
            this.button3.Text = btn3;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Value = value.btn1;
            this.DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Value = value.btn2;
            this.DialogResult = DialogResult.OK;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Value = value.btn3;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
