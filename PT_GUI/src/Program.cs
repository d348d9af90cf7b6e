/*
 * Starts the program in the working folder, which holds the data files and the plug-ins: loads
 * the settings and data, registers the reports, loads the plug-ins, runs the central window and,
 * when it closes, stores the plug-ins' data and the settings, backs up and stores the database.
 */
using System;
using System.Windows.Forms;
using PT_DataManager;
using PT_Plugins;
using PT_Reports;

namespace PT_GUI
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();

            Configuration.Load();
            bool firstRun = DataManager.IsFirstRun();
            DataManager.Initialize();
            Reports.Initialize();
            PluginManager.Initialize( DataManager.VERSION_DATAMANAGER );
            if ( firstRun )
            {
                PluginManager.Install();
            }
            PluginManager.Load();
            PluginManager.LicenseCheck();

            Application.Run( new CentralForm() );

            PluginManager.Store();
            Configuration.Store();
            DataManager.Shutdown();
        }
    }
}
