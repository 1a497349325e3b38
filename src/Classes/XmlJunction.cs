/*
 * Binds the device settings file to a set of WinForms and WPF controls, taking the setting fields
 * and the Load and Save calls from XmlWrapper. loadData reads the file into those fields, copies
 * them into the controls and fills the volt and millisecond labels. saveData runs the other way:
 * it copies the control contents into the fields and then writes the file. The labels are only
 * computed in loadData, so they show the loaded values, not later edits.
 */
using System.Globalization;
using System.Windows.Controls;
using Forms = System.Windows.Forms;


namespace PQM_Tool
{
    //editor of setup.xml: the controls that MainWindow places in the Settings tab
    class XmlJunction : XmlWrapper
    {
        /// <summary>
        /// The text boxes carry the string settings as they are; nothing here checks their format
        /// before saveData writes them back.
        /// </summary>
        public Forms.TextBox ip_addrTxt = new Forms.TextBox(), netmaskTxt = new Forms.TextBox(), dev_idTxt = new Forms.TextBox(),
            gatew_addrTxt = new Forms.TextBox(), dns1_addrTxt = new Forms.TextBox(), dns2_addrTxt = new Forms.TextBox(),
            vnom_3phTxt = new Forms.TextBox(), v_prim_fs_3phTxt = new Forms.TextBox(), v_sec_fs_3phTxt = new Forms.TextBox(),
            threshold_highTxt = new Forms.TextBox(), threshold_lowTxt = new Forms.TextBox(), threshold_veryTxt = new Forms.TextBox();
        public Forms.NumericUpDown pre_in_cyclesSp = new Forms.NumericUpDown(), post_in_cyclesSp = new Forms.NumericUpDown(),
            pre_out_cyclesSp = new Forms.NumericUpDown(), post_out_cyclesSp = new Forms.NumericUpDown();
        public ComboBox wiringCmb = new ComboBox(), rtc_corrCmb = new ComboBox(), digital_inputCmb = new ComboBox();
        public CheckBox rse_algoChb = new CheckBox();
        public Label threshold_highVLbl = new Label(), threshold_lowVLbl = new Label(), threshold_veryVLbl = new Label(),
            pre_in_cyclesTLbl = new Label(), post_in_cyclesTLbl = new Label(), pre_out_cyclesTLbl = new Label(), post_out_cyclesTLbl = new Label();

        /// <summary>
        /// The base is given an empty string. The wiring combo offers the two choices that saveData
        /// can store, and the editable combos accept any typed text.
        /// </summary>
        public XmlJunction() : base("")
        {
            wiringCmb.Items.Add("3P3W");
            wiringCmb.Items.Add("3P4W");
            rtc_corrCmb.IsEditable = true;
            digital_inputCmb.IsEditable = true;
            // A NumericUpDown starts with a Maximum of 100, and setting a larger Value throws
            // ArgumentOutOfRangeException. Without this line, loadData would fail on any stored
            // cycle count above 100.
            pre_in_cyclesSp.Maximum = post_in_cyclesSp.Maximum = pre_out_cyclesSp.Maximum = post_out_cyclesSp.Maximum = int.MaxValue;
        }

        public void loadData()
        {
            // Load has to run first, because every assignment below reads the fields it fills from
            // the file.
            Load();

            ip_addrTxt.Text = ip_addr;
            netmaskTxt.Text = netmask;
            dev_idTxt.Text = dev_id;
            gatew_addrTxt.Text = gatew_addr;
            dns1_addrTxt.Text = dns1_addr;
            dns2_addrTxt.Text = dns2_addr;
            vnom_3phTxt.Text = vnom_3ph;
            v_prim_fs_3phTxt.Text = v_prim_fs_3ph;
            v_sec_fs_3phTxt.Text = v_sec_fs_3ph;
            threshold_highTxt.Text = threshold_high;
            threshold_lowTxt.Text = threshold_low;
            threshold_veryTxt.Text = threshold_very;
            pre_in_cyclesSp.Value = pre_in_cycles;
            post_in_cyclesSp.Value = post_in_cycles;
            pre_out_cyclesSp.Value = pre_out_cycles;
            post_out_cyclesSp.Value = post_out_cycles;
            // A wiring value other than "3P3W" or "3P4W" leaves nothing selected, and saveData
            // then keeps the loaded value.
            wiringCmb.SelectedItem = wiring;
            rtc_corrCmb.Text = rtc_corr;
            digital_inputCmb.Text = digital_input;
            // Only the exact string "1" ticks the box. saveData writes back "1" or "0".
            rse_algoChb.IsChecked = rse_algo == "1";

            //thresholds in volts (percentage of the nominal voltage), cycles in ms (20 ms a cycle)
            threshold_highVLbl.Content = Volts(threshold_high);
            threshold_lowVLbl.Content = Volts(threshold_low);
            threshold_veryVLbl.Content = Volts(threshold_very);
            // Example: 5 cycles is shown as "100 ms".
            pre_in_cyclesTLbl.Content = (pre_in_cycles * 20) + " ms";
            post_in_cyclesTLbl.Content = (post_in_cycles * 20) + " ms";
            pre_out_cyclesTLbl.Content = (pre_out_cycles * 20) + " ms";
            post_out_cyclesTLbl.Content = (post_out_cycles * 20) + " ms";
        }

        public void saveData()
        {
            ip_addr = ip_addrTxt.Text;
            netmask = netmaskTxt.Text;
            dev_id = dev_idTxt.Text;
            gatew_addr = gatew_addrTxt.Text;
            dns1_addr = dns1_addrTxt.Text;
            dns2_addr = dns2_addrTxt.Text;
            vnom_3ph = vnom_3phTxt.Text;
            v_prim_fs_3ph = v_prim_fs_3phTxt.Text;
            v_sec_fs_3ph = v_sec_fs_3phTxt.Text;
            threshold_high = threshold_highTxt.Text;
            threshold_low = threshold_lowTxt.Text;
            threshold_very = threshold_veryTxt.Text;
            pre_in_cycles = (int)pre_in_cyclesSp.Value;
            post_in_cycles = (int)post_in_cyclesSp.Value;
            pre_out_cycles = (int)pre_out_cyclesSp.Value;
            post_out_cycles = (int)post_out_cyclesSp.Value;
            // When nothing is selected, SelectedItem is null and the ?? keeps the wiring value
            // already held.
            wiring = wiringCmb.SelectedItem as string ?? wiring;
            rtc_corr = rtc_corrCmb.Text;
            digital_input = digital_inputCmb.Text;
            rse_algo = rse_algoChb.IsChecked == true ? "1" : "0";

            // Save only runs once every field has been taken from the controls.
            Save();
        }

        /// <summary>
        /// Converts a threshold percentage into volts of vnom_3ph. Example: threshold "10" with
        /// vnom_3ph "115" gives 10 * 115 / 100 = 11.5, shown as "11.5 V".
        /// </summary>
        private string Volts(string threshold)
        {
            double percent, nominal;
            // Both numbers are parsed with the invariant culture, so a comma separator such as
            // "10,5" fails the parse.
            if (!double.TryParse(threshold, NumberStyles.Float, CultureInfo.InvariantCulture, out percent) ||
                !double.TryParse(vnom_3ph, NumberStyles.Float, CultureInfo.InvariantCulture, out nominal))
            {
                // An unparsable threshold or nominal voltage leaves the label empty rather than
                // throwing.
                return "";
            }
            // The "0.#" format keeps at most one decimal and drops a zero one, so 440.0 shows as
            // "440 V".
            return (percent * nominal / 100).ToString("0.#", CultureInfo.InvariantCulture) + " V";
        }
    }
}
