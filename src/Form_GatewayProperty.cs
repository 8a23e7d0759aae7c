using System;
using System.Linq;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// 网关属性窗口：新增或编辑一个网关
    /// </summary>
    public partial class Form_GatewayProperty : Form
    {
        /// <summary>
        /// The gateway being edited. An ID of -1 marks a new one, which OK adds through
        /// AddGateway; any other ID is changed in place through ChangeGateway.
        /// </summary>
        private Class_Gateway.Gateway_Struct _gateway;

        public Form_GatewayProperty(Class_Gateway.Gateway_Struct gw)
        {
            InitializeComponent();
            _gateway = gw;
        }

        private void Form_GatewayProperty_Load(object sender, EventArgs e)
        {
            this.initalUiText();
            // The list shows every type, so 485 and Bluetooth are refused by Class_Gateway with
            // its own message. UI2Enum maps the chosen text back.
            cBox_Type.Items.Clear();
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                cBox_Type.Items.AddRange(Class_Gateway.GateWayTypeName_Enum2UIChinese.Values.ToArray<string>());
                cBox_Type.SelectedItem = Class_Gateway.GateWayTypeName_Enum2UIChinese[_gateway.type];
            }
            else
            {
                cBox_Type.Items.AddRange(Class_Gateway.GateWayTypeName_Enum2UIEnglish.Values.ToArray<string>());
                cBox_Type.SelectedItem = Class_Gateway.GateWayTypeName_Enum2UIEnglish[_gateway.type];
            }
            tBox_Name.Text = _gateway.name;
            tBox_Address.Text = _gateway.address;
            tBox_Remarks.Text = _gateway.remarks;
        }

        private void initalUiText()
        {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "网关属性";
                this.lab_Name.Text = "名字";
                this.lab_Type.Text = "类型";
                this.lab_Address.Text = "地址";
                this.lab_Remarks.Text = "备注";
                this.btn_OK.Text = "确定";
                this.btn_Cancle.Text = "取消";
            }
            else
            {
                this.Text = "Gateway properties";
                this.lab_Name.Text = "Name";
                this.lab_Type.Text = "Type";
                this.lab_Address.Text = "Address";
                this.lab_Remarks.Text = "Note";
                this.btn_OK.Text = "Confirm";
                this.btn_Cancle.Text = "Cancel";
            }
        }

        /// <summary>
        /// A blank name, a name another gateway has, or a DALI WIFI address that is not
        /// "a.b.c.d:port" keeps the dialog open. So does a refusal by Class_Gateway, whose message
        /// is shown. Only a stored gateway closes it with OK.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            Class_Gateway.Gateway_Struct gw = _gateway;
            gw.name = tBox_Name.Text.Trim();
            gw.address = tBox_Address.Text.Trim();
            gw.remarks = tBox_Remarks.Text;
            gw.type = cBox_Type.SelectedItem == null ? Class_Gateway.GATEWAY_TYPE2.NONE : Class_Gateway.GateWayTypeName_UI2Enum[cBox_Type.SelectedItem.ToString()];

            if (string.IsNullOrWhiteSpace(gw.name))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请输入网关的名字。");
                else Form_MessageBox.Show("Please enter the name of the gateway.");
                return;
            }
            foreach (Class_Gateway.Gateway_Struct other in Class_Gateway.gateway.Values)
            {
                if (other.ID != gw.ID && other.name == gw.name)
                {
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("已存在同名的网关。");
                    else Form_MessageBox.Show("A gateway with the same name already exists.");
                    return;
                }
            }
            byte[] ip;
            int port;
            if (gw.type == Class_Gateway.GATEWAY_TYPE2.TCPIP && !Class_Gateway.checkedText_ipPort(gw.address, out ip, out port))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("地址格式错误，例：192.168.1.100:8080");
                else Form_MessageBox.Show("The address is wrong, for example: 192.168.1.100:8080");
                return;
            }

            Class_Gateway.Gateway_Struct gw_out;
            string mes;
            bool stored;
            if (gw.ID == -1) stored = Class_Gateway.AddGateway(gw, out gw_out, out mes);
            else stored = Class_Gateway.ChangeGateway(gw, out gw_out, out mes);
            if (!stored)
            {
                Form_MessageBox.Show(mes);
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
