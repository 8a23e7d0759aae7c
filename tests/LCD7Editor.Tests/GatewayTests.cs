/*
 * Tests Class_Gateway's static gateway registry; the constructor resets it, because the registry
 * outlives each test. Add calls AddGateway and fails the test with the returned message if it
 * refuses. The tests cover the index range each type receives, refused types, changes between
 * types, and removal blocked by a device reference. They also cover the IP:port and MAC text
 * checks, and a DALI WiFi search against a local TCP listener that answers the search probe. The
 * removal test swaps Form1's static lcdData for a project of its own and restores it in finally.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using LCD7Editor;
using Xunit;
using GW = LCD7Editor.Class_Gateway;

namespace LCD7Editor.Tests
{
    public class GatewayTests
    {
        /// <summary>
        /// These flags reach private statics such as Form1.lcdData, and the form's private handlers
        /// and controls.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public GatewayTests()
        {
            GW.initClass_Gateway();
        }

        private static GW.Gateway_Struct Add(string name, GW.GATEWAY_TYPE2 type, string address = "")
        {
            GW.Gateway_Struct added;
            string mes;
            // Passing -1 for ID and index lets AddGateway assign both, and the returned struct
            // carries the assigned values.
            Assert.True(GW.AddGateway(new GW.Gateway_Struct(-1, -1, name, type, address, ""), out added, out mes), mes);
            return added;
        }

        [Fact]
        public void AddGivesEachTypeItsOwnIndexRangeAndOneLocalBus()
        {
            // LOCATION gets index 0, TCPIP counts up from 256, and AIRCONDITIONER starts at 512.
            // The IDs are 0 to 3 in the order added, separate from the indexes.
            Assert.Equal(0, Add("bus", GW.GATEWAY_TYPE2.LOCATION).index);
            Assert.Equal(256, Add("wifi1", GW.GATEWAY_TYPE2.TCPIP, "127.0.0.1:8080").index);
            Assert.Equal(257, Add("wifi2", GW.GATEWAY_TYPE2.TCPIP, "127.0.0.1:8081").index);
            Assert.Equal(512, Add("ac", GW.GATEWAY_TYPE2.AIRCONDITIONER, "127.0.0.1:9999").index);
            Assert.Equal(new[] { 0, 1, 2, 3 }, GW.gateway.Keys.OrderBy(k => k).ToArray());

            GW.Gateway_Struct refused;
            string mes;
            // A second LOCATION gateway is refused with a message, and the count stays at 4.
            Assert.False(GW.AddGateway(new GW.Gateway_Struct(-1, -1, "bus2", GW.GATEWAY_TYPE2.LOCATION, "", ""), out refused, out mes));
            Assert.NotEmpty(mes);
            Assert.Equal(4, GW.gateway.Count);
        }

        [Theory]
        [InlineData(GW.GATEWAY_TYPE2.NONE)]
        [InlineData(GW.GATEWAY_TYPE2.B485)]
        [InlineData(GW.GATEWAY_TYPE2.BLUETOOTH)]
        public void AddAndChangeRefuseUnsupportedTypes(GW.GATEWAY_TYPE2 type)
        {
            GW.Gateway_Struct result;
            string mes;
            // An unsupported type is refused on add, and nothing is stored.
            Assert.False(GW.AddGateway(new GW.Gateway_Struct(-1, -1, "x", type, "", ""), out result, out mes));
            Assert.NotEmpty(mes);
            Assert.Empty(GW.gateway);

            GW.Gateway_Struct wifi = Add("wifi", GW.GATEWAY_TYPE2.TCPIP, "127.0.0.1:8080");
            wifi.type = type;
            // After the refused change, the stored entry still has type TCPIP.
            Assert.False(GW.ChangeGateway(wifi, out result, out mes));
            Assert.NotEmpty(mes);
            Assert.Equal(GW.GATEWAY_TYPE2.TCPIP, GW.gateway[wifi.ID].type);
        }

        [Fact]
        public void ChangeAcrossTypesTakesAnIndexOfTheNewType()
        {
            Add("wifi0", GW.GATEWAY_TYPE2.TCPIP, "127.0.0.1:8080");
            GW.Gateway_Struct wifi = Add("wifi1", GW.GATEWAY_TYPE2.TCPIP, "127.0.0.1:8081");
            GW.Gateway_Struct changed;
            string mes;

            wifi.type = GW.GATEWAY_TYPE2.AIRCONDITIONER;
            wifi.name = "ac";
            // wifi1 leaves index 257 and takes 512, the first AIRCONDITIONER index; the rename
            // goes through in the same change.
            Assert.True(GW.ChangeGateway(wifi, out changed, out mes));
            Assert.Equal(512, GW.gateway[wifi.ID].index);
            Assert.Equal("ac", GW.gateway[wifi.ID].name);

            // The stored entry is read again, so the next change starts from its current values.
            wifi = GW.gateway[wifi.ID];
            wifi.type = GW.GATEWAY_TYPE2.LOCATION;
            Assert.True(GW.ChangeGateway(wifi, out changed, out mes));
            // Changing to LOCATION gives index 0.
            Assert.Equal(0, GW.gateway[wifi.ID].index);

            // The local bus is taken now, so no other gateway may become one.
            GW.Gateway_Struct other = GW.gateway.Values.First(g => g.name == "wifi0");
            other.type = GW.GATEWAY_TYPE2.LOCATION;
            Assert.False(GW.ChangeGateway(other, out changed, out mes));
            // After the refusal, wifi0 keeps index 256.
            Assert.Equal(256, GW.gateway[other.ID].index);
        }

        [Fact]
        public void RemoveIsRefusedWhileADeviceUsesTheGateway()
        {
            GW.Gateway_Struct wifi = Add("wifi", GW.GATEWAY_TYPE2.TCPIP, "127.0.0.1:8080");
            // This builds a project with one area holding a single device that references the
            // gateway's ID.
            LCDData project = new LCDData();
            LCDData.Area_Property area = new LCDData.Area_Property(0);
            DevicesAndScenes.DEVICE device = new DevicesAndScenes.DEVICE(DevicesAndScenes.DEVICE_TYPE.NONE);
            device.gateWay = new[] { wifi.ID };
            area.DeviceAndScene.AddDevice(device);
            project.treeArea.Add("area0", area);
            FieldInfo lcdData = typeof(Form1).GetField("lcdData", Private);
            // The old value is kept so the static field can be restored even when an assert fails.
            object before = lcdData.GetValue(null);
            lcdData.SetValue(null, project);
            try
            {
                string mes;
                Assert.False(GW.RemoveGateway(wifi, out mes));
                Assert.NotEmpty(mes);
                Assert.True(GW.gateway.ContainsKey(wifi.ID));

                // The reference is cleared and the device is written back into the list, after
                // which removal succeeds.
                device.gateWay = new int[0];
                area.DeviceAndScene.deviceList[0] = device;
                Assert.True(GW.RemoveGateway(wifi, out mes));
                Assert.Empty(GW.gateway);
            }
            finally
            {
                lcdData.SetValue(null, before);
            }
        }

        /// <summary>
        /// Accepted texts are four octets from 0 to 255, one colon, and a port from 0 to 65535.
        /// Refused texts lack a port, have a port out of range, have an octet of 256, have three
        /// octets, have a second colon, or are blank.
        /// </summary>
        [Theory]
        [InlineData("127.0.0.1:8080", true)]
        [InlineData("0.0.0.0:0", true)]
        [InlineData("255.255.255.255:65535", true)]
        [InlineData("127.0.0.1", false)]
        [InlineData("127.0.0.1:65536", false)]
        [InlineData("127.0.0.1:-1", false)]
        [InlineData("127.0.0.256:8080", false)]
        [InlineData("127.0.1:8080", false)]
        [InlineData("127.0.0.1:80:80", false)]
        [InlineData(" ", false)]
        public void IpPortText(string text, bool good)
        {
            byte[] ip;
            int port;
            Assert.Equal(good, GW.checkedText_ipPort(text, out ip, out port));
            if (good)
                Assert.Equal(text, string.Join(".", ip) + ":" + port);
        }

        /// <summary>
        /// Accepted is six colon-separated hex pairs in either case. Dashes, five pairs, three
        /// digits, an empty pair, a G and an empty text are refused.
        /// </summary>
        [Theory]
        [InlineData("00:1A:2b:3C:4D:FF", true)]
        [InlineData("00-1A-2B-3C-4D-5E", false)]
        [InlineData("00:1A:2B:3C:4D", false)]
        [InlineData("00:1A:2B:3C:4D:100", false)]
        [InlineData("00:1A:2B:3C:4D:", false)]
        [InlineData("00:1A:2B:3C:4D:G0", false)]
        [InlineData("", false)]
        public void MacText(string text, bool good)
        {
            byte[] mac;
            Assert.Equal(good, GW.checkedText_MAC(text, out mac));
            if (good)
                Assert.Equal(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0xFF }, mac);
        }

        [Fact]
        public void SearchAddsTheDaliWifiGatewayThatAnswers7AAndCountsItAfterwards()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // For each connection, the thread replies with the single byte 0x7A if the 5-byte
            // probe equals the expected bytes. Stopping the listener makes AcceptSocket throw
            // SocketException, which ends the thread.
            Thread gateway = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (Socket s = listener.AcceptSocket())
                        {
                            byte[] probe = new byte[5];
                            s.Receive(probe);
                            if (probe.SequenceEqual(new byte[] { 0x55, 0x01, 0x00, 0x00, 0xAA }))
                                s.Send(new byte[] { 0x7A });
                        }
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true };
            gateway.Start();

            using (Form_GatewaySetting form = new Form_GatewaySetting())
            using (DialogAnswerer answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                MethodInfo search = typeof(Form_GatewaySetting).GetMethod("btn_SearchGateway_DALIWIFI_Click", Private);
                ((TextBox)typeof(Form_GatewaySetting).GetField("tBox_IP", Private).GetValue(form)).Text = "1";
                ((TextBox)typeof(Form_GatewaySetting).GetField("tBox_Port", Private).GetValue(form)).Text = port.ToString();
                try
                {
                    // The first search adds one TCPIP gateway with index 256 and the listener's
                    // address.
                    search.Invoke(form, new object[] { null, EventArgs.Empty });
                    GW.Gateway_Struct found = Assert.Single(GW.gateway.Values);
                    Assert.Equal(GW.GATEWAY_TYPE2.TCPIP, found.type);
                    Assert.Equal("127.0.0.1:" + port, found.address);
                    Assert.Equal(256, found.index);

                    // A second search finds the same gateway again and adds nothing.
                    search.Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Single(GW.gateway);
                }
                finally
                {
                    // The listener is stopped in finally, so the background thread ends even when
                    // an assert fails.
                    listener.Stop();
                }
                // The summary counts new, already known and failed gateways, one line each.
                Assert.Equal(new[] { "1,0,0", "0,1,0" }, answerer.Texts.Select(t => string.Join(",",
                    t.Split('\n').Select(line => Regex.Replace(line, "[^0-9]", "")).Where(d => d != ""))).ToArray());
            }
        }
    }
}
