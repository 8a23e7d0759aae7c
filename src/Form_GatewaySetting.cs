/*
 * Lists the configured gateways in a grid and lets the user add, edit or delete them through a
 * property dialog or a context menu, always redrawing the grid from Class_Gateway.gateway
 * afterwards. It also scans the local subnet for DALI WIFI gateways. The scan reads an address
 * range and port list from the text boxes, takes the first three octets of the machine's default
 * gateway, starts one background probe thread per address, and polls the shared IPList until every
 * thread has reported. Each address that answered is then either skipped as a duplicate of an
 * existing TCPIP gateway or added as a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace LCD7Editor
{
   public partial class Form_GatewaySetting : Form
   {
      /// <summary>
      /// Scan state shared between the UI thread and the probe threads, always accessed under
      /// lock(IPList) while probes run: key is an IP string, value is -2 while pending, -1 when no
      /// port answered, or the port that answered.
      /// </summary>
      private Dictionary<string, int> IPList;
      public Form_GatewaySetting()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Rebuilds the grid from Class_Gateway.gateway, ordered by each entry's index field through
      /// an insertion sort on the dictionary keys.
      /// </summary>
      private void refreshGatewayList()
      {

         this.dGView_Gateway.Rows.Clear();
         var KeyValues = Class_Gateway.gateway.Keys.ToArray();
         var sortedIndexSys = new List<int>();
         for (int i = 0; i < KeyValues.Length; i++)
         {
            // The first key seeds the sorted list; each later key is inserted before the first
            // entry with a larger index, or appended after the last one. Example: indexes 5, 2, 9
            // give [5], then [2,5], then [2,5,9]. An equal index lands after the existing entries,
            // so ties keep dictionary order.
            if (i == 0)
            {
               sortedIndexSys.Add(KeyValues[i]);
               continue;
            }
            for (int j = 0; j < sortedIndexSys.Count; j++)
            {
               if (Class_Gateway.gateway[KeyValues[i]].index < Class_Gateway.gateway[sortedIndexSys[j]].index)
               {
                  sortedIndexSys.Insert(j, KeyValues[i]);
                  break;
               }
               else if (j == sortedIndexSys.Count - 1)
               {
                  sortedIndexSys.Add(KeyValues[i]);
                  break;
               }
            }
         }
         for (int i = 0; i < sortedIndexSys.Count; i++)
         {
            // Inserting at i keeps the grid's trailing new-row placeholder last, which the other
            // handlers treat as the add-gateway row.
            dGView_Gateway.Rows.Insert(i, 1);//插入新行
            // The ID is stored as a string; the edit and delete paths cast this cell value back to
            // string and parse it as the dictionary key.
            dGView_Gateway.Rows[i].Cells["Col_IndexSys"].Value = Class_Gateway.gateway[sortedIndexSys[i]].ID.ToString();
            dGView_Gateway.Rows[i].Cells["Col_Index"].Value = Class_Gateway.gateway[sortedIndexSys[i]].index.ToString();
            dGView_Gateway.Rows[i].Cells["Col_Name"].Value = Class_Gateway.gateway[sortedIndexSys[i]].name;
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) dGView_Gateway.Rows[i].Cells["Col_Type"].Value = Class_Gateway.GateWayTypeName_Enum2UIChinese[Class_Gateway.gateway[sortedIndexSys[i]].type];
            else dGView_Gateway.Rows[i].Cells["Col_Type"].Value = Class_Gateway.GateWayTypeName_Enum2UIEnglish[Class_Gateway.gateway[sortedIndexSys[i]].type];
            dGView_Gateway.Rows[i].Cells["Col_Address"].Value = Class_Gateway.gateway[sortedIndexSys[i]].address;
            dGView_Gateway.Rows[i].Cells["Col_remarks"].Value = Class_Gateway.gateway[sortedIndexSys[i]].remarks;
         }
      }
      /// <summary>
      /// Shared by double-click, the Edit button, the Edit menu item and the Add button. The last
      /// row (the placeholder) opens the property dialog on a blank gateway with ID and index -1
      /// and type NONE. Any other row opens it on the stored gateway for that row. A negative row
      /// index, such as a header, does nothing.
      /// </summary>
      private void dGView_Gateway_CellDoubleClick(int eRowIndex)
      {
         Form_GatewayProperty form_gatewayProperty;
         if (eRowIndex == this.dGView_Gateway.RowCount-1)//增加
         {
            Class_Gateway.Gateway_Struct default_gateway = new Class_Gateway.Gateway_Struct { address = string.Empty, index = -1, ID = -1, remarks = string.Empty, name = string.Empty, type = Class_Gateway.GATEWAY_TYPE2.NONE };
            form_gatewayProperty = new Form_GatewayProperty(default_gateway);
            // The grid is only rebuilt when the dialog returns OK. The dialog is disposed
            // explicitly in both branches because ShowDialog does not dispose it.
            if (form_gatewayProperty.ShowDialog() == DialogResult.OK)
            {
               this.refreshGatewayList();
            }
            form_gatewayProperty.Dispose();
         }
         else if (eRowIndex > -1)//编辑
         {
            int indexSys = -1;
            // The placeholder row has no value here, so a null or non-numeric ID ends with a
            // message instead of an exception.
            if (!int.TryParse(((string)this.dGView_Gateway.Rows[eRowIndex].Cells["Col_IndexSys"].Value), out indexSys))
            {
               if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("获取序号失败。");
               else Form_MessageBox.Show("Failed to get sequence number.");
               return;
            }
            // The row may be stale if the dictionary changed elsewhere; this guards the indexer
            // lookup below.
            if (!Class_Gateway.gateway.ContainsKey(indexSys))
            {
               if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("指定序号不存在。");
               else Form_MessageBox.Show("The specified serial number does not exist."); return;
            }
            form_gatewayProperty = new Form_GatewayProperty(Class_Gateway.gateway[indexSys]);
            if (form_gatewayProperty.ShowDialog() == DialogResult.OK)
            {
               this.refreshGatewayList();
            }
            form_gatewayProperty.Dispose();

         }
      }

      /// <summary>
      /// Deletes the gateway shown on a row after checking the row index is in range and its ID
      /// cell parses to a key that still exists. On the placeholder row the ID cell is empty, so
      /// parsing fails and a message appears.
      /// </summary>
      private void deleteGatewayItem(int eRowIndex) 
      {
         if (eRowIndex < 0 || eRowIndex > dGView_Gateway.RowCount - 1)
         {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先选择要删除的项。");
            else Form_MessageBox.Show("Please select the item you want to delete first.");
         }
         else
         {
            int indexSys = -1;
            if (!int.TryParse(((string)dGView_Gateway.Rows[eRowIndex].Cells["Col_IndexSys"].Value), out indexSys))
            {
               if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("获取序号失败。");
               else Form_MessageBox.Show("Failed to get sequence number.");
            }
            else if (!Class_Gateway.gateway.ContainsKey(indexSys))
            {
               if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("指定序号不存在。");
               else Form_MessageBox.Show("The specified serial number does not exist.");
            }
            else
            {
               string msg;
               // On failure Class_Gateway.RemoveGateway supplies the reason in msg, which is shown
               // as is; the grid is only rebuilt on success.
               if (Class_Gateway.RemoveGateway(Class_Gateway.gateway[indexSys], out msg)) this.refreshGatewayList();
               else
               {
                  Form_MessageBox.Show(msg);
               }
            }
         }
      }
      /// <summary>
      /// A right click on a data cell first moves the current cell there, so the menu items act on
      /// the clicked row. The Delete item is hidden on the placeholder row.
      /// </summary>
      private void dGView_Gateway_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
      {
         if (e.Button == MouseButtons.Right && e.RowIndex > -1 && e.ColumnIndex > -1)
         {
            this.dGView_Gateway.CurrentCell = dGView_Gateway.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.RowIndex == dGView_Gateway.Rows.Count - 1)
            {
               tSMenuItem_delete.Visible = false;
            }
            else
            {
               tSMenuItem_delete.Visible = true;
            }
            cMenuS_DGV.Show(MousePosition);
         }
      }

      /// <summary>
      /// Same path as double-clicking the current row, so on the placeholder row this becomes an
      /// add.
      /// </summary>
      private void tSMenuItem_Editor_Click(object sender, EventArgs e)
      {
         if (dGView_Gateway.CurrentCell != null)
            dGView_Gateway_CellDoubleClick(dGView_Gateway.CurrentCell.RowIndex);
         else
         {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先选择要编辑的项。");
            else Form_MessageBox.Show("Please select the item you want to edit first.");
         }
      }

      private void tSMenuItem_delete_Click(object sender, EventArgs e)
      {
         if (dGView_Gateway.CurrentCell != null)
            deleteGatewayItem(dGView_Gateway.CurrentCell.RowIndex);
         else
         {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先选择要删除的项。");
            else Form_MessageBox.Show("Please select the item you want to delete first.");
         }
      }
      /// <summary>
      /// Uses the current cell rather than e.RowIndex. A double-click on a cell has already made it
      /// current, so both point to the same row.
      /// </summary>
      private void dGView_Gateway_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
      {
         if (dGView_Gateway.CurrentCell != null)
            dGView_Gateway_CellDoubleClick(dGView_Gateway.CurrentCell.RowIndex);
         else
         {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先选择要编辑的项。");
            else Form_MessageBox.Show("Please select the item you want to edit first.");
         }
      }

      /// <summary>
      /// Labels are set before the grid is filled so the Type column text matches the language
      /// chosen by GlobalSetting.language.
      /// </summary>
      private void Form_GatewaySetting_Load(object sender, EventArgs e)
      {
         initalUiText();
         refreshGatewayList();
      }
      /// <summary>
      /// Rewrites every user-visible caption for the current language. The ID column header is not
      /// touched and keeps the designer text.
      /// </summary>
      private void initalUiText()
      {
         if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
         {
            this.Text = "网关配置";
            this.Col_Index.HeaderText = "索引号";
            this.Col_Name.HeaderText = "名字";
            this.Col_Type.HeaderText = "类型";
            this.Col_Address.HeaderText = "地址";
            this.Col_remarks.HeaderText = "备注";
            this.radBtn_DefineIP.Text = "指定IP地址范围";
            this.radBtn_defaultIP.Text = "默认IP地址范围";
            this.label1.Text = "例：1-254（最小为1，最大为254）";
            this.radBtn_DefinePort.Text = "指定端口号";
            this.radBtn_defaultPort.Text = "默认端口号";
            this.label2.Text = "例：8080,1200（最小为0，最大为65535,多个端口号用逗号隔开）";


            this.btn_AddGateway.Text = "添加";
            this.btn_EditorGateway.Text = "编辑";
            this.btn_DeleteGateway.Text = "删除";
            this.btn_SearchGateway_DALIWIFI.Text = "搜索DALI WIFI";

            this.btn_Close.Text = "退出";
}
         else
         {
            this.Text = "Gateway configuration";
            this.Col_Index.HeaderText = "Index";
            this.Col_Name.HeaderText = "Name";
            this.Col_Type.HeaderText = "Type";
            this.Col_Address.HeaderText = "IP";
            this.Col_remarks.HeaderText = "Note";
            this.radBtn_DefineIP.Text = "Specify the IP address range";
            this.radBtn_defaultIP.Text = "Default IP address range";
            this.label1.Text = "Example: 1-254 (minimum：1, maximum：254)";
            this.radBtn_DefinePort.Text = "Specify the port number";
            this.radBtn_defaultPort.Text = "Default the port number";
            this.label2.Text = "Example: 8080, 1200 (minimum：0, maximum：65535, multiple port numbers separated by commas)";

            this.btn_AddGateway.Text = "Add";
            this.btn_EditorGateway.Text = "Edit";
            this.btn_DeleteGateway.Text = "Delete";
            this.btn_SearchGateway_DALIWIFI.Text = "Search DALI WIFI";

            this.btn_Close.Text = "Quit";
         }
      }
      /// <summary>
      /// Selects the first cell of the last row, which is the placeholder, and opens the add dialog
      /// through the shared path. With no rows or columns nothing happens.
      /// </summary>
      private void btn_AddGateway_Click(object sender, EventArgs e)
      {
         if (dGView_Gateway.RowCount>0&&dGView_Gateway.ColumnCount>0)
         {
            dGView_Gateway.CurrentCell = dGView_Gateway.Rows[dGView_Gateway.RowCount-1].Cells[0];
            dGView_Gateway_CellDoubleClick(dGView_Gateway.CurrentCell.RowIndex);
         }
      }

      private void btn_EditorGateway_Click(object sender, EventArgs e)
      {
         if (dGView_Gateway.CurrentCell != null)
            dGView_Gateway_CellDoubleClick(dGView_Gateway.CurrentCell.RowIndex);
         else
         {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先选择要编辑的项。");
            else Form_MessageBox.Show("Please select the item you want to edit first.");
         }
      }

      private void btn_DeleteGateway_Click(object sender, EventArgs e)
      {
         if (dGView_Gateway.CurrentCell != null)
            deleteGatewayItem(dGView_Gateway.CurrentCell.RowIndex);
         else
         {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先选择要删除的项。");
            else Form_MessageBox.Show("Please select the item you want to delete first.");
         }
      }

      /// <summary>
      /// Parses tBox_IP as "n" or "min-max" (last octet) and tBox_Port as a comma-separated list of
      /// ports. It returns false after showing a message on the first problem. Full-width dashes
      /// and commas are normalised first. Example: "10-20" and "8080，1200" give min 10, max 20 and
      /// ports [8080, 1200].
      /// </summary>
      private bool getIPPort( out byte ip_min, out byte ip_max, out int[] port_list)
      {
         ip_min = 0; ip_max = 255; port_list = new int[] {};
         if (string.IsNullOrWhiteSpace(tBox_Port.Text)||string.IsNullOrWhiteSpace(tBox_IP.Text))
         {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先确认IP地址范围和端口号");
            else Form_MessageBox.Show("Please confirm the IP address range and port number first.");
            return false;
         }
         string[] ip = tBox_IP.Text.Replace("—","-").Split('-');
         string[]  port = tBox_Port.Text.Replace("，", ",").Split(',');
         // More than one dash, e.g. "1-2-3", splits into three parts and is rejected here.
         if (ip.Length>2||ip.Length <= 0)
         {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先确认IP地址范围");
            else Form_MessageBox.Show("Please confirm the IP address range first.");
            return false;
         }
         if (ip.Length == 1)
         {
            // A single value only has to parse as a byte, and both bounds become that value.
            if (byte.TryParse(ip[0], out ip_min))
            {
               ip_max = ip_min;
            }
            else
            {
               if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先确认IP地址");
               else Form_MessageBox.Show("Please confirm the IP address first.");
               return false;
            }
         }
         else
         {
            if (byte.TryParse(ip[0], out ip_min) && byte.TryParse(ip[1], out ip_max))
            {
               // A range must keep 1 <= min <= max <= 254. Example: "0-10", "20-10" and "1-255"
               // are all rejected.
               if (ip_max >= 255 || ip_min > ip_max || ip_min <= 0)
               {
                  if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先确认IP地址");
                  else Form_MessageBox.Show("Please confirm the IP address first.");
                  return false;
               }
            }
            else
            {
               if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先确认IP地址");
               else Form_MessageBox.Show("Please confirm the IP address first.");
               return false;
            }
         }
         port_list = new int[port.Length];
         for (int i=0;i<port.Length;i++)
         {
            // Every piece must be an integer from 0 to 65535. A trailing comma leaves an empty
            // piece, which fails to parse and rejects the whole list.
            if (!int.TryParse(port[i], out port_list[i])||port_list[i]<0||port_list[i]>65535)
            {
               if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("请先确认端口号");
               else Form_MessageBox.Show("Please confirm the port number first.");
               return false;
            }
         }
         return true;
      }
      /// <summary>
      /// Runs the subnet scan synchronously on the UI thread. The form is disabled and shows a wait
      /// cursor until the end, where cursor, button text, grid and enabled state are restored
      /// whether or not the input was valid.
      /// </summary>
      private void btn_SearchGateway_DALIWIFI_Click(object sender, EventArgs e)
      {
         IPList = new Dictionary<string,int>();
         this.Cursor = Cursors.WaitCursor;
         this.Enabled = false;
         if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) btn_SearchGateway_DALIWIFI.Text = "搜索中...";
         else btn_SearchGateway_DALIWIFI.Text = "Searching";
         byte ip_min, ip_max;
         int[] port_list;
         if (getIPPort(out ip_min, out ip_max, out port_list))
         {
            #region 获取本机所在IP段
            // Stays empty if WMI fails or no enabled adapter has a default gateway. The probe step
            // is then skipped and the summary reports zero for all counts.
            string gateway = "";  //定义网关
            try
            {
               System.Management.ManagementClass adapterClass =
                      new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
               System.Management.ManagementObjectCollection coll = adapterClass.GetInstances();

               //遍历结合，获取指定信息

               foreach (System.Management.ManagementObject oj in coll)
               {
                  // Each enabled adapter with a default gateway overwrites gateway, so the last one
                  // wins. An adapter with no gateway array is passed over.
                  if (Convert.ToBoolean(oj["ipEnabled"]) == true && oj["DefaultIPGateway"] is string[])
                  {
                     string[] ipAddresses = oj["IPAddress"] as string[];
                     string ipAddress = ipAddresses[0];

                     string[] ipSubnets = oj["IPSubnet"] as string[];
                     string ipSubnet = ipSubnets[0];

                     string[] ipGateways = oj["DefaultIPGateway"] as string[];
                     string ipGateway = ipGateways[0];

                     gateway = ipGateway;
                     string macAddress = oj["MacAddress"].ToString();
                  }
               }
            }
            catch
            {
            }
            #endregion region
            if (!string.IsNullOrWhiteSpace(gateway))
            {
               string[] spaceIP = gateway.Split('.');

               string ipSpacer = spaceIP[0].ToString() + "." + spaceIP[1].ToString() + "." + spaceIP[2].ToString();
               var IPs = new List<object[]>();
               for (int lastSpacer = ip_max; lastSpacer >= ip_min; lastSpacer--)
               {
                  IPs.Add(new Object[] {string.Concat(ipSpacer, '.', lastSpacer),port_list });
                  // Every address is marked pending (-2) before any thread starts, so the poll
                  // loop cannot finish before a probe has reported.
                  IPList.Add(string.Concat(ipSpacer, '.', lastSpacer),-2);
               }
               for (int i = 0; i < IPs.Count; i++)
               {
                  // Background threads do not keep the process alive if the application exits
                  // during a scan.
                  Thread f = new Thread(new ParameterizedThreadStart(isDALIWIFI));
                  f.IsBackground = true;
                  f.Start(IPs[i]);
               }
               bool anyPending = true;
               // Every 500 ms, pending UI messages are pumped and the dictionary is checked under
               // the lock. The loop ends once no value is -2. Each probe path in isDALIWIFI writes
               // -1 or a port, so every thread eventually clears its entry.
               while (anyPending)
               {
                  Application.DoEvents();
                  Thread.Sleep(500);
                  lock (IPList)
                  {
                     foreach (var item in IPList.Values)
                     {
                        if (item == -2)
                        {
                           anyPending = true;
                           break;
                        }
                        else
                        {
                           anyPending = false;
                        }
                     }
                  }
               }
            }
            //只保留与DALI-WIFI通讯成功的KEY
            var tempKeys = IPList.Keys.ToArray();
            var IPandPort = new List<string>();
            for (int i = 0; i < tempKeys.Length; i++)
            {
               if (IPList[tempKeys[i]] < 0) IPList.Remove(tempKeys[i]);
               else IPandPort.Add(tempKeys[i] + ':' + IPList[tempKeys[i]]);
            }
            // Replaced so probe state from this scan is not read again.
            IPList = new Dictionary<string, int>();
            var indexSyss = Class_Gateway.gateway.Keys.ToArray();
            int countExisting = 0, countAdded = 0, countError = 0;
            for (int i = 0; i < IPandPort.Count; i++)
            {
               for (int j = 0; j < indexSyss.Length; j++)
               {
                  // Only TCPIP gateways are compared, by exact address string. On a match the
                  // entry is removed and i is stepped back so the element that shifted into slot i
                  // is still checked.
                  if (Class_Gateway.gateway[indexSyss[j]].type == Class_Gateway.GATEWAY_TYPE2.TCPIP)
                  {
                     if (Class_Gateway.gateway[indexSyss[j]].address == IPandPort[i])
                     {
                        countExisting++;
                        IPandPort.RemoveAt(i);
                        i--;
                        break;
                     }
                  }
               }
            }
            for (int i = 0; i < IPandPort.Count; i++)
            {
               string msg;
               Class_Gateway.Gateway_Struct templ;
               // New gateways use the "ip:port" string as both name and address. ID and index are
               // -1, and Class_Gateway.AddGateway is handed the values to fill in.
               if (Class_Gateway.AddGateway(new Class_Gateway.Gateway_Struct { ID = -1, index = -1, name = IPandPort[i], type = Class_Gateway.GATEWAY_TYPE2.TCPIP, remarks = string.Empty, address = IPandPort[i] }, out templ, out msg))
               {
                  // countAdded counts successful additions, which the message shows as new
                  // gateways. countExisting counts addresses that were already present.
                  countAdded++;
               }
               else
               {
                  countError++;
                  // Each failure is reported immediately with its address, in addition to the
                  // final summary count.
                  Form_MessageBox.Show(msg + "(" + IPandPort[i] + ")");
               }
            }

            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("新增网关：" + countAdded + "个；" + Environment.NewLine + "与已存在网关重地址：" + countExisting + "个；" + Environment.NewLine + "添加失败的网关：" + countError + "个；", "搜索完成", Form_MessageBox.CYButtons.OK);
            else Form_MessageBox.Show("Adding a new gateway"+countAdded+" pcs," + Environment.NewLine + "with the existing gateway re-address," + countExisting+" pcs," + Environment.NewLine+ "adding failed gateway," + countError+" one", "search completed", Form_MessageBox.CYButtons.OK);
         }
         this.Cursor = Cursors.Default;
         if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) btn_SearchGateway_DALIWIFI.Text = "搜索DALI WIFI";
         else btn_SearchGateway_DALIWIFI.Text = "Search DALI WIFI";

         refreshGatewayList();
         this.Enabled = true;
      }
      /// <summary>
      /// Connects the TcpClient in element 0 of the object array to the IPEndPoint in element 1,
      /// discarding any exception.
      /// </summary>
      private void socketConnect(object o)
      {
         try
         {
            TcpClient testClient = (TcpClient)(o as object[])[0];
            IPEndPoint ipEndPoint = (IPEndPoint)(o as object[])[1];
            testClient.Connect(ipEndPoint);
         }
         catch
         {

         }
      }
      /// <summary>
      /// Probe thread body. The argument is an object array of {IP string, port array}. Ports are
      /// tried in order, each with a 2000 ms connect timeout via TimeOutSocket.TryConnect. Each
      /// path records either the answering port or -1 in IPList under the lock.
      /// </summary>
      private void isDALIWIFI(Object o)
      {
         int timeOut = 2000;
         string ip = (string)(o as object[])[0];
         int[] portList = (int[])(o as object[])[1];
         try
         {
            for (int i = 0; i < portList.Length; i++)
            {
               IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Parse(ip), portList[i]);
               TcpClient testClient = TimeOutSocket.TryConnect(ipEndPoint, timeOut);
               if (testClient.Connected)
               {
                  testClient.SendTimeout = 1000;
                  testClient.ReceiveTimeout = 2000;
                  // After a connection, a fixed five-byte request is sent and one reply is read
                  // with a 2000 ms receive timeout.
                  testClient.Client.Send(new byte[5] { 0x55, 0x01, 0x00, 0x00, 0xAA });
                  byte[] data = new byte[1024];
                  try
                  {
                     int len = testClient.Client.Receive(data);
                     // A reply is accepted only if it is exactly one byte equal to 0x7A, or
                     // exactly three bytes starting with 0x55. Any other length or content falls
                     // through.
                     if ((len == 1 && data[0] == 0x7A) || (len == 3 && data[0] == 0x55))
                     {
                        lock (IPList) { IPList[ip] = portList[i]; }
                        testClient.Close();
                        return;
                     }
                  }
                  catch { }
                  testClient.Close();
                  // The first port that connects but does not give an accepted reply ends the
                  // loop, so later ports in the list are not tried for this address.
                  break;
               }
               testClient.Close();
            }
            // Reached when no port connected or the connected port failed the check.
            lock (IPList) { IPList[ip] = -1; }
         }
         catch (Exception)
         {
            // Any exception, such as an unparsable IP, also marks the address failed so the
            // polling loop can end.
            lock (IPList) { IPList[ip] = -1; }
         }
      }

      private void btn_Close_Click(object sender, EventArgs e)
      {
         // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
         // caller.
         this.DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Both IP radio buttons share this handler, so it runs for the one being unchecked and the
      /// one being checked. Choosing the default restores "1-254" and locks the box; choosing the
      /// other unlocks it and keeps the current text.
      /// </summary>
      private void radBtn_IP_CheckedChanged(object sender, EventArgs e)
      {
         if (radBtn_defaultIP.Checked)
         {
            tBox_IP.Text = "1-254";
            tBox_IP.ReadOnly = true;
         }
         else
         {
            tBox_IP.ReadOnly = false;
         }
      }

      /// <summary>
      /// Mirrors the IP handler for ports: the default restores "8080" and makes the box read-only,
      /// while the other choice only unlocks it for editing.
      /// </summary>
      private void radBtn_Port_CheckedChanged(object sender, EventArgs e)
      {
         if (radBtn_defaultPort.Checked)
         {
            tBox_Port.Text = "8080";
            tBox_Port.ReadOnly = true;
         }
         else
         {
            tBox_Port.ReadOnly = false;
         }
      }
   }
}
