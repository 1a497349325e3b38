/*
 * Main WPF window of a tool that talks to a measuring device over FTP and Modbus, and edits the
 * device setup. The constructor sets the title from the assembly's product name and version,
 * resets change-tracking flags, reads the address, FTP credentials and local folder from the
 * application settings, builds the FtpManager and XmlJunction, resets the Modbus and
 * history-download state, and maps each ModbusReadType to the method that displays it.
 * Window_Loaded hosts the XmlJunction setup controls in the Settings grids, parses the Modbus
 * register ranges from the settings, fills the harmonics combo boxes and then calls ConnectDevice.
 * Selecting the Settings tab downloads setup.xml and loads it into xml; selecting any other tab
 * enables or disables the Data buttons from isDeviceConnected. Closing the window deletes the
 * local setup.xml and writes the address and folder back to the configuration file, where the
 * constructor reads them on the next start.
 */
namespace PQM_Tool {
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Shapes;
    using System.Windows.Controls;
    using System;
    using System.IO;
    using System.Configuration;
    using System.Windows.Media.Imaging;
    /// <summary>
    /// Logica di interazione per MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
      /// <summary>
      /// Button images are resolved as relative pack URIs into this assembly's resources;
      /// connectImage is shown at load, while the window still shows the disconnected state.
      /// </summary>
      private BitmapImage connectImage = new BitmapImage(new Uri("/PQM-Tool;component/Images/connected.png", UriKind.Relative));
      private BitmapImage disconnectImage = new BitmapImage(new Uri("/PQM-Tool;component/Images/disconnected.png", UriKind.Relative));
      /// <summary>
      /// Everything here runs before Window_Loaded, so the fields that Window_Loaded relies on
      /// (xml, ftpManager, the delegates and the visualizer map) have to be created here.
      /// </summary>
      public MainWindow() {
        // Must come first, because the named controls used below, such as textBoxAddress and the
        // progress bars, are null until the XAML is loaded.
        InitializeComponent();

        //Set software version in caption title
        Title = ((System.Reflection.AssemblyProductAttribute)Application.ResourceAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false).First()).Product
                + "     v " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        // Set FSM Monitor is NOT connected
        isDeviceConnected = false;

        // Set last changed value to default value
        LastValue_VoltageFrequency_checkboxFlagVoltage_1012c = false;
        // Like the flag on the line above, every LastValue_ flag starts false when the window is
        // built. The flags are grouped by tab: voltage/frequency, unbalance, flicker, harmonics,
        // mains signaling and voltage events.
        LastValue_VoltageFrequency_checkboxFlagVoltage_150180c = false;
        LastValue_VoltageFrequency_checkboxFlagVoltage_10min = false;
        LastValue_VoltageFrequency_checkboxFlagVoltage_2h = false;
        LastValue_VoltageFrequency_checkboxFlagFrequency_10s = false;
        LastValue_Unbalance_checkboxFlag_1012c = false;
        LastValue_Unbalance_checkboxFlag_150180c = false;
        LastValue_Unbalance_checkboxFlag_10min = false;
        LastValue_Unbalance_checkboxFlag_2h = false;
        LastValue_Flicker_checkboxFlag_1012c = false;
        LastValue_Flicker_checkboxFlag_10min = false;
        LastValue_Flicker_checkboxFlag_2h = false;
        LastValue_Harmonics_checkboxFlag = false;
        LastValue_MainsSignaling_checkboxV1NMS11012cFlag = false;
        LastValue_MainsSignaling_checkboxV2NMS11012cFlag = false;
        LastValue_MainsSignaling_checkboxV3NMS11012cFlag = false;
        LastValue_MainsSignaling_checkbox150180cFlag = false;
        LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesA = false;
        LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesB = false;
        LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesC = false;
        LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesA = false;
        LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesB = false;
        LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesC = false;

        // The XmlJunction is created here because Window_Loaded moves its controls into the
        // Settings grids and the Settings tab handler loads setup.xml into it.
        xml = new XmlJunction();
        // IpUsed is the address saved by Window_Closing, so the last address typed in is offered
        // again on the next start.
        textBoxAddress.Text = System.Configuration.ConfigurationManager.AppSettings["IpUsed"];
        // Name of the event list file on the device, next to the folder it is taken from
        // (ftpEventFolder below).
        ftpEventFile = "events_list.csv";
        // The FTP user name and password come from the application settings and are passed to the
        // FtpManager built below.
        username = System.Configuration.ConfigurationManager.AppSettings["FtpUsername"];
        password = System.Configuration.ConfigurationManager.AppSettings["FtpPassword"];
        // Remote folder of setup.xml; the Settings tab handler downloads from it.
        ftpSetupFolder = "//home//default//";
        ftpEventFolder = "//mnt//mmcblk0p1//events//";
        // The folder and file name of the digital input log are kept apart, in the same way as the
        // event file.
        ftpDigitalInFolder = "//mnt//mmcblk0p1//";
        ftpDigitalInfile = "dilog.csv";
        // LocalFolderUsed is the folder saved at closing; it becomes xml.Path, the local target of
        // the setup.xml download, whenever the Settings tab is selected.
        textBoxLocalfolder.Text = System.Configuration.ConfigurationManager.AppSettings["LocalFolderUsed"];
        // Both bars take values from 0 to 100, so the values they receive read as percentages.
        progressBarWorking.Minimum = 0;
        progressBarWorking.Maximum = 100;
        progressBarFormat.Minimum = 0;
        progressBarFormat.Maximum = 100;
        // The manager takes the address as it is at startup; the Settings tab handler calls
        // SetAddress so that later edits of textBoxAddress are used.
        ftpManager = new FtpManager(textBoxAddress.Text, username, password);
        // Progress reported by the FTP manager goes to OnProgressbarValue and OnProgressbarFormat,
        // one handler for each of the two bars.
        ftpManager.ProgressbarValue += OnProgressbarValue;
        ftpManager.ProgressbarFormatValue += OnProgressbarFormat;
        // Each delegate wraps the SetValue method of one progress bar, so the bar can be updated
        // through a delegate call instead of a direct property set.
        updatePbDelegate = new UpdateProgressBarDelegate(this.progressBarWorking.SetValue);
        updatePbFormatDelegate = new UpdateProgressBarFormatDelegate(this.progressBarFormat.SetValue);
        
        //Modbus operations init
        isModbusReadingInProgress = false;
        // Modbus bookkeeping starts idle: no read running, no failed read, the status bar as the
        // last read type, activity not suspended and no suspension timer.
        isLastReadFailed = false;
        modbusLastReadDone = ModbusReadType.StatusBar;
        isModbusActivitySuspended = false;
        timerSuspensionModbusActivity = null;

        //Init UploadHistoryMeasures operations
        buttonUploadHistoryMeasures.Content = "Download";
        // The history download bar and timestamp label stay hidden until a download runs;
        // tabControl1_SelectionChanged hides them again on every tab change.
        progressBarUploadHistoryMeasures.Visibility = Visibility.Hidden;
        progressBarUploadHistoryMeasures.Minimum = 0;
        progressBarUploadHistoryMeasures.Maximum = 100;
        labelTimestampLastReceivedHistoryMeasures.Visibility = Visibility.Hidden;
        // The history download counters start at zero and the CSV file name starts empty, so the
        // first download begins with no carried-over rows or blocks.
        isUploadHistoryMeasuresInProgress = false;
        isUploadHistoryMeasuresByTimestamp = false;
        numberReadToDoUploadHistoryMeasuresByTimestamp = 0;
        counterReadRowsUploadHistoryMeasuresAll = 0;
        blockUploadHistoryMeasuresToRead = 0;
        filenameCSVUploadHistoryMeasures = string.Empty;
        counterCSVFileRows = 0;
        // The timestamp picker for history queries starts hidden.
        windowpickerEnquiryHistoryMeasuresByTimestamp.Visibility = Visibility.Hidden;

        //UINeasureVisualizers dictionary
        dictionaryUIMeasureVisualizers = new Dictionary<ModbusReadType, ShowMeasureDelegate>();
        // Each ModbusReadType maps to the method that shows its values; Dictionary.Add throws on a
        // repeated key, so each read type can appear only once.
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.MeasureVoltagesAndFrequency, ShowValuesVoltagesAndFrequency);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.MeasureUnbalance, ShowValuesUnbalance);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.MeasureFlicker, ShowValuesFlicker);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.MeasureHarmonics, ShowValuesHarmonics);
        // InterHarmonics reuses ShowValuesHarmonics, so both read types are shown by the same
        // method.
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.MeasureInterHarmonics, ShowValuesHarmonics);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.MeasureVoltageEvents, ShowValuesVoltageEvents);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.MeasureRVC, ShowValuesRVC);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.StatusBar, ShowValuesStatusBar);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.UnderBlock, ShowValuesUnder);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.OverBlock, ShowValuesOver);
        dictionaryUIMeasureVisualizers.Add(ModbusReadType.MainsSignaling, ShowValuesMainsSignaling);
      }

      /// <summary>
      /// Runs after the constructor, once the window is loaded: it moves the setup controls into
      /// the layout, checks the device, reads the register map and finally connects.
      /// </summary>
      private void Window_Loaded(object sender, RoutedEventArgs e) {
        // Add Setup window into GUI
        // Connection
        loadFormChildren(xml.ip_addrTxt, ip_addrGr);
        // Text boxes and spinners from XmlJunction are Windows Forms controls, so loadFormChildren
        // wraps each one in a host. The combo and check boxes are added straight to Grid.Children,
        // so they must already be WPF elements.
        loadFormChildren(xml.netmaskTxt, netmaskGr);
        loadFormChildren(xml.dev_idTxt, dev_idGr);
        wiringGr.Children.Add(xml.wiringCmb);
        loadFormChildren(xml.vnom_3phTxt, vnom_3phGr);
        loadFormChildren(xml.v_prim_fs_3phTxt, v_prim_fs_3phGr);
        loadFormChildren(xml.v_sec_fs_3phTxt, v_sec_fs_3phGr);
        // Trigger
        digital_inputGr.Children.Add(xml.digital_inputCmb);
        loadFormChildren(xml.threshold_highTxt, threshold_highGr);
        loadFormChildren(xml.threshold_lowTxt, threshold_lowGr);
        loadFormChildren(xml.threshold_veryTxt, threshold_veryGr);
        loadFormChildren(xml.pre_in_cyclesSp, pre_in_cyclesGr);
        loadFormChildren(xml.post_in_cyclesSp, post_in_cyclesGr);
        loadFormChildren(xml.pre_out_cyclesSp, pre_out_cyclesGr);
        loadFormChildren(xml.post_out_cyclesSp, post_out_cyclesGr);
        // Settings
        rtc_corrGr.Children.Add(xml.rtc_corrCmb);
        rse_algoGr.Children.Add(xml.rse_algoChb);
        loadFormChildren(xml.gatew_addrTxt, gatew_addrGr);
        loadFormChildren(xml.dns1_addrTxt, dns1_addrGr);
        loadFormChildren(xml.dns2_addrTxt, dns2_addrGr);

        //Add empty label during the seting up
        threshold_highVGr.Children.Add(xml.threshold_highVLbl);
        // The labels next to thresholds and cycle counts are added in the same way, empty for now,
        // one label per grid.
        threshold_lowVGr.Children.Add(xml.threshold_lowVLbl);
        threshold_veryVGr.Children.Add(xml.threshold_veryVLbl);
        pre_in_cyclesTGr.Children.Add(xml.pre_in_cyclesTLbl);
        post_in_cyclesTGr.Children.Add(xml.post_in_cyclesTLbl);
        pre_out_cyclesTGr.Children.Add(xml.pre_out_cyclesTLbl);
        post_out_cyclesTGr.Children.Add(xml.post_out_cyclesTLbl);

        // Check the address of the FSM
        if (textBoxAddress.Text == "") {
        	// With no address there is nothing to query, so the three Data buttons are disabled.
        	// Otherwise the event-count handler is called directly with null event args to probe
        	// the device.
        	buttonEventNumber.IsEnabled = buttonDownload.IsEnabled = buttonFormat.IsEnabled = false;
        } else {
        	// Check the connection with the FSM Monitor
        	buttonEventNumber_Click(this, null);
        }

        //Modbus settings
        delayWaitDeviceReplyForRealtime = Convert.ToInt32(ConfigurationManager.AppSettings["DelayWaitDeviceReplyForRealtime"]);
        // Both delays are parsed with Convert.ToInt32, which gives 0 for a missing key and throws
        // FormatException for text that is not a number.
        delayWaitDeviceReplyForDownload = Convert.ToInt32(ConfigurationManager.AppSettings["DelayWaitDeviceReplyForDownload"]);

        // Each range setting has the form begin-end and is split at the first '-'. For "100-150",
        // IndexOf gives 3 and Substring(0,3) gives the begin value 100. A setting with no '-'
        // gives IndexOf -1, and Substring(0,-1) then throws; a value above 65535 makes
        // Convert.ToUInt16 throw OverflowException.
        modbusRegistryRangeStatusbarBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeStatusbar"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeStatusbar"].IndexOf('-')));
        // The end value is everything after the '-': for "100-150" it is Substring(4, 7-3-1 = 3),
        // which gives "150".
        modbusRegistryRangeStatusbarEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeStatusbar"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeStatusbar"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeStatusbar"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeStatusbar"].IndexOf('-') - 1));

        // The same begin-end split is repeated for every tab's register range below.
        modbusRegistryRangeVoltageFrequencyBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageFrequencyTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageFrequencyTab"].IndexOf('-')));
        modbusRegistryRangeVoltageFrequencyEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageFrequencyTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageFrequencyTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageFrequencyTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageFrequencyTab"].IndexOf('-') - 1));

        modbusRegistryRangeUnbalanceBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUnbalanceTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUnbalanceTab"].IndexOf('-')));
        modbusRegistryRangeUnbalanceEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUnbalanceTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeUnbalanceTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUnbalanceTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeUnbalanceTab"].IndexOf('-') - 1));

        modbusRegistryRangeFlickerBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeFlickerTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeFlickerTab"].IndexOf('-')));
        modbusRegistryRangeFlickerEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeFlickerTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeFlickerTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeFlickerTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeFlickerTab"].IndexOf('-') - 1));

        modbusRegistryRangeHarmonicsBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeHarmonicsTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeHarmonicsTab"].IndexOf('-')));
        modbusRegistryRangeHarmonicsEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeHarmonicsTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeHarmonicsTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeHarmonicsTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeHarmonicsTab"].IndexOf('-') - 1));

        modbusRegistryRangeInterHarmonicsBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeInterHarmonicsTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeInterHarmonicsTab"].IndexOf('-')));
        modbusRegistryRangeInterHarmonicsEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeInterHarmonicsTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeInterHarmonicsTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeInterHarmonicsTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeInterHarmonicsTab"].IndexOf('-') - 1));

        modbusRegistryRangeVoltageEventsBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageEventsTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageEventsTab"].IndexOf('-')));
        modbusRegistryRangeVoltageEventsEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageEventsTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageEventsTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageEventsTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeVoltageEventsTab"].IndexOf('-') - 1));

        modbusRegistryRangeRVCBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeRVCTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeRVCTab"].IndexOf('-')));
        modbusRegistryRangeRVCEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeRVCTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeRVCTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeRVCTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeRVCTab"].IndexOf('-') - 1));

        // These two settings are single register numbers, not ranges, so they are converted whole
        // with no split.
        modbusRegistryChangePhaseHarmonics = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryChangePhaseHarmonicsTab"]);
        modbusRegistryChangeAggregationHarmonics = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryChangeAggregationHarmonicsTab"]);

        // History download uses six register blocks, numbered 0 to 5, each with its own begin-end
        // range.
        modbusRegistryUploadHistoryMeasuresAllBlock0Begin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"].IndexOf('-')));
        modbusRegistryUploadHistoryMeasuresAllBlock0End = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"].IndexOf('-') - 1));

        modbusRegistryUploadHistoryMeasuresAllBlock1Begin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock1"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock1"].IndexOf('-')));
        modbusRegistryUploadHistoryMeasuresAllBlock1End = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock1"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock1"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock1"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock1"].IndexOf('-') - 1));

        modbusRegistryUploadHistoryMeasuresAllBlock2Begin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock2"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock2"].IndexOf('-')));
        modbusRegistryUploadHistoryMeasuresAllBlock2End = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock2"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock2"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock2"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock2"].IndexOf('-') - 1));

        modbusRegistryUploadHistoryMeasuresAllBlock3Begin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock3"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock3"].IndexOf('-')));
        modbusRegistryUploadHistoryMeasuresAllBlock3End = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock3"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock3"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock3"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock3"].IndexOf('-') - 1));

        modbusRegistryUploadHistoryMeasuresAllBlock4Begin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock4"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock4"].IndexOf('-')));
        modbusRegistryUploadHistoryMeasuresAllBlock4End = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock4"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock4"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock4"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock4"].IndexOf('-') - 1));

        modbusRegistryUploadHistoryMeasuresAllBlock5Begin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"].IndexOf('-')));
        modbusRegistryUploadHistoryMeasuresAllBlock5End = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"].IndexOf('-') - 1));

        // Single register numbers for the two kinds of history request: everything, or by
        // timestamp.
        modbusRegistryRequireUploadHistoryMeasuresAll = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryUploadHistoryMeasuresAll"]);
        modbusRegistryRequireUploadHistoryMeasuresByTimestamp = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryUploadHistoryMeasuresByTimestamp"]);

        // Under and Over ranges match the UnderBlock and OverBlock read types in the visualizer
        // map.
        modbusRegistryRangeUnderBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUnderTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUnderTab"].IndexOf('-')));
        modbusRegistryRangeUnderEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeUnderTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeUnderTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeUnderTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeUnderTab"].IndexOf('-') - 1));

        modbusRegistryRangeOverBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeOverTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeOverTab"].IndexOf('-')));
        modbusRegistryRangeOverEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeOverTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeOverTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeOverTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeOverTab"].IndexOf('-') - 1));

        modbusRegistryRangeMainsSignalingBegin = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeMainsSignalingTab"].Substring(0,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeMainsSignalingTab"].IndexOf('-')));
        modbusRegistryRangeMainsSignalingEnd = Convert.ToUInt16(ConfigurationManager.AppSettings["ModbusRegistryRangeMainsSignalingTab"].Substring(ConfigurationManager.AppSettings["ModbusRegistryRangeMainsSignalingTab"].IndexOf('-') + 1,
                                                                                                    ConfigurationManager.AppSettings["ModbusRegistryRangeMainsSignalingTab"].Length - ConfigurationManager.AppSettings["ModbusRegistryRangeMainsSignalingTab"].IndexOf('-') - 1));

        // Items are added before SelectedIndex is set, because on an empty combo box index 0 does
        // not exist. The order of items gives the index of each choice.
        Harmonics_comboBoxPhaseLine.Items.Add("V1N");
        Harmonics_comboBoxPhaseLine.Items.Add("V2N");
        Harmonics_comboBoxPhaseLine.Items.Add("V3N");
        Harmonics_comboBoxPhaseLine.SelectedIndex = 0;//default to V1N
        // Aggregation choices are likewise indexed in the order added, with index 0 as the
        // default.
        Harmonics_comboBoxAggregation.Items.Add("10/12 cycles");
        Harmonics_comboBoxAggregation.Items.Add("150/180 cycles");
        Harmonics_comboBoxAggregation.Items.Add("10min");
        Harmonics_comboBoxAggregation.Items.Add("2h");
        Harmonics_comboBoxAggregation.SelectedIndex = 0;//default to 10/12 cycles

        //Init status bar (Disconnect values)
        statusbarItemConnectionStatus.Content = "Disconnected";
        // The status bar shows N/A until a connection fills these fields in.
        statusbarItemServerIpAddress.Content = "N/A";
        statusbarItemRtcLockValue.Content = "N/A";
        statusbarItemCycles.Content = "Recorded 10/12c number:";
        statusbarItemCyclesCounter.Content = "N/A";    

        // The button shows the connect image and the Connect tooltip because the window starts
        // disconnected. ConnectDevice runs last, after the register ranges, combo boxes and status
        // bar have been set up.
        imgBtnConnect.Source = connectImage;
        imgBtnConnect.ToolTip = "Connect";
        ConnectDevice();   
      }

      /// <summary>
      /// Creates a new WindowsFormsHost for each control passed in and adds it as the last child of
      /// the grid; the control becomes the host's child.
      /// </summary>
      private void loadFormChildren(System.Windows.Forms.Control uc, Grid gd) {
        System.Windows.Forms.Integration.WindowsFormsHost wfh = new System.Windows.Forms.Integration.WindowsFormsHost();
        wfh.Child = uc;
        gd.Children.Add(wfh);
      }

      /// <summary>
      /// Every tab change cancels any history download in progress and hides its progress UI. The
      /// Settings tab then refreshes setup.xml from the device, and the other tabs set the Data
      /// buttons from the connection state.
      /// </summary>
      private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e) {
        // SelectionChanged is a routed event that also bubbles up from combo boxes and lists
        // inside the tabs; only changes whose source is tabControl1 itself go on.
        if (e.Source != tabControl1) return;
        //Whatever change to TabItem reset isUploadHistoryMeasuresInProgress
        isUploadHistoryMeasuresInProgress = false;
        // The button goes back to Download because the flag above marks that no download is in
        // progress any more.
        buttonUploadHistoryMeasures.Content = "Download";
        //Whatever change to TabItem set the UploadHistoryMeasures progress bar Invisible after UploadHistoryMeasures Operation
        progressBarUploadHistoryMeasures.Visibility = Visibility.Hidden;
        labelTimestampLastReceivedHistoryMeasures.Visibility = Visibility.Hidden;

        // sender is the TabControl here, since the Source check above has passed.
        TabControl _tabControl = (TabControl)sender;
        // xml.Path and the FTP address are refreshed on every visit, so edits to the folder or
        // address boxes take effect before the download.
        if (_tabControl.SelectedItem == this.tabItemSettings) {
          // Definition of the source filename
          xml.Path = textBoxLocalfolder.Text;
          // Switch the ftp ip address in case is the address was changed
          ftpManager.SetAddress(textBoxAddress.Text);
          // If the download throws, an error is shown and the Data tab is selected again. That
          // selection raises this handler once more, and the second pass takes the other branch.
          try {
            // Download of the setup.xml file from the FSM Monitor
            ftpManager.DownloadFile(ftpSetupFolder, xml.Path, "setup.xml");
	  } catch (Exception) {
            // This message box is the only feedback the user gets that the download failed; the
            // exception itself is discarded.
            MessageBox.Show("Download failed", "PQM-Tool", MessageBoxButton.OK,
                            MessageBoxImage.Error, MessageBoxResult.OK);
            
            //Back On Data tabItem
            _tabControl.SelectedItem = this.tabItemData;
            // Marking the event handled stops it from bubbling further, and the return skips
            // xml.loadData, so no stale or partial setup.xml is loaded.
            e.Handled = true;
            return;
	  }
          // Load of the setup.xml
          xml.loadData();          

          //if connected enable the conf button
          if (isDeviceConnected)
            buttonEditSetup.IsEnabled = true;
          else
            buttonEditSetup.IsEnabled = false;

        } else {
          // For the Data and other tabs, the event-count probe and the three Data buttons depend
          // only on isDeviceConnected.
          if (isDeviceConnected) {
            // Check number of the events of the FSM Monitor
            buttonEventNumber_Click(this, null);
            // Enable Data tab
            buttonDownload.IsEnabled = true;
            // With the device connected, all three Data buttons are enabled, right after the event
            // count has been refreshed.
            buttonEventNumber.IsEnabled = true;
            buttonFormat.IsEnabled = true;
          } else {
            // Disable Data tab
            buttonDownload.IsEnabled = false;
            // With no connection, all three buttons are disabled and no probe is sent.
            buttonEventNumber.IsEnabled = false;
            buttonFormat.IsEnabled = false;
          }
        }
      }

      /// <summary>
      /// The local setup.xml is built by plain concatenation of xml.Path and the file name, so
      /// xml.Path has to end with a path separator. File.Delete does not throw when the file is
      /// absent.
      /// </summary>
      private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
        // Remove the setup.xml
        File.Delete(xml.Path + "setup.xml");

        // Save current IP addess
        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        // Remove comes before Add so that each key holds only the new value and no duplicate entry
        // is written.
        config.AppSettings.Settings.Remove("IpUsed");
        config.AppSettings.Settings.Add("IpUsed", textBoxAddress.Text);
        config.AppSettings.Settings.Remove("LocalFolderUsed");
        config.AppSettings.Settings.Add("LocalFolderUsed", textBoxLocalfolder.Text);
        // Only the changed settings are written to the executable's configuration file; the
        // constructor reads IpUsed and LocalFolderUsed from it on the next start.
        config.Save(ConfigurationSaveMode.Modified);
      }
    }
  }
