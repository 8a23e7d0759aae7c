using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// 选择网关的窗口：列出Class_Gateway中的网关，勾选后确定
    /// </summary>
    public partial class Form_GatewayList : Form
    {
        /// <summary>
        /// The Class_Gateway keys (gateway IDs) checked when OK was pressed, in list order.
        /// </summary>
        public List<int> selectedGateway = new List<int>();

        // The Class_Gateway key behind each line of the list, in the same order.
        private List<int> gatewayKeys = new List<int>();

        /// <summary>
        /// selected holds the keys checked when the window opens; keys no longer in the list are
        /// ignored.
        /// </summary>
        public Form_GatewayList(int[] selected)
        {
            InitializeComponent();
            selectedGateway = new List<int>(selected);
        }

        private void Form_GatewayList_Load(object sender, EventArgs e)
        {
            initalUiText();

            // Gateways are listed by their per-type index, as in the gateway settings window.
            cLBox_Gateway.Items.Clear();
            gatewayKeys = Class_Gateway.gateway.Keys.OrderBy(k => Class_Gateway.gateway[k].index).ToList();
            foreach (int key in gatewayKeys)
            {
                Class_Gateway.Gateway_Struct gw = Class_Gateway.gateway[key];
                string typeText = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ? Class_Gateway.GateWayTypeName_Enum2UIChinese[gw.type] : Class_Gateway.GateWayTypeName_Enum2UIEnglish[gw.type];
                cLBox_Gateway.Items.Add(gw.index + "-" + gw.name + "  (" + typeText + ")", selectedGateway.Contains(key));
            }
        }

        private void initalUiText()
        {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "选择网关";
                this.label1.Text = "网关：";
                this.btn_OK.Text = "确定";
                this.btn_Cancle.Text = "取消";
            }
            else
            {
                this.Text = "Select gateways";
                this.label1.Text = "Gateways:";
                this.btn_OK.Text = "Confirm";
                this.btn_Cancle.Text = "Cancel";
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            selectedGateway = new List<int>();
            for (int i = 0; i < cLBox_Gateway.Items.Count; i++)
            {
                if (cLBox_Gateway.GetItemChecked(i))
                    selectedGateway.Add(gatewayKeys[i]);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
