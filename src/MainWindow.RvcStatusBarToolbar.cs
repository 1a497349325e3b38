/*
 * Turns raw 16-bit register words from the device into display text for the RVC event panel and
 * the status bar, and handles toolbar and keyboard events. Register pairs are joined high word
 * first into one 32-bit value. ShowValuesRVC hands slices of its array to ParseTimestamp2String
 * and durationStringGeneration, then passes its last four words to ShowValuesStatusBar. The
 * SuspendBusActivity and ResumeBusActivity methods only set isModbusActivitySuspended, and one
 * overload also starts a timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Configuration;
using System.Windows.Input;
using System.Timers;
using System.Diagnostics;

namespace PQM_Tool
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Needs at least 16 words, or indexing throws: 0–1 phase bits, 2–5 start timestamp, 6–7
        /// duration counter, 8–9 depth peak, 10–11 steady state difference, 12–15 status bar data.
        /// </summary>
        private void ShowValuesRVC(int[] values)
        {
            int data;

            // The masks keep only the low 16 bits of each int before shifting. For example,
            // values[0]=0 and values[1]=5 give data=5, which checks phases A and C and leaves B
            // unchecked.
            data = (values[0] & 0xFFFF) << 16 | (values[1] & 0xFFFF);
            VoltageEvents_checkboxRVCPhasesLinesA.IsChecked = ((data & 0x00000001) == 0) ? false : true;
            VoltageEvents_checkboxRVCPhasesLinesB.IsChecked = ((data & 0x00000002) == 0) ? false : true;
            VoltageEvents_checkboxRVCPhasesLinesC.IsChecked = ((data & 0x00000004) == 0) ? false : true;

            // Start
            VoltageEvents_textboxRVCStart.Text = ParseTimestamp2String(values, 2);

            // Duration
            VoltageEvents_textboxRVCDuration.Text = durationStringGeneration(ref values, 6, true);

            // Depth peak
            data = (values[8] & 0xFFFF) << 16 | (values[9] & 0xFFFF);
            // The raw value is in thousandths, so data=12345 becomes "12.345" before
            // AdjustDecimalDigits. A set top bit makes data, and so the result, negative.
            VoltageEvents_textboxRVCDepthPeak.Text = AdjustDecimalDigits(Convert.ToString((float)data / 1000));

            // Steady state difference
            data = (values[10] & 0xFFFF) << 16 | (values[11] & 0xFFFF);
            VoltageEvents_textboxRVCSteadyStateDiff.Text = AdjustDecimalDigits(Convert.ToString((float)data / 1000));
            ShowValuesStatusBar(new int[4] { values[12], values[13], values[14], values[15] });
        }

        /// <summary>
        /// Has two encodings. With RVC true the 32-bit value is a counter whose hex digits are
        /// decimal digits. With RVC false each byte holds two BCD digits.
        /// </summary>
        private string durationStringGeneration(ref int[] values, int startIndex, bool RVC)
        {
            int time;
            byte bMilliseconds, bSeconds, bMinutes;
            byte[] seq = new byte[8];

            time = (values[startIndex] & 0xFFFF) << 16 | (values[startIndex + 1] & 0xFFFF);
            if (RVC) // counter, not a Timestamp
            {
                // Reads the hex digits back as decimal. For example, 0x01234567 gives "1234567",
                // then 1234567, then "01234567", then "0:12:34.567". A nibble from A to F makes
                // Convert.ToInt32 throw FormatException.
                string valuehex = time.ToString("X4");
                time = Convert.ToInt32(valuehex);
                valuehex = time.ToString("00000000");
                return valuehex.Substring(0, 1) + ":" + valuehex.Substring(1, 2) + ":" + valuehex.Substring(3, 2) + "." + valuehex.Substring(5, 3);
            }
            // The low byte holds milliseconds, then seconds and minutes, and the top byte holds
            // hours. Each byte 0xXY becomes X*10+Y, so 0x59 gives 59.
            seq[0] = (byte)(time & 0xFF);
            bMilliseconds = (byte)((((seq[0] >> 4) & 0xF) * 10) + (seq[0] & 0xF));
            seq[1] = (byte)((time >> 8) & 0xFF);
            bSeconds = (byte)((((seq[1] >> 4) & 0xF) * 10) + (seq[1] & 0xF));
            seq[2] = (byte)((time >> 16) & 0xFF);
            bMinutes = (byte)((((seq[2] >> 4) & 0xF) * 10) + (seq[2] & 0xF));
            seq[3] = (byte)((time >> 24) & 0xFF);

            return string.Format("{0:00}:{1:00}:{2:00}.{3:00}", (((seq[3] >> 4) & 0xF) * 10) + (seq[3] & 0xF),
                                                                bMinutes,
                                                                bSeconds,
                                                                bMilliseconds);
        }

        /// <summary>
        /// A null array shows "N/A" in both items. Otherwise at least four words are needed.
        /// </summary>
        private void ShowValuesStatusBar(int[] values)
        {
            int data;

            if (values == null)
            {
                statusbarItemCyclesCounter.Content = "N/A";
                statusbarItemRtcLockValue.Content = "N/A";
            }
            else
            {
                // Input cycles counter
                data = (values[0] & 0xFFFF) << 16 | (values[1] & 0xFFFF);
                statusbarItemCyclesCounter.Content = Convert.ToString(data);

                // RTC Lock indication
                data = (values[2] & 0xFFFF) << 16 | (values[3] & 0xFFFF);
                // Only 0 and 1 have labels. Any other value, including a negative one, shows
                // "Unknown".
                switch (data)
                {
                    case 0:
                        statusbarItemRtcLockValue.Content = "No lock";
                        break;
                    case 1:
                        statusbarItemRtcLockValue.Content = "GPS";
                        break;
                    default:
                        statusbarItemRtcLockValue.Content = "Unknown";
                        break;
                }
            }
        }

        /// <summary>
        /// Reads four words from the offset. Only the low byte of the first word is used, for the
        /// year. The next three words each carry two BCD fields, high byte first, so a word of
        /// 0x1430 gives hours 14 and minutes 30.
        /// </summary>
        private string ParseTimestamp2String(int[] values, int offsetBeginTimestamp)
        {
            byte bMilliseconds, bSeconds, bMinutes, bHours, bDate, bMonth, bYear;
            byte[] seq = new byte[7];

            seq[0] = (byte)(values[offsetBeginTimestamp] & 0xFF);
            bYear = (byte)((((seq[0] >> 4) & 0xF) * 10) + (seq[0] & 0xF));
            seq[1] = (byte)((values[offsetBeginTimestamp + 1] >> 8) & 0xFF);
            bMonth = (byte)((((seq[1] >> 4) & 0xF) * 10) + (seq[1] & 0xF));
            seq[2] = (byte)(values[offsetBeginTimestamp + 1] & 0xFF);
            bDate = (byte)((((seq[2] >> 4) & 0xF) * 10) + (seq[2] & 0xF));
            seq[3] = (byte)((values[offsetBeginTimestamp + 2] >> 8) & 0xFF);
            bHours = (byte)((((seq[3] >> 4) & 0xF) * 10) + (seq[3] & 0xF));
            seq[4] = (byte)(values[offsetBeginTimestamp + 2] & 0xFF);
            bMinutes = (byte)((((seq[4] >> 4) & 0xF) * 10) + (seq[4] & 0xF));
            seq[5] = (byte)((values[offsetBeginTimestamp + 3] >> 8) & 0xFF);
            bSeconds = (byte)((((seq[5] >> 4) & 0xF) * 10) + (seq[5] & 0xF));
            seq[6] = (byte)(values[offsetBeginTimestamp + 3] & 0xFF);
            bMilliseconds = (byte)((((seq[6] >> 4) & 0xF) * 10) + (seq[6] & 0xF));

            return string.Format("{0:00}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}.{6:00}",
                                                                bYear,
                                                                bMonth,
                                                                bDate,
                                                                bHours,
                                                                bMinutes,
                                                                bSeconds,
                                                                bMilliseconds);
        }

        /// <summary>
        /// Marks the bus suspended and starts a timer whose interval is in milliseconds. Each call
        /// puts a new timer in timerSuspensionModbusActivity. System.Timers.Timer raises Elapsed on
        /// a thread-pool thread.
        /// </summary>
        private void SuspendBusActivity(uint time)
        {
            isModbusActivitySuspended = true;
            timerSuspensionModbusActivity = new System.Timers.Timer();
            timerSuspensionModbusActivity.Elapsed += new ElapsedEventHandler(timerSuspensionModbusActivity_Elapsed);
            timerSuspensionModbusActivity.Interval = time;
            timerSuspensionModbusActivity.Start();
        }

        /// <summary>
        /// Sets the flag without a timer, so activity stays suspended until ResumeBusActivity is
        /// called.
        /// </summary>
        private void SuspendBusActivity()
        {
            isModbusActivitySuspended = true;
        }

        private void ResumeBusActivity()
        {
            isModbusActivitySuspended = false;
        }

        private void btnConnect_Click(object sender, RoutedEventArgs e)
        {
            // Uses a reference comparison with connectImage to tell whether the button is
            // currently offering to connect.
            if (imgBtnConnect.Source == connectImage)
            {
                ConnectDevice();
            }
            else
            {
                DisconnectDevice();
            }
        }

        // Opens the help file
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            if (processHelp != null)
            {
                // There's already one help file open...
                return;
            }
            try
            {
                // The file name comes from the HelpFilename app setting. A missing setting or a
                // failed start is caught below and shown in a message box.
                processHelp = Process.Start(ConfigurationManager.AppSettings["HelpFilename"]);
                // Exited is only raised when EnableRaisingEvents is set. processHelp_Exited is
                // then able to react to the help window closing.
                processHelp.EnableRaisingEvents = true;
                processHelp.Exited += new EventHandler(processHelp_Exited);
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.Message);
            }
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Reacts to Ctrl+M only. The WinForms ModifierKeys check fails if Shift or Alt is also
            // held.
            if (e.Key == System.Windows.Input.Key.M &&
                (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control))
            {
                // Hidden keeps the group box's layout space. A Collapsed box takes the else branch
                // and becomes Hidden.
                if (gbMainsSignaling150180c.Visibility == Visibility.Hidden)
                {
                    gbMainsSignaling150180c.Visibility = Visibility.Visible;
                }
                else
                {
                    gbMainsSignaling150180c.Visibility = Visibility.Hidden;
                }
            }
        }

        // The image can't be found
        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
        }
    }
}
