/*
 * Lets the user pick a color with transparency, either from named 15-color palettes read from a
 * JSON file beside the executable or from the system color dialog. On load the form reads the
 * palettes into color_list and fills the combo box. It then reselects the palette named in
 * colorValue.NameList and, if the stored color's RGB still matches the stored swatch, outlines
 * that swatch. The preview panel pan_ColorTemp holds the working color, and swatch clicks, the
 * color dialog and the transparency track bar each rewrite part of its ARGB value. OK copies the
 * preview into colorValue.Value, so the caller's input and the result both pass through the public
 * colorValue field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;

namespace LCD7Editor
{
    public class Form_IconColor : Form
    {
        /// <summary>
        /// One palette as read from the JSON file. The serializer maps its public fields to the
        /// members name and item. Item holds packed 32-bit ARGB integers, one per swatch, applied
        /// in order to pan_Color0 through pan_Color14.
        /// </summary>
        public struct color_struct_list
        {//颜色库项目
            public string name;
            public Int32[] item;
            /// <summary>
            /// Creates an empty name and 15 zero entries, one for each swatch panel.
            /// </summary>
            public color_struct_list(int i)
            {
                name = string.Empty;
                item = new Int32[15];
            }
        }
        /// <summary>
        /// Dialog input and output: NameList is the palette to reselect, SelectedColorItem is the
        /// last clicked swatch color, and Value is the chosen color including alpha.
        /// </summary>
        public struct color_struct
        {//颜色值
            public string NameList;
            public Color SelectedColorItem;
            public Color Value;
        }
        public color_struct colorValue;
        /// <summary>
        /// Relative path. LoadColorList resolves it against Application.StartupPath, so it does not
        /// depend on the working directory.
        /// </summary>
        private string colorFilePath = @"Icon_Templates\ColorFileList.JSON";//颜色库包文
        /// <summary>
        /// Replaced as a whole on each load. It is left empty when the file is missing or cannot be
        /// read.
        /// </summary>
        List<color_struct_list> color_list = new List<color_struct_list>(0);//颜色库文件（存储）
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keeps a copy of the caller's struct. A null or whitespace-only palette name becomes
        /// empty before it is stored.
        /// </summary>
        public Form_IconColor(color_struct value)
        {
            InitializeComponent();
            if (string.IsNullOrWhiteSpace(value.NameList)) value.NameList = string.Empty;//颜色库名字
            colorValue = value;
        }
        /// <summary>
        /// Both colors start as Color.Empty, which has alpha 0, so on load the track bar goes to
        /// 100 and the preview is fully transparent.
        /// </summary>
        public Form_IconColor()
        {
            InitializeComponent();

            colorValue = new color_struct();
            colorValue.NameList = string.Empty;
        }

        #region 窗口
        private void Form_IconColor_Load(object sender, EventArgs e)
        {
            initalUiText();

            // initalUI selects index 0, which overwrites NameList, so the stored name is kept first.
            // A stored palette name that is not in the file leaves the first palette shown and
            // NameList set to it.
            string nameList = colorValue.NameList;
            LoadColorList();
            initalUI();
            if (cBox_ColorList.Items.Contains(nameList))
            {
                cBox_ColorList.SelectedItem = nameList;
                // Alpha is left out of this test because the track bar may have changed it after
                // the swatch was clicked.
                if (colorValue.SelectedColorItem.R == colorValue.Value.R && colorValue.SelectedColorItem.G == colorValue.Value.G && colorValue.SelectedColorItem.B == colorValue.Value.B)
                {
                    for (int i = 0; i < pan_ColorAll.Controls.Count; i++)
                    {
                        ((Panel)pan_ColorAll.Controls[i]).BorderStyle = BorderStyle.None;
                        // Color equality here includes alpha. Panels are scanned in
                        // pan_ColorAll.Controls order, so if colors repeat, the first matching
                        // panel in that order is outlined.
                        if (pan_ColorAll.Controls[i].BackColor == colorValue.SelectedColorItem)
                        {//辨别选定了哪个颜色
                            ((Panel)pan_ColorAll.Controls[i]).BorderStyle = BorderStyle.Fixed3D;
                            // Panels before the match were cleared on the way. This clears the
                            // ones after it, since the break skips them in the outer loop.
                            for (int EnableI = i + 1; EnableI < pan_ColorAll.Controls.Count; EnableI++)
                            {
                                ((Panel)pan_ColorAll.Controls[EnableI]).BorderStyle = BorderStyle.None;
                            }
                            break;
                        }
                    }
                }
            }
            // Maps alpha 255..0 to transparency 0..100, e.g. A=200 gives 55/2.55=21.57, rounded to
            // 22. If the value changes, ValueChanged repaints the preview from the rounded value.
            trackBar_透明度.Value = (Int32)Math.Round((255 - colorValue.Value.A) / 2.55);//设置当前透明度数值
            // Overwrites what ValueChanged just produced so the preview keeps the exact stored
            // color. Without it, 22 would turn back into 255-round(56.1)=199 rather than 200.
            pan_ColorTemp.BackColor = Color.FromArgb(colorValue.Value.A, colorValue.Value.R, colorValue.Value.G, colorValue.Value.B);
            lbel_A.Text = trackBar_透明度.Value.ToString();
            lbel_R.Text = colorValue.Value.R.ToString();
            lbel_G.Text = colorValue.Value.G.ToString();
            lbel_B.Text = colorValue.Value.B.ToString();
        }
        private void initalUiText()
        {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "颜色库";
                label1.Text = "颜色库：";
                label8.Text = "透明度：";
                btn_OK.Text = "确定";
                btn_Cancle.Text = "取消";
            }
            else
            {
                this.Text = "color library";
                label1.Text = "color library";
                label8.Text = "Transparency";
                btn_OK.Text = "Confirm";
                btn_Cancle.Text = "Cancel";
            }
        }
        /// <summary>
        /// Must run after LoadColorList. Selecting index 0 fires SelectedIndexChanged, which paints
        /// palette 0 and sets NameList. All 15 swatches share one click handler that finds the
        /// clicked panel through sender. Each call adds another subscription, and Load calls it
        /// once.
        /// </summary>
        private void initalUI()
        {
            cBox_ColorList.Items.Clear();
            for (int i = 0; i < color_list.Count; i++)
            {
                cBox_ColorList.Items.Add(color_list[i].name);
            }
            if (cBox_ColorList.Items.Count > 0)
            {
                cBox_ColorList.SelectedIndex = 0;
            }
            pan_Color0.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color1.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color2.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color3.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color4.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color5.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color6.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color7.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color8.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color9.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color10.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color11.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color12.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color13.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
            pan_Color14.MouseClick += new MouseEventHandler(pan_Color_MouseClick);
        }
        #endregion

        #region 颜色库
        private void LoadColorList()
        {
            try
            {
                string colorDataFilePath = System.IO.Path.Combine(Application.StartupPath, colorFilePath);
                if (File.Exists(colorDataFilePath))
                {
                    // Reads the whole file as UTF-8 text and re-encodes it into a memory stream
                    // for the serializer.
                    StreamReader sr_read = new StreamReader(colorDataFilePath, Encoding.UTF8);
                    string str_readAll = sr_read.ReadToEnd();
                    sr_read.Close();

                    using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(str_readAll)))
                    {
                        // Expects a JSON array of objects with name and item members. Any read or
                        // parse failure lands in the catch below.
                        DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(List<color_struct_list>));
                        color_list = (List<color_struct_list>)json.ReadObject(ms);
                    }
                }
                else
                {
                    // The combo box then stays empty, no selection event fires, and the swatches
                    // keep their designer white.
                    color_list = new List<color_struct_list>(0);
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("找不到颜色库相关文件。");
                    else
                        Form_MessageBox.Show("Cannot find color library related files.");
                }
            }
            catch
            {
                // Every exception gets the same fallback: no palettes and a corrupt-file message.
                color_list = new List<color_struct_list>(0);
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("颜色库相关文件已损坏。");
                else
                    Form_MessageBox.Show("Color library related files are corrupt.");

            }
        }
        /// <summary>
        /// Repaints the 15 swatches from the chosen palette and records its name in
        /// colorValue.NameList.
        /// </summary>
        private void cBox_ColorList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected: the name is cleared and every swatch becomes
            // fully transparent white.
            if (cBox_ColorList.SelectedIndex == -1)
            {
                colorValue.NameList = string.Empty;

                pan_Color0.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color1.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color2.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color3.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color4.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color5.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color6.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color7.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color8.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color9.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color10.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color11.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color12.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color13.BackColor = Color.FromArgb(0, 255, 255, 255);
                pan_Color14.BackColor = Color.FromArgb(0, 255, 255, 255);
            }
            else
            {
                // The loop has no break, so with duplicate names the last matching palette is
                // shown. Each palette's item array needs at least 15 entries, or indexing below
                // throws.
                for (int i = 0; i < color_list.Count; i++)
                {
                    if (color_list[i].name == cBox_ColorList.SelectedItem.ToString())
                    {
                        colorValue.NameList = color_list[i].name;
                        // FromArgb(int) takes alpha from the top byte, then red, green and blue;
                        // e.g. -16777216 (0xFF000000) is opaque black.
                        pan_Color0.BackColor = Color.FromArgb(color_list[i].item[0]);
                        pan_Color1.BackColor = Color.FromArgb(color_list[i].item[1]);
                        pan_Color2.BackColor = Color.FromArgb(color_list[i].item[2]);
                        pan_Color3.BackColor = Color.FromArgb(color_list[i].item[3]);
                        pan_Color4.BackColor = Color.FromArgb(color_list[i].item[4]);
                        pan_Color5.BackColor = Color.FromArgb(color_list[i].item[5]);
                        pan_Color6.BackColor = Color.FromArgb(color_list[i].item[6]);
                        pan_Color7.BackColor = Color.FromArgb(color_list[i].item[7]);
                        pan_Color8.BackColor = Color.FromArgb(color_list[i].item[8]);
                        pan_Color9.BackColor = Color.FromArgb(color_list[i].item[9]);
                        pan_Color10.BackColor = Color.FromArgb(color_list[i].item[10]);
                        pan_Color11.BackColor = Color.FromArgb(color_list[i].item[11]);
                        pan_Color12.BackColor = Color.FromArgb(color_list[i].item[12]);
                        pan_Color13.BackColor = Color.FromArgb(color_list[i].item[13]);
                        pan_Color14.BackColor = Color.FromArgb(color_list[i].item[14]);
                    }
                }
            }
        }

        private void pan_Color_MouseClick(object sender, MouseEventArgs e)
        {//设置临时颜色值及标记
            Panel pan = sender as Panel;
            // Copies the swatch's full ARGB, including its own alpha.
            pan_ColorTemp.BackColor = pan.BackColor;

            colorValue.SelectedColorItem = pan.BackColor;
            // If the value changes, ValueChanged recomputes the preview alpha from the rounded
            // percent, so a swatch alpha of 200 shows as 199.
            trackBar_透明度.Value = (Int32)Math.Round(((255 - (pan_ColorTemp.BackColor.A)) / 2.55));
            lbel_A.Text = trackBar_透明度.Value.ToString();
            lbel_R.Text = pan_ColorTemp.BackColor.R.ToString();
            lbel_G.Text = pan_ColorTemp.BackColor.G.ToString();
            lbel_B.Text = pan_ColorTemp.BackColor.B.ToString();

            // The cast assumes pan_ColorAll contains only Panels. The clicked swatch is then
            // raised above the rest.
            for (int i = 0; i < pan_ColorAll.Controls.Count; i++)
            {
                ((Panel)pan_ColorAll.Controls[i]).BorderStyle = BorderStyle.FixedSingle;
            }
            pan.BorderStyle = BorderStyle.Fixed3D;
        }
        #endregion

        #region 透明度

        /// <summary>
        /// Turns the transparency percent back into alpha: 0 gives 255, 25 gives
        /// 255-round(63.75)=191, and 100 gives 0.
        /// </summary>
        private void trackBar_透明度_ValueChanged(object sender, EventArgs e)
        {
            int value = 255 - (Int32)Math.Round(trackBar_透明度.Value * 2.55);
            // Keeps alpha within 0..255, the range Color.FromArgb accepts.
            value = (value < 0) ? 0 : (value > 255) ? 255 : value;
            // Only alpha changes here; the preview keeps its red, green and blue.
            pan_ColorTemp.BackColor = Color.FromArgb(value, pan_ColorTemp.BackColor.R, pan_ColorTemp.BackColor.G, pan_ColorTemp.BackColor.B);
            lbel_A.Text = trackBar_透明度.Value.ToString();
        }

        /// <summary>
        /// The preset buttons work through ValueChanged, e.g. 75 gives 255-round(191.25)=64.
        /// </summary>
        private void button_25_Click(object sender, EventArgs e)
        {
            trackBar_透明度.Value = 25;
        }

        private void button_50_Click(object sender, EventArgs e)
        {
            trackBar_透明度.Value = 50;
        }

        private void button_75_Click(object sender, EventArgs e)
        {
            trackBar_透明度.Value = 75;
        }

        #endregion

        #region 确定取消类

        /// <summary>
        /// The dialog starts from the preview color. On OK only RGB is replaced and the alpha is
        /// kept, so lbel_A stays as it was. SelectedColorItem is not updated, so on a later load a
        /// swatch is outlined only if the RGB still matches it.
        /// </summary>
        private void pan_ColorTemp_MouseClick(object sender, MouseEventArgs e)
        {
            colorDialog1.Color = pan_ColorTemp.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lbel_R.Text = colorDialog1.Color.R.ToString();
                lbel_G.Text = colorDialog1.Color.G.ToString();
                lbel_B.Text = colorDialog1.Color.B.ToString();

                pan_ColorTemp.BackColor = Color.FromArgb(pan_ColorTemp.BackColor.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);
            }
        }

        /// <summary>
        /// The result is the preview's full ARGB. Setting DialogResult closes a form that was shown
        /// modally.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            colorValue.Value = pan_ColorTemp.BackColor;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Value keeps its earlier color, though palette selection and swatch clicks may already
        /// have changed NameList and SelectedColorItem.
        /// </summary>
        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// Disposes the components container when disposing is requested, then the base form and
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_IconColor));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.lbel_A = new System.Windows.Forms.Label();
            this.lbel_R = new System.Windows.Forms.Label();
            this.lbel_G = new System.Windows.Forms.Label();
            this.lbel_B = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.pan_ColorAll = new System.Windows.Forms.Panel();
            this.pan_Color14 = new System.Windows.Forms.Panel();
            this.pan_Color9 = new System.Windows.Forms.Panel();
            this.pan_Color11 = new System.Windows.Forms.Panel();
            this.pan_Color4 = new System.Windows.Forms.Panel();
            this.pan_Color12 = new System.Windows.Forms.Panel();
            this.pan_Color6 = new System.Windows.Forms.Panel();
            this.pan_Color13 = new System.Windows.Forms.Panel();
            this.pan_Color1 = new System.Windows.Forms.Panel();
            this.pan_Color10 = new System.Windows.Forms.Panel();
            this.pan_Color7 = new System.Windows.Forms.Panel();
            this.pan_Color2 = new System.Windows.Forms.Panel();
            this.pan_Color8 = new System.Windows.Forms.Panel();
            this.pan_Color3 = new System.Windows.Forms.Panel();
            this.pan_Color5 = new System.Windows.Forms.Panel();
            this.pan_Color0 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.trackBar_透明度 = new System.Windows.Forms.TrackBar();
            this.pan_ColorTemp = new System.Windows.Forms.Panel();
            this.button_50 = new System.Windows.Forms.Button();
            this.button_75 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.button_25 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.cBox_ColorList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel20.SuspendLayout();
            this.panel19.SuspendLayout();
            this.pan_ColorAll.SuspendLayout();
            this.panel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_透明度)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(433, 371);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(539, 371);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 17;
            this.label4.Text = "label4";
            // 
            // panel20
            // 
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Controls.Add(this.btn_Cancle);
            this.panel20.Controls.Add(this.lbel_A);
            this.panel20.Controls.Add(this.lbel_R);
            this.panel20.Controls.Add(this.lbel_G);
            this.panel20.Controls.Add(this.lbel_B);
            this.panel20.Controls.Add(this.panel19);
            this.panel20.Controls.Add(this.label2);
            this.panel20.Controls.Add(this.label5);
            this.panel20.Controls.Add(this.label6);
            this.panel20.Controls.Add(this.label7);
            this.panel20.Controls.Add(this.btn_OK);
            this.panel20.Controls.Add(this.cBox_ColorList);
            this.panel20.Controls.Add(this.label1);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(422, 418);
            this.panel20.TabIndex = 44;
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(311, 347);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancle.TabIndex = 56;
            this.btn_Cancle.Text = "取消";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            // 
            // lbel_A
            // 
            this.lbel_A.AutoSize = true;
            this.lbel_A.Location = new System.Drawing.Point(40, 329);
            this.lbel_A.Name = "lbel_A";
            this.lbel_A.Size = new System.Drawing.Size(11, 12);
            this.lbel_A.TabIndex = 55;
            this.lbel_A.Text = "0";
            // 
            // lbel_R
            // 
            this.lbel_R.AutoSize = true;
            this.lbel_R.Location = new System.Drawing.Point(76, 329);
            this.lbel_R.Name = "lbel_R";
            this.lbel_R.Size = new System.Drawing.Size(11, 12);
            this.lbel_R.TabIndex = 52;
            this.lbel_R.Text = "0";
            // 
            // lbel_G
            // 
            this.lbel_G.AutoSize = true;
            this.lbel_G.Location = new System.Drawing.Point(118, 329);
            this.lbel_G.Name = "lbel_G";
            this.lbel_G.Size = new System.Drawing.Size(11, 12);
            this.lbel_G.TabIndex = 53;
            this.lbel_G.Text = "0";
            // 
            // lbel_B
            // 
            this.lbel_B.AutoSize = true;
            this.lbel_B.Location = new System.Drawing.Point(162, 329);
            this.lbel_B.Name = "lbel_B";
            this.lbel_B.Size = new System.Drawing.Size(11, 12);
            this.lbel_B.TabIndex = 54;
            this.lbel_B.Text = "0";
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.pan_ColorAll);
            this.panel19.Controls.Add(this.panel18);
            this.panel19.Location = new System.Drawing.Point(20, 43);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(368, 274);
            this.panel19.TabIndex = 51;
            // 
            // pan_ColorAll
            // 
            this.pan_ColorAll.BackColor = System.Drawing.Color.White;
            this.pan_ColorAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_ColorAll.Controls.Add(this.pan_Color14);
            this.pan_ColorAll.Controls.Add(this.pan_Color9);
            this.pan_ColorAll.Controls.Add(this.pan_Color11);
            this.pan_ColorAll.Controls.Add(this.pan_Color4);
            this.pan_ColorAll.Controls.Add(this.pan_Color12);
            this.pan_ColorAll.Controls.Add(this.pan_Color6);
            this.pan_ColorAll.Controls.Add(this.pan_Color13);
            this.pan_ColorAll.Controls.Add(this.pan_Color1);
            this.pan_ColorAll.Controls.Add(this.pan_Color10);
            this.pan_ColorAll.Controls.Add(this.pan_Color7);
            this.pan_ColorAll.Controls.Add(this.pan_Color2);
            this.pan_ColorAll.Controls.Add(this.pan_Color8);
            this.pan_ColorAll.Controls.Add(this.pan_Color3);
            this.pan_ColorAll.Controls.Add(this.pan_Color5);
            this.pan_ColorAll.Controls.Add(this.pan_Color0);
            this.pan_ColorAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_ColorAll.Location = new System.Drawing.Point(0, 0);
            this.pan_ColorAll.Name = "pan_ColorAll";
            this.pan_ColorAll.Size = new System.Drawing.Size(366, 191);
            this.pan_ColorAll.TabIndex = 3;
            // 
            // pan_Color14
            // 
            this.pan_Color14.BackColor = System.Drawing.Color.White;
            this.pan_Color14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color14.Location = new System.Drawing.Point(289, 139);
            this.pan_Color14.Name = "pan_Color14";
            this.pan_Color14.Size = new System.Drawing.Size(55, 45);
            this.pan_Color14.TabIndex = 16;
            // 
            // pan_Color9
            // 
            this.pan_Color9.BackColor = System.Drawing.Color.White;
            this.pan_Color9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color9.Location = new System.Drawing.Point(289, 75);
            this.pan_Color9.Name = "pan_Color9";
            this.pan_Color9.Size = new System.Drawing.Size(55, 45);
            this.pan_Color9.TabIndex = 11;
            // 
            // pan_Color11
            // 
            this.pan_Color11.BackColor = System.Drawing.Color.White;
            this.pan_Color11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color11.Location = new System.Drawing.Point(82, 139);
            this.pan_Color11.Name = "pan_Color11";
            this.pan_Color11.Size = new System.Drawing.Size(55, 45);
            this.pan_Color11.TabIndex = 13;
            // 
            // pan_Color4
            // 
            this.pan_Color4.BackColor = System.Drawing.Color.White;
            this.pan_Color4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color4.Location = new System.Drawing.Point(289, 12);
            this.pan_Color4.Name = "pan_Color4";
            this.pan_Color4.Size = new System.Drawing.Size(55, 45);
            this.pan_Color4.TabIndex = 6;
            // 
            // pan_Color12
            // 
            this.pan_Color12.BackColor = System.Drawing.Color.White;
            this.pan_Color12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color12.Location = new System.Drawing.Point(151, 139);
            this.pan_Color12.Name = "pan_Color12";
            this.pan_Color12.Size = new System.Drawing.Size(55, 45);
            this.pan_Color12.TabIndex = 14;
            // 
            // pan_Color6
            // 
            this.pan_Color6.BackColor = System.Drawing.Color.White;
            this.pan_Color6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color6.Location = new System.Drawing.Point(82, 75);
            this.pan_Color6.Name = "pan_Color6";
            this.pan_Color6.Size = new System.Drawing.Size(55, 45);
            this.pan_Color6.TabIndex = 8;
            // 
            // pan_Color13
            // 
            this.pan_Color13.BackColor = System.Drawing.Color.White;
            this.pan_Color13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color13.Location = new System.Drawing.Point(220, 139);
            this.pan_Color13.Name = "pan_Color13";
            this.pan_Color13.Size = new System.Drawing.Size(55, 45);
            this.pan_Color13.TabIndex = 15;
            // 
            // pan_Color1
            // 
            this.pan_Color1.BackColor = System.Drawing.Color.White;
            this.pan_Color1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color1.Location = new System.Drawing.Point(82, 12);
            this.pan_Color1.Name = "pan_Color1";
            this.pan_Color1.Size = new System.Drawing.Size(55, 45);
            this.pan_Color1.TabIndex = 5;
            // 
            // pan_Color10
            // 
            this.pan_Color10.BackColor = System.Drawing.Color.White;
            this.pan_Color10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color10.Location = new System.Drawing.Point(13, 139);
            this.pan_Color10.Name = "pan_Color10";
            this.pan_Color10.Size = new System.Drawing.Size(55, 45);
            this.pan_Color10.TabIndex = 12;
            // 
            // pan_Color7
            // 
            this.pan_Color7.BackColor = System.Drawing.Color.White;
            this.pan_Color7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color7.Location = new System.Drawing.Point(151, 75);
            this.pan_Color7.Name = "pan_Color7";
            this.pan_Color7.Size = new System.Drawing.Size(55, 45);
            this.pan_Color7.TabIndex = 9;
            // 
            // pan_Color2
            // 
            this.pan_Color2.BackColor = System.Drawing.Color.White;
            this.pan_Color2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color2.Location = new System.Drawing.Point(151, 12);
            this.pan_Color2.Name = "pan_Color2";
            this.pan_Color2.Size = new System.Drawing.Size(55, 45);
            this.pan_Color2.TabIndex = 5;
            // 
            // pan_Color8
            // 
            this.pan_Color8.BackColor = System.Drawing.Color.White;
            this.pan_Color8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color8.Location = new System.Drawing.Point(220, 75);
            this.pan_Color8.Name = "pan_Color8";
            this.pan_Color8.Size = new System.Drawing.Size(55, 45);
            this.pan_Color8.TabIndex = 10;
            // 
            // pan_Color3
            // 
            this.pan_Color3.BackColor = System.Drawing.Color.White;
            this.pan_Color3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color3.Location = new System.Drawing.Point(220, 12);
            this.pan_Color3.Name = "pan_Color3";
            this.pan_Color3.Size = new System.Drawing.Size(55, 45);
            this.pan_Color3.TabIndex = 5;
            // 
            // pan_Color5
            // 
            this.pan_Color5.BackColor = System.Drawing.Color.White;
            this.pan_Color5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color5.Location = new System.Drawing.Point(13, 75);
            this.pan_Color5.Name = "pan_Color5";
            this.pan_Color5.Size = new System.Drawing.Size(55, 45);
            this.pan_Color5.TabIndex = 7;
            // 
            // pan_Color0
            // 
            this.pan_Color0.BackColor = System.Drawing.Color.White;
            this.pan_Color0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color0.Location = new System.Drawing.Point(13, 12);
            this.pan_Color0.Name = "pan_Color0";
            this.pan_Color0.Size = new System.Drawing.Size(55, 45);
            this.pan_Color0.TabIndex = 4;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.White;
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel18.Controls.Add(this.trackBar_透明度);
            this.panel18.Controls.Add(this.pan_ColorTemp);
            this.panel18.Controls.Add(this.button_50);
            this.panel18.Controls.Add(this.button_75);
            this.panel18.Controls.Add(this.label8);
            this.panel18.Controls.Add(this.button_25);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 196);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(366, 76);
            this.panel18.TabIndex = 20;
            // 
            // trackBar_透明度
            // 
            this.trackBar_透明度.AutoSize = false;
            this.trackBar_透明度.Location = new System.Drawing.Point(149, 3);
            this.trackBar_透明度.Maximum = 100;
            this.trackBar_透明度.Name = "trackBar_透明度";
            this.trackBar_透明度.Size = new System.Drawing.Size(191, 23);
            this.trackBar_透明度.TabIndex = 29;
            this.trackBar_透明度.ValueChanged += new System.EventHandler(this.trackBar_透明度_ValueChanged);
            // 
            // pan_ColorTemp
            // 
            this.pan_ColorTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_ColorTemp.Location = new System.Drawing.Point(13, 7);
            this.pan_ColorTemp.Name = "pan_ColorTemp";
            this.pan_ColorTemp.Size = new System.Drawing.Size(56, 48);
            this.pan_ColorTemp.TabIndex = 13;
            this.pan_ColorTemp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pan_ColorTemp_MouseClick);
            // 
            // button_50
            // 
            this.button_50.Location = new System.Drawing.Point(215, 32);
            this.button_50.Name = "button_50";
            this.button_50.Size = new System.Drawing.Size(40, 23);
            this.button_50.TabIndex = 33;
            this.button_50.Text = "50%";
            this.button_50.UseVisualStyleBackColor = true;
            this.button_50.Click += new System.EventHandler(this.button_50_Click);
            // 
            // button_75
            // 
            this.button_75.Location = new System.Drawing.Point(262, 32);
            this.button_75.Name = "button_75";
            this.button_75.Size = new System.Drawing.Size(40, 23);
            this.button_75.TabIndex = 32;
            this.button_75.Text = "75%";
            this.button_75.UseVisualStyleBackColor = true;
            this.button_75.Click += new System.EventHandler(this.button_75_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(75, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "透明度：";
            // 
            // button_25
            // 
            this.button_25.Location = new System.Drawing.Point(169, 31);
            this.button_25.Name = "button_25";
            this.button_25.Size = new System.Drawing.Size(40, 23);
            this.button_25.TabIndex = 31;
            this.button_25.Text = "25%";
            this.button_25.UseVisualStyleBackColor = true;
            this.button_25.Click += new System.EventHandler(this.button_25_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 329);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 50;
            this.label2.Text = "A:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(63, 329);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 47;
            this.label5.Text = "R:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(105, 329);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 48;
            this.label6.Text = "G:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(149, 329);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 49;
            this.label7.Text = "B:";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(222, 347);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 46;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // cBox_ColorList
            // 
            this.cBox_ColorList.FormattingEnabled = true;
            this.cBox_ColorList.Location = new System.Drawing.Point(104, 8);
            this.cBox_ColorList.Name = "cBox_ColorList";
            this.cBox_ColorList.Size = new System.Drawing.Size(283, 20);
            this.cBox_ColorList.TabIndex = 45;
            this.cBox_ColorList.SelectedIndexChanged += new System.EventHandler(this.cBox_ColorList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 44;
            this.label1.Text = "颜色库：";
            // 
            // Form_IconColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(422, 418);
            this.Controls.Add(this.panel20);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(422, 418);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(422, 418);
            this.Name = "Form_IconColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "颜色库";
            this.Load += new System.EventHandler(this.Form_IconColor_Load);
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.pan_ColorAll.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_透明度)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Button btn_Cancle;
        private System.Windows.Forms.Label lbel_A;
        private System.Windows.Forms.Label lbel_R;
        private System.Windows.Forms.Label lbel_G;
        private System.Windows.Forms.Label lbel_B;
        private System.Windows.Forms.Panel panel19;
        /// <summary>
        /// Holds the 15 swatch panels, added starting with pan_Color14, so Controls index order
        /// differs from the swatch numbers.
        /// </summary>
        private System.Windows.Forms.Panel pan_ColorAll;
        private System.Windows.Forms.Panel pan_Color14;
        private System.Windows.Forms.Panel pan_Color9;
        private System.Windows.Forms.Panel pan_Color11;
        private System.Windows.Forms.Panel pan_Color4;
        private System.Windows.Forms.Panel pan_Color12;
        private System.Windows.Forms.Panel pan_Color6;
        private System.Windows.Forms.Panel pan_Color13;
        private System.Windows.Forms.Panel pan_Color1;
        private System.Windows.Forms.Panel pan_Color10;
        private System.Windows.Forms.Panel pan_Color7;
        private System.Windows.Forms.Panel pan_Color2;
        private System.Windows.Forms.Panel pan_Color8;
        private System.Windows.Forms.Panel pan_Color3;
        private System.Windows.Forms.Panel pan_Color5;
        private System.Windows.Forms.Panel pan_Color0;
        private System.Windows.Forms.Panel panel18;
        /// <summary>
        /// Range 0..100 is the transparency percent, where 0 is opaque.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar_透明度;
        /// <summary>
        /// Its BackColor is the working color that OK returns.
        /// </summary>
        private System.Windows.Forms.Panel pan_ColorTemp;
        private System.Windows.Forms.Button button_50;
        private System.Windows.Forms.Button button_75;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button_25;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.ComboBox cBox_ColorList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
