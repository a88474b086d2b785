/*
 * Starts the application. It creates a per-user local application data folder, routes Trace output
 * to a log file there, shows a splash screen and initializes the device SDK wrappers. It then runs
 * the main DeviceEdit form, opening the file named by the first command-line argument when one is
 * given. The splash is shown modally on the main thread, and a background thread closes it after
 * three seconds, which lets Main continue. If any wrapper initialization throws, the error is
 * shown and the program exits without opening the main form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelsaRio.Config;
using SelsaRio.Properties;
using System.Diagnostics;
using System.IO;
using DeviceManagerSDKWrap;
using System.Threading;
using SelsaRio.Forms;

namespace SelsaRio
{
    static class Program
    {
        
        /// <summary>
        /// Shared between the main thread, which creates and shows the splash, and the closing
        /// thread, which reaches it through Invoke.
        /// </summary>
        static SelsaRio.Forms.Splash m_splash;
        private delegate void DummyDelegate();
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

		    // The path ends in a backslash so that file names can be appended directly.
		    string localAppData = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Zenrolio\\PowerTool\\";

            // Creates the directory if it does not exist
            if (!Directory.Exists(localAppData))
            {
                Directory.CreateDirectory(localAppData);
            }
		    // Log file
		    try
		    {
			    // CreateText overwrites any earlier log, so each run starts with a fresh file.
			    FileInfo logFile = new FileInfo(localAppData + "PowerTool_Log.txt");
			    StreamWriter sWriter = logFile.CreateText();

			    // AutoFlush writes each trace line to the file as soon as it is traced.
			    sWriter.AutoFlush = true;

			    Trace.Listeners.Add(new TextWriterTraceListener(sWriter));
		    }
		    catch(Exception e)
		    {
			    // If the log file cannot be created, trace output goes only to the listeners
			    // already registered.
			    Trace.WriteLine("Unable to create log file exception=" + e.ToString());
		    }
            
            // The closing thread must start before ShowSplash, because ShowDialog blocks Main
            // until the splash is closed.
            StartCloseSplashThread();

            ShowSplash();

            try
            {
                try
                {
                    DeviceManagerSDKWrap.KomodoWrap.initializeKomodo();
                    DeviceManagerSDKWrap.MobiusWrap.initializeMobius();
                    DeviceManagerSDKWrap.TalvatoWrap.initializeTalvato();
                    DeviceManagerSDKWrap.HitachiWrap.initializeHitachi();
                }
                catch(System.Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    Trace.WriteLine("Error loading Komodo or Mobius: " + ex.ToString());
                    String Msg = Resources.APP_Company_sm_upper + " " + Resources.APP_Name + " " + Resources.APP_Version;
                    MessageBox.Show(Resources.PreReq_Missing_Msg1, Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string filename = String.Empty;
     
                if (Environment.GetCommandLineArgs().Count() > 1)
                {
                    // Index 0 of GetCommandLineArgs is the program path, so index 1 is the first
                    // user argument.
                    filename = Environment.GetCommandLineArgs()[1];
                }
                else
                {
                    bool finished = false;
                    while(!finished)
                    {
                        LoadConfigurationCheck loadDlg = new LoadConfigurationCheck();
                        loadDlg.ShowDialog();

                        switch (loadDlg.Result)
                        {
                            case LoadConfigurationCheck.LoadConfigurationResult.eQuit:
                                return;
                            case LoadConfigurationCheck.LoadConfigurationResult.eLoad:
                                OpenFileDialog dialog = new OpenFileDialog();
                                dialog.Filter = "*.cpt;*.cal;*.twist|*.cpt;*.twist;*.cal";
                                dialog.FilterIndex = 2;
                                dialog.RestoreDirectory = true;
                                dialog.CheckFileExists = true;

                                if (File.Exists(Startup.LastConfigFile))
                                {
                                    dialog.FileName = Startup.LastConfigFile;
                                }

                                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    filename = dialog.FileName;
                                    finished = true;
                                }   
                                break;
                            case LoadConfigurationCheck.LoadConfigurationResult.eNew:
                                finished = true;
                                break;
                        }
                    }
                }

			    // A null or empty name starts the main form without a file.
			    if (filename != null && filename != String.Empty)
			    {
                    Application.Run(new DeviceEdit(filename));
			    }
			    else
			    {
				    Application.Run(new DeviceEdit());
			    }
            }
            catch (FileLoadException fe)
            {
                // Only FileLoadException is caught here; it is shown, written to the trace log and
                // flushed.
                MessageBox.Show(fe.ToString());
                Trace.WriteLine(fe.ToString());
                Trace.Flush();
            }
		}

        private static void ShowSplash()
        {
            m_splash = new SelsaRio.Forms.Splash();
            m_splash.ShowDialog();
        }

        private static void StartCloseSplashThread()
        {
            ThreadStart starter = new ThreadStart(CloseSplashThread);
            Thread closeSplashThread = new Thread(starter);

            closeSplashThread.Start();
        }

        /// <summary>
        /// Runs on the background thread. After three seconds it closes the splash through Invoke
        /// on the splash's own thread, which ends ShowDialog in Main.
        /// </summary>
        static void CloseSplashThread()
        {
            Thread.Sleep(3000);

            m_splash.Invoke(new DummyDelegate(() =>
            {
                m_splash.Close();
            }));
        }

        private static void CloseSplash()
        {
            m_splash.Invoke(new DummyDelegate(() =>
                {
                    m_splash.Close();
                }));
        }
    }
}
