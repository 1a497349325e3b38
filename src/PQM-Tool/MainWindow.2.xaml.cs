#pragma warning disable 1574,1580,1581,1584,1591

namespace PQM_Tool {
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        private static string lastReceivedHistoryMeasures = "";
        
        private sealed class TabSelectionCapture {
            
            public object tabItemSelected;
            
            public object tabHarmonicsItemSelected;
            
            public PQM_Tool.MainWindow owner;
            
            public TabSelectionCapture() {
            }
            
            internal void CaptureSelection() {
                this.tabItemSelected = this.owner.tabControl1.SelectedItem;
                this.tabHarmonicsItemSelected = this.owner.Harmonics_tabControl.SelectedItem;
            }
        }
        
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
        
        private delegate void ShowMeasureDelegate(int[] values);

        public delegate void UpdateProgressBarDelegate(System.Windows.DependencyProperty dp, object value);

        public delegate void UpdateProgressBarFormatDelegate(System.Windows.DependencyProperty dp, object value);
    }
}
