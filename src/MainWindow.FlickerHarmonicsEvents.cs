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
        /// Decodes the flicker block into the Flicker tab. It reads 42 registers in order. For each
        /// period (instantaneous, 10 min, 2 h) there are three 32-bit phase values, a four-register
        /// timestamp and a 32-bit flag. A 32-bit block number follows the 10 min flag, and four
        /// status-bar words come last. values needs at least 42 elements, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private void ShowValuesFlicker(int[] values)
        {
            // While another tab is shown nothing is updated, including the LastValue_ flags and
            // the status bar.
            if (tabControl1.SelectedItem != tabFlicker) { return; }

            int index = 0, m_value = 0;
            float c_value;

            //MODBUS Registers: 50834 - 52003 => 0ffset 599: Flicker
            //Group: OFFSET   <Register>   <Bytes> "Info text..."

            /***** M.Value 1012c: Instantaneous Pst Block *****/

            /* Start: Instantaneous Pst Block Value phase 1, phase 2 and phase 3 */
            //50834  599    0xC7, 0x36   4 bytes _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;         //50834  599    0xC7, 0x36   4 bytes _DONT_TOUCH_
            // Each 32-bit value is two registers, high word first. Masking with 0xFFFF keeps a
            // sign-extended register from leaking into the other half. A high word with its top
            // bit set makes the result negative: 0xFFFF, 0xFFFF gives -1, shown as -0.001.
            m_value |= (values[index++] & 0xFFFF);              //50835  600    0xC7, 0x37   4 bytes _DONT_TOUCH_
            // int to float keeps integers exact only up to 16777216. Larger readings are rounded
            // before the division.
            c_value = (float)m_value;
            // Raw values are thousandths: 0x0000, 0x04D2 is 1234 and becomes 1.234 before
            // AdjustDecimalDigits formats it. Convert.ToString uses the current culture, so the
            // decimal separator may be a comma.
            Flicker_textboxValueP1inst_1012c.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            m_value = (values[index++] & 0xFFFF) << 16;         //50836  601    0xC7, 0x38   4 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50837  602    0xC7, 0x39   4 bytes _DONT_TOUCH_
            c_value = (float)m_value;
            Flicker_textboxValueP2inst_1012c.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            m_value = (values[index++] & 0xFFFF) << 16;         //50838  603    0xC7, 0x3A   4 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50839  604    0xC7, 0x3B   4 bytes _DONT_TOUCH_
            c_value = (float)m_value;
            Flicker_textboxValueP3inst_1012c.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            /* Start: Instantaneous Pst Block Timestamp */
            //50840  605    0xC7, 0x3C   4 bytes _DONT_TOUCH_
            Flicker_textboxTimestamp_1012c.Text = ParseTimestamp2String(values, index);
            // ParseTimestamp2String gets index by value and cannot move it, so the four timestamp
            // registers are skipped here. Dropping this line shifts every later field by four.
            index = index + 4;
            /* End: Instantaneous Pst Block Timestamp */

            /* Start: Instantaneous Pst Block Flag */
            //50844  609    0xC7, 0x40   2 bytes _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;         //50844  609    0xC7, 0x40   2 bytes _DONT_TOUCH_
            // Any non-zero 32-bit value counts as set, not only 1.
            m_value |= (values[index++] & 0xFFFF);              //50845  610    0xC7, 0x41   2 bytes _DONT_TOUCH_
            // The LastValue_ field is written next to the checkbox, so both hold the same state.
            LastValue_Flicker_checkboxFlag_1012c = (m_value == 0) ? false : true;
            Flicker_checkboxFlag_1012c.IsChecked = (m_value == 0) ? false : true;
            /* End: Instantaneous Pst Block Flag */

            /***** M.Value 10min: Short term Pst Block *****/

            /* Start: Short term Pst Block Value phase 1, phase 2 and phase 3 */
            //50846  611    0xC7, 0x42   4 bytes _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;         //50846  611    0xC7, 0x42   4 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50847  612    0xC7, 0x43   4 bytes _DONT_TOUCH_
            c_value = (float)m_value;
            Flicker_textboxValueP1st_10min.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            m_value = (values[index++] & 0xFFFF) << 16;         //50848  613    0xC7, 0x44   4 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50849  614    0xC7, 0x45   4 bytes _DONT_TOUCH_
            c_value = (float)m_value;
            Flicker_textboxValueP2st_10min.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            m_value = (values[index++] & 0xFFFF) << 16;         //50850  615    0xC7, 0x46   4 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50851  616    0xC7, 0x47   4 bytes _DONT_TOUCH_
            c_value = (float)m_value;
            Flicker_textboxValueP3st_10min.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            /* Start: Short term Pst Block Timestamp */
            //50852  617    0xC7, 0x48   4 bytes _DONT_TOUCH_
            Flicker_textboxTimestamp_10min.Text = ParseTimestamp2String(values, index);
            // Same four-register skip as for the instantaneous timestamp.
            index = index + 4;
            /* End: Short term Pst Block Timestamp */

            /* Start: Short term Pst Block Flags */
            //50856  621    0xC7, 0x4C   2 bytes _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;         //50856  621    0xC7, 0x4C   2 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50857  622    0xC7, 0x4D   2 bytes _DONT_TOUCH_
            // Same rule as the instantaneous flag; the 10 min checkbox and its LastValue_ copy
            // change together.
            LastValue_Flicker_checkboxFlag_10min = (m_value == 0) ? false : true;
            Flicker_checkboxFlag_10min.IsChecked = (m_value == 0) ? false : true;
            /* End: Short term Pst Block Flags */

            /* Start: Short term Pst Block Number, anchor field for legacy interrupt */
            //50858  623    0xC7, 0x38   4 bytes _DONT_TOUCH_
            //^---  This register below is for Pst Block Number of the "short term" to be used by legacy
            txtBoxFlicker1012cBlockNumber.Text = Convert.ToString((values[index++] & 0xFFFF) << 16 | (values[index++] & 0xFFFF));                   //50858  623    0xC7, 0x38   4 bytes _DONT_TOUCH_
            /* End: Short term Pst Block Number, anchor field for legacy interrupt */

            /***** M.Value Pst 2h *****/

            /* Start: Final field Pst value for period 2h phase 1, phase 2 and phase 3 */
            //50860  625    0xC7, 0x3C   4 bytes _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;         //50860  625    0xC7, 0x3C   4 bytes _DONT_TOUCH_
            // The block-number statement above consumed two registers in one expression. C#
            // evaluates operands left to right, so its first index++ read the high word.
            m_value |= (values[index++] & 0xFFFF);              //50861  626    0xC7, 0x3D   4 bytes _DONT_TOUCH_
            c_value = (float)m_value;
            Flicker_textboxValueP1it_2h.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            m_value = (values[index++] & 0xFFFF) << 16;         //50862  627    0xC7, 0x3E   4 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50863  628    0xC7, 0x3F   4 bytes _DONT_TOUCH_
            c_value = (float)m_value;
            Flicker_textboxValueP2it_2h.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            m_value = (values[index++] & 0xFFFF) << 16;         //50864  629    0xC7, 0x40   4 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50865  630    0xC7, 0x41   4 bytes _DONT_TOUCH_
            c_value = (float)m_value;
            Flicker_textboxValueP3it_2h.Text = AdjustDecimalDigits(System.Convert.ToString(c_value / 1000f));

            /* Start: Final field Pst value for period 2h Timestamp */
            //50866  631    0xC7, 0x48   4 bytes _DONT_TOUCH_
            Flicker_textboxTimestamp_2h.Text = ParseTimestamp2String(values, index);
            // Four-register skip past the 2 h timestamp; ParseTimestamp2String does not advance
            // index.
            index = index + 4;
            /* End: Final field Pst value for period 2h Timestamp */

            /* Start: Final field Pst value Flag for period 2h */
            //50870  635    0xC7, 0x4C   2 bytes _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;         //50870  635    0xC7, 0x4C   2 bytes _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);              //50871  636    0xC7, 0x4D   2 bytes _DONT_TOUCH_
            LastValue_Flicker_checkboxFlag_2h = (m_value == 0) ? false : true;
            Flicker_checkboxFlag_2h.IsChecked = (m_value == 0) ? false : true;
            /* End: Final field Pst value Flag for period 2h */

            int[] aux = new int[4];
            // The last four registers are copied without masking, so ShowValuesStatusBar receives
            // the raw words at values[38] to values[41].
            aux[0] = values[index++];       //50872	637	0xC7, 0x5E	2 bytes  _DONT_TOUCH_
            aux[1] = values[index++];       //50873	638	0xC7, 0x5F	2 bytes  _DONT_TOUCH_
            aux[2] = values[index++];       //50874	639	0xC7, 0x60	2 bytes  _DONT_TOUCH_
            aux[3] = values[index++];       //50875	640	0xC7, 0x61	2 bytes  _DONT_TOUCH_
            // Because of the early return, this block refreshes the status bar only while the
            // Flicker tab is selected.
            ShowValuesStatusBar(aux);

        }

        /// <summary>
        /// Decodes either the harmonic or the inter-harmonic block, chosen by modbusLastReadDone.
        /// Both branches write the same timestamp, flag and block-number controls, so the last read
        /// decoded wins.
        /// </summary>
        private void ShowValuesHarmonics(int[] values)
        {
            // Same tab gate as ShowValuesFlicker. With another tab selected, neither block nor the
            // status bar is shown.
            if (tabControl1.SelectedItem != tabHarmonics) { return; }

            int index = 0, m_value = 0;

            //MODBUS Registers: 53084 - 54503 => 0ffset 1849: Harmonics
            //Group:                   OFFSET   <Register>   <Bytes> "Info text..."
            if (modbusLastReadDone == ModbusReadType.MeasureHarmonics)
            {
                /***** M.Value Harmonics: Harmonic Block (1012c) *****/

                //53084 1849 0xCD36 4 bytes  _DONT_TOUCH_
                m_value = (values[index++] & 0xFFFF) << 16;     // DC
                // The DC pair is read only to move index past it. Its value is overwritten on the
                // next line.
                m_value |= (values[index++] & 0xFFFF);          // DC
                // This pair is overwritten too, so values[2] and values[3] are never shown.
                // Harmonics_textboxValue01 takes values[4] and values[5].
                m_value = (values[index++] & 0xFFFF) << 16;     //	50		53086	1851	0xCD38	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53087	1852	0xCD39	 4 bytes	_DONT_TOUCH_
                m_value = (values[index++] & 0xFFFF) << 16;     //	51		53088	1853	0xCD3A	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53089	1854	0xCD3B	 4 bytes	_DONT_TOUCH_
                // Value01 to Value51 take consecutive pairs from values[4] to values[105]. index
                // ends at 106, where the timestamp starts.
                Harmonics_textboxValue01.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	52		53090	1855	0xCD3C	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53091	1856	0xCD3D	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue02.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	53		53092	1857	0xCD3E	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53093	1858	0xCD3F	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue03.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	54		53094	1859	0xCD40	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53095	1860	0xCD41	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue04.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	55		53096	1861	0xCD42	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53097	1862	0xCD43	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue05.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	56		53098	1863	0xCD44	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53099	1864	0xCD45	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue06.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	57		53100	1865	0xCD46	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53101	1866	0xCD47	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue07.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	58		53102	1867	0xCD48	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53103	1868	0xCD49	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue08.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	59		53104	1869	0xCD4A	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53105	1870	0xCD4B	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue09.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	60		53106	1871	0xCD4C	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53107	1872	0xCD4D	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue10.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	61		53108	1873	0xCD4E	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53109	1874	0xCD4F	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue11.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	62		53110	1875	0xCD50	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53111	1876	0xCD51	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue12.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	63		53112	1877	0xCD52	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53113	1878	0xCD53	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue13.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	64		53114	1879	0xCD54	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53115	1880	0xCD55	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue14.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	65		53116	1881	0xCD56	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53117	1882	0xCD57	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue15.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	66		53118	1883	0xCD58	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53119	1884	0xCD59	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue16.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	67		53120	1885	0xCD5A	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53121	1886	0xCD5B	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue17.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	68		53122	1887	0xCD5C	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53123	1888	0xCD5D	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue18.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	69		53124	1889	0xCD5E	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53125	1890	0xCD5F	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue19.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	70		53126	1891	0xCD60	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53127	1892	0xCD61	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue20.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	71		53128	1893	0xCD62	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53129	1894	0xCD63	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue21.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	72		53130	1895	0xCD64	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53131	1896	0xCD65	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue22.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	73		53132	1897	0xCD66	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53133	1898	0xCD67	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue23.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	74		53134	1899	0xCD68	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53135	1900	0xCD69	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue24.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	75		53136	1901	0xCD6A	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53137	1902	0xCD6B	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue25.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	76		53138	1903	0xCD6C	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53139	1904	0xCD6D	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue26.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	77		53140	1905	0xCD6E	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53141	1906	0xCD6F	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue27.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	78		53142	1907	0xCD70	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53143	1908	0xCD71	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue28.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	79		53144	1909	0xCD72	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53145	1910	0xCD73	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue29.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	80		53146	1911	0xCD74	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53147	1912	0xCD75	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue30.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	81		53148	1913	0xCD76	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53149	1914	0xCD77	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue31.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	82		53150	1915	0xCD78	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53151	1916	0xCD79	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue32.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	83		53152	1917	0xCD7A	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53153	1918	0xCD7B	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue33.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	84		53154	1919	0xCD7C	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53155	1920	0xCD7D	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue34.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	85		53156	1921	0xCD7E	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53157	1922	0xCD7F	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue35.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	86		53158	1923	0xCD80	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53159	1924	0xCD81	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue36.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	87		53160	1925	0xCD82	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53161	1926	0xCD83	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue37.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	88		53162	1927	0xCD84	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53163	1928	0xCD85	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue38.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	89		53164	1929	0xCD86	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53165	1930	0xCD87	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue39.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	90		53166	1931	0xCD88	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53167	1932	0xCD89	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue40.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	91		53168	1933	0xCD8A	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53169	1934	0xCD8B	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue41.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	92		53170	1935	0xCD8C	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53171	1936	0xCD8D	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue42.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	93		53172	1937	0xCD8E	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53173	1938	0xCD8F	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue43.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	94		53174	1939	0xCD90	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53175	1940	0xCD91	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue44.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	95		53176	1941	0xCD92	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53177	1942	0xCD93	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue45.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	96		53178	1943	0xCD94	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53179	1944	0xCD95	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue46.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	97		53180	1945	0xCD96	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53181	1946	0xCD97	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue47.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	98		53182	1947	0xCD98	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53183	1948	0xCD99	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue48.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	99		53184	1949	0xCD9A	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53185	1950	0xCD9B	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue49.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	100		53186	1951	0xCD9C	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53187	1952	0xCD9D	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue50.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //	101		53188	1953	0xCD9E	 4 bytes	_DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //		53189	1954	0xCD9F	 4 bytes	_DONT_TOUCH_
                Harmonics_textboxValue51.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));

                /* Start: Harmonic Block Timestamp */
                //53190	1955	0xCD9E	 4 bytes  _DONT_TOUCH_
                Harmonics_textboxTimestamp.Text = ParseTimestamp2String(values, index);      // Next index...

                /* Init: Checkbox Flags 1012c Block */
                //53194	1959	0xCD9E	 2 bytes  _DONT_TOUCH_
                m_value = (values[index + 4] & 0xFFFF) << 16;         //53194	1959	0xCD9E	 2 bytes  _DONT_TOUCH_
                // index is not advanced after the timestamp; the fields after it are read at fixed
                // offsets from index. With index at 106 the flag is values[110] and values[111],
                // and the array needs at least 120 elements.
                m_value |= (values[index + 5] & 0xFFFF);              //53195	1960	0xCD9F	 2 bytes  _DONT_TOUCH_
                LastValue_Harmonics_checkboxFlag = (m_value == 0) ? false : true;
                // LastValue_Harmonics_checkboxFlag and this checkbox are also written by the
                // inter-harmonic branch.
                Harmonics_checkboxFlag.IsChecked = (m_value == 0) ? false : true;   // Next index...

                /* Init: Block Numbers */
                //53196	1961	0xCD9E	 4 bytes  _DONT_TOUCH_
                //^--- This register below is for the Block Number of the legacy
                txtBoxHarmonics1012cBlockNumber.Text = Convert.ToString((values[index + 6] & 0xFFFF) << 16 | (values[index + 7] & 0xFFFF));           // Next index...
                //53198	1963	 4 bytes  _DONT_TOUCH_
                //^--- This register below is for the Block Number of the legacy
                txtBoxHarmonics150180cBlockNumber.Text = Convert.ToString((values[index + 8] & 0xFFFF) << 16 | (values[index + 9] & 0xFFFF));      // Next index...

                /***** HMI Status *****/

                int[] aux = new int[4];
                // Raw status words at index+10 to index+13, which is values[116] to values[119]
                // here.
                aux[0] = values[index + 10];       //53200	1965	 2 bytes  _DONT_TOUCH_
                aux[1] = values[index + 11];       //53201	1966	 2 bytes  _DONT_TOUCH_
                aux[2] = values[index + 12];       //53202	1967	 2 bytes  _DONT_TOUCH_
                aux[3] = values[index + 13];       //53203	1968	 2 bytes  _DONT_TOUCH_
                ShowValuesStatusBar(aux);
            }
            else
            {

                /***** M.Value Harmonics: Inter Harmonic Block (1012c) *****/

                m_value = (values[index++] & 0xFFFF) << 16;     //53208	1973	0xCECD	 4 bytes  _DONT_TOUCH_
                // This branch runs for every read type other than MeasureHarmonics. No leading
                // pairs are skipped: Interharmonics_textboxValue01 takes values[0] and values[1],
                // and Value51 ends at values[101].
                m_value |= (values[index++] & 0xFFFF);          //53209	1974	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue01.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53210	1975	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53211	1976	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue02.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53212	1977	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53213	1978	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue03.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53214	1979	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53215	1980	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue04.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53216	1981	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53217	1982	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue05.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53218	1983	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53219	1984	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue06.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53220	1985	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53221	1986	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue07.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53222	1987	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53223	1988	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue08.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53224	1989	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53225	1990	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue09.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53226	1991	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53227	1992	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue10.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53228	1993	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53229	1994	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue11.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53230	1995	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53231	1996	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue12.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53232	1997	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53233	1998	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue13.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53234	1999	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53235	2000	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue14.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53236	2001	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53237	2002	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue15.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53238	2003	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53239	2004	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue16.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53240	2005	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53241	2006	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue17.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53242	2007	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53243	2008	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue18.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53244	2009	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53245	2010	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue19.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53246	2011	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53247	2012	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue20.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53248	2013	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53249	2014	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue21.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53250	2015	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53251	2016	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue22.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53252	2017	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53253	2018	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue23.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53254	2019	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53255	2020	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue24.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53256	2021	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53257	2022	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue25.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53258	2023	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53259	2024	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue26.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53260	2025	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53261	2026	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue27.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53262	2027	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53263	2028	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue28.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53264	2029	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53265	2030	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue29.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53266	2031	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53267	2032	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue30.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53268	2033	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53269	2034	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue31.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53270	2035	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53271	2036	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue32.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53272	2037	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53273	2038	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue33.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53274	2039	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53275	2040	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue34.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53276	2041	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53277	2042	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue35.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53278	2043	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53279	2044	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue36.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53280	2045	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53281	2046	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue37.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53282	2047	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53283	2048	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue38.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53284	2049	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53285	2050	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue39.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53286	2051	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53287	2052	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue40.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53288	2053	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53289	2054	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue41.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53290	2055	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53291	2056	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue42.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53292	2057	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53293	2058	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue43.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53294	2059	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53295	2060	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue44.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53296	2061	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53297	2062	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue45.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53298	2063	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53299	2064	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue46.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53300	2065	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53301	2066	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue47.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53302	2067	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53303	2068	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue48.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53304	2069	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53305	2070	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue49.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53306	2071	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53307	2072	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue50.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));
                m_value = (values[index++] & 0xFFFF) << 16;     //53308	2073	0xCECD	 4 bytes  _DONT_TOUCH_
                m_value |= (values[index++] & 0xFFFF);          //53309	2074	0xCECD	 4 bytes  _DONT_TOUCH_
                Interharmonics_textboxValue51.Text = AdjustDecimalDigits(System.Convert.ToString((float)m_value / 1000f));

                /* Start: Inter Harmonic Block Timestamp */
                //53310	2075	 4 bytes  _DONT_TOUCH_
                Harmonics_textboxTimestamp.Text = ParseTimestamp2String(values, index);      // Next index...

                /* Init: Checkbox Flags Inter Harmonic Block (1012c) */
                //53314	2079	 2 bytes  _DONT_TOUCH_
                m_value = (values[index + 4] & 0xFFFF) << 16;         //53314	2079	 2 bytes  _DONT_TOUCH_
                // Same offsets as the harmonic branch, counted from index 102. The flag is at
                // values[106] and values[107], and the status words are at values[112] to
                // values[115], so 116 elements are needed.
                m_value |= (values[index + 5] & 0xFFFF);              //53315	2080	 2 bytes  _DONT_TOUCH_
                LastValue_Harmonics_checkboxFlag = (m_value == 0) ? false : true;
                // Overwrites the checkbox and LastValue_ field that the harmonic branch uses.
                Harmonics_checkboxFlag.IsChecked = (m_value == 0) ? false : true;   // Next index...

                /* Init: Block Numbers */
                //53316	2081	 4 bytes  _DONT_TOUCH_
                //^--- This register below is for the Block Number of the legacy
                txtBoxHarmonics1012cBlockNumber.Text = Convert.ToString((values[index + 6] & 0xFFFF) << 16 | (values[index + 7] & 0xFFFF));        // Next index...
                //53318	2083	 4 bytes  _DONT_TOUCH_
                //^--- This register below is for the Block Number of the legacy
                txtBoxHarmonics150180cBlockNumber.Text = Convert.ToString((values[index + 8] & 0xFFFF) << 16 | (values[index + 9] & 0xFFFF));     // Next index...

                /***** HMI Status *****/

                int[] aux = new int[4];
                aux[0] = values[index + 10];        //53320	2085	 2 bytes  _DONT_TOUCH_
                aux[1] = values[index + 11];        //53321	2086	 2 bytes  _DONT_TOUCH_
                aux[2] = values[index + 12];        //53322	2087	 2 bytes  _DONT_TOUCH_
                aux[3] = values[index + 13];        //53323	2088	 2 bytes  _DONT_TOUCH_
                // The status bar shows whichever of the two blocks was decoded last.
                ShowValuesStatusBar(aux);
            }
        }

        /// <summary>
        /// Decodes the recorded sag/swell and interruption entries plus four status words, 38
        /// registers in all. There is no tab check here, unlike the flicker and harmonics
        /// visualizers, so these controls and LastValue_ fields update whichever tab is shown.
        /// </summary>
        private void ShowValuesVoltageEvents(int[] values)
        {

            int index = 0, m_value = 0;

            //MODBUS Registers: 51596 - 51825 => 0ffset 761: Electrical Power Quality Events
            //Group: OFFSET   <Register>   <Bytes> "Info text..."

            /***** Recorded Sags/Swells: Voltage Events Look-up Table *****/

            /* Start: Sags/Swells: Type */
            //51596	761    0xC7 C1	2 bytes  _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;             //51596	761    0xC7 C1	2 bytes  _DONT_TOUCH_
            // The type is a 32-bit value built from two registers, high word first.
            m_value |= (values[index++] & 0xFFFF);                  //51597	762    0xC7 C2	2 bytes  _DONT_TOUCH_
            
            // Only 0, 1 and 2 have names. Any other value shows "Unknown", including a negative
            // one from a high word with its top bit set.
            switch (m_value)
            {
                case 0x00: VoltageEvents_textboxSagsSweelsPhasesLinesType.Text = "None"; break;
                case 0x01: VoltageEvents_textboxSagsSweelsPhasesLinesType.Text = "Sag(Dip)"; break;
                case 0x02: VoltageEvents_textboxSagsSweelsPhasesLinesType.Text = "Swell"; break;
                default: VoltageEvents_textboxSagsSweelsPhasesLinesType.Text = "Unknown"; break;
            }
            /* End: Sags/Swells: Type */

            /* Start: Sags/Swells: Phase A, B and C*/
            //51598	763    0xC7 C2	2 bytes  _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;             //51598	763    0xC7 C2	2 bytes  _DONT_TOUCH_
            // The phases are bits 0, 1 and 2 of the combined value, and higher bits are ignored. A
            // value of 5 checks A and C and clears B.
            m_value |= (values[index++] & 0xFFFF);                  //51599	764    0xC7 C3	2 bytes  _DONT_TOUCH_
            LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesA = ((m_value & 0x01) == 0 ? false : true);
            VoltageEvents_checkboxSagsSweelsPhasesLinesA.IsChecked = ((m_value & 0x01) == 0 ? false : true);
            LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesB = ((m_value & 0x02) == 0 ? false : true);
            VoltageEvents_checkboxSagsSweelsPhasesLinesB.IsChecked = ((m_value & 0x02) == 0 ? false : true);
            LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesC = ((m_value & 0x04) == 0 ? false : true);
            VoltageEvents_checkboxSagsSweelsPhasesLinesC.IsChecked = ((m_value & 0x04) == 0 ? false : true);
            /* End: Sags/Swells: Phase A, B and C*/

            /* Start: Sags/Swells: Date */
            //51600	765    0xC7 C4	4 bytes  _DONT_TOUCH_
            VoltageEvents_textboxSagsSweelsStart.Text = ParseTimestamp2String(values, index);
            // The timestamp takes four registers. index moves here because ParseTimestamp2String
            // receives it by value.
            index = index + 4;
            /* End: Sags/Swells: Date */

            /* Start: Sags/Swells: Duration */
            //51604	769	4 bytes  _DONT_TOUCH_
            VoltageEvents_textboxSagsSweelsDuration.Text = durationStringGeneration(ref values, index, false);
            // Only values is passed by ref; index goes by value, so the two duration registers are
            // skipped here.
            index = index + 2;
            /* End: Sags/Swells: Duration */

            /* Start: Sags/Swells: Depth Peak value (%Unom)
             * in the range of 0% - 200%.
             * A sag is represented as a value less than 100%;
             * a swell is represented as a value greater than 100% */
            //51606	771	2 bytes  _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;             //51606	771	2 bytes  _DONT_TOUCH_
            // Combined 32-bit value, high word first, like the other fields.
            m_value |= (values[index++] & 0xFFFF);                  //51607	772	2 bytes  _DONT_TOUCH_
            float f_value_vedp = (float)m_value;
            // Divided by 1000: a raw 95000 shows as 95.
            VoltageEvents_textboxSagsSweelsDepthPeak.Text = AdjustDecimalDigits(System.Convert.ToString(f_value_vedp / 1000f));

            /* Start: Sags/Swells: Depth Peak percentage */
            VoltageEvents_textboxSagsSweelsDepthPeakPercentage.Text = "ToDo";
            /* End: Sags/Swells: Depth Peak percentage */

            /* Start: Interruption: Phase A, B and C */
            //51608	773	2 bytes  _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;             //51608	773	2 bytes  _DONT_TOUCH_
            // Same bit layout as the sag/swell phases: bit 0 is A, bit 1 is B, bit 2 is C.
            m_value |= (values[index++] & 0xFFFF);                  //51609	774	2 bytes  _DONT_TOUCH_
            LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesA = ((m_value & 0x01) == 0 ? false : true);
            VoltageEvents_checkboxInterruptionsPhasesLinesA.IsChecked = ((m_value & 0x01) == 0 ? false : true);
            LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesB = ((m_value & 0x02) == 0 ? false : true);
            VoltageEvents_checkboxInterruptionsPhasesLinesB.IsChecked = ((m_value & 0x02) == 0 ? false : true);
            LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesC = ((m_value & 0x04) == 0 ? false : true);
            VoltageEvents_checkboxInterruptionsPhasesLinesC.IsChecked = ((m_value & 0x04) == 0 ? false : true);
            /* End: Interruption: Phase A, B and C*/

            /* Start: Interruption: Date */
            //51610	775	4 bytes  _DONT_TOUCH_
            VoltageEvents_textboxInterruptionsStart.Text = ParseTimestamp2String(values, index);
            // Four-register skip past the interruption timestamp.
            index = index + 4;
            /* End: Interruption: Date */

            /* Start: Interruption: Duration */
            //51614	779	4 bytes  _DONT_TOUCH_
            VoltageEvents_textboxInterruptionsDuration.Text = durationStringGeneration(ref values, index, false);
            // Two-register skip past the interruption duration, for the same reason as the
            // sag/swell duration.
            index = index + 2;
            /* End: Interruption: Duration */

            /* Start: Interruption: Depth Peak value (%U) */
            //51616	781	2 bytes  _DONT_TOUCH_
            m_value = (values[index++] & 0xFFFF) << 16;             //51616	781	2 bytes  _DONT_TOUCH_
            m_value |= (values[index++] & 0xFFFF);                  //51617	782	2 bytes  _DONT_TOUCH_
            float f_value_viedp = (float)m_value;
            // Scaled by 1000, like the sag/swell depth.
            VoltageEvents_textboxInterruptionsDepthPeak.Text = AdjustDecimalDigits(System.Convert.ToString(f_value_viedp / 1000f));
            /* NOTE: Not "V" nor "%Unom" explicitly detailed into the MODBUS Map... */
            /* End: Interruption: Depth Peak (%U) */

            //51618 - 51629: not displayed
            index = index + 12;

            // After the twelve-register skip, index is 34. The status words are values[34] to
            // values[37], so values needs at least 38 elements.
            int[] aux = new int[4];
            aux[0] = values[index++];       //51630	795	2 bytes  _DONT_TOUCH_
            aux[1] = values[index++];       //51631	796	2 bytes  _DONT_TOUCH_
            aux[2] = values[index++];       //51632	797	2 bytes  _DONT_TOUCH_
            aux[3] = values[index++];       //51633	798	2 bytes  _DONT_TOUCH_
            // The status bar is refreshed on every call, since this method has no tab check.
            ShowValuesStatusBar(aux);
        }

    }
}
