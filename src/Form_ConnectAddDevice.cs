/*
 * Shows a dialog that collects an IP address and a MAC address as text, pre-filled by the
 * constructor and labelled in the language chosen by GlobalSetting.language. Clicking OK parses
 * both boxes into byte arrays through ParseBytes. If either fails, a message is shown and the
 * dialog stays open; otherwise DialogResult becomes OK and the caller reads IP and MAC.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// Asks for the IP address and MAC address of a 7-inch screen to add by hand. The boxes start
    /// with the values given, so a failed add can be corrected and tried again.
    /// </summary>
    public partial class Form_ConnectAddDevice : Form
    {
        /// <summary>
        /// Stays null until OK is clicked, so callers should read IP and MAC only after
        /// DialogResult.OK.
        /// </summary>
        byte[] _IP;     // 4个数字，0-255
        public byte[] IP { get { return _IP; } }

        byte[] _MAC;    // 6个字节
        public byte[] MAC { get { return _MAC; } }

        public Form_ConnectAddDevice(string ip, string mac)
        {
            InitializeComponent();
            tBox_IP.Text = ip;
            tBox_MAC.Text = mac;
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "添加设备";
                lab_IP.Text = "IP地址";
                lab_MAC.Text = "MAC地址";
                btn_OK.Text = "确定";
                btn_Cancle.Text = "取消";
            }
            else
            {
                this.Text = "Add device";
                lab_IP.Text = "IP address";
                lab_MAC.Text = "MAC address";
                btn_OK.Text = "Confirm";
                btn_Cancle.Text = "Cancel";
            }
        }

        /// <summary>
        /// Splits text at the separators into count bytes, or returns null.
        /// </summary>
        private static byte[] ParseBytes(string text, char[] separators, int count, NumberStyles style)
        {
            // Split keeps empty parts, so "192.168..1" yields five parts and fails the count
            // check.
            string[] parts = text.Trim().Split(separators);
            if (parts.Length != count)
                return null;
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                // Values above 255 fail the byte range, e.g. "256". Under AllowHexSpecifier, "AA"
                // reads as 170 but a "0x" prefix is rejected.
                if (!byte.TryParse(parts[i], style, CultureInfo.InvariantCulture, out bytes[i]))
                    return null;
            }
            return bytes;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            _IP = ParseBytes(tBox_IP.Text, new char[] { '.' }, 4, NumberStyles.None);
            if (_IP == null)
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("IP地址格式错误，例如：192.168.1.100");
                else
                    Form_MessageBox.Show("Invalid IP address, for example: 192.168.1.100");
                return;
            }
            // Colons and dashes are both accepted, even mixed within one address.
            _MAC = ParseBytes(tBox_MAC.Text, new char[] { ':', '-' }, 6, NumberStyles.AllowHexSpecifier);
            if (_MAC == null)
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("MAC地址格式错误，例如：00:11:22:AA:BB:CC");
                else
                    Form_MessageBox.Show("Invalid MAC address, for example: 00:11:22:AA:BB:CC");
                return;
            }
            // Setting DialogResult closes the modal dialog, while the early returns above leave it
            // open for correction.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
