/*
 * Event handlers for the main window of a tool that talks to a measuring device, over a Modbus
 * channel for live settings and over FTP for files. Many checkbox handlers undo any user toggle
 * that disagrees with a stored LastValue_ field, so those boxes only show state the code sets. The
 * harmonics combo boxes and the history-measures button build write frames with ModbusHelper and
 * send them on the shared channelModbusIp, each after SuspendBusActivity(1000) and with a fixed
 * wait between send and receive. The download, format and event-count work is queued on the thread
 * pool, and results reach controls through Dispatcher.Invoke. Setup upload, local-folder choice
 * and the event count share textBoxAddress, textBoxLocalfolder and ftpManager.
 */
#region Using directives

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Shapes;

#endregion

namespace PQM_Tool
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region GUI EVENTS

        #region TABS

        #region DEVICE TAB

        /// <summary>
        /// Any edit to the address resets the shown event count, since that count came from the
        /// previous address. An empty box disables the three device buttons. Any other text, even
        /// only spaces, enables them.
        /// </summary>
        private void textBoxAddressChanged(object sender, EventArgs e)
        {
            labelEventNumber.Content = "-";

            if (textBoxAddress.Text == "")
            {
                buttonDownload.IsEnabled = buttonFormat.IsEnabled = buttonEventNumber.IsEnabled = false;
                return;
            }
            else
            {
                buttonDownload.IsEnabled = buttonFormat.IsEnabled = buttonEventNumber.IsEnabled = true;
            }
        }

         /// <summary>
         /// Drops the reference to the help process once it exits, so the field no longer points at
         /// a process that has ended.
         /// </summary>
         private void processHelp_Exited(object sender, EventArgs e)
        {
            processHelp = null;
        }        
 
        #endregion

        #region VOLTAGE AND FREQUENCY TAB

        /// <summary>
        /// Checked fires after IsChecked has already become true. If the stored value is false, the
        /// box is set back to false. That raises Unchecked, whose handler then sees the stored
        /// false and does nothing, so the pair never loops. Every Checked/Unchecked pair below
        /// works the same way against its own LastValue_ field.
        /// </summary>
        private void VoltageFrequency_checkboxFlagVoltage_1012c_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageFrequency_checkboxFlagVoltage_1012c)
            {
                // restore the value
                VoltageFrequency_checkboxFlagVoltage_1012c.IsChecked = false;
            }
        }

        /// <summary>
        /// Mirror of the Checked handler: an uncheck is undone when the stored value says the flag
        /// is set.
        /// </summary>
        private void VoltageFrequency_checkboxFlagVoltage_1012c_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageFrequency_checkboxFlagVoltage_1012c)
            {
                // restore the value
                VoltageFrequency_checkboxFlagVoltage_1012c.IsChecked = true;
            }
        }

        private void VoltageFrequency_checkboxFlagVoltage_150180c_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageFrequency_checkboxFlagVoltage_150180c)
            {
                // restore the value
                VoltageFrequency_checkboxFlagVoltage_150180c.IsChecked = false;
            }
        }

        private void VoltageFrequency_checkboxFlagVoltage_150180c_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageFrequency_checkboxFlagVoltage_150180c)
            {
                // restore the value
                VoltageFrequency_checkboxFlagVoltage_150180c.IsChecked = true;
            }
        }

        private void VoltageFrequency_checkboxFlagVoltage_10min_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageFrequency_checkboxFlagVoltage_10min)
            {
                // restore the value
                VoltageFrequency_checkboxFlagVoltage_10min.IsChecked = false;
            }
        }

        private void VoltageFrequency_checkboxFlagVoltage_10min_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageFrequency_checkboxFlagVoltage_10min)
            {
                // restore the value
                VoltageFrequency_checkboxFlagVoltage_10min.IsChecked = true;
            }
        }

        private void VoltageFrequency_checkboxFlagVoltage_2h_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageFrequency_checkboxFlagVoltage_2h)
            {
                // restore the value
                VoltageFrequency_checkboxFlagVoltage_2h.IsChecked = false;
            }
        }

        private void VoltageFrequency_checkboxFlagVoltage_2h_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageFrequency_checkboxFlagVoltage_2h)
            {
                // restore the value
                VoltageFrequency_checkboxFlagVoltage_2h.IsChecked = true;
            }
        }

        private void VoltageFrequency_checkboxFlagFrequency_10s_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageFrequency_checkboxFlagFrequency_10s)
            {
                // restore the value
                VoltageFrequency_checkboxFlagFrequency_10s.IsChecked = false;
            }
        }

        private void VoltageFrequency_checkboxFlagFrequency_10s_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageFrequency_checkboxFlagFrequency_10s)
            {
                // restore the value
                VoltageFrequency_checkboxFlagFrequency_10s.IsChecked = true;
            }
        }
        #endregion

        #region UNBALANCE TAB
        /// <summary>
        /// Same revert pattern for the unbalance flags, each box tied to its own
        /// LastValue_Unbalance_ field.
        /// </summary>
        private void Unbalance_checkboxFlag_1012c_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_Unbalance_checkboxFlag_1012c)
            {
                // restore the value
                Unbalance_checkboxFlag_1012c.IsChecked = false;
            }
        }

        private void Unbalance_checkboxFlag_1012c_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_Unbalance_checkboxFlag_1012c)
            {
                // restore the value
                Unbalance_checkboxFlag_1012c.IsChecked = true;
            }
        }

        private void Unbalance_checkboxFlag_150180c_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_Unbalance_checkboxFlag_150180c)
            {
                // restore the value
                Unbalance_checkboxFlag_150180c.IsChecked = false;
            }
        }

        private void Unbalance_checkboxFlag_150180c_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_Unbalance_checkboxFlag_150180c)
            {
                // restore the value
                Unbalance_checkboxFlag_150180c.IsChecked = true;
            }
        }

        private void Unbalance_checkboxFlag_10min_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_Unbalance_checkboxFlag_10min)
            {
                // restore the value
                Unbalance_checkboxFlag_10min.IsChecked = false;
            }
        }

        private void Unbalance_checkboxFlag_10min_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_Unbalance_checkboxFlag_10min)
            {
                // restore the value
                Unbalance_checkboxFlag_10min.IsChecked = true;
            }
        }

        private void Unbalance_checkboxFlag_2h_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_Unbalance_checkboxFlag_2h)
            {
                // restore the value
                Unbalance_checkboxFlag_2h.IsChecked = false;
            }
        }

        private void Unbalance_checkboxFlag_2h_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_Unbalance_checkboxFlag_2h)
            {
                // restore the value
                Unbalance_checkboxFlag_2h.IsChecked = true;
            }
        }
        
        #endregion

        #region FLICKER TAB

        /// <summary>
        /// Same revert pattern for the flicker flags.
        /// </summary>
        private void Flicker_checkboxFlag_1012c_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_Flicker_checkboxFlag_1012c)
            {
                // restore the value
                Flicker_checkboxFlag_1012c.IsChecked = false;
            }
        }

        private void Flicker_checkboxFlag_1012c_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_Flicker_checkboxFlag_1012c)
            {
                // restore the value
                Flicker_checkboxFlag_1012c.IsChecked = true;
            }
        }

        private void Flicker_checkboxFlag_10min_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_Flicker_checkboxFlag_10min)
            {
                // restore the value
                Flicker_checkboxFlag_10min.IsChecked = false;
            }
        }

        private void Flicker_checkboxFlag_10min_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_Flicker_checkboxFlag_10min)
            {
                // restore the value
                Flicker_checkboxFlag_10min.IsChecked = true;
            }
        }

        private void Flicker_checkboxFlag_2h_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_Flicker_checkboxFlag_2h)
            {
                // restore the value
                Flicker_checkboxFlag_2h.IsChecked = false;
            }
        }

        private void Flicker_checkboxFlag_2h_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_Flicker_checkboxFlag_2h)
            {
                // restore the value
                Flicker_checkboxFlag_2h.IsChecked = true;
            }
        }

        #endregion

        #region HARMONICS TAB
        
        /// <summary>
        /// Same revert pattern for the single harmonics flag.
        /// </summary>
        private void Harmonics_checkboxFlag_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_Harmonics_checkboxFlag)
            {
                // restore the value
                Harmonics_checkboxFlag.IsChecked = false;
            }
        }

        private void Harmonics_checkboxFlag_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_Harmonics_checkboxFlag)
            {
                // restore the value
                Harmonics_checkboxFlag.IsChecked = true;
            }
        }

        /// <summary>
        /// Writes the chosen phase/line mode to the device register
        /// modbusRegistryChangePhaseHarmonics. With no channel open, nothing is logged or sent.
        /// </summary>
        private void Harmonics_comboBoxPhaseLine_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (channelModbusIp == null)
                return;

            LogToFile(String.Format("Change Harmonics phase-line to {0}", Harmonics_comboBoxPhaseLine.SelectedValue.ToString()));

            // Combo index 0, 1 and 2 map to device codes 1, 2 and 3. Any other index, such as -1
            // with nothing selected, leaves 0 and sends 0.
            short selectedPhaseLine = 0;
            switch (Harmonics_comboBoxPhaseLine.SelectedIndex)
            {
                case 0:
                    // stella 1/2/3 / stella 1 2 3
                    selectedPhaseLine = 1;
                    break;

                case 1:
                    // triangolo 1-2 2-3 3-1 / Triangle 1-2 2-3 3-1
                    selectedPhaseLine = 2;
                    break;

                case 2:
                    //1-N, 2-N, 3-N / 1-N, 2-N, 3-N
                    selectedPhaseLine = 3;
                    break;
            }

            // The bus is suspended before this exchange, in the same way as every other Modbus
            // write in this file.
            SuspendBusActivity(1000);

            ModbusHelper modbusHelper = new ModbusHelper();
            // The 16-bit code is widened to Int32, and NetworkToHostOrder swaps its bytes on a
            // little-endian host. GetBytes then yields four bytes with the value last. For
            // example, code 2 gives 00-00-00-02.
            byte[] commandSend = modbusHelper.formWriteMessage(modbusRegistryChangePhaseHarmonics,
                BitConverter.GetBytes(IPAddress.NetworkToHostOrder((Int32)(UInt16)selectedPhaseLine)));


            LogToFile(String.Format("\tTx: {0}", BitConverter.ToString(commandSend)));

            // These calls run on the UI thread, so the window is blocked for
            // delayWaitDeviceReplyForRealtime between send and receive.
            channelModbusIp.send(commandSend);
            Thread.Sleep(delayWaitDeviceReplyForRealtime);
            byte[] answerReceived = channelModbusIp.receive();
        }

        /// <summary>
        /// Writes the chosen aggregation mode to modbusRegistryChangeAggregationHarmonics and
        /// updates the block-number inputs. As in the phase/line handler, nothing happens without a
        /// channel.
        /// </summary>
        private void Harmonics_comboBoxAggregation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (channelModbusIp == null)
                return;

            LogToFile(String.Format("Change Harmonics aggregation to {0}", Harmonics_comboBoxAggregation.SelectedValue.ToString()));

            short selectedAggregation = 0;
            // Indexes 0 to 3 map to the same codes 0 to 3. Only code 2 shows the two block-number
            // labels and text boxes; every other case hides them. An index outside 0 to 3 sends 0
            // and leaves their visibility as it was.
            switch (Harmonics_comboBoxAggregation.SelectedIndex)
            {
                case 0:
                    // No aggregation / No aggregation
                    selectedAggregation = 0;
                    lblHarmonics1012cBlockNumber.Visibility = Visibility.Hidden;
                    lblHarmonics150180cBlockNumber.Visibility = Visibility.Hidden;
                    txtBoxHarmonics1012cBlockNumber.Visibility = Visibility.Hidden;
                    txtBoxHarmonics150180cBlockNumber.Visibility = Visibility.Hidden;
                    break;

                case 1:
                    // circular / circular
                    selectedAggregation = 1;
                    lblHarmonics1012cBlockNumber.Visibility = Visibility.Hidden;
                    lblHarmonics150180cBlockNumber.Visibility = Visibility.Hidden;
                    txtBoxHarmonics1012cBlockNumber.Visibility = Visibility.Hidden;
                    txtBoxHarmonics150180cBlockNumber.Visibility = Visibility.Hidden;
                    break;

                case 2:
                    // prismatic / prismatic
                    selectedAggregation = 2;
                    lblHarmonics1012cBlockNumber.Visibility = Visibility.Visible;
                    lblHarmonics150180cBlockNumber.Visibility = Visibility.Visible;
                    txtBoxHarmonics1012cBlockNumber.Visibility = Visibility.Visible;
                    txtBoxHarmonics150180cBlockNumber.Visibility = Visibility.Visible;
                    break;

                case 3:
                    // cubic / cubic
                    selectedAggregation = 3;
                    lblHarmonics1012cBlockNumber.Visibility = Visibility.Hidden;
                    lblHarmonics150180cBlockNumber.Visibility = Visibility.Hidden;
                    txtBoxHarmonics1012cBlockNumber.Visibility = Visibility.Hidden;
                    txtBoxHarmonics150180cBlockNumber.Visibility = Visibility.Hidden;
                    break;
            }

            // Same frame building, byte order and blocking send/wait/receive as the phase/line
            // handler.
            SuspendBusActivity(1000);

            ModbusHelper modbusHelper = new ModbusHelper();
            byte[] commandSend = modbusHelper.formWriteMessage(modbusRegistryChangeAggregationHarmonics,
                BitConverter.GetBytes(IPAddress.NetworkToHostOrder((Int32)(UInt16)selectedAggregation)));

            LogToFile(String.Format("\tTx: {0}", BitConverter.ToString(commandSend)));

            channelModbusIp.send(commandSend);
            Thread.Sleep(delayWaitDeviceReplyForRealtime);
            byte[] answerReceived = channelModbusIp.receive();
        }

        #endregion

        #region MAINS SIGNALING TAB

        /// <summary>
        /// Same revert pattern for the mains-signaling flags, one stored field per box.
        /// </summary>
        private void MainsSignaling_chbV1NMS11012cFlag_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_MainsSignaling_checkboxV1NMS11012cFlag)
            {
                // restore the value
                MainsSignaling_chbV1NMS11012cFlag.IsChecked = false;
            }
        }

        private void MainsSignaling_chbV1NMS11012cFlag_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_MainsSignaling_checkboxV1NMS11012cFlag)
            {
                // restore the value
                MainsSignaling_chbV1NMS11012cFlag.IsChecked = true;
            }
        }

        private void MainsSignaling_chbV2NMS11012cFlag_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_MainsSignaling_checkboxV2NMS11012cFlag)
            {
                // restore the value
                MainsSignaling_chbV2NMS11012cFlag.IsChecked = false;
            }
        }

        private void MainsSignaling_chbV2NMS11012cFlag_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_MainsSignaling_checkboxV2NMS11012cFlag)
            {
                // restore the value
                MainsSignaling_chbV2NMS11012cFlag.IsChecked = true;
            }
        }

        private void MainsSignaling_chbV3NMS11012cFlag_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_MainsSignaling_checkboxV3NMS11012cFlag)
            {
                // restore the value
                MainsSignaling_chbV3NMS11012cFlag.IsChecked = false;
            }
        }

        private void MainsSignaling_chbV3NMS11012cFlag_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_MainsSignaling_checkboxV3NMS11012cFlag)
            {
                // restore the value
                MainsSignaling_chbV3NMS11012cFlag.IsChecked = true;
            }
        }

        private void MainsSignaling_chb150180cFlag_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_MainsSignaling_checkbox150180cFlag)
            {
                // restore the value
                MainsSignaling_chb150180cFlag.IsChecked = false;
            }
        }

        private void MainsSignaling_chb150180cFlag_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_MainsSignaling_checkbox150180cFlag)
            {
                // restore the value
                MainsSignaling_chb150180cFlag.IsChecked = true;
            }
        }
        #endregion

        #region VOLTAGE EVENTS TAB

        /// <summary>
        /// Same revert pattern for the voltage-event flags (sags/swells and interruptions, lines A
        /// to C).
        /// </summary>
        private void VoltageEvents_checkboxSagsSweelsPhasesLinesA_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesA)
            {
                // restore the value
                VoltageEvents_checkboxSagsSweelsPhasesLinesA.IsChecked = false;
            }
        }

        private void VoltageEvents_checkboxSagsSweelsPhasesLinesA_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesA)
            {
                // restore the value
                VoltageEvents_checkboxSagsSweelsPhasesLinesA.IsChecked = true;
            }
        }

        private void VoltageEvents_checkboxSagsSweelsPhasesLinesB_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesB)
            {
                // restore the value
                VoltageEvents_checkboxSagsSweelsPhasesLinesB.IsChecked = false;
            }
        }

        private void VoltageEvents_checkboxSagsSweelsPhasesLinesB_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesB)
            {
                // restore the value
                VoltageEvents_checkboxSagsSweelsPhasesLinesB.IsChecked = true;
            }
        }

        private void VoltageEvents_checkboxSagsSweelsPhasesLinesC_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesC)
            {
                // restore the value
                VoltageEvents_checkboxSagsSweelsPhasesLinesC.IsChecked = false;
            }
        }

        private void VoltageEvents_checkboxSagsSweelsPhasesLinesC_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesC)
            {
                // restore the value
                VoltageEvents_checkboxSagsSweelsPhasesLinesC.IsChecked = true;
            }
        }

        private void VoltageEvents_checkboxInterruptionsPhasesLinesA_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesA)
            {
                // restore the value
                VoltageEvents_checkboxInterruptionsPhasesLinesA.IsChecked = false;
            }
        }

        private void VoltageEvents_checkboxInterruptionsPhasesLinesA_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesA)
            {
                // restore the value
                VoltageEvents_checkboxInterruptionsPhasesLinesA.IsChecked = true;
            }
        }

        private void VoltageEvents_checkboxInterruptionsPhasesLinesB_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesB)
            {
                // restore the value
                VoltageEvents_checkboxInterruptionsPhasesLinesB.IsChecked = false;
            }
        }

        private void VoltageEvents_checkboxInterruptionsPhasesLinesB_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesB)
            {
                // restore the value
                VoltageEvents_checkboxInterruptionsPhasesLinesB.IsChecked = true;
            }
        }

        private void VoltageEvents_checkboxInterruptionsPhasesLinesC_Checked(object sender, RoutedEventArgs e)
        {
            if (!LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesC)
            {
                // restore the value
                VoltageEvents_checkboxInterruptionsPhasesLinesC.IsChecked = false;
            }
        }

        private void VoltageEvents_checkboxInterruptionsPhasesLinesC_Unchecked(object sender, RoutedEventArgs e)
        {
            if (LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesC)
            {
                // restore the value
                VoltageEvents_checkboxInterruptionsPhasesLinesC.IsChecked = true;
            }
        }

        #endregion

        #region HISTORY MEASURES TAB

        /// <summary>
        /// One button both starts and stops the history download: the in-progress flag picks the
        /// branch, and the button text switches between "Download" and "Stop".
        /// </summary>
        private void buttonUploadHistoryMeasures_Click(object sender, RoutedEventArgs e)
        {
            // The block index and first-row flag are reset, and the bus suspended, on both start
            // and stop.
            blockUploadHistoryMeasuresToRead = 0;
            uploadHistoryFirstRow = true;

            SuspendBusActivity(1000);

            if (!isUploadHistoryMeasuresInProgress)
            {
                // The row counter is reset only when a download starts.
                counterReadRowsUploadHistoryMeasuresAll = 0;

                if (optionEnquiryHistoryMeasuresByTimestamp.IsChecked == true)
                {
                    // Adds 10 ms, which is exactly one step of the hundredths-of-a-second byte
                    // that SendCommandSelectHistoryMeasuresByTimestamp encodes. Starting from a
                    // time with 0 ms, the request goes out as .01 s. The shift builds up over
                    // repeated starts, because the field keeps its new value.
                    periodUploadHistoryMeasuresByTimestamp = periodUploadHistoryMeasuresByTimestamp.AddMilliseconds(10);
                    periodLastCommandUploadHistoryMeasuresByTimestamp = periodUploadHistoryMeasuresByTimestamp;

                    SendCommandSelectHistoryMeasuresByTimestamp(periodLastCommandUploadHistoryMeasuresByTimestamp);

                    isUploadHistoryMeasuresByTimestamp = true;
                    isUploadHistoryMeasures20min = false;

                    // A timestamp download expects up to MaxTimestampHistoryMeasuresRows reads.
                    // The other modes set 0 here.
                    numberReadToDoUploadHistoryMeasuresByTimestamp = MaxTimestampHistoryMeasuresRows;
                }
                else
                {
                    // The "all" and "20 min" options both start with the same write of 1 to
                    // modbusRegistryRequireUploadHistoryMeasuresAll. The 20 min option then sets
                    // its own flag and resets numberOfDownloadedRecords.
                    ModbusHelper modbusHelper = new ModbusHelper();
                    UInt16 value = 1;
                    byte[] commandSend = modbusHelper.formWriteMessage(modbusRegistryRequireUploadHistoryMeasuresAll,
                        BitConverter.GetBytes(IPAddress.NetworkToHostOrder((Int32)value)));

                    LogToFile(String.Format("\tTx: {0}", BitConverter.ToString(commandSend)));
                    channelModbusIp.send(commandSend);
                    Thread.Sleep(delayWaitDeviceReplyForRealtime);
                    // The reply is read only to complete the exchange. Nothing here checks it, so
                    // the upload is marked in progress even with no answer.
                    channelModbusIp.receive();

                    isUploadHistoryMeasuresByTimestamp = false;
                    isUploadHistoryMeasures20min = false;

                    numberReadToDoUploadHistoryMeasuresByTimestamp = 0;

                    if (optionEnquiryHistoryMeasures20min.IsChecked == true)
                    {
                        isUploadHistoryMeasures20min = true;
                        numberOfDownloadedRecords = 0;
                    }
                }

                isUploadHistoryMeasuresInProgress = true;
                buttonUploadHistoryMeasures.Content = "Stop";
                progressBarUploadHistoryMeasures.Visibility = Visibility.Visible;
                progressBarUploadHistoryMeasures.Value = 0;
                labelTimestampLastReceivedHistoryMeasures.Content = string.Empty;
                labelTimestampLastReceivedHistoryMeasures.Visibility = Visibility.Visible;
                DateTime currDateTime = DateTime.Now;
                // The CSV name comes from local time at start: a four-digit year and two-digit
                // month and day, an underscore, then two-digit hour, minute and second. Two starts
                // within the same second get the same name.
                filenameCSVUploadHistoryMeasures = String.Format("{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}.csv", currDateTime.Year, currDateTime.Month, currDateTime.Day, currDateTime.Hour, currDateTime.Minute, currDateTime.Second);
                counterCSVFileRows = 0;
            }
            else
            {
                // Stopping only clears the flag and hides the progress controls. No command goes
                // to the device in this branch.
                isUploadHistoryMeasuresInProgress = false;
                buttonUploadHistoryMeasures.Content = "Download";
                progressBarUploadHistoryMeasures.Visibility = Visibility.Hidden;
                labelTimestampLastReceivedHistoryMeasures.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Sends an eight-byte packed-BCD timestamp: byte 0 is zero, then year, month, day, hour,
        /// minute, second and hundredths of a second, one byte each.
        /// </summary>
        private void SendCommandSelectHistoryMeasuresByTimestamp(DateTime timestamp)
        {
            ModbusHelper modbusHelper = new ModbusHelper();
            byte[] parametersToSend = new byte[8];

            parametersToSend[0] = 0;
            // The year becomes two digits: years after 2000 subtract 2000, other years subtract
            // 1900.
            byte temp = (byte)(timestamp.Year > 2000 ? (timestamp.Year - 2000) : (timestamp.Year - 1900));
            // Each field is packed as tens digit in the high nibble and units digit in the low
            // nibble. For example, minute 45 gives (4 << 4) | 5 = 0x45.
            parametersToSend[1] = (byte)((temp / 10 << 4) | (temp % 10));
            parametersToSend[2] = (byte)((timestamp.Month / 10 << 4) | (timestamp.Month % 10));
            parametersToSend[3] = (byte)((timestamp.Day / 10 << 4) | (timestamp.Day % 10));
            parametersToSend[4] = (byte)((timestamp.Hour / 10 << 4) | (timestamp.Hour % 10));
            parametersToSend[5] = (byte)((timestamp.Minute / 10 << 4) | (timestamp.Minute % 10));
            parametersToSend[6] = (byte)((timestamp.Second / 10 << 4) | (timestamp.Second % 10));
            // Milliseconds become hundredths of a second. For example, 370 ms gives 370/10/10 = 3
            // and (370/10)%10 = 7, so 0x37. The last millisecond digit is dropped.
            parametersToSend[7] = (byte)((timestamp.Millisecond / 10 / 10 << 4) | ((timestamp.Millisecond / 10) % 10));

            byte[] commandSend = modbusHelper.formWriteMessage(modbusRegistryRequireUploadHistoryMeasuresByTimestamp, parametersToSend);

            LogToFile(String.Format("\tTx: {0}", BitConverter.ToString(commandSend)));

            channelModbusIp.send(commandSend);
            // Five sleeps of 100 ms give a fixed 500 ms wait for the reply, on the UI thread.
            for (int i = 5; i > 0; i--)
            {
                Thread.Sleep(100);
            }

            byte[] answerReceived = channelModbusIp.receive();

            // A missing reply is only logged. The caller is not told, so the download still
            // starts.
            if (answerReceived == null)
            {
                LogToFile("\tRx: no data");
                return;
            }

            LogToFile(String.Format("\tRx: {0}", BitConverter.ToString(answerReceived)));
        }

        #endregion

        #region DOWNLOAD TAB
        /// <summary>
        /// The buttons are disabled and the progress bar shown before DownloadProcedure is queued.
        /// The procedure then runs off the UI thread, and nothing in this handler re-enables the
        /// buttons.
        /// </summary>
        private void buttonDownload_Click(object sender, RoutedEventArgs e)
        {
            labelFormatCompleted.Visibility = labelDownloadCompleted.Visibility = Visibility.Hidden;

            buttonFormat.IsEnabled = buttonLocalFolder.IsEnabled = buttonDownload.IsEnabled = false;
            progressBarWorking.Visibility = Visibility.Visible;

            // thread pool
            ThreadPool.QueueUserWorkItem(o => DownloadProcedure());
        }

        private void buttonFormat_Click(object sender, RoutedEventArgs e)
        {
            labelFormatCompleted.Visibility = labelDownloadCompleted.Visibility = Visibility.Hidden;

            buttonFormat.IsEnabled = buttonLocalFolder.IsEnabled = buttonDownload.IsEnabled = false;

            // Only the failure path is handled here. Any exception from FormatProcedure shows a
            // message box from the worker thread. Control changes then go through
            // Dispatcher.Invoke, because WPF controls may be touched only on their own thread.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    FormatProcedure();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Format failed", "PQM-Tool");
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        progressBarFormat.Visibility = Visibility.Hidden;
                        buttonDownload.IsEnabled = buttonFormat.IsEnabled = buttonLocalFolder.IsEnabled = true;
                    }));
                }
            });
        }

        private void buttonLocalFolder_Click(object sender, RoutedEventArgs e)
        {
            labelFormatCompleted.Visibility = labelDownloadCompleted.Visibility = Visibility.Hidden;

            // If the current text names a folder that exists, the dialog opens there.
            FolderBrowserDialog localFolderDialog = new FolderBrowserDialog();
            localFolderDialog.Description = "Seleziona la cartella in cui scaricare i dati registrati dal dispositivo";
            if (Directory.Exists(textBoxLocalfolder.Text))
                localFolderDialog.SelectedPath = textBoxLocalfolder.Text;
            
            if (localFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The trailing backslash is kept because callers join the folder and file name by
                // plain string concatenation, as buttonEventNumber_Click does. Cancelling the
                // dialog leaves the text unchanged.
                textBoxLocalfolder.Text = localFolderDialog.SelectedPath + @"\";
            }
        }
        #endregion

        #region SETUP TAB
        private void buttonEditSetup_Click(object sender, RoutedEventArgs e)
        {
           
            // Writes the setup form to setup.xml under xml.Path. This call sits outside the try,
            // so an exception from it is not caught here.
            xml.saveData();
            try
            {
                // The upload goes to the address currently in the box. The box then takes the
                // address from the setup form, and setting it fires textBoxAddressChanged, which
                // resets the event count. Any exception in these three steps reports "Update
                // failed!". If only the delete fails, the address has already been replaced.
                ftpManager.Upload(ftpSetupFolder, xml.Path, "setup.xml", textBoxAddress.Text);
                textBoxAddress.Text = xml.ip_addrTxt.Text;
                File.Delete(xml.Path + "setup.xml");
            }
            catch
            {
                System.Windows.MessageBox.Show("Update failed!", "PQM-Tool", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            System.Windows.MessageBox.Show("Update done", "PQM-Tool", MessageBoxButton.OK, MessageBoxImage.Information);
        }
        /// <summary>
        /// Changing any download/delete/setup option hides the earlier "completed" labels, so they
        /// don't describe a run made with other options. The four handlers below do the same.
        /// </summary>
        private void checkBoxEventsDownload_Click(object sender, RoutedEventArgs e)
        {
            labelFormatCompleted.Visibility = labelDownloadCompleted.Visibility = Visibility.Hidden;
        }

        private void checkBoxDigitalInputDownload_Click(object sender, RoutedEventArgs e)
        {
            labelFormatCompleted.Visibility = labelDownloadCompleted.Visibility = Visibility.Hidden;
        }

        private void checkBoxEventsDelete_Click(object sender, RoutedEventArgs e)
        {
            labelFormatCompleted.Visibility = labelDownloadCompleted.Visibility = Visibility.Hidden;
        }

        private void checkBoxDigitalInputDelete_Click(object sender, RoutedEventArgs e)
        {
            labelFormatCompleted.Visibility = labelDownloadCompleted.Visibility = Visibility.Hidden;
        }

        private void checkBoxSetup_Click(object sender, RoutedEventArgs e)
        {
            labelFormatCompleted.Visibility = labelDownloadCompleted.Visibility = Visibility.Hidden;
        }

        private void buttonEventNumber_Click(object sender, RoutedEventArgs e)
        {
            // The control texts are read on the UI thread before the work is queued, because the
            // worker may not touch controls.
            string textAddress = textBoxAddress.Text;
            string textLocalfolder = textBoxLocalfolder.Text;

            // thread pool, so that a monitor that does not answer leaves the window free
            ThreadPool.QueueUserWorkItem(o =>
            {
                string eventNumber = "-";
                try
                {
                    // Events list of the FSM Monitor: one line per event after the header
                    ftpManager.SetAddress(textAddress);
                    ftpManager.DownloadFile(ftpEventFolder, textLocalfolder, ftpEventFile);
                    // One line is subtracted for the header, so a file with 13 lines shows 12. The
                    // local copy is deleted only when counting succeeds.
                    eventNumber = (CountLinesInFile(textLocalfolder, ftpEventFile) - 1).ToString();
                    File.Delete(textLocalfolder + ftpEventFile);
                }
                catch
                {
                    // FSM Monitor not reachable
                }
                // The result is posted back through the dispatcher in both the success and the
                // failure case.
                this.Dispatcher.Invoke(new Action(() => labelEventNumber.Content = eventNumber));
            });
        }

        /// <summary>
        /// Hides the timestamp picker only when this option ends up checked.
        /// </summary>
        private void optionEnquiryHistoryMeasuresAll_Click(object sender, RoutedEventArgs e)
        {
            if (optionEnquiryHistoryMeasuresAll.IsChecked == true)
            {
                windowpickerEnquiryHistoryMeasuresByTimestamp.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Shows the picker and sets the default time to one second before now, with milliseconds
        /// cleared. For example, 10:15:30.742 becomes 10:15:29.742 and then 10:15:29.000. The
        /// download start then adds 10 ms, which the device receives as hundredths 01.
        /// </summary>
        private void optionEnquiryHistoryMeasuresByTimestamp_Click(object sender, RoutedEventArgs e)
        {
            if (optionEnquiryHistoryMeasuresByTimestamp.IsChecked == true)
            {
                windowpickerEnquiryHistoryMeasuresByTimestamp.Visibility = Visibility.Visible;
                periodUploadHistoryMeasuresByTimestamp = DateTime.Now;

                periodUploadHistoryMeasuresByTimestamp = periodUploadHistoryMeasuresByTimestamp.AddSeconds(-1);
                periodUploadHistoryMeasuresByTimestamp = periodUploadHistoryMeasuresByTimestamp.AddMilliseconds(-1 * periodUploadHistoryMeasuresByTimestamp.Millisecond);
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
