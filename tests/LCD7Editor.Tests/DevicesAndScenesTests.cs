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
        public void InsertMoveAndDeleteKeepIndexesEqualToPositions()
        {
            var list = ListOf("a", "b", "c");
            var inserted = new DevicesAndScenes.DEVICE(DevicesAndScenes.DEVICE_TYPE.NONE) { index = 1, deviceName = "x" };
            list.InsertDevice(1, inserted);
            AssertOrder(list, "a", "x", "b", "c");

            Assert.True(list.MoveDeviceItem(3, 0));
            AssertOrder(list, "c", "a", "x", "b");

            list.DeleteDevice(list.deviceList[1]);
            AssertOrder(list, "c", "x", "b");
        }

        [Fact]
        public void MoveOutsideTheListChangesNothing()
        {
            var list = ListOf("a", "b");
            Assert.False(list.MoveDeviceItem(0, 2));
            Assert.False(list.MoveDeviceItem(-1, 1));
            AssertOrder(list, "a", "b");
        }
    }
}
