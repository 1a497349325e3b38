/*
 * Builds the connect dialog in code: a label, a text box filled with the given address and a
 * Connect button. Clicking the button, or pressing Enter since it is the default, raises
 * DeviceConnectRequest with the text as typed. The window neither checks the text nor closes
 * itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace PQM_Tool
{
    /// <summary>
    /// Connect dialog: asks the IP address of the FSM Monitor
    /// </summary>
    public class ConnectNetworkDeviceWindow : Window
    {
        public delegate void DeviceConnectRequestHandler(string ipAddress);

        /// <summary>
        /// With no subscriber, a click does nothing.
        /// </summary>
        public event DeviceConnectRequestHandler DeviceConnectRequest;

        private TextBox textBoxIpAddress;

        public ConnectNetworkDeviceWindow(string ipAddress)
        {
            Title = "Connect";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;

            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(10);
            Content = panel;

            Label labelIpAddress = new Label();
            labelIpAddress.Content = "Device IP address";
            panel.Children.Add(labelIpAddress);

            textBoxIpAddress = new TextBox();
            textBoxIpAddress.MinWidth = 200;
            textBoxIpAddress.Text = ipAddress;
            panel.Children.Add(textBoxIpAddress);

            Button buttonConnect = new Button();
            buttonConnect.Content = "Connect";
            buttonConnect.IsDefault = true;
            buttonConnect.Margin = new Thickness(0, 10, 0, 0);
            buttonConnect.Click += buttonConnect_Click;
            panel.Children.Add(buttonConnect);
        }

        private void buttonConnect_Click(object sender, RoutedEventArgs e)
        {
            if (DeviceConnectRequest != null)
            {
                // Passes the text unchanged, including any spaces.
                DeviceConnectRequest(textBoxIpAddress.Text);
            }
        }
    }
}
