using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// Creates or edits an area: its names in English, simplified and traditional Chinese, its
    /// position among the areas, and its floor plan (a WMF drawing) with the DXF of its devices.
    /// On OK the WMF's bytes are in WMFdata and the DXF is copied into the tempFile folder under the
    /// exe folder, where LCDData.addArea reads it by the name kept in areaPro.Path_DXF.
    /// </summary>
    public partial class Form_AddArea : Form
    {
        LCDData.Area_Property _areaPro;
        public LCDData.Area_Property areaPro { get { return _areaPro; } }
        public byte itemIndex;
        public byte[] WMFdata;
        /// <summary>
        /// True when a new drawing or DXF was chosen, so the caller loads the plan (on a thread).
        /// </summary>
        public bool LoadBackgroud = false;

        string[] otherNames;
        string newWMFPath = string.Empty;   // WMF chosen in this dialog
        string newDXFPath = string.Empty;   // DXF chosen in this dialog

        /// <param name="isNew">true to create an area, false to edit one</param>
        /// <param name="total">number of areas besides the new one (create) or including this one (edit)</param>
        /// <param name="index">the area's position, from 0</param>
        /// <param name="otherNames">names the area may not take</param>
        public Form_AddArea(bool isNew, LCDData.Area_Property areaPro, byte total, byte index, string[] otherNames)
        {
            InitializeComponent();
            this._areaPro = areaPro;
            this.otherNames = otherNames;
            // A new area may also go after the last one.
            nUD_Index.Minimum = 1;
            nUD_Index.Maximum = isNew ? total + 1 : total;
            nUD_Index.Value = index + 1;

            tBox_Name.Text = _areaPro.AreaText;
            tBox_NameSIM.Text = _areaPro.AreaTextSIM;
            tBox_NameTRA.Text = _areaPro.AreaTextTRA;
            tBox_WMF.Text = _areaPro.WMFName;
            tBox_DXF.Text = _areaPro.Path_DXF;

            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = isNew ? "新建区域" : "编辑区域";
                this.label_Name.Text = "英文名称";
                this.label_NameSIM.Text = "简体中文名称";
                this.label_NameTRA.Text = "繁体中文名称";
                this.label_Index.Text = "位置";
                this.label_WMF.Text = "矢量图(WMF)";
                this.label_DXF.Text = "DXF文件";
                this.btn_OK.Text = "确定";
                this.btn_Cancle.Text = "取消";
            }
            else
            {
                this.Text = isNew ? "Create area" : "Edit area";
                this.label_Name.Text = "Name (English)";
                this.label_NameSIM.Text = "Name (Simplified)";
                this.label_NameTRA.Text = "Name (Traditional)";
                this.label_Index.Text = "Position";
                this.label_WMF.Text = "Drawing (WMF)";
                this.label_DXF.Text = "DXF file";
                this.btn_OK.Text = "Confirm";
                this.btn_Cancle.Text = "Cancel";
            }
        }

        private void btn_WMF_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "WMF|*.wmf";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                newWMFPath = ofd.FileName;
                tBox_WMF.Text = ofd.FileName;
            }
        }

        private void btn_DXF_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "DXF|*.dxf";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                newDXFPath = ofd.FileName;
                tBox_DXF.Text = ofd.FileName;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            bool chinese = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese;
            string name = tBox_Name.Text.Trim();
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(tBox_NameSIM.Text) || string.IsNullOrWhiteSpace(tBox_NameTRA.Text))
            {
                Form_MessageBox.Show(chinese ? "请输入区域名称" : "Please enter the area names");
                return;
            }
            if (otherNames.Contains(name))
            {
                Form_MessageBox.Show(chinese ? "区域名称已存在" : "The area name already exists");
                return;
            }

            // A plan needs both files. When only one is chosen anew, the other one kept must still
            // be there: the WMF where it was chosen, the DXF's copy in the tempFile folder.
            string folder = Path.Combine(Application.StartupPath, Form1.tempFile);
            string wmfPath = newWMFPath != string.Empty ? newWMFPath : _areaPro.WMFName;
            string dxfPath = newDXFPath != string.Empty ? newDXFPath : (string.IsNullOrWhiteSpace(_areaPro.Path_DXF) ? string.Empty : Path.Combine(folder, _areaPro.Path_DXF));
            LoadBackgroud = newWMFPath != string.Empty || newDXFPath != string.Empty;
            if (LoadBackgroud)
            {
                if (!File.Exists(wmfPath) || !File.Exists(dxfPath))
                {
                    Form_MessageBox.Show(chinese ? "请同时选择矢量图和DXF文件" : "Please choose both the drawing (WMF) and the DXF file");
                    return;
                }
                try
                {
                    WMFdata = File.ReadAllBytes(wmfPath);
                    if (newDXFPath != string.Empty)
                    {
                        // Each chosen DXF gets its own copy name, so choosing a file again counts
                        // as a change and one area's copy never replaces another's.
                        string dxfName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Path.GetFileName(newDXFPath);
                        Directory.CreateDirectory(folder);
                        File.Copy(newDXFPath, Path.Combine(folder, dxfName), true);
                        _areaPro.Path_DXF = dxfName;
                    }
                }
                catch (Exception ex)
                {
                    Form_MessageBox.Show((chinese ? "读取文件失败：" : "Failed to read the file: ") + ex.Message);
                    return;
                }
                _areaPro.WMFName = wmfPath;
            }

            _areaPro.AreaText = name;
            _areaPro.AreaTextSIM = tBox_NameSIM.Text.Trim();
            _areaPro.AreaTextTRA = tBox_NameTRA.Text.Trim();
            itemIndex = (byte)(nUD_Index.Value - 1);
            _areaPro.index = itemIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
