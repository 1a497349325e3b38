using System;
using System.Windows;

namespace PQM_Tool
{
    // Application start: creates the main window and runs it
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            App app = new App();
            app.Run(new MainWindow());
        }
    }
}
