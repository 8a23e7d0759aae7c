using System;
using System.Drawing;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// Arranges and renames the buttons of one panel. The buttons are dragged on a canvas of 4 x 4
    /// button sizes, the panel size the group images are drawn at; the names are edited in the list.
    /// On OK buttonName and buttonLoc hold the results in the order the buttons were given.
    /// </summary>
    public partial class Form_buttonLoctionEditor : Form
    {
        public string[] buttonName;
        public Point[] buttonLoc;

        Bitmap[] images;
        Size buttonSize;
        int selected = -1;   // button being dragged or chosen in the list
        Point dragOffset;    // mouse position inside the dragged button
        bool dragging = false;

        public Form_buttonLoctionEditor(string[] names, Point[] locations, Bitmap[] images, Size buttonSize)
        {
            InitializeComponent();
            this.buttonName = (string[])names.Clone();
            this.buttonLoc = (Point[])locations.Clone();
            this.images = images;
            this.buttonSize = buttonSize;
            pBox_Canvas.ClientSize = new Size(buttonSize.Width * 4, buttonSize.Height * 4);

            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "按键布局";
                this.Col_Index.HeaderText = "序号";
                this.Col_Name.HeaderText = "名称";
                this.btn_OK.Text = "确定";
                this.btn_Cancle.Text = "取消";
            }
            else
            {
                this.Text = "Button layout";
                this.Col_Index.HeaderText = "No.";
                this.Col_Name.HeaderText = "Name";
                this.btn_OK.Text = "Confirm";
                this.btn_Cancle.Text = "Cancel";
            }
            for (int i = 0; i < buttonName.Length; i++)
            {
                dGView_Names.Rows.Add((i + 1).ToString(), buttonName[i]);
            }
        }

        private void pBox_Canvas_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < images.Length; i++)
            {
                e.Graphics.DrawImage(images[i], new Rectangle(buttonLoc[i], buttonSize));
            }
            if (selected >= 0)
            {
                e.Graphics.DrawRectangle(Pens.Blue, new Rectangle(buttonLoc[selected], new Size(buttonSize.Width - 1, buttonSize.Height - 1)));
            }
        }

        private void pBox_Canvas_MouseDown(object sender, MouseEventArgs e)
        {
            // The last button drawn is on top, so the search runs backwards.
            for (int i = buttonLoc.Length - 1; i >= 0; i--)
            {
                if (new Rectangle(buttonLoc[i], buttonSize).Contains(e.Location))
                {
                    selected = i;
                    dragOffset = new Point(e.X - buttonLoc[i].X, e.Y - buttonLoc[i].Y);
                    dragging = true;
                    dGView_Names.CurrentCell = dGView_Names.Rows[i].Cells[Col_Name.Index];
                    pBox_Canvas.Invalidate();
                    return;
                }
            }
        }

        private void pBox_Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging) return;
            // The button stays whole inside the panel.
            int x = Math.Max(0, Math.Min(pBox_Canvas.ClientSize.Width - buttonSize.Width, e.X - dragOffset.X));
            int y = Math.Max(0, Math.Min(pBox_Canvas.ClientSize.Height - buttonSize.Height, e.Y - dragOffset.Y));
            buttonLoc[selected] = new Point(x, y);
            pBox_Canvas.Invalidate();
        }

        private void pBox_Canvas_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void dGView_Names_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dGView_Names.CurrentCell == null) return;
            selected = dGView_Names.CurrentCell.RowIndex;
            pBox_Canvas.Invalidate();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            dGView_Names.EndEdit();
            for (int i = 0; i < buttonName.Length; i++)
            {
                object name = dGView_Names.Rows[i].Cells[Col_Name.Index].Value;
                buttonName[i] = name == null ? string.Empty : name.ToString();
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
