/*
 * Drives Form1's button-grouping handlers by reflection on a real, shown form, with DialogAnswerer
 * answering OK to every modal dialog they open. Each test builds its form through FormWithButtons,
 * which creates an area and then calls ResetButtonState with a report of addresses counting up
 * from 10. That yields loose buttons button0, button1 and so on, with addresses A10 upward. Select
 * sets the list-view selection that the grouping, splitting and drop handlers act on. The asserts
 * then read the current area's DXF devices, the group list view and the thumbnail image list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LCD7Editor;
using Xunit;

namespace LCD7Editor.Tests
{
    /// <summary>
    /// The button lists under the plan, driven through Form1's own handlers, in an area created
    /// without a plan. Loose buttons are made by ResetButtonState, which adds one for every
    /// reported address no button has.
    /// </summary>
    public class ButtonPanelTests
    {
        /// <summary>
        /// The flags are wide enough to reach Form1's private handlers and fields, both instance
        /// and static.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// GetField returns null for a name that does not exist, so a renamed control makes this
        /// throw rather than read a wrong value.
        /// </summary>
        private static object Field(Form1 f, string name) => typeof(Form1).GetField(name, Any).GetValue(f);
        /// <summary>
        /// The handler is invoked as an event would invoke it, but with a null sender and empty
        /// arguments.
        /// </summary>
        private static void Click(Form1 f, string handler) => typeof(Form1).GetMethod(handler, Any).Invoke(f, new object[] { null, EventArgs.Empty });
        private static LCDData Data(Form1 f) => (LCDData)Field(f, "lcdData");
        /// <summary>
        /// Loose buttons (BlockButton) and button panels (BlockButtonGroup) are both read from the
        /// current area's DXF device set.
        /// </summary>
        private static AreaDeviceDXF.DEVICES Devices(Form1 f) => Data(f).currentDXFdevice.Devices;
        private static ListView List(Form1 f, string name) => (ListView)Field(f, name);

        // With plan, the area gets the test plan and its devices as addArea loads them.
        private static Form1 FormWithButtons(int count, bool plan = false)
        {
            // The form is shown before any handler runs, so its controls have window handles.
            var f = new Form1();
            f.Show();
            // Any dialog opened while the area is created is accepted with OK.
            using (new DialogAnswerer(m => DialogResult.OK))
                Click(f, "btn_CreatArea_Click");
            if (plan)
            {
                // The test plan is read from the TestData folder under the test assembly's base
                // directory, not from the working directory.
                string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData");
                Data(f).currentWMF.LoadWMF(File.ReadAllBytes(Path.Combine(data, "plan.wmf")));
                // The plan image is rendered at the size of the plan panel.
                Data(f).currentWMF.WMF2Image(((Panel)Field(f, "panel_CADLay")).Size);
                Data(f).currentDXFdevice.LoadDeviceFormDXF(Path.Combine(data, "plan.dxf"));
            }
            // There is one report row per button: column 0 holds the address and column 1 stays 0.
            // With count 4 the addresses are 10 to 13, which appear below as A10 to A13.
            var report = new int[count, 2];
            for (int i = 0; i < count; i++) report[i, 0] = 10 + i;
            f.ResetButtonState(report);
            return f;
        }

        private static void Select(Form1 f, string list, params string[] names)
        {
            // Every item is set, so items that are not named become deselected, and a call with no
            // names clears the selection.
            foreach (ListViewItem item in List(f, list).Items) item.Selected = names.Contains(item.Name);
        }

        /// <summary>
        /// Buttons(2, 3) gives button2, button3 and button4.
        /// </summary>
        private static string[] Buttons(int from, int count) => Enumerable.Range(from, count).Select(i => "button" + i).ToArray();

        /// <summary>
        /// Grouping 1 or 17 loose buttons gives the count refusal. Grouping 1 loose button after 16
        /// are already in a panel gives a different message. Grouping 16 loose buttons makes one
        /// panel.
        /// </summary>
        [Theory]
        [InlineData(1, 0, "按键数量需不少于2个且不超过16个，请重新选择。")]
        [InlineData(17, 0, "按键数量需不少于2个且不超过16个，请重新选择。")]
        [InlineData(1, 16, "按键数量不应超过16个，请重新选择。")]
        [InlineData(16, 0, null)]
        public void GroupTakesTwoToSixteenButtons(int loose, int inPanel, string message)
        {
            // The loose buttons take the first names, and the buttons that go into a panel follow
            // them.
            using (var f = FormWithButtons(loose + inPanel))
            using (var answerer = new DialogAnswerer(m => DialogResult.OK))
            {
                if (inPanel > 0)
                {
                    // The buttons after the loose ones are grouped first, and Texts is cleared
                    // afterwards so that only the checked click's dialogs count.
                    Select(f, "listView_buttonPanel", Buttons(loose, inPanel));
                    Click(f, "button_Group_Click");
                }
                answerer.Texts.Clear();
                Select(f, "listView_buttonPanel", Buttons(0, loose));
                Click(f, "button_Group_Click");

                if (message != null)
                {
                    // Exactly one dialog is expected, and its label text, trimmed, must be the
                    // given message.
                    Assert.Equal(new[] { message }, answerer.Texts.Select(t => t.Trim()));
                    // After a refusal, none of the loose buttons has been taken out of
                    // BlockButton.
                    Assert.Equal(loose, Devices(f).BlockButton.Count);
                }
                else
                {
                    var panel = Assert.Single(Devices(f).BlockButtonGroup);
                    Assert.Empty(Devices(f).BlockButton);
                    // The sixteenth button of a full panel sits at (120, 120) within the panel.
                    Assert.Equal(new Point(120, 120), panel.button[15].GroupLocation);
                    // The panel's list item is keyed "group" plus the panel's index.
                    Assert.Equal("group" + panel.index, Assert.Single(List(f, "listView_groupPanel").Items.Cast<ListViewItem>()).Name);
                }
            }
        }

        [Fact]
        public void SplitGivesBackTheButtonsOfEverySelectedPanelOffThePlan()
        {
            using (var f = FormWithButtons(4))
            using (var answerer = new DialogAnswerer(m => DialogResult.OK))
            {
                Select(f, "listView_buttonPanel", "button0", "button1");
                Click(f, "button_Group_Click");
                Select(f, "listView_buttonPanel", "button2", "button3");
                Click(f, "button_Group_Click");
                // The second panel is marked on the plan, so its buttons are SYSCAD.
                Click(f, "toolStripMenuItem_buttonPanel_Click");

                // Both panels are selected, named in reverse order; Select only sets flags, so the
                // order of the names has no effect.
                Select(f, "listView_groupPanel", "group1", "group0");
                Click(f, "button_Single_Click");

                Assert.Empty(Devices(f).BlockButtonGroup);
                Assert.Empty(List(f, "listView_groupPanel").Items);
                // Sorting makes the check independent of the order in which the split returns
                // buttons to the loose list.
                Assert.Equal(new[] { "A10", "A11", "A12", "A13" }, Devices(f).BlockButton.Select(b => b.add).OrderBy(a => a));
                // The buttons of the panel that was on the plan come back as SYS too.
                Assert.All(Devices(f).BlockButton, b => Assert.Equal(AreaDeviceDXF.ButtonState.SYS, b.state));
                Assert.Equal(4, List(f, "listView_buttonPanel").Items.Count);
            }
        }

        [Fact]
        public void MonitorReportsLooseAndGroupedButtonsEachOnTheirOwnRow()
        {
            // The plan variant also loads plan.wmf and plan.dxf into the area.
            using (var f = FormWithButtons(4, true))
            using (new DialogAnswerer(m => DialogResult.OK))
            {
                Select(f, "listView_buttonPanel", "button2", "button3");
                Click(f, "button_Group_Click");
                // The lamp-refresh tick is run once directly instead of waiting for the timer.
                Click(f, "timer_RefressLampState_Tick");
                // Every reported address has its button, so no new one is added.
                Assert.Equal(new[] { "A10", "A11" }, Devices(f).BlockButton.Select(b => b.add));
            }
        }

        [Fact]
        public void PanelDraggedOntoThePlanGetsItsOwnThumbnailRedrawn()
        {
            using (var f = FormWithButtons(4, true))
            using (new DialogAnswerer(m => DialogResult.OK))
            {
                Select(f, "listView_buttonPanel", "button0", "button1");
                Click(f, "button_Group_Click");
                // The group selection is cleared between the two group clicks.
                Select(f, "listView_groupPanel");
                Select(f, "listView_buttonPanel", "button2", "button3");
                Click(f, "button_Group_Click");
                Select(f, "listView_groupPanel", "group0", "group1");

                var plan = (Panel)Field(f, "panel_CADLay");
                // DragEventArgs carries screen coordinates, so the plan panel's centre is
                // converted to them.
                Point at = plan.PointToScreen(new Point(plan.Width / 2, plan.Height / 2));
                // The dragged data is the group1 list item itself.
                var drop = new DragEventArgs(new DataObject(List(f, "listView_groupPanel").Items["group1"]), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.All);
                typeof(Form1).GetMethod("panel_CADLay_DragDrop", Any).Invoke(f, new object[] { plan, drop });

                // Only the dropped panel, index 1, is checked for state CAD.
                Assert.Equal(AreaDeviceDXF.ButtonState.CAD, Devices(f).BlockButtonGroup.Single(g => g.index == 1).state);
                // The thumbnail's frame shows the panel's state colour.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)((ImageList)Field(f, "imageList_groupImage")).Images["group1.png"]).GetPixel(0, 20).ToArgb());
            }
        }

        [Fact]
        public void PanelOnThePlanComesBackWhenTheProjectIsOpened()
        {
            // A unique temporary file is deleted in finally, even when an assert fails.
            string path = Path.Combine(Path.GetTempPath(), "buttons-" + Guid.NewGuid() + ".LCD7Pro");
            try
            {
                using (var f = FormWithButtons(2))
                using (new DialogAnswerer(m => DialogResult.OK))
                {
                    Select(f, "listView_buttonPanel", "button0", "button1");
                    Click(f, "button_Group_Click");
                    // buttonSetLocCAD is set just before the menu click, and the reopened panel's
                    // CADlocation must equal it.
                    typeof(Form1).GetField("buttonSetLocCAD", Any).SetValue(f, new Point(7000, 4000));
                    Click(f, "toolStripMenuItem_buttonPanel_Click");
                    Assert.True(Data(f).SaveProject(path));
                }
                // A fresh form with no area is used, so the panel found afterwards can only come
                // from the saved file.
                using (var f = new Form1())
                using (new DialogAnswerer(m => DialogResult.OK))
                {
                    f.Show();
                    // OpenProject is private and takes the file path.
                    typeof(Form1).GetMethod("OpenProject", Any).Invoke(f, new object[] { path });

                    var panel = Assert.Single(Devices(f).BlockButtonGroup);
                    Assert.Equal(new Point(7000, 4000), panel.CADlocation);
                    Assert.Equal(AreaDeviceDXF.ButtonState.CAD, panel.state);
                    Assert.Equal("group" + panel.index, Assert.Single(List(f, "listView_groupPanel").Items.Cast<ListViewItem>()).Name);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
