/*
 * Renames devices and applies reported state tables to the lamp, line lamp, curtain, fan and
 * button lists held in lcdData.currentDXFdevice.Devices. Each entry is matched by the number in
 * its add string. Every edit reads a list entry into a local, changes it, and removes and
 * reinserts it at the same index, so list order and counts stay unchanged during the scans.
 * ResetLampState writes reported values to matching entries and marks the rest lost;
 * ResetButtonState promotes matched buttons, adds buttons for unknown addresses and demotes the
 * rest. Each reset ends with a redraw call.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace LCD7Editor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// [Lamp]
        /// 设置灯具名称
        /// </summary>
        /// <param name="address">灯具地址</param>
        /// <param name="name">灯具名称</param>
        public bool setLampName(byte address, string name)
        {
            // One flag per list, so the result is true when at least one list had a match. Every
            // matching entry in every list is renamed, not just the first.
            bool isSetBlockLampName = false;
            bool isSetBlockLineLampName = false;
            bool isSetBlockCurtainName = false;
            bool isSetBlockFanName = false;
            //Block灯具
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockLamp.Count; i++)
            {
                // "A17" becomes 17 before comparison. An empty or non-numeric address matches
                // nothing.
                if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockLamp[i].add.Replace("A", string.Empty).Trim(), out int add) && add == address)
                {
                    // The entry is changed through a local and put back at index i by RemoveAt and
                    // Insert; the count never changes, so the loop bound and index stay valid.
                    AreaDeviceDXF.BLOCK_LAMP_STRUCT tempLamp = lcdData.currentDXFdevice.Devices.BlockLamp[i];
                    tempLamp.name = name;

                    lcdData.currentDXFdevice.Devices.BlockLamp.RemoveAt(i); ;
                    lcdData.currentDXFdevice.Devices.BlockLamp.Insert(i, tempLamp);
                    isSetBlockLampName = true;
                }
            }
            //BlockLine灯具
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; i++)
            {
                // The four lists are checked independently, so a line lamp that shares its address
                // with a lamp is renamed as well.
                if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockLineLamp[i].add.Replace("A", string.Empty).Trim(), out int add) && add == address)
                {
                    AreaDeviceDXF.BLOCK_LINE_LAMP_STRUCT tempLineLamp = lcdData.currentDXFdevice.Devices.BlockLineLamp[i];
                    tempLineLamp.name = name;

                    lcdData.currentDXFdevice.Devices.BlockLineLamp.RemoveAt(i);
                    lcdData.currentDXFdevice.Devices.BlockLineLamp.Insert(i, tempLineLamp);
                    isSetBlockLineLampName = true;
                }
            }
            //BlockCurtain灯具
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockCurtain.Count; i++)
            {
                // Curtains use the same rename by remove and reinsert. A match here alone is
                // enough for a true result.
                if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockCurtain[i].add.Replace("A", string.Empty).Trim(), out int add) && add == address)
                {
                    AreaDeviceDXF.BLOCK_CURTAIN_STRUCT tempCurtain = lcdData.currentDXFdevice.Devices.BlockCurtain[i];
                    tempCurtain.name = name;

                    lcdData.currentDXFdevice.Devices.BlockCurtain.RemoveAt(i);
                    lcdData.currentDXFdevice.Devices.BlockCurtain.Insert(i, tempCurtain);
                    isSetBlockCurtainName = true;
                }
            }
            //BlockFan灯具
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockFan.Count; i++)
            {
                if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockFan[i].add.Replace("A", string.Empty).Trim(), out int add) && add == address)
                {
                    AreaDeviceDXF.BLOCK_FAN_STRUCT tempFan = lcdData.currentDXFdevice.Devices.BlockFan[i];
                    tempFan.name = name;

                    lcdData.currentDXFdevice.Devices.BlockFan.RemoveAt(i);
                    lcdData.currentDXFdevice.Devices.BlockFan.Insert(i, tempFan);
                    isSetBlockFanName = true;
                }
            }

            // Example: address 17 matching only a fan gives false, false, false, true, so the
            // method returns true. No match anywhere returns false and leaves every list
            // untouched.
            return (isSetBlockLampName || isSetBlockLineLampName || isSetBlockCurtainName) || isSetBlockFanName;
        }
        /// <summary>
        /// [Button]
        /// 设置按钮名称
        /// </summary>
        /// <param name="address">按钮地址</param>
        /// <param name="name">按钮名称</param>
        public bool setbuttonName(byte address, string name)
        {
            // One flag covers loose buttons in BlockButton and the other covers buttons nested in
            // each BlockButtonGroup. Both kinds are renamed when they share the address.
            bool isSetBlockButtonName = false;
            bool isSetBlockButtonGroupName = false;
            //Block按钮
            AreaDeviceDXF.BLOCK_BUTTON_STRUCT tempButton;
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButton.Count; i++)
            {
                // Unlike setLampName this uses int.Parse, so an add that is empty or not a number
                // after removing "A" throws FormatException out of the method instead of being
                // skipped. Entries renamed before the throw keep their new name.
                if (int.Parse(lcdData.currentDXFdevice.Devices.BlockButton[i].add.Replace("A", string.Empty).Trim()) == address)
                {
                    tempButton = lcdData.currentDXFdevice.Devices.BlockButton[i];
                    tempButton.name = name;

                    lcdData.currentDXFdevice.Devices.BlockButton.RemoveAt(i);
                    lcdData.currentDXFdevice.Devices.BlockButton.Insert(i, tempButton);
                    isSetBlockButtonName = true;
                }
            }
            // Group buttons sit in each group's own button list: j picks the group and i picks the
            // button inside it.
            for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; j++)
            {
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].button.Count; i++)
                {
                    if (int.Parse(lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].button[i].add.Replace("A", string.Empty).Trim()) == address)
                    {
                        tempButton = lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].button[i];
                        tempButton.name = name;

                        lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].button.RemoveAt(i);
                        lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].button.Insert(i, tempButton);
                        isSetBlockButtonGroupName = true;
                    }
                }
            }
            // The conditional yields true when either flag is set and otherwise returns
            // isSetBlockButtonGroupName, which is then false. A match only in a group gives (false
            // || true), so true; no match at all gives false.
            return (isSetBlockButtonName || isSetBlockButtonGroupName) ? true : isSetBlockButtonGroupName;
        }
        /// <summary>
        /// 用于分离场景状态,所有灯具至0后再根据分离场景状态反馈的全部灯具状态设定灯具状态
        /// </summary>
        /// <param name="lampState">灯具状态数组</param>
        public void ResetLampState(int[,] lampState)
        {
            // Any exception is caught and shown in a message box, such as a non-numeric address in
            // int.Parse or a row with too few columns. Changes already applied to the lists are
            // kept, and RefressLamp is not reached.
            try
            {
                string tempString;
                // Each flag array is sized from its list's count before the scan and marks which
                // entries some report row matched. Entries left false are treated as missing in
                // the second phase.
                bool[] flagLamp = new bool[lcdData.currentDXFdevice.Devices.BlockLamp.Count];
                bool[] flagLine = new bool[lcdData.currentDXFdevice.Devices.BlockLineLamp.Count];
                bool[] flagCurtain = new bool[lcdData.currentDXFdevice.Devices.BlockCurtain.Count];
                bool[] flagFan = new bool[lcdData.currentDXFdevice.Devices.BlockFan.Count];

                for (int i = 0; i < flagLamp.Length; i++) { flagLamp[i] = false; }
                for (int i = 0; i < flagLine.Length; i++) { flagLine[i] = false; }
                for (int i = 0; i < flagCurtain.Length; i++) { flagCurtain[i] = false; }
                for (int i = 0; i < flagFan.Length; i++) { flagFan[i] = false; }

                // Each row of lampState is read as address, state code, level and colour
                // temperature in columns 0 to 3. Rows are applied in order, so if two rows carry
                // the same address the later one wins.
                for (int i = 0; i < lampState.GetLength(0); i++)
                {
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockLamp.Count; j++)
                    {
                        tempString = lcdData.currentDXFdevice.Devices.BlockLamp[j].add.Trim();
                        // Substring(1) drops the first character whatever it is. "A17" gives "17",
                        // and " A 5 " trims to "A 5" and then gives "5". A blank add, or one that
                        // is a single character, ends up empty and the entry is skipped.
                        tempString = string.IsNullOrWhiteSpace(tempString) ? string.Empty : tempString.Substring(1).Trim();

                        if (string.IsNullOrWhiteSpace(tempString)) continue;
                        // int.Parse throws for text such as "1a". The catch block reports it,
                        // which ends the update partway.
                        if (lampState[i, 0] == int.Parse(tempString))
                        {
                            AreaDeviceDXF.BLOCK_LAMP_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockLamp[j];

                            // The edited entry is written back at the same index j, so list order
                            // and the flagLamp index stay aligned with the device.
                            lcdData.currentDXFdevice.Devices.BlockLamp.RemoveAt(j);
                            // State code mapping: 0 is off, 1 is on, 2 is flicker, and any other
                            // value, such as 5 or -1, becomes none.
                            temp.state = lampState[i, 1] == 0 ? AreaDeviceDXF.LampState.off : lampState[i, 1] == 1 ? AreaDeviceDXF.LampState.on : lampState[i, 1] == 2 ? AreaDeviceDXF.LampState.flicker : AreaDeviceDXF.LampState.none;
                            // The level column is cast to byte, so only values from 0 to 255
                            // survive the cast unchanged.
                            temp.level = (byte)lampState[i, 2];
                            temp.colourTemperature = lampState[i, 3];
                            lcdData.currentDXFdevice.Devices.BlockLamp.Insert(j, temp);
                            flagLamp[j] = true;
                        }
                    }
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; j++)
                    {
                        tempString = lcdData.currentDXFdevice.Devices.BlockLineLamp[j].add.Trim();
                        tempString = string.IsNullOrWhiteSpace(tempString) ? string.Empty : tempString.Substring(1).Trim();

                        if (string.IsNullOrWhiteSpace(tempString)) continue;
                        if (lampState[i, 0] == int.Parse(tempString))
                        {
                            AreaDeviceDXF.BLOCK_LINE_LAMP_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockLineLamp[j];

                            lcdData.currentDXFdevice.Devices.BlockLineLamp.RemoveAt(j);
                            // Line lamps receive the same state, level and colour temperature
                            // mapping as lamps.
                            temp.state = lampState[i, 1] == 0 ? AreaDeviceDXF.LampState.off : lampState[i, 1] == 1 ? AreaDeviceDXF.LampState.on : lampState[i, 1] == 2 ? AreaDeviceDXF.LampState.flicker : AreaDeviceDXF.LampState.none;
                            temp.level = (byte)lampState[i, 2];
                            temp.colourTemperature = lampState[i, 3];
                            lcdData.currentDXFdevice.Devices.BlockLineLamp.Insert(j, temp);
                            flagLine[j] = true;
                        }
                    }
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockCurtain.Count; j++)
                    {
                        tempString = lcdData.currentDXFdevice.Devices.BlockCurtain[j].add.Trim();
                        tempString = string.IsNullOrWhiteSpace(tempString) ? string.Empty : tempString.Substring(1).Trim();

                        if (string.IsNullOrWhiteSpace(tempString)) continue;
                        if (lampState[i, 0] == int.Parse(tempString))
                        {
                            AreaDeviceDXF.BLOCK_CURTAIN_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockCurtain[j];

                            // Curtains take state and level only and column 3 is not read for
                            // them. A row with three columns is therefore enough when it matches
                            // only curtains or fans.
                            lcdData.currentDXFdevice.Devices.BlockCurtain.RemoveAt(j);
                            temp.state = lampState[i, 1] == 0 ? AreaDeviceDXF.LampState.off : lampState[i, 1] == 1 ? AreaDeviceDXF.LampState.on : lampState[i, 1] == 2 ? AreaDeviceDXF.LampState.flicker : AreaDeviceDXF.LampState.none;
                            temp.level = (byte)lampState[i, 2];
                            lcdData.currentDXFdevice.Devices.BlockCurtain.Insert(j, temp);
                            flagCurtain[j] = true;
                        }
                    }
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockFan.Count; j++)
                    {
                        tempString = lcdData.currentDXFdevice.Devices.BlockFan[j].add.Trim();
                        tempString = string.IsNullOrWhiteSpace(tempString) ? string.Empty : tempString.Substring(1).Trim();

                        if (string.IsNullOrWhiteSpace(tempString)) continue;
                        if (lampState[i, 0] == int.Parse(tempString))
                        {
                            AreaDeviceDXF.BLOCK_FAN_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockFan[j];

                            lcdData.currentDXFdevice.Devices.BlockFan.RemoveAt(j);
                            // Fans follow the curtain rule: state and level only, with no colour
                            // temperature.
                            temp.state = lampState[i, 1] == 0 ? AreaDeviceDXF.LampState.off : lampState[i, 1] == 1 ? AreaDeviceDXF.LampState.on : lampState[i, 1] == 2 ? AreaDeviceDXF.LampState.flicker : AreaDeviceDXF.LampState.none;
                            temp.level = (byte)lampState[i, 2];
                            lcdData.currentDXFdevice.Devices.BlockFan.Insert(j, temp);
                            flagFan[j] = true;
                        }
                    }
                }
                // In the second phase, every entry that no row matched is marked lost with level
                // 0, and lamps also get a colour temperature of -1. This runs after all rows, so a
                // device matched by any row is never overwritten.
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockLamp.Count; i++)
                {
                    if (!flagLamp[i])
                    {
                        AreaDeviceDXF.BLOCK_LAMP_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockLamp[i];

                        lcdData.currentDXFdevice.Devices.BlockLamp.RemoveAt(i);
                        temp.state = AreaDeviceDXF.LampState.lost;
                        temp.level = 0;
                        temp.colourTemperature = -1;
                        lcdData.currentDXFdevice.Devices.BlockLamp.Insert(i, temp);
                    }
                }
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; i++)
                {
                    if (!flagLine[i])
                    {
                        AreaDeviceDXF.BLOCK_LINE_LAMP_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockLineLamp[i];

                        lcdData.currentDXFdevice.Devices.BlockLineLamp.RemoveAt(i);
                        temp.state = AreaDeviceDXF.LampState.lost;
                        temp.level = 0;
                        temp.colourTemperature = -1;
                        lcdData.currentDXFdevice.Devices.BlockLineLamp.Insert(i, temp);
                    }
                }
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockCurtain.Count; i++)
                {
                    if (!flagCurtain[i])
                    {
                        AreaDeviceDXF.BLOCK_CURTAIN_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockCurtain[i];

                        lcdData.currentDXFdevice.Devices.BlockCurtain.RemoveAt(i);
                        // Unreported curtains and fans get lost and level 0; no colour temperature
                        // is written for them.
                        temp.state = AreaDeviceDXF.LampState.lost;
                        temp.level = 0;
                        lcdData.currentDXFdevice.Devices.BlockCurtain.Insert(i, temp);
                    }
                }
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockFan.Count; i++)
                {
                    if (!flagFan[i])
                    {
                        AreaDeviceDXF.BLOCK_FAN_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockFan[i];

                        lcdData.currentDXFdevice.Devices.BlockFan.RemoveAt(i);
                        temp.state = AreaDeviceDXF.LampState.lost;
                        temp.level = 0;
                        lcdData.currentDXFdevice.Devices.BlockFan.Insert(i, temp);
                    }
                }
                // The redraw runs only when RefressLampState is true. Otherwise the lists are
                // updated without refreshing the display here.
                if (RefressLampState)
                {
                    RefressLamp();
                }
            }
            catch (Exception ex)
            {
                Form_MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 用于分离场景状态,根据分离场景状态反馈的全部按钮状态设定按钮状态
        /// </summary>
        /// <param name="buttonState">按钮状态数组</param>
        public void ResetButtonState(int[,] buttonState)
        {
            // There is no try block here, so a parse failure or a short row propagates to the
            // caller with the lists partly updated.
            string tempString;
            // flagButton covers loose buttons and flagGroup covers each group's buttons. flagNew records
            // which report rows matched an existing button, whether loose or grouped.
            bool[] flagButton = new bool[lcdData.currentDXFdevice.Devices.BlockButton.Count];
            // The jagged array gives each group its own flag row, sized to that group's button
            // count.
            bool[][] flagGroup = new bool[lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count][];
            bool[] flagNew = new bool[buttonState.GetLength(0)];

            for (int i = 0; i < flagButton.Length; i++) { flagButton[i] = false; }
            for (int i = 0; i < flagGroup.GetLength(0); i++)
            {
                flagGroup[i] = new bool[lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count];
                for (int j = 0; j < flagGroup[i].Length; j++) { flagGroup[i][j] = false; }
            }
            for (int i = 0; i < flagNew.Length; i++) { flagNew[i] = false; }

            // Each row is read as address in column 0 and button type in column 1. A row can match
            // a loose button and group buttons at once, and all of them are promoted.
            for (int i = 0; i < buttonState.GetLength(0); i++)
            {
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButton.Count; j++)
                {
                    tempString = lcdData.currentDXFdevice.Devices.BlockButton[j].add.Trim();
                    tempString = string.IsNullOrWhiteSpace(tempString) ? string.Empty : tempString.Substring(1).Trim();

                    if (string.IsNullOrWhiteSpace(tempString)) continue;
                    if (buttonState[i, 0] == int.Parse(tempString))
                    {
                        AreaDeviceDXF.BLOCK_BUTTON_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockButton[j];

                        lcdData.currentDXFdevice.Devices.BlockButton.RemoveAt(j);
                        // Promotion rule: CAD becomes SYSCAD, SYSCAD and SYS stay, and NONE
                        // becomes SYS. The switch has no default, so a state outside these four
                        // cases is left as it was.
                        switch (temp.state)
                        {
                            case AreaDeviceDXF.ButtonState.CAD:
                                temp.state = AreaDeviceDXF.ButtonState.SYSCAD;
                                break;
                            case AreaDeviceDXF.ButtonState.SYSCAD:
                                temp.state = AreaDeviceDXF.ButtonState.SYSCAD;
                                break;
                            case AreaDeviceDXF.ButtonState.SYS:
                                temp.state = AreaDeviceDXF.ButtonState.SYS;
                                break;
                            case AreaDeviceDXF.ButtonState.NONE:
                                temp.state = AreaDeviceDXF.ButtonState.SYS;
                                break;
                        }
                        lcdData.currentDXFdevice.Devices.BlockButton.Insert(j, temp);
                        flagButton[j] = true;
                        flagNew[i] = true;
                    }
                }
                for (int k = 0; k < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; k++)
                {
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup[k].button.Count; j++)
                    {
                        tempString = lcdData.currentDXFdevice.Devices.BlockButtonGroup[k].button[j].add.Trim();
                        tempString = string.IsNullOrWhiteSpace(tempString) ? string.Empty : tempString.Substring(1).Trim();

                        if (string.IsNullOrWhiteSpace(tempString)) continue;
                        if (buttonState[i, 0] == int.Parse(tempString))
                        {
                            AreaDeviceDXF.BLOCK_BUTTON_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockButtonGroup[k].button[j];

                            lcdData.currentDXFdevice.Devices.BlockButtonGroup[k].button.RemoveAt(j);
                            // Group buttons follow the same promotion rule as loose buttons.
                            switch (temp.state)
                            {
                                case AreaDeviceDXF.ButtonState.CAD:
                                    temp.state = AreaDeviceDXF.ButtonState.SYSCAD;
                                    break;
                                case AreaDeviceDXF.ButtonState.SYSCAD:
                                    temp.state = AreaDeviceDXF.ButtonState.SYSCAD;
                                    break;
                                case AreaDeviceDXF.ButtonState.SYS:
                                    temp.state = AreaDeviceDXF.ButtonState.SYS;
                                    break;
                                case AreaDeviceDXF.ButtonState.NONE:
                                    temp.state = AreaDeviceDXF.ButtonState.SYS;
                                    break;
                            }
                            lcdData.currentDXFdevice.Devices.BlockButtonGroup[k].button.Insert(j, temp);
                            flagGroup[k][j] = true;
                            flagNew[i] = true;
                        }
                    }
                }
            }
            // Rows that matched nothing create a new loose button. It is named from the next index
            // given by getAddButtonNameIndex(true), its add is "A" plus the reported address
            // (address 12 gives "A12"), it is placed at (0,0) and its state is SYS.
            for (int i = 0; i < buttonState.GetLength(0); i++)
            {
                if (!flagNew[i])
                {
                    int tempIndex = getAddButtonNameIndex(true);
                    var tempButton = new AreaDeviceDXF.BLOCK_BUTTON_STRUCT
                    {
                        name = "按键" + tempIndex,
                        add = "A" + buttonState[i, 0],
                        index = tempIndex,
                        buttonType = (AreaDeviceDXF.ButtonType)buttonState[i, 1],
                        CADLocation = new System.Drawing.Point(0, 0),
                        GroupLocation = new System.Drawing.Point(0, 0),
                        state = AreaDeviceDXF.ButtonState.SYS
                    };
                    // The image key "button{index}.png" added to imageList_buttonImage must equal
                    // the image key passed to the list view item so the item shows this bitmap.
                    // The item's own key is "button{index}".
                    var tempBitmap = getButtonImage(tempButton.name, tempButton.add, tempButton.state, tempButton.buttonType, buttonSize);
                    imageList_buttonImage.Images.Add("button" + tempButton.index + ".png", tempBitmap);
                    // These buttons are appended after flagButton was sized, so the demotion loop
                    // below stops before them and their SYS state stays.
                    lcdData.currentDXFdevice.Devices.BlockButton.Add(tempButton);
                    listView_buttonPanel.Items.Add("button" + tempButton.index, String.Empty, "button" + tempButton.index + ".png");
                }
            }
            // Demotion: an unmatched button in SYSCAD falls back to CAD. Any other state is left
            // alone, so an unreported SYS button stays SYS.
            for (int i = 0; i < flagButton.Length; i++)
            {
                if (!flagButton[i])
                {
                    AreaDeviceDXF.BLOCK_BUTTON_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockButton[i];

                    lcdData.currentDXFdevice.Devices.BlockButton.RemoveAt(i);
                    if (temp.state == AreaDeviceDXF.ButtonState.SYSCAD) temp.state = AreaDeviceDXF.ButtonState.CAD;
                    lcdData.currentDXFdevice.Devices.BlockButton.Insert(i, temp);
                }
            }
            // Group buttons use the same demotion. flagGroup[i] was sized from the counts before
            // the scan and those counts have not changed, so the indices line up.
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
            {
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count; j++)
                {
                    if (!flagGroup[i][j])
                    {
                        AreaDeviceDXF.BLOCK_BUTTON_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j];

                        lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.RemoveAt(j);
                        if (temp.state == AreaDeviceDXF.ButtonState.SYSCAD) temp.state = AreaDeviceDXF.ButtonState.CAD;
                        lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Insert(j, temp);
                    }
                }
            }
            // The button display is always redrawn at the end, after any new buttons were added to
            // the image list and the list view.
            RefressButton2();
        }
    }
}
