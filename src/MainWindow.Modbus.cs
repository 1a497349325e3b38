/*
 * Polls a measuring device over Modbus TCP and uploads its stored history records to a CSV file. A
 * self-rescheduling timer calls ReadModbusRegistry, which uses modbusLastReadDone to pick the
 * register range for the visible tab or the next history block. It sends one request, checks the
 * reply's header and byte count, then turns register pairs into ints with ArrayConversion. Those
 * values go to a UI visualizer on the dispatcher or are appended to the CSV. The
 * isModbusReadingInProgress and isModbusActivitySuspended flags are shared by the timer threads
 * and gate each read. Connecting opens the socket and starts the scheduler; disconnecting disposes
 * it under the same lock that the tick handler uses to restart it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Configuration;

using System.Threading;
using System.Windows;
using System.Windows.Controls;

using System.Timers;

namespace PQM_Tool
{
	public partial class MainWindow : Window
	{
		#region UploadHistoryMeasures

		/// <summary>
		/// Only hides the timestamp picker; nothing in this handler shows it again when the option
		/// is unchecked.
		/// </summary>
		private void optionEnquiryHistoryMeasures20min_Click(object sender, RoutedEventArgs e)
		{
			if (optionEnquiryHistoryMeasures20min.IsChecked == true)
			{
				windowpickerEnquiryHistoryMeasuresByTimestamp.Visibility = System.Windows.Visibility.Hidden;
			}
		}

		private void DateTimePickerEnquiryHistoryMeasuresByTimestamp_ValueChanged(object sender, EventArgs e)
		{
			// The sender is cast to the Windows Forms picker type, and its Value becomes the start
			// time for a timestamp upload.
			System.Windows.Forms.DateTimePicker timePicker = sender as System.Windows.Forms.DateTimePicker; // sender is System.Windows.Forms.DateTimePicker
			periodUploadHistoryMeasuresByTimestamp = timePicker.Value;

			// Test on device shows that it takes 3 seconds to adjust added second to the left, so decrement by 1 second
			// Note that also Modbus communication last about 1 up to 2 seconds when searching for a timestamp
			periodUploadHistoryMeasuresByTimestamp = periodUploadHistoryMeasuresByTimestamp.AddSeconds(-1);
		}

		#endregion


		#region Modbus periodic enquiry

		private void timerSchedulerModbusRegistryEnquiry_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Stop timer while reading (the field may be already closed by a disconnection)
			System.Timers.Timer timer = (System.Timers.Timer)sender;
			// The timer is stopped first so a slow Modbus exchange cannot overlap with another
			// Elapsed callback on a second thread-pool thread.
			timer.Stop();

			// Read Modbus registry and update UI
			try
			{
				// Runs one step of the schedule per tick. An exception clears both gating flags
				// and resets the state, so later ticks are not blocked.
				ReadModbusRegistry();
			}
			catch (Exception)
			{
				// Ignore errors and restart schedule
				isModbusReadingInProgress = false;
				isModbusActivitySuspended = false;

				// With the state set to StatusBar, the next call picks a fresh range from the
				// selected tab.
				modbusLastReadDone = ModbusReadType.StatusBar; // Restart status bar measure group
			}

			// Safe restart timer with 10 ms elapsed time, unless a disconnection has closed it meanwhile
			lock (timer)
			{
				// DisconnectDevice sets the field to null inside this same lock. If a disconnect
				// happened during the read, the comparison fails and the disposed timer is not
				// restarted.
				if (timer == timerSchedulerModbusRegistryEnquiry)
				{
					// The first tick fires 1 ms after connecting; from then on, each read is
					// followed by a 10 ms gap before the next one.
					timer.Interval = 10;
					timer.Start();
				}
			}
		}

		// Scheduler procedure is started after a timeout to suspend execution for multithreading operations

		private void timerSuspensionModbusActivity_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Stopping the timer makes the suspension end once; the scheduler resumes reads on its
			// next tick.
			timerSuspensionModbusActivity.Stop();

			isModbusActivitySuspended = false;
		}

		/// <summary>
		/// Performs at most one request/response exchange. When the state is StatusBar, it chooses
		/// a tab range and records that range's type. When the state is a tab type, it resets to
		/// StatusBar and recurses, so the request again uses the tab range.
		/// </summary>
		private void ReadModbusRegistry()
		{
			// Both early returns do nothing else; the scheduler timer retries on its next tick.
			if (isModbusActivitySuspended) return;

			if (isModbusReadingInProgress) return;

			// Activate Modbus read procedure
			isModbusReadingInProgress = true;

			// Begin and end are inclusive register addresses, so the count is end - begin + 1.
			ushort modbusRegistryBegin = 0;
			ushort modbusRegistryEnd = 0;

			// Set when a reply ends the current upload (a Modbus exception reply or the record
			// limit). In that case the reply is not parsed.
			bool ready = false;

			// Holds the block this request targets, so a failed reply can rewind
			// blockUploadHistoryMeasuresToRead and the same block is asked for again.
			uint blockUploadHistoryMeasuresToReadCurrent = 0;

			// Read Modbus registries based on calculated Modbus order

			switch (modbusLastReadDone)
			{
				case ModbusReadType.StatusBar:
					#region Modbus registries calculation

					// Jump to next schedule based on the selected tab item 

					TabItem tabItemSelected = null;
					TabItem tabHarmonicsItemSelected = null;

					// Tab selection must be read on the UI thread. Invoke blocks this timer thread
					// until both values are captured.
					this.Dispatcher.Invoke(new Action(() =>
					{
						tabItemSelected = (TabItem)tabControl1.SelectedItem;

						if (tabItemSelected == tabHarmonics)
						{
							tabHarmonicsItemSelected = (TabItem)Harmonics_tabControl.SelectedItem;
						}
					}));

					if (tabItemSelected == tabVoltagesAndFrequency)
					{
						modbusRegistryBegin = modbusRegistryRangeVoltageFrequencyBegin;
						modbusRegistryEnd = modbusRegistryRangeVoltageFrequencyEnd;
						modbusLastReadDone = ModbusReadType.MeasureVoltagesAndFrequency;
					}
					else if (tabItemSelected == tabUnbalance)
					{
						modbusRegistryBegin = modbusRegistryRangeUnbalanceBegin;
						modbusRegistryEnd = modbusRegistryRangeUnbalanceEnd;
						modbusLastReadDone = ModbusReadType.MeasureUnbalance;
					}
					else if (tabItemSelected == tabFlicker)
					{
						modbusRegistryBegin = modbusRegistryRangeFlickerBegin;
						modbusRegistryEnd = modbusRegistryRangeFlickerEnd;
						modbusLastReadDone = ModbusReadType.MeasureFlicker;
					}
					else if (tabItemSelected == tabHarmonics)
					{
						// Any inner tab other than Harmonics_tabHarmonics is read as
						// inter-harmonics.
						if (tabHarmonicsItemSelected == Harmonics_tabHarmonics)
						{
							modbusRegistryBegin = modbusRegistryRangeHarmonicsBegin;
							modbusRegistryEnd = modbusRegistryRangeHarmonicsEnd;
							modbusLastReadDone = ModbusReadType.MeasureHarmonics;
						}
						else
						{
							modbusRegistryBegin = modbusRegistryRangeInterHarmonicsBegin;
							modbusRegistryEnd = modbusRegistryRangeInterHarmonicsEnd;
							modbusLastReadDone = ModbusReadType.MeasureInterHarmonics;
						}
					}
					else if (tabItemSelected == tabVoltageEvents)
					{
						modbusRegistryBegin = modbusRegistryRangeVoltageEventsBegin;
						modbusRegistryEnd = modbusRegistryRangeVoltageEventsEnd;
						modbusLastReadDone = ModbusReadType.MeasureVoltageEvents;
					}
					else if (tabItemSelected == tabRVC)
					{
						modbusRegistryBegin = modbusRegistryRangeRVCBegin;
						modbusRegistryEnd = modbusRegistryRangeRVCEnd;
						modbusLastReadDone = ModbusReadType.MeasureRVC;
					}
					else if (tabItemSelected == tabUnderDeviation)
					{
						modbusRegistryBegin = modbusRegistryRangeUnderBegin;
						modbusRegistryEnd = modbusRegistryRangeUnderEnd;
						modbusLastReadDone = ModbusReadType.UnderBlock;
					}
					else if (tabItemSelected == tabOverDeviation)
					{
						modbusRegistryBegin = modbusRegistryRangeOverBegin;
						modbusRegistryEnd = modbusRegistryRangeOverEnd;
						modbusLastReadDone = ModbusReadType.OverBlock;
					}
					else if (tabItemSelected == tabMainsSignaling)
					{
						modbusRegistryBegin = modbusRegistryRangeMainsSignalingBegin;
						modbusRegistryEnd = modbusRegistryRangeMainsSignalingEnd;
						modbusLastReadDone = ModbusReadType.MainsSignaling;
					}
					else if (tabItemSelected == tabItemData && isUploadHistoryMeasuresInProgress)
					{
						// Each call reads one of six blocks, 0 to 5, and advances the index. Case
						// 5 wraps to 0, so one full record takes six calls.
						switch (blockUploadHistoryMeasuresToRead)
						{
							case 0:
								// Update registry for timestamp search (searching for consecutive timestamps)
								if (isUploadHistoryMeasuresByTimestamp && numberReadToDoUploadHistoryMeasuresByTimestamp > 0)
								{
									// A countdown of block-0 passes. At the starting value nothing
									// is sent, and only counts above 1 send a new command. For
									// example, starting at 3: the first pass sends nothing (3 to
									// 2), the second sends +100 ms (2 to 1), and the third sends
									// nothing (1 to 0) and then finishes the search below.
									if (numberReadToDoUploadHistoryMeasuresByTimestamp != MaxTimestampHistoryMeasuresRows)
									{
										// Avoid first loop command (already sent on UI events)
										if (numberReadToDoUploadHistoryMeasuresByTimestamp > 1)
										{
											// Searching for second consecutive timestamp (one second later must be sent, then we search each tenth of second)
											periodLastCommandUploadHistoryMeasuresByTimestamp = periodLastCommandUploadHistoryMeasuresByTimestamp.AddMilliseconds(100);
											// Each further command asks for a timestamp 100 ms
											// after the previous one.
											SendCommandSelectHistoryMeasuresByTimestamp(periodLastCommandUploadHistoryMeasuresByTimestamp);
										}
									}
									numberReadToDoUploadHistoryMeasuresByTimestamp--;
								}

								// End of search for timestamp, stop acquisition process
								if (isUploadHistoryMeasuresByTimestamp && numberReadToDoUploadHistoryMeasuresByTimestamp == 0)
								{
									isUploadHistoryMeasuresByTimestamp = false;
									
									// MessageBox.Show blocks inside Invoke, so this timer thread,
									// and the scheduler stopped by it, wait until the box is
									// dismissed.
									this.Dispatcher.Invoke(new Action(() =>
									{
										progressBarUploadHistoryMeasures.Value = 100;
										System.Windows.MessageBox.Show("Download completed", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
										
										// Hide history data panel	
										isUploadHistoryMeasuresInProgress = false;

										buttonUploadHistoryMeasures.Content = "Download";

										progressBarUploadHistoryMeasures.Visibility = Visibility.Hidden;
										labelTimestampLastReceivedHistoryMeasures.Visibility = Visibility.Hidden;
									}));

									// This return comes before the try block, so the finally block
									// that clears the flag does not run; the flag is cleared by
									// hand here.
									isModbusReadingInProgress = false; // Free object access for other functions
									
									return; // Exit from ISR if operation completed
								}

								// Read history measures from Modbus

								modbusRegistryBegin = modbusRegistryUploadHistoryMeasuresAllBlock0Begin;
								modbusRegistryEnd = modbusRegistryUploadHistoryMeasuresAllBlock0End;

								// Keeps the block index being requested, for the rewind on a
								// failed reply.
								blockUploadHistoryMeasuresToReadCurrent = blockUploadHistoryMeasuresToRead;
								blockUploadHistoryMeasuresToRead = 1; // Set next block
								break;
							case 1:
								modbusRegistryBegin = modbusRegistryUploadHistoryMeasuresAllBlock1Begin;
								modbusRegistryEnd = modbusRegistryUploadHistoryMeasuresAllBlock1End;

								blockUploadHistoryMeasuresToReadCurrent = blockUploadHistoryMeasuresToRead;
								blockUploadHistoryMeasuresToRead = 2; // Set next block
								break;
							case 2:
								modbusRegistryBegin = modbusRegistryUploadHistoryMeasuresAllBlock2Begin;
								modbusRegistryEnd = modbusRegistryUploadHistoryMeasuresAllBlock2End;

								blockUploadHistoryMeasuresToReadCurrent = blockUploadHistoryMeasuresToRead;
								blockUploadHistoryMeasuresToRead = 3; // Set next block
								break;
							case 3:
								modbusRegistryBegin = modbusRegistryUploadHistoryMeasuresAllBlock3Begin;
								modbusRegistryEnd = modbusRegistryUploadHistoryMeasuresAllBlock3End;

								blockUploadHistoryMeasuresToReadCurrent = blockUploadHistoryMeasuresToRead;
								blockUploadHistoryMeasuresToRead = 4; // Set next block
								break;
							case 4:
								modbusRegistryBegin = modbusRegistryUploadHistoryMeasuresAllBlock4Begin;
								modbusRegistryEnd = modbusRegistryUploadHistoryMeasuresAllBlock4End;

								blockUploadHistoryMeasuresToReadCurrent = blockUploadHistoryMeasuresToRead;
								blockUploadHistoryMeasuresToRead = 5; // Set next block
								break;
							case 5:
								modbusRegistryBegin = modbusRegistryUploadHistoryMeasuresAllBlock5Begin;
								modbusRegistryEnd = modbusRegistryUploadHistoryMeasuresAllBlock5End;

								blockUploadHistoryMeasuresToReadCurrent = blockUploadHistoryMeasuresToRead;
								blockUploadHistoryMeasuresToRead = 0; // Set next block (restart Modbus procedure)
								break;
						}

						// With this state, the next call resets to StatusBar and recurses, which
						// picks the next upload block.
						modbusLastReadDone = ModbusReadType.UploadHistoryMeasures;
					}
					else if (tabItemSelected == tabItemData && !isUploadHistoryMeasuresInProgress)
					{
						// We aren't uploading history measures so restart the normal schedule
						
						modbusRegistryBegin = modbusRegistryRangeStatusbarBegin;
						// The request below still goes out with the status-bar range. The finally
						// block clears the flag again afterwards.
						modbusRegistryEnd = modbusRegistryRangeStatusbarEnd;

						modbusLastReadDone = ModbusReadType.StatusBar; // Restart status bar measure group
						isModbusReadingInProgress = false; // Free object access for other functions
					}
					else
					{
						// Here we go for control and management pages

						modbusRegistryBegin = modbusRegistryRangeStatusbarBegin;
						// For the remaining tabs the state stays StatusBar, so every call reads
						// the status-bar range.
						modbusRegistryEnd = modbusRegistryRangeStatusbarEnd;

						modbusLastReadDone = ModbusReadType.StatusBar; // Restart status bar measure group
					}
					#endregion
					break;
				case ModbusReadType.MeasureVoltagesAndFrequency:
				case ModbusReadType.MeasureUnbalance:
				case ModbusReadType.MeasureFlicker:
				case ModbusReadType.MeasureHarmonics:
				case ModbusReadType.MeasureInterHarmonics:
				case ModbusReadType.MeasureVoltageEvents:
				case ModbusReadType.MeasureRVC:
				case ModbusReadType.UploadHistoryMeasures:
				case ModbusReadType.UnderBlock:
				case ModbusReadType.OverBlock:
				case ModbusReadType.MainsSignaling:
					#region Modbus exceptions
					modbusRegistryBegin = modbusRegistryRangeStatusbarBegin;
					modbusRegistryEnd = modbusRegistryRangeStatusbarEnd;

					modbusLastReadDone = ModbusReadType.StatusBar; // Restart status bar measure group
					// The flag must be cleared, or the recursive call would return at once because
					// of the in-progress check.
					isModbusReadingInProgress = false; // Free object access for recursive function

					// Don't go avay if a measure panel isn't shown
					ReadModbusRegistry();
					// The recursive call has already done the exchange, so returning stops a
					// second request from going out with the status-bar range set above.
					return; // Exit from read procedure, recursive function
					#endregion
				default:
					// Both addresses stay 0 here, so a one-register read at address 0 is sent.
					ready = false;
					break;
			}
			LogToFile(String.Format("Read Modbus registers {0} - {1}", modbusRegistryBegin, modbusRegistryEnd));

			try
			{
				ModbusHelper modbus = new ModbusHelper();
				// The count is inclusive; for example, begin 100 and end 149 request 50 registers.
				byte[] requestData = modbus.formMessage(modbusRegistryBegin, (short)(modbusRegistryEnd - modbusRegistryBegin + 1));
				
				LogToFile(String.Format("\tTx: {0}", BitConverter.ToString(requestData)));
				
				// This receive's result is thrown away before sending, so leftover bytes from an
				// earlier exchange are not parsed as this reply.
				channelModbusIp.receive();
				channelModbusIp.send(requestData);

				byte[] responseData = null;

				if (!isUploadHistoryMeasuresInProgress)
				{
					Thread.Sleep(delayWaitDeviceReplyForRealtime); // Wait for reply schedule
					responseData = channelModbusIp.receive();
				} 
				else
				{
					// Upload replies wait for an exact length: a 9-byte header plus 2 bytes per
					// register. For example, 60 registers make 129 bytes.
					Thread.Sleep(70);

					// Wait for reply schedule with a variable number of registers
					responseData = channelModbusIp.receive((modbusRegistryEnd - modbusRegistryBegin + 1) * 2 + 9, 200);
				}

				#region Response validation
				// Every failure path below marks the read as failed and rewinds the upload block.
				// The next tick then repeats the same block; the finally block still runs.
				if (responseData == null)
				{
					LogToFile("\tRx: no data");
					isModbusReadingInProgress = false; // Free object for next package
					isLastReadFailed = true;

					if (isUploadHistoryMeasuresInProgress)
					{ 
						blockUploadHistoryMeasuresToRead = blockUploadHistoryMeasuresToReadCurrent;
					}

					return;
				}

				LogToFile(String.Format("\tRx: {0}", BitConverter.ToString(responseData)));

				// A Modbus TCP reply needs the 7-byte MBAP header, a function code and a count
				// byte; fewer than 9 bytes cannot be read.
				if (responseData.Length < 9)
				{
					LogToFile(String.Format("\tRx: bad data size (Read {0} bytes)", responseData.Length));
					isModbusReadingInProgress = false; // Free object for next package
					isLastReadFailed = true;

					if (isUploadHistoryMeasuresInProgress)
					{
						blockUploadHistoryMeasuresToRead = blockUploadHistoryMeasuresToReadCurrent;
					}

					return;
				}

				// A 9-byte reply whose function code is 0x84 (function 4 with the exception bit
				// set) is a Modbus exception reply. It is treated as the end of data, not as an
				// error.
				if (responseData.Length == 9 && responseData[7] == 0x84)
				{
					if (modbusLastReadDone == ModbusReadType.UploadHistoryMeasures)
					{
						this.Dispatcher.Invoke(new Action(() =>
						{
							progressBarUploadHistoryMeasures.Value = 100;
							System.Windows.MessageBox.Show("Download completed", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
						}));
					}

					ready = true;
				}
				else if (responseData[8] != (modbusRegistryEnd - modbusRegistryBegin + 1) * 2)
				{
					LogToFile(String.Format("\tRx: bad data size (Read {0} registers, required {1})", responseData.Length / 2, modbusRegistryEnd - modbusRegistryBegin + 1));
					isModbusReadingInProgress = false; // Free object for next package
					isLastReadFailed = true;

					if (isUploadHistoryMeasuresInProgress)
					{
						blockUploadHistoryMeasuresToRead = blockUploadHistoryMeasuresToReadCurrent;
					}

					return;
				}
				#endregion

				if (modbusLastReadDone == ModbusReadType.UploadHistoryMeasures)
				{
					// The index has already advanced, so a value of 1 means block 0 was just read.
					// In 20-minute mode this counts one per record.
					if (blockUploadHistoryMeasuresToRead == 1 && isUploadHistoryMeasures20min)
					{
						numberOfDownloadedRecords++;

						// Going past the limit ends the upload, and the record just read is not
						// saved because ready skips parsing.
						if (numberOfDownloadedRecords > MaxAllHistoryMeasuresRows)
						{
							this.Dispatcher.Invoke(new Action(() =>
							{
								progressBarUploadHistoryMeasures.Value = 100;
								System.Windows.MessageBox.Show("Download completed", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
							}));

							ready = true;
						}
					}

					// Only ready uploads reach this point; the download button and progress
					// widgets are reset on the UI thread.
					if (ready)
					{
						// Free object access for other functions
						isUploadHistoryMeasuresInProgress = false;

						this.Dispatcher.Invoke(new Action(() =>
						{
							buttonUploadHistoryMeasures.Content = "Download";

							progressBarUploadHistoryMeasures.Visibility = Visibility.Hidden;
							labelTimestampLastReceivedHistoryMeasures.Visibility = Visibility.Hidden;
						}));
					}
				}

				if (!ready)
				{
					int[] result;
					bool timestampAlreadyReceived = false;

					// Split each two bytes regitry number into an integer array index

					ArrayConversion(out result, responseData, modbusRegistryEnd - modbusRegistryBegin + 1, 2, 0);

					// Update UI and create CSV URL

					if (modbusLastReadDone == ModbusReadType.UploadHistoryMeasures)
					{
						// Store always last block navigation
						if (isUploadHistoryMeasuresByTimestamp && blockUploadHistoryMeasuresToRead == 0)
						{
							string storeLastReceivedHistoryMeasures = String.Empty;

							ParseUploadedHistoryBlockToCSV(result, ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"], out storeLastReceivedHistoryMeasures);
						
							if (storeLastReceivedHistoryMeasures.CompareTo(lastReceivedHistoryMeasures) == 0)
							{
								// On a repeat, the counter is raised so this search step is tried
								// again, starting over at block 0.
								blockUploadHistoryMeasuresToRead = 0; // Restart load

								numberReadToDoUploadHistoryMeasuresByTimestamp++;
								timestampAlreadyReceived = true;
							}
						}

						// Get correct address if not already processed
						if (timestampAlreadyReceived) return;

						// Save new records
						switch (blockUploadHistoryMeasuresToRead)
						{
							case 0:
								SaveAsCSVFile(filenameCSVUploadHistoryMeasures, result, ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"]);
								break;
							case 1:
								SaveAsCSVFile(filenameCSVUploadHistoryMeasures, result, ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"]);
								break;
							case 2:
								SaveAsCSVFile(filenameCSVUploadHistoryMeasures, result, ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock1"]);
								break;
							case 3:
								SaveAsCSVFile(filenameCSVUploadHistoryMeasures, result, ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock2"]);
								break;
							case 4:
								SaveAsCSVFile(filenameCSVUploadHistoryMeasures, result, ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock3"]);
								break;
							case 5:
								SaveAsCSVFile(filenameCSVUploadHistoryMeasures, result, ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock4"]);
								break;
						}
					}
					else
					{
						// UI update on main Thread
						this.Dispatcher.Invoke(new Action(() =>
						{
							// The visualizer for the read type is looked up in the dictionary. A
							// missing key throws, and the tick handler's catch resets the
							// schedule.
							DateTime tStart = DateTime.Now;

							(dictionaryUIMeasureVisualizers[modbusLastReadDone])(result);

							DateTime tEnd = DateTime.Now;

							TimeSpan timeDiff = tEnd - tStart;

							// Pads each UI update to about 40 ms by sleeping on the UI thread; for
							// example, a 15 ms update sleeps 25 ms more.
							if (40 - Convert.ToInt32(timeDiff.TotalMilliseconds) > 0)
							{
								Thread.Sleep(40 - Convert.ToInt32(timeDiff.TotalMilliseconds));
							}
						}));
					}
				}
			}
			finally
			{
				// Free access to other iterations
				isModbusReadingInProgress = false;
			}
		}

		// Convert Modbus response to array index

		private void ArrayConversion(out int[] resp, byte[] data, int numelement, int size, int dataOffset)
		{
			// Joins each group of size bytes big-endian, with no sign extension. For example, 0x01
			// 0x2C gives 300 and 0xFF 0xFF gives 65535. Data must hold at least 9 + dataOffset +
			// numelement * size bytes.
			resp = new int[numelement];
			// Values start after the 9 header bytes (MBAP, function code, byte count), shifted by
			// dataOffset.
			int offsetrx = 9 + dataOffset;
			int indexarray = 0;

			for (int i = offsetrx; i < offsetrx + numelement * size; i += size)
			{
				resp[indexarray] = 0;
				int index = 0;

				for (int j = 0; j < size; j++)
				{
					index = data[i + j];
					resp[indexarray] |= (index << ((size - 1 - j) * 8));
				}
				++indexarray;
			}
		}

		/// <summary>
		/// Writes nothing unless the EnableFileLog setting, lowercased, equals "yes".
		/// </summary>
		private void LogToFile(string message)
		{
			// LOG su file in C:\Temp\PQM-Tool\LogTCPcom.txt
			if (ConfigurationManager.AppSettings["EnableFileLog"].ToLower() != "yes") return;

			try
			{
				if (System.IO.Directory.Exists( @"C:\Temp\PQM-Tool\" ) == false)
				{
					Directory.CreateDirectory("C:\\Temp\\PQM-Tool\\");
				}

				// Opens in append mode and disposes the file for each message, so every line is
				// written before the call returns, with a millisecond timestamp.
				using (System.IO.StreamWriter file = new System.IO.StreamWriter("C:\\Temp\\PQM-Tool\\LogTCPcom.txt", true))
				{
					file.WriteLine(String.Format("{0} {1}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff"), message));
				}
			}
			catch
			{
				// mute exception in case f file open error
			}
		}

		#endregion


		#region Device connection states
		
		// Modbus connection
		// Server search	
		// Connect procedures

		private void OnDeviceConnectionRequest(string ipAddress)
		{
			// The address is saved before connecting, so it becomes the dialog's default even if
			// the connection fails.
			UpdateConfigurationFile(ipAddress);

			if (windowAskDeviceIpAddress != null)
			{
				// Closing the dialog here ends its ShowDialog call in ConnectDevice.
				windowAskDeviceIpAddress.Close();
				windowAskDeviceIpAddress = null;
			}

			try
			{
				channelModbusIp = new TCPSocks.Socket();
				// A bad port value or a failed connect both fall into the catch; the timer is
				// created only after the connection succeeds.
				channelModbusIp.connect(ipAddress, Int32.Parse(ConfigurationManager.AppSettings["DeviceModbusPort"]));

				isDeviceConnected = true;

				imgBtnConnect.Source = disconnectImage;
				imgBtnConnect.ToolTip = "Disconnect";

				statusbarItemConnectionStatus.Content = "Connected to:";
				statusbarItemServerIpAddress.Content = ipAddress;

				// A new scheduler is created on each connection; DisconnectDevice disposes it and
				// sets it to null.
				timerSchedulerModbusRegistryEnquiry = new System.Timers.Timer();
				timerSchedulerModbusRegistryEnquiry.Elapsed += new ElapsedEventHandler(timerSchedulerModbusRegistryEnquiry_Elapsed);
				timerSchedulerModbusRegistryEnquiry.Interval = 1;
				timerSchedulerModbusRegistryEnquiry.Start();
			}
			catch (Exception)
			{
				// With the channel null, a later DisconnectDevice returns at once.
				channelModbusIp = null;
				System.Windows.MessageBox.Show("Unable to connect device", "PQM-Tool");
			}
		}

		private void ConnectDevice()
		{
			windowAskDeviceIpAddress = new ConnectNetworkDeviceWindow(ConfigurationManager.AppSettings["DeviceIpAddress"]);

			// Connecting happens inside the dialog's event, while ShowDialog below is still
			// blocking.
			windowAskDeviceIpAddress.DeviceConnectRequest += new ConnectNetworkDeviceWindow.DeviceConnectRequestHandler(OnDeviceConnectionRequest);

			windowAskDeviceIpAddress.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			windowAskDeviceIpAddress.Owner = this;
			windowAskDeviceIpAddress.ShowDialog();
		}

		private void UpdateConfigurationFile(string deviceIpAddress)
		{
			// Open App.Config of executable
			System.Configuration.Configuration config =
				ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

			// Replace the Application Setting (Add alone doesn't update if the key is already present)
			config.AppSettings.Settings.Remove("DeviceIpAddress");
			// Add alone keeps the existing entry, so Remove runs first. RefreshSection then lets
			// later AppSettings reads see the new address.
			config.AppSettings.Settings.Add("DeviceIpAddress", deviceIpAddress);

			// Save the configuration file.
			config.Save();

			// Force a reload of a changed section.
			ConfigurationManager.RefreshSection("appSettings");
		}

		private void DisconnectDevice()
		{
			// Does nothing unless a connection is open.
			if (channelModbusIp == null)
			{
				return;
			}

			if (timerSchedulerModbusRegistryEnquiry != null)
			{
				// Same lock as the restart in timerSchedulerModbusRegistryEnquiry_Elapsed
				lock (timerSchedulerModbusRegistryEnquiry)
				{
					timerSchedulerModbusRegistryEnquiry.Interval = 65535;
					timerSchedulerModbusRegistryEnquiry.Stop();
					timerSchedulerModbusRegistryEnquiry.Close();
					timerSchedulerModbusRegistryEnquiry.Dispose();
					timerSchedulerModbusRegistryEnquiry = null;
				}
			}

			// The suspension timer is disposed without a lock, since no other code shown here
			// restarts it.
			if (timerSuspensionModbusActivity != null)
			{
				timerSuspensionModbusActivity.Interval = 65535;
				timerSuspensionModbusActivity.Stop();
				timerSuspensionModbusActivity.Close();
				timerSuspensionModbusActivity.Dispose();
				timerSuspensionModbusActivity = null;
			}

			try
			{
				// IP Socket closing
				channelModbusIp.close();
			}
			catch (Exception)
			{
				// Ignore errors
			}
			finally
			{
				// The channel is set to null even if closing throws.
				channelModbusIp = null;
			}

			isDeviceConnected = false;

			// These control updates require the caller to be on the UI thread.
			imgBtnConnect.Source = connectImage;
			imgBtnConnect.ToolTip = "Connect";

			statusbarItemConnectionStatus.Content = "Disconnected";
			statusbarItemServerIpAddress.Content = "N/A";
		}

		private void FormatProcedure()
		{
			string textAddress = "";

			bool? checkEvent = false;
			bool? checkDI = false;

			// Checkbox and text values are copied through the dispatcher, so the rest of this
			// method can run off the UI thread.
			this.Dispatcher.Invoke(new Action(() =>
				{
					checkEvent = checkBoxEventsDelete.IsChecked;
					checkDI = checkBoxDigitalInputDelete.IsChecked;
					textAddress = textBoxAddress.Text;
				}));
			/////// Event
			if (checkEvent == true &&
					System.Windows.Forms.MessageBox.Show("Remove all voltage events currently stored into the device ?", "PQM-Tool",
										System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
			{
				// The confirmation box appears only when the events box is checked, because the &&
				// short-circuits.
				progressValue = 0;
				this.Dispatcher.Invoke(new Action(() =>
				{
					progressBarFormat.Visibility = System.Windows.Visibility.Visible;
					labelEventNumber.Content = "-";
				}));

				// ip address gesture
				ftpManager.SetAddress(textAddress);

				String[] fileList = ftpManager.GetFileList(ftpEventFolder);

				// An empty list skips formatting, but the completed label is still shown.
				if (fileList.Length != 0)
				{
					// For example, 3 files give 1 + 25 * 2 = 51.
					progressMax = 1 + 25 * (fileList.Length - 1);

					//test if thera are atleast one file for format
					ftpManager.Format(ftpEventFolder);
				}
				this.Dispatcher.Invoke(new Action(() =>
				{
					progressBarFormat.Visibility = System.Windows.Visibility.Hidden;
					labelFormatCompleted.Visibility = System.Windows.Visibility.Visible;
				}));
			}
			//////////// Format digital input
			if (checkDI == true)
			{
				// The progress bar is hidden before the second confirmation, in case the event
				// branch left it visible.
				this.Dispatcher.Invoke(new Action(() => progressBarFormat.Visibility = System.Windows.Visibility.Hidden));
				if (System.Windows.Forms.MessageBox.Show("Remove all logs for digital input currently stored into the device ?", "PQM-Tool",
												System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
				{
					// A single file deletion, so the progress maximum is 1.
					progressMax = 1;
					progressValue = 0;
					this.Dispatcher.Invoke(new Action(() => progressBarFormat.Visibility = System.Windows.Visibility.Visible));
					// ip address gesture
					ftpManager.SetAddress(textAddress);

					ftpManager.Deletefile(ftpDigitalInFolder, ftpDigitalInfile);

					this.Dispatcher.Invoke(new Action(() =>
					{
						progressBarFormat.Visibility = System.Windows.Visibility.Hidden;
						labelFormatCompleted.Visibility = System.Windows.Visibility.Visible;
					}));
				}
			}
			// The buttons are re-enabled whether or not anything was deleted.
			this.Dispatcher.Invoke(new Action(() =>
					buttonDownload.IsEnabled = buttonFormat.IsEnabled = buttonLocalFolder.IsEnabled = true));
		}
		#endregion
	}
}
