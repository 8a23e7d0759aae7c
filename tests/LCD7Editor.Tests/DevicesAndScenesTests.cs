/*
 * Tests DevicesAndScenes' device list on its own, without any form. ListOf appends named devices
 * whose index matches their position, and AssertOrder checks that names and indexes still line up
 * after a call.
 */
using LCD7Editor;
using Xunit;

namespace LCD7Editor.Tests
{
    public class DevicesAndScenesTests
    {
        private static DevicesAndScenes ListOf(params string[] names)
        {
            var list = new DevicesAndScenes();
            foreach (var name in names)
            {
                var device = new DevicesAndScenes.DEVICE(DevicesAndScenes.DEVICE_TYPE.NONE);
                // The index is set to the current count, which is the position the device is
                // appended at.
                device.index = list.deviceList.Count;
                device.deviceName = name;
                list.AddDevice(device);
            }
            return list;
        }

        private static void AssertOrder(DevicesAndScenes list, params string[] names)
        {
            Assert.Equal(names.Length, list.deviceList.Count);
            for (int i = 0; i < names.Length; i++)
            {
                Assert.Equal(names[i], list.deviceList[i].deviceName);
                Assert.Equal(i, list.deviceList[i].index);
            }
        }

        [Fact]
        public void MoveOutsideTheListChangesNothing()
        {
            var list = ListOf("a", "b");
            // A target of 2 in a two-item list and a source of -1 both return false and leave the
            // order unchanged.
            Assert.False(list.MoveDeviceItem(0, 2));
            Assert.False(list.MoveDeviceItem(-1, 1));
            AssertOrder(list, "a", "b");
        }
    }
}
