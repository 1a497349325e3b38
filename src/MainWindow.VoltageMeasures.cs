/*
 * Decodes arrays of 16-bit register values into the text boxes and check boxes of five tabs of
 * MainWindow: voltages and frequency, under-deviation, over-deviation, mains signaling and
 * unbalance. Each ShowValues method returns at once unless its own tab is the selected item of
 * tabControl1. Otherwise it walks the int array with a running index i. Along the way it joins
 * register pairs into 32-bit numbers, divides measurements by 1000 and hands them to
 * AdjustDecimalDigits, passes four-register timestamps to ParseTimestamp2String and turns flag
 * pairs into check states. Every method also copies four raw registers into a new array for
 * ShowValuesStatusBar. Three methods store each flag in a LastValue_ field as well as in its check
 * box. The layout of each array is fixed only by the order and offsets of these reads.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace PQM_Tool
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills the voltages-and-frequency tab from a 64-register array. It has four voltage
        /// groups (10/12 c, 150/180 c, 10 min, 2 h), each made of three phase values, a timestamp
        /// and a flag. Two block numbers sit between the 10 min and 2 h groups. After these come
        /// the frequency value with its timestamp and flag, and four status registers at 60 to 63.
        /// Offsets come only from stepping i, so inserting or removing a read shifts every later
        /// field.
        /// </summary>
        private void ShowValuesVoltagesAndFrequency(int[] values)
        {
            // While another tab is shown, nothing is decoded: these controls keep their last text
            // and the LastValue_ fields keep their old states until this tab is selected and the
            // method runs again.
            if (tabControl1.SelectedItem != tabVoltagesAndFrequency)
            {
                return;
            }

            // Holds each joined register pair, whether it is a measurement, a flag or a block
            // number; it is overwritten at every field.
            int value = 0;
            // Float copy of value, divided by 1000 for display.
            float floatValue;

            // Running register index; each read step below moves it past exactly the registers the
            // field used.
            int i = 0;


            //UInt32Unit "Voltage N 10/12 c - V1N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            // The pair just joined puts values[i] in the upper 16 bits and values[i+1] in the
            // lower 16. For example, registers 0x0003 and 0x8D40 give 0x00038D40, which is 232768.
            // The 0xFFFF masks drop any bits an int element holds above the register width. A
            // first register of 0x8000 or more sets bit 31, so value becomes a negative int.
            floatValue = (float)value;
            // Dividing by 1000 gives three decimal places, so 232768 becomes 232.768 before
            // AdjustDecimalDigits formats the string. Convert.ToString follows the current
            // culture, so the decimal separator depends on the user's settings. The float cast
            // keeps 24 bits of precision, so integers above 16777216 may be rounded before the
            // division.
            VoltageFrequency_textboxValueV1N_1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            // Every 32-bit field takes two registers, so the step of 2 leaves i on the high word
            // of the next field.
            i = i + 2;

            //UInt32Unit "Voltage N 10/12 c - V2N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // Phase 2 of the 10/12 c group is read from registers 2 and 3 with the same join and
            // scaling.
            VoltageFrequency_textboxValueV2N_1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Voltage N 10/12 c : V3N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // Phase 3 is read from registers 4 and 5; the timestamp follows at 6.
            VoltageFrequency_textboxValueV3N_1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //DateTimeUnit "Timestamp Voltage N 10/12 c"
            VoltageFrequency_textboxTimestamp_1012c.Text = ParseTimestamp2String(values, i);
            // ParseTimestamp2String reads the timestamp starting at i. The step of 4 reserves four
            // registers for it (6 to 9 here), so the flag pair starts at 10.
            i = i + 4;

            //Flag32Unit "Voltage N 10/12 c"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            // Any nonzero bit anywhere in the 32-bit flag makes it true. The same state is written
            // to the LastValue_ field and to the check box, so the field always matches what the
            // box was last set to by this method.
            LastValue_VoltageFrequency_checkboxFlagVoltage_1012c = (value == 0 ? false : true);
            VoltageFrequency_checkboxFlagVoltage_1012c.IsChecked = (value == 0 ? false : true);
            // i is 12 here. Each voltage group of three values, a timestamp and a flag spans
            // twelve registers.
            i = i + 2;

            //UInt32Unit "Voltage N 150/180 c : V1N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // The 150/180 c group starts at register 12 and uses the same three-value layout.
            VoltageFrequency_textboxValueV1N_150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Voltage N 150/180 c : V2N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            VoltageFrequency_textboxValueV2N_150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Voltage N 150/180 c : V3N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            VoltageFrequency_textboxValueV3N_150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //DateTimeUnit "Timestamp Voltage N 150/180 c"
            VoltageFrequency_textboxTimestamp_150180c.Text = ParseTimestamp2String(values, i);
            // The 150/180 c timestamp takes registers 18 to 21, so its flag pair is at 22 and 23.
            i = i + 4;

            //Flag32Unit "Voltage N 150/180 c"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_VoltageFrequency_checkboxFlagVoltage_150180c = (value == 0 ? false : true);
            // The full 32-bit flag counts here, as in the 10/12 c group.
            VoltageFrequency_checkboxFlagVoltage_150180c.IsChecked = (value == 0 ? false : true);
            // i is 24, the start of the 10 min group.
            i = i + 2;

            //UInt32Unit "Voltage N 10 min : V1N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // The 10 min phase values take registers 24 to 29.
            VoltageFrequency_textboxValueV1N_10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Voltage N 10 min : V2N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            VoltageFrequency_textboxValueV2N_10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Voltage N 10 min : V3N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            VoltageFrequency_textboxValueV3N_10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //DateTimeUnit "Timestamp Voltage N 10 min"
            VoltageFrequency_textboxTimestamp_10min.Text = ParseTimestamp2String(values, i);
            // The 10 min timestamp takes registers 30 to 33; its flag is at 34 and 35.
            i = i + 4;

            //Flag32Unit "Voltage N 10 min"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_VoltageFrequency_checkboxFlagVoltage_10min = (value == 0 ? false : true);
            VoltageFrequency_checkboxFlagVoltage_10min.IsChecked = (value == 0 ? false : true);
            // i is now 36. Two block-number pairs sit here, between the 10 min and 2 h groups, so
            // the 2 h voltages begin at 40 rather than 36.
            i = i + 2;

            //BlockNumberUnit "PQM Status event LOG10/12c"
            txtBoxV1012cBlockNumber.Text = ((values[i] & 0x0000ffff) << 16 | (values[i + 1] & 0x0000ffff)).ToString();
            // The block number at 36 and 37 is joined the same way as a measurement. It is shown
            // as a plain integer, with no division and no AdjustDecimalDigits.
            i = i + 2;

            //BlockNumberUnit "PQM Status event LOG150/180c"
            txtBoxV150180cBlockNumber.Text = ((values[i] & 0x0000ffff) << 16 | (values[i + 1] & 0x0000ffff)).ToString();
            // The second block number takes 38 and 39, so i becomes 40.
            i = i + 2;
            
            //UInt32Unit "Voltage N 2 h : V1N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // The 2 h phase values take registers 40 to 45.
            VoltageFrequency_textboxValueV1N_2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Voltage N 2 h : V2N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            VoltageFrequency_textboxValueV2N_2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Voltage N 2 h : V3N"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            VoltageFrequency_textboxValueV3N_2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //DateTimeUnit "Timestamp Voltage N 2 h"
            VoltageFrequency_textboxTimestamp_2h.Text = ParseTimestamp2String(values, i);
            // The 2 h timestamp takes registers 46 to 49; its flag is at 50 and 51.
            i = i + 4;

            //Flag32Unit "Voltage N 2 h"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_VoltageFrequency_checkboxFlagVoltage_2h = (value == 0 ? false : true);
            VoltageFrequency_checkboxFlagVoltage_2h.IsChecked = (value == 0 ? false : true);
            // i is 52, where the frequency group starts. It holds one value instead of three, so
            // it spans eight registers, not twelve.
            i = i + 2;

            //UInt32Unit "Frequency 10 s"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // Frequency is scaled like the voltages; for example, a joined value of 50012 displays
            // from 50.012.
            VoltageFrequency_textboxValueFrequency_10s.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //DateTimeUnit "Timestamp Frequency 10 s"
            VoltageFrequency_textboxTimestamp_10s.Text = ParseTimestamp2String(values, i);
            // The frequency timestamp takes registers 54 to 57.
            i = i + 4;

            //Flag32Unit "Frequency 10 s"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            // Unlike the voltage flags, only the lowest 8 bits of the joined value decide this
            // flag, and those bits come from the low register values[i+1]. A flag pair of 0x0001
            // then 0x0000 gives 0x00010000 and reads as false, while 0x0000 then 0x0001 reads as
            // true.
            LastValue_VoltageFrequency_checkboxFlagFrequency_10s = (((value & 0xff) == 0) ? false : true);
            VoltageFrequency_checkboxFlagFrequency_10s.IsChecked = (((value & 0xff) == 0) ? false : true);
            // i is 60, the first of the four status registers.
            i = i + 2;

            //StatusBarUnit
            int[] st = new int[4];

            // The status registers are copied raw into a new array, with no joining or masking.
            // After the four increments i is 64, the total number of registers this method reads.
            st[0] = values[i++];
            st[1] = values[i++];
            st[2] = values[i++];
            st[3] = values[i++];

            // The status bar is updated last, after every field of the tab. If the array is
            // shorter than 64 entries, an IndexOutOfRangeException stops the method partway:
            // controls already written keep their new text and the status bar keeps its old one.
            ShowValuesStatusBar(st);
        }

        /// <summary>
        /// Fills the under-deviation tab from an 80-register array. It is built from four
        /// 18-register groups that start at 0, 18, 36 and 58. Each group holds six scaled values
        /// (V1N, V2N, V3N, V12, V23, V31), a four-register timestamp and a flag pair. Two block
        /// numbers sit at 54 to 57, after the third group, and the status registers are at 76 to
        /// 79.
        /// </summary>
        private void ShowValuesUnder(int[] values)
        {
            // When another tab is selected, none of this tab's controls or its status bar call are
            // touched.
            if (tabControl1.SelectedItem != tabUnderDeviation)
            {
                return;
            }

            int value = 0;
            float floatValue;
            // Each case below sets i to its own start, so the value i has when a case begins does
            // not matter.
            int i = 0;


            // j only chooses the switch case, and cases 0 to 3 run once each in order. The
            // status-bar block after the switch runs on every pass, so ShowValuesStatusBar is
            // called four times per update with the same registers 76 to 79.
            for (int j = 0; j < 4; j++)
            {
                switch (j)
                {
                    case 0:
                        {
                            // Setting i to an absolute start makes each group independent of the
                            // ones before it. A case that ends without stepping i past its flag
                            // therefore cannot shift the next group.
                            i = 0;

                            //UInt32Unit "Under V1N Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            // The V1N, V2N and V3N values take registers 0 to 5 and use the same
                            // high-word-first join and division by 1000 as the voltage tab.
                            Under_txtBoxV1NUnderDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V2N Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV2NUnderDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V3N Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV3NUnderDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V12 Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            // V12, V23 and V31 follow at registers 6 to 11 with the same scaling.
                            Under_txtBoxV12UnderDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;
                            //UInt32Unit "Under V23 Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV23UnderDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V31 Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV31UnderDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //DateTimeUnit "Timestamp Under Deviation LOG10/LOG12"
                            Under1012c_txtBoxTimestamp.Text = ParseTimestamp2String(values, i);
                            // The group's timestamp takes registers 12 to 15, leaving 16 and 17
                            // for the flag.
                            i = i + 4;

                            //Flag32Unit "Under Flag Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            // Only the low byte of the joined flag, which comes from values[i+1],
                            // decides the check state. This tab keeps no LastValue_ field, only
                            // the check box state.
                            Under1012c_chbFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
                        }
                        break;

                    case 1:
                        {
                            // 18 is six values of 2 registers each, plus 4 timestamp registers and
                            // 2 flag registers: the size of the group before this one.
                            i = 18;

                            //UInt32Unit "Under V1N Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            // The LOG150/LOG180 values take registers 18 to 29 in the same V1N to
                            // V31 order.
                            Under_txtBoxV1NUnderDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V2N Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV2NUnderDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V3N Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV3NUnderDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V12 Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV12UnderDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V23 Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV23UnderDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V31 Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV31UnderDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //DateTimeUnit "Timestamp Under Deviation LOG150/LOG180"
                            Under150180c_txtBoxTimestamp.Text = ParseTimestamp2String(values, i);
                            // The timestamp takes 30 to 33, so the flag pair is at 34 and 35.
                            i = i + 4;

                            //Flag32Unit "Under Flag Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            // Again only the low byte counts, and there is no LastValue_ copy.
                            Under150180c_chbFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
                        }
                        break;

                    case 2:
                        {
                            // 36 is two 18-register groups. This case also reads the two block
                            // numbers after its flag, so it covers registers 36 to 57.
                            i = 36;

                            //UInt32Unit "Under V1N Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            // The 10 min values take registers 36 to 47.
                            Under_txtBoxV1NUnderDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V2N Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV2NUnderDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V3N Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV3NUnderDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V12 Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV12UnderDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V23 Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV23UnderDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V31 Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV31UnderDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //DateTimeUnit "Timestamp Under Deviation LOG10Min"
                            Under10min_txtBoxTimestamp.Text = ParseTimestamp2String(values, i);
                            // The 10 min timestamp takes 48 to 51; its flag is at 52 and 53.
                            i = i + 4;

                            //Flag32Unit "Under Flag Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            Under10min_chbFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
                            // Unlike cases 0 and 1, this case advances i past the flag because the
                            // block numbers follow directly at 54.
                            i = i + 2;

                            //BlockNumberUnit "PQM Status event UnderDeviationLOG10/12c"
                            this.txtBoxUnderDeviation1012cBlockNumber.Text = ((values[i] & 0x0000ffff) << 16 | (values[i + 1] & 0x0000ffff)).ToString();
                            i = i + 2;

                            //BlockNumberUnit "PQM Status event UnderDeviationLOG150/180c"
                            this.txtBoxUnderDeviation150180cBlockNumber.Text = ((values[i] & 0x0000ffff) << 16 | (values[i + 1] & 0x0000ffff)).ToString();
                            i = i + 2;
                        }
                        break;

                    case 3:
                        {
                            // 58 comes right after the block numbers. The 2 h group reads
                            // registers 58 to 75: values 58 to 69, timestamp 70 to 73 and flag 74
                            // and 75.
                            i = 58;

                            //UInt32Unit "Under V1N Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV1NUnderDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V2N Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV2NUnderDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V3N Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV3NUnderDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V12 Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV12UnderDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V23 Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV23UnderDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Under V31 Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Under_txtBoxV31UnderDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //DateTimeUnit "Timestamp Under Deviation 2h"
                            Under2h_txtBoxTimestamp.Text = ParseTimestamp2String(values, i);
                            i = i + 4;

                            //Flag32Unit "Under Flag Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            // The 2 h flag uses only the low byte, like the other flags on this
                            // tab.
                            Under2h_chbFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
                        }
                        break;
                }

                // The status registers always start at 76, right after the 2 h group, whichever
                // case just ran.
                i = 76;

                //StatusBarUnit
                {
                    int[] st = new int[4];

                    // The four registers 76 to 79 are copied raw; an array shorter than 80 entries
                    // throws here at the latest.
                    st[0] = values[i++];
                    st[1] = values[i++];
                    st[2] = values[i++];
                    st[3] = values[i++];

                    // Because this call sits inside the loop, the status bar is first updated
                    // after case 0, before the later groups are decoded.
                    ShowValuesStatusBar(st);
                }
            }
        }

        /// <summary>
        /// Fills the over-deviation tab from an 80-register array laid out exactly like the
        /// under-deviation array. Four 18-register groups of six scaled values, a timestamp and a
        /// flag start at 0, 18, 36 and 58. Block numbers sit at 54 to 57 and status registers at 76
        /// to 79. Over-deviation text boxes and check boxes are the only controls it writes.
        /// </summary>
        private void ShowValuesOver(int[] values)
        {
            // When another tab is selected, nothing is decoded and the status bar is not called.
            if (tabControl1.SelectedItem != tabOverDeviation)
            {
                return;
            }

            int value = 0;
            float floatValue;
            int i = 0;


            // As in the under-deviation method, each switch case runs once, and the status-bar
            // block after the switch runs on all four passes with the same registers.
            for (int j = 0; j < 4; j++)
            {
                switch (j)
                {
                    case 0:
                        {
                            // Each case sets its own absolute start, so the groups do not depend
                            // on one another's final i.
                            i = 0;

                            //UInt32Unit "Over V1N Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            // The LOG10/LOG12 values take registers 0 to 11, joined high word
                            // first and divided by 1000.
                            Over_txtBoxV1NOverDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V2N Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV2NOverDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V3N Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV3NOverDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V12 Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV12OverDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;
                            //UInt32Unit "Over V23 Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV23OverDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V31 Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV31OverDev1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //DateTimeUnit "Timestamp Over Deviation LOG10/LOG12"
                            Over1012c_txtBoxTimestamp.Text = ParseTimestamp2String(values, i);
                            // The timestamp takes 12 to 15; the flag at 16 and 17 ends this group.
                            i = i + 4;

                            //Flag32Unit "Over Flag Deviation LOG10/LOG12"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            // Only the low byte of the joined flag counts, and no LastValue_ field
                            // is kept for this tab.
                            Over1012c_chbFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
                        }
                        break;

                    case 1:
                        {
                            // 18 is the size of one group: 12 value registers, 4 timestamp
                            // registers and 2 flag registers.
                            i = 18;

                            //UInt32Unit "Over V1N Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV1NOverDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V2N Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV2NOverDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V3N Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV3NOverDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V12 Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV12OverDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V23 Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV23OverDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V31 Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV31OverDev150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //DateTimeUnit "Timestamp Over Deviation LOG150/LOG180"
                            Over150180c_txtBoxTimestamp.Text = ParseTimestamp2String(values, i);
                            // The timestamp takes 30 to 33, so the flag pair is at 34 and 35.
                            i = i + 4;

                            //Flag32Unit "Over Flag Deviation LOG150/LOG180"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            Over150180c_chbFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
                        }
                        break;

                    case 2:
                        {
                            // The third group starts after two 18-register groups and runs through
                            // the block numbers to register 57.
                            i = 36;

                            //UInt32Unit "Over V1N Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV1NOverDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V2N Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV2NOverDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V3N Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV3NOverDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V12 Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV12OverDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V23 Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV23OverDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V31 Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV31OverDev10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //DateTimeUnit "Timestamp Over Deviation LOG10Min"
                            Over10min_txtBoxTimestamp.Text = ParseTimestamp2String(values, i);
                            // The 10 min timestamp takes 48 to 51; its flag is at 52 and 53.
                            i = i + 4;

                            //Flag32Unit "Over Flag Deviation LOG10Min"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            Over10min_chbFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
                            // i moves to 54 because the block numbers follow the flag directly.
                            i = i + 2;

                            //BlockNumberUnit "PQM Status event OverDeviationLOG10/12c"
                            this.txtBoxOverDeviation1012cBlockNumber.Text = ((values[i] & 0x0000ffff) << 16 | (values[i + 1] & 0x0000ffff)).ToString();
                            i = i + 2;

                            //BlockNumberUnit "PQM Status event OverDeviationLOG150/180c"
                            this.txtBoxOverDeviation150180cBlockNumber.Text = ((values[i] & 0x0000ffff) << 16 | (values[i + 1] & 0x0000ffff)).ToString();
                            i = i + 2;
                        }
                        break;

                    case 3:
                        {
                            // The 2 h group reads 58 to 75 and ends right before the status
                            // registers.
                            i = 58;

                            //UInt32Unit "Over V1N Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV1NOverDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V2N Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV2NOverDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V3N Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV3NOverDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V12 Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV12OverDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V23 Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV23OverDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //UInt32Unit "Over V31 Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            floatValue = (float)value;
                            Over_txtBoxV31OverDev2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
                            i = i + 2;

                            //DateTimeUnit "Timestamp Over Deviation 2h"
                            Over2h_txtBoxTimestamp.Text = ParseTimestamp2String(values, i);
                            i = i + 4;

                            //Flag32Unit "Over Flag Deviation 2h"
                            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
                            // The 2 h flag decides its check state from the low byte only.
                            Over2h_chbFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
                        }
                        break;
                }

                // The status registers are fixed at 76 regardless of the case that ran.
                i = 76;

                //StatusBarUnit
                {
                    int[] st = new int[4];

                    // The four status registers are copied without joining or masking.
                    st[0] = values[i++];
                    st[1] = values[i++];
                    st[2] = values[i++];
                    st[3] = values[i++];

                    // ShowValuesStatusBar runs once per loop pass, four times per update.
                    ShowValuesStatusBar(st);
                }
            }
        }

        /// <summary>
        /// Fills the mains signaling tab from a 100-register array in two parts. Registers 0 to 23
        /// hold three 8-register records, each a scaled value, a four-register timestamp and a
        /// flag, and the status registers follow at 24 to 27. After a skip of 36 registers,
        /// registers 64 to 93 hold fifteen scaled values in three groups of five. One shared
        /// timestamp at 94 to 97 and one flag at 98 and 99 close the array.
        /// </summary>
        private void ShowValuesMainsSignaling(int[] values)
        {
            // When another tab is shown, neither the controls nor the LastValue_ fields of this
            // tab change.
            if (tabControl1.SelectedItem != tabMainsSignaling)
            {
                return;
            }

            int value = 0;
            float floatValue;
            int i = 0;


            //UInt32Unit "Mains Signaling Voltage LOG10/LOG12 MS1"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            // The first MS value is joined from registers 0 and 1, high word first.
            floatValue = (float)value;
            // In this part each value has its own timestamp and flag. In the 150/180 c part below,
            // one timestamp and one flag cover all fifteen values.
            MainsSignaling_txtBoxV1NMS11012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            // The first record's timestamp takes registers 2 to 5.
            MainsSignaling_txtBoxV1N1012cTimestamp.Text = ParseTimestamp2String(values, i);
            i = i + 4;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            // Only the low byte of the joined flag, from values[i+1], decides the state, which
            // goes to the LastValue_ field and the check box.
            LastValue_MainsSignaling_checkboxV1NMS11012cFlag = (((value & 0xff) == 0) ? false : true);
            MainsSignaling_chbV1NMS11012cFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
            // i is 8 after the first record; each record spans eight registers.
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG10/LOG12 MS2"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV2NMS11012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            // The second record's timestamp takes registers 10 to 13.
            MainsSignaling_txtBoxV2N1012cTimestamp.Text = ParseTimestamp2String(values, i);
            i = i + 4;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_MainsSignaling_checkboxV2NMS11012cFlag = (((value & 0xff) == 0) ? false : true);
            MainsSignaling_chbV2NMS11012cFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG10/LOG12 MS3"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV3NMS11012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            // The third record's timestamp takes registers 18 to 21; its flag is at 22 and 23.
            MainsSignaling_txtBoxV3N1012cTimestamp.Text = ParseTimestamp2String(values, i);
            i = i + 4;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_MainsSignaling_checkboxV3NMS11012cFlag = (((value & 0xff) == 0) ? false : true);
            MainsSignaling_chbV3NMS11012cFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
            // i is 24, where the status registers start.
            i = i + 2;

            //StatusBarUnit
            int[] st = new int[4];

            // The status registers 24 to 27 are copied raw, leaving i at 28.
            st[0] = values[i++];
            st[1] = values[i++];
            st[2] = values[i++];
            st[3] = values[i++];

            // Here the status bar is updated midway, before the 150/180 c values are decoded. It
            // therefore shows registers 24 to 27 even if a later read throws on a short array.
            ShowValuesStatusBar(st);

            // i goes from 28 to 64, so registers 28 to 63 are skipped and never read by this
            // method.
            i = i + 36;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS1"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // The fifteen values run V1N MS1 to MS5, then V2N MS1 to MS5, then V3N MS1 to MS5, two
            // registers each, from 64 to 93. This one starts at 64.
            MainsSignaling_txtBoxV1NMS1150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS2"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV1NMS2150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS3"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV1NMS3150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS4"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV1NMS4150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS5"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV1NMS5150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS1"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // The V2N group starts at register 74, ten registers after V1N.
            MainsSignaling_txtBoxV2NMS1150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS2"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV2NMS2150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS3"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV2NMS3150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS4"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV2NMS4150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS5"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV2NMS5150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS1"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // The V3N group starts at register 84 and ends at 93.
            MainsSignaling_txtBoxV3NMS1150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS2"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV3NMS2150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS3"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV3NMS3150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS4"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV3NMS4150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            //UInt32Unit "Mains Signaling Voltage LOG150/LOG180 MS5"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            MainsSignaling_txtBoxV3NMS5150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;

            // One timestamp at 94 to 97 covers all fifteen 150/180 c values.
            MainsSignaling_txtBox150180cTimestamp.Text = ParseTimestamp2String(values, i);
            i = i + 4;

            // The shared flag is joined from registers 98 and 99, the last two this method reads.
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_MainsSignaling_checkbox150180cFlag = (((value & 0xff) == 0) ? false : true);
            // The low byte decides the check state, stored in the LastValue_ field as well. i is
            // not advanced because nothing is read after this.
            MainsSignaling_chb150180cFlag.IsChecked = (((value & 0xff) == 0) ? false : true);
        }

        /// <summary>
        /// Fills the unbalance tab from a 48-register array. It holds four ten-register groups
        /// (10/12 c, 150/180 c, 10 min, 2 h), each with a U2 value, a U0 value, a timestamp and a
        /// flag. Two block numbers sit at 30 to 33, between the 10 min and 2 h groups, and the
        /// status registers are at 44 to 47.
        /// </summary>
        private void ShowValuesUnbalance(int[] values)
        {
            // When this tab is not selected, the method leaves every control, LastValue_ field and
            // the status bar alone.
            if (tabControl1.SelectedItem != tabUnbalance)
            {
                return;
            }

            int value = 0;
            float floatValue;

            int i = 0;


            //UInt32Unit "Unbalance event LOG10/LOG12"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // U2 of the 10/12 c group is joined from registers 0 and 1 and divided by 1000; for
            // example, a joined value of 1250 displays from 1.25.
            Unbalance_textboxValueU2_1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // U0 follows at registers 2 and 3 with the same scaling.
            Unbalance_textboxValueU0_1012c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            // The timestamp takes registers 4 to 7.
            Unbalance_textboxTimestamp_1012c.Text = ParseTimestamp2String(values, i);
            i = i + 4;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            // Here the whole 32-bit flag counts, as with the voltage flags, not only its low byte.
            // A pair of 0x0001 then 0x0000 reads as true, unlike the flags on the deviation and
            // mains signaling tabs.
            LastValue_Unbalance_checkboxFlag_1012c = (value == 0 ? false : true);
            Unbalance_checkboxFlag_1012c.IsChecked = (value == 0 ? false : true);
            // i is 10; each group spans ten registers.
            i = i + 2;

            //UInt32Unit "Unbalance event LOG150/LOG180"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // The 150/180 c group starts at 10: U2 at 10 and 11, U0 at 12 and 13.
            Unbalance_textboxValueU2_150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            Unbalance_textboxValueU0_150180c.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            // The 150/180 c timestamp takes 14 to 17, so the flag sits at 18 and 19.
            Unbalance_textboxTimestamp_150180c.Text = ParseTimestamp2String(values, i);
            i = i + 4;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_Unbalance_checkboxFlag_150180c = (value == 0 ? false : true);
            Unbalance_checkboxFlag_150180c.IsChecked = (value == 0 ? false : true);
            // i is 20, the start of the 10 min group.
            i = i + 2;

            //UInt32Unit "Unbalance event 10Min"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            Unbalance_textboxValueU2_10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            Unbalance_textboxValueU0_10min.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            // The 10 min timestamp takes 24 to 27; its flag is at 28 and 29.
            Unbalance_textboxTimestamp_10min.Text = ParseTimestamp2String(values, i);
            i = i + 4;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_Unbalance_checkboxFlag_10min = (value == 0 ? false : true);
            Unbalance_checkboxFlag_10min.IsChecked = (value == 0 ? false : true);
            // i is 30; the block numbers come before the 2 h group, which therefore starts at 34.
            i = i + 2;

            //BlockNumberUnit "PQM Status event UnbalanceLOG10/12c"
            this.txtBoxUnbalance1012cBlockNumber.Text = ((values[i] & 0x0000ffff) << 16 | (values[i + 1] & 0x0000ffff)).ToString();
            // The 10/12 c block number at 30 and 31 is shown as an unscaled integer.
            i = i + 2;

            //BlockNumberUnit "PQM Status event UnbalanceLOG150/180c"
            this.txtBoxUnbalance150180cBlockNumber.Text = ((values[i] & 0x0000ffff) << 16 | (values[i + 1] & 0x0000ffff)).ToString();
            // The 150/180 c block number takes 32 and 33, leaving i at 34.
            i = i + 2;

            //UInt32Unit "Unbalance event 2h"
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            // The 2 h group reads U2 at 34 and 35 and U0 at 36 and 37.
            Unbalance_textboxValueU2_2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            floatValue = (float)value;
            Unbalance_textboxValueU0_2h.Text = AdjustDecimalDigits(Convert.ToString(floatValue / 1000.0f));
            i = i + 2;
            // The 2 h timestamp takes 38 to 41; its flag is at 42 and 43.
            Unbalance_textboxTimestamp_2h.Text = ParseTimestamp2String(values, i);
            i = i + 4;
            value = ((values[i] & 0x0000ffff) << 16) | (values[i + 1] & 0x0000ffff);
            LastValue_Unbalance_checkboxFlag_2h = (value == 0 ? false : true);
            Unbalance_checkboxFlag_2h.IsChecked = (value == 0 ? false : true);
            // i is 44, where the status registers start.
            i = i + 2;

            //StatusBarUnit
            int[] st = new int[4];

            // The four status registers 44 to 47 are copied raw; an array shorter than 48 entries
            // throws here at the latest.
            st[0] = values[i++];
            st[1] = values[i++];
            st[2] = values[i++];
            st[3] = values[i++];

            // The status bar is updated only after every unbalance field has been written.
            ShowValuesStatusBar(st);
        }
    }
}
