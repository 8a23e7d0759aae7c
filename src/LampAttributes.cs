/*
 * Edits a one-byte attribute mask through six check boxes. The constructor stores the incoming
 * mask, and the Load handler sets each box from its bit. OK packs the boxes back into a byte,
 * which selectlampattributes exposes, then closes the dialog with an OK result.
 */
using System;
using System.Windows.Forms;

namespace LCD7Editor
{
    public partial class LampAttributes : Form
    {
        public LampAttributes( byte Value)
        {
            InitializeComponent();
            inputValue = Value;
        }

        private void LampAttributes_Load(object sender, EventArgs e)
        {
            // Bits used: 0x01 type, 0x02 address, 0x04 level, 0x08 colour temperature, 0x10 error
            // and 0x20 name; 0x40 and 0x80 are ignored.
            if ((inputValue & 0x01) == 0x01)
                checkBox_Type.Checked = true;
            else
                checkBox_Type.Checked = false;
            if ((inputValue & 0x02) == 0x02)
                checkBox_Address.Checked = true;
            else
                checkBox_Address.Checked = false;
            if ((inputValue & 0x04) == 0x04)
                checkBox_Level.Checked = true;
            else
                checkBox_Level.Checked = false;
            if ((inputValue & 0x08) == 0x08)
                checkBox_ColourTemperature.Checked = true;
            else
                checkBox_ColourTemperature.Checked = false;
            if ((inputValue & 0x10) == 0x10)
                checkBox_Error.Checked = true;
            else
                checkBox_Error.Checked = false;
            if ((inputValue & 0x20) == 0x20)
                checkBox_Name.Checked = true;
            else
                checkBox_Name.Checked = false;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Each flag is a distinct bit, so the sum acts as a bitwise OR. For example, Type,
            // Address and Name give 0x01+0x02+0x20 = 0x23.
            returnValue = (byte)((checkBox_Name.Checked ? 0x20 : 0x00)
                + (checkBox_Error.Checked ? 0x10 : 0x00)
                + (checkBox_ColourTemperature.Checked ? 0x08 : 0x00)
                + (checkBox_Level.Checked ? 0x04 : 0x00)
                + (checkBox_Address.Checked ? 0x02 : 0x00)
                + (checkBox_Type.Checked ? 0x01 : 0x00));
            DialogResult = DialogResult.OK;
        }

        private void button_Cancle_Click(object sender, EventArgs e)
        {
            // Cancel leaves returnValue untouched, which is 0 if OK was never pressed.
            DialogResult = DialogResult.Cancel;
        }
    }
}
