/*
 * Sets the dialog's texts in the constructor: the name from Form1.softwarename, and a caption,
 * version line and button text in the chosen language.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// Shows the program's name and the assembly version, as the main window's title does.
    /// </summary>
    public partial class Form_about : Form
    {
        public Form_about()
        {
            InitializeComponent();
            this.label_Name.Text = Form1.softwarename;
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "关于";
                this.label_Version.Text = "版本 V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
                this.btn_OK.Text = "确定";
            }
            else
            {
                this.Text = "About";
                this.label_Version.Text = "Version V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
                this.btn_OK.Text = "OK";
            }
        }
    }
}
