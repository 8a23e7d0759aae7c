/*
 * Fills three public fields from a dialog whose labels, shape choices and default name follow
 * GlobalSetting.language. Confirm validates the name, stores name, address and shape, then sets
 * DialogResult to OK; Cancel stores nothing, so callers should read the fields only after an OK
 * result.
 */
using System;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// Asks for a new button's name, address and shape. The index the caller will give the button
    /// makes the default name.
    /// </summary>
    public partial class Form_AddButton : Form
    {
        public string buttonName;
        public int buttonAdd;
        /// <summary>
        /// The shape as the value of AreaDeviceDXF.ButtonType (Circle -1, Rect 0).
        /// </summary>
        public int buttonType;

        /// <summary>
        /// The index only builds the default name, e.g. index 3 gives "Button3" or "按键3".
        /// </summary>
        public Form_AddButton(int index)
        {
            InitializeComponent();
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "添加按键";
                this.label_Name.Text = "名称";
                this.label_Add.Text = "地址";
                this.label_Type.Text = "形状";
                // Item order must match the index check in btn_OK_Click: round first, rectangle
                // second.
                this.cBox_Type.Items.AddRange(new object[] { "圆形", "矩形" });
                this.tBox_Name.Text = "按键" + index;
                this.btn_OK.Text = "确定";
                this.btn_Cancle.Text = "取消";
            }
            else
            {
                this.Text = "Add button";
                this.label_Name.Text = "Name";
                this.label_Add.Text = "Address";
                this.label_Type.Text = "Shape";
                this.cBox_Type.Items.AddRange(new object[] { "Round", "Rectangle" });
                this.tBox_Name.Text = "Button" + index;
                this.btn_OK.Text = "Confirm";
                this.btn_Cancle.Text = "Cancel";
            }
            // With a DropDownList style the user cannot clear this choice, so SelectedIndex stays
            // 0 or 1.
            this.cBox_Type.SelectedIndex = 0;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // A whitespace-only name is rejected and the dialog stays open, because DialogResult
            // is left unset.
            if (string.IsNullOrWhiteSpace(tBox_Name.Text))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("请输入按键名称");
                else
                    Form_MessageBox.Show("Please enter the button name");
                return;
            }
            buttonName = tBox_Name.Text.Trim();
            // The designer limits nUD_Add to 0 through 63.
            buttonAdd = (int)nUD_Add.Value;
            // The list order is round, then rectangle.
            buttonType = cBox_Type.SelectedIndex == 0 ? (int)AreaDeviceDXF.ButtonType.Circle : (int)AreaDeviceDXF.ButtonType.Rect;
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
