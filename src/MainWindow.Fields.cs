#pragma warning disable 1574,1580,1581,1584,1591

namespace PQM_Tool {
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window {
        /// <summary>
        /// Static, so one value is shared by every MainWindow instance rather than held per window.
        /// </summary>
        private static string lastReceivedHistoryMeasures = "";
        
        /// <summary>
        /// Compile-time constant; code that uses it gets the value built in when compiled.
        /// </summary>
        private const int MaxAllHistoryMeasuresRows = 6900;
        
        private const int MaxTimestampHistoryMeasuresRows = 10;
        
        // Setup editor and FTP link
        private XmlJunction xml;
        
        /// <summary>
        /// Stays null until assigned, like every reference field here without an initializer.
        /// </summary>
        private FtpManager ftpManager;
        
        private string ftpEventFile, ftpEventFolder, ftpSetupFolder, ftpDigitalInFolder, ftpDigitalInfile, username, password;
        
        /// <summary>
        /// Both start at 0.0 until assigned.
        /// </summary>
        private double progressValue, progressMax;
        
        /// <summary>
        /// Typed by the public delegate declared below, taking a DependencyProperty and a boxed
        /// object value.
        /// </summary>
        private UpdateProgressBarDelegate updatePbDelegate;
        
        /// <summary>
        /// Same parameter list as the delegate above, but a distinct type, so an instance of one
        /// cannot be assigned to a field of the other.
        /// </summary>
        private UpdateProgressBarFormatDelegate updatePbFormatDelegate;
        
        private System.Diagnostics.Process processHelp;
        
        // Modbus link
        private TCPSocks.Socket channelModbusIp;
        
        /// <summary>
        /// Null until a window is created and stored here.
        /// </summary>
        private ConnectNetworkDeviceWindow windowAskDeviceIpAddress;
        
        /// <summary>
        /// All four flags start false, so a new window begins as not connected and not reading.
        /// </summary>
        private bool isDeviceConnected, isModbusReadingInProgress, isLastReadFailed, isModbusActivitySuspended;
        
        /// <summary>
        /// An enum field defaults to the member whose value is 0, so this reads StatusBar until the
        /// first assignment.
        /// </summary>
        private ModbusReadType modbusLastReadDone;
        
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not on the WPF UI thread.
        /// </summary>
        private System.Timers.Timer timerSchedulerModbusRegistryEnquiry, timerSuspensionModbusActivity;
        
        private int delayWaitDeviceReplyForRealtime, delayWaitDeviceReplyForDownload;
        
        /// <summary>
        /// Maps each read type to at most one handler taking the raw int[] values; Dictionary.Add
        /// throws on a duplicate key, while the indexer replaces the existing entry.
        /// </summary>
        private System.Collections.Generic.Dictionary<ModbusReadType, ShowMeasureDelegate> dictionaryUIMeasureVisualizers;
        
        /// <summary>
        /// ushort keeps every bound in 0..65535, the 16-bit range of a Modbus register address;
        /// most values come in Begin/End pairs.
        /// </summary>
        private ushort modbusRegistryRangeStatusbarBegin, modbusRegistryRangeStatusbarEnd,
            modbusRegistryRangeVoltageFrequencyBegin, modbusRegistryRangeVoltageFrequencyEnd,
            modbusRegistryRangeUnderBegin, modbusRegistryRangeUnderEnd,
            modbusRegistryRangeOverBegin, modbusRegistryRangeOverEnd,
            modbusRegistryRangeMainsSignalingBegin, modbusRegistryRangeMainsSignalingEnd,
            modbusRegistryRangeUnbalanceBegin, modbusRegistryRangeUnbalanceEnd,
            modbusRegistryRangeFlickerBegin, modbusRegistryRangeFlickerEnd,
            modbusRegistryRangeHarmonicsBegin, modbusRegistryRangeHarmonicsEnd,
            modbusRegistryRangeInterHarmonicsBegin, modbusRegistryRangeInterHarmonicsEnd,
            modbusRegistryRangeVoltageEventsBegin, modbusRegistryRangeVoltageEventsEnd,
            modbusRegistryRangeRVCBegin, modbusRegistryRangeRVCEnd,
            modbusRegistryChangePhaseHarmonics, modbusRegistryChangeAggregationHarmonics,
            modbusRegistryRequireUploadHistoryMeasuresAll, modbusRegistryRequireUploadHistoryMeasuresByTimestamp,
            modbusRegistryUploadHistoryMeasuresAllBlock0Begin, modbusRegistryUploadHistoryMeasuresAllBlock0End,
            modbusRegistryUploadHistoryMeasuresAllBlock1Begin, modbusRegistryUploadHistoryMeasuresAllBlock1End,
            modbusRegistryUploadHistoryMeasuresAllBlock2Begin, modbusRegistryUploadHistoryMeasuresAllBlock2End,
            modbusRegistryUploadHistoryMeasuresAllBlock3Begin, modbusRegistryUploadHistoryMeasuresAllBlock3End,
            modbusRegistryUploadHistoryMeasuresAllBlock4Begin, modbusRegistryUploadHistoryMeasuresAllBlock4End,
            modbusRegistryUploadHistoryMeasuresAllBlock5Begin, modbusRegistryUploadHistoryMeasuresAllBlock5End;
        
        // History measures upload
        private bool isUploadHistoryMeasuresInProgress, isUploadHistoryMeasuresByTimestamp, isUploadHistoryMeasures20min, uploadHistoryFirstRow;
        
        /// <summary>
        /// Unsigned: decrementing 0 in an unchecked context wraps to uint.MaxValue (4294967295)
        /// rather than going negative.
        /// </summary>
        private uint blockUploadHistoryMeasuresToRead;
        
        private int numberReadToDoUploadHistoryMeasuresByTimestamp, counterReadRowsUploadHistoryMeasuresAll, counterCSVFileRows, numberOfDownloadedRecords;
        
        /// <summary>
        /// Both default to DateTime.MinValue until assigned.
        /// </summary>
        private System.DateTime periodUploadHistoryMeasuresByTimestamp, periodLastCommandUploadHistoryMeasuresByTimestamp;
        
        private string filenameCSVUploadHistoryMeasures, dataToWriteInCSV;
        
        // Last value shown by each read-only flag
        private bool LastValue_VoltageFrequency_checkboxFlagVoltage_1012c, LastValue_VoltageFrequency_checkboxFlagVoltage_150180c,
            LastValue_VoltageFrequency_checkboxFlagVoltage_10min, LastValue_VoltageFrequency_checkboxFlagVoltage_2h,
            LastValue_VoltageFrequency_checkboxFlagFrequency_10s,
            LastValue_Unbalance_checkboxFlag_1012c, LastValue_Unbalance_checkboxFlag_150180c, LastValue_Unbalance_checkboxFlag_10min, LastValue_Unbalance_checkboxFlag_2h,
            LastValue_Flicker_checkboxFlag_1012c, LastValue_Flicker_checkboxFlag_10min, LastValue_Flicker_checkboxFlag_2h,
            LastValue_Harmonics_checkboxFlag,
            LastValue_MainsSignaling_checkboxV1NMS11012cFlag, LastValue_MainsSignaling_checkboxV2NMS11012cFlag, LastValue_MainsSignaling_checkboxV3NMS11012cFlag,
            LastValue_MainsSignaling_checkbox150180cFlag,
            LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesA, LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesB, LastValue_VoltageEvents_checkboxSagsSweelsPhasesLinesC,
            LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesA, LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesB, LastValue_VoltageEvents_checkboxInterruptionsPhasesLinesC;
        
        /// <summary>
        /// Every member has an explicit value from 0 to 11, so casting an int to ModbusReadType
        /// gives the same member even if the declarations are reordered.
        /// </summary>
        private enum ModbusReadType {
            
            StatusBar = 0,
            
            MeasureVoltagesAndFrequency = 1,
            
            MeasureUnbalance = 2,
            
            MeasureFlicker = 3,
            
            MeasureHarmonics = 4,
            
            MeasureInterHarmonics = 5,
            
            MeasureVoltageEvents = 6,
            
            MeasureRVC = 7,
            
            UploadHistoryMeasures = 8,
            
            UnderBlock = 9,
            
            OverBlock = 10,
            
            MainsSignaling = 11,
        }
        
        /// <summary>
        /// Private, so only MainWindow code can declare or invoke it.
        /// </summary>
        private delegate void ShowMeasureDelegate(int[] values);

        /// <summary>
        /// Public delegate for progress-bar updates, taking the dependency property to set and its
        /// new value.
        /// </summary>
        public delegate void UpdateProgressBarDelegate(System.Windows.DependencyProperty dp, object value);

        public delegate void UpdateProgressBarFormatDelegate(System.Windows.DependencyProperty dp, object value);
    }
}
