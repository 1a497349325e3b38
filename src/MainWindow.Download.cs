/*
 * Downloads a recording session from the device into local files, and also turns uploaded Modbus
 * history blocks into CSV rows. DownloadProcedure reads and updates controls only through
 * Dispatcher.Invoke, so it can run on a worker thread. Following the ticked boxes, it fetches the
 * event list, the digital inputs and the setup into a timestamped folder, then fetches each
 * event's folder of .bin files. pqdifCreate builds channels from those folders through eventReader
 * and ReadBinFile and hands them to PqdifWriter. SaveAsCSVFile gathers the text of six register
 * blocks from ParseUploadedHistoryBlockToCSV and writes one CSV row when the last block arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.IO; // usiamo StreamReader
using System.Configuration; // applicazione config file management
using System.Reflection; //recupero versione
using Microsoft.Win32;//apertura dialog
using System.Globalization; //cultura
using System.Threading; //per adattare cultura a formato float USA
using System.ComponentModel; //per binding
using MessageBox = System.Windows.MessageBox;

namespace PQM_Tool
{
    /// <summary>
    /// Logica di interazione per MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Attività riguardante il download effettivo degli eventi
        /// </summary>
        /// 
        void DownloadProcedure()
        {
            // One timestamp names the session folder, the Impostazioni.txt header and the PQDIF
            // path, so pqdifCreate can rebuild the same folder name from it.
            DateTime dateFile = DateTime.Now;
            long Nevent = 0;
            string textLocalfolder = "";
            string textAddress = "";
            string setupFileName = "";

            // Set by any stage that succeeds; at the end it decides whether the completion label
            // is shown.
            bool answer = false;

            bool? checkSetup = false;
            bool? checkEvent = false;
            bool? checkDI = false;

            // The control values are copied into locals on the UI thread, so the rest of the
            // method only works with these copies.
            Dispatcher.Invoke(new Action(() =>
                {
                    textLocalfolder = this.textBoxLocalfolder.Text;
                    checkSetup = checkBoxSetup.IsChecked;
                    checkEvent = checkBoxEventsDownload.IsChecked;
                    checkDI = checkBoxDigitalInputDownload.IsChecked;
                    textAddress = textBoxAddress.Text;
                    setupFileName = "setup.xml";
                }));

            if (!Directory.Exists(textLocalfolder))
            {
                Directory.CreateDirectory(textLocalfolder);
            }

            // The session folder is appended straight to the text box value, with a pattern of
            // yyyy-MM-dd_HH-mm-ss. The text box value therefore needs a trailing separator, or the
            // timestamp joins the last folder name.
            string localFolder = textLocalfolder + dateFile.ToString("yyyy-MM-dd_HH-mm-ss") + "\\";

            if (checkEvent == true)
            {
                try
                {
                    //Recupero il numero di eventi per questa sessione di download
                    ftpManager.SetAddress(textAddress);
                    // The event list goes into the session folder and is counted before anything
                    // else, because its row count sizes the progress bar and the per-event loop.
                    ftpManager.DownloadFile(ftpEventFolder, localFolder, ftpEventFile);
                    // The first line is a header, so a header plus 3 rows gives 3 events. A
                    // missing or unreadable file makes CountLinesInFile return 0, and an empty
                    // file also counts 0, so both give -1 and take the warning branch.
                    Nevent = CountLinesInFile(localFolder, ftpEventFile) - 1;
                    if (Nevent < 0)
                    {
                        MessageBox.Show("Warning: device has not stored voltage events", "PQM-Tool", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                        DirectoryInfo deleteBinary = new DirectoryInfo(localFolder);
                        if (deleteBinary.Exists) deleteBinary.Delete(true);
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            buttonDownload.IsEnabled = buttonFormat.IsEnabled = buttonLocalFolder.IsEnabled = true;
                            progressBarWorking.Visibility = System.Windows.Visibility.Hidden;
                        }));
                        // Clearing the flag skips the later event stages: the progress step, the
                        // .bin folders and the parsing.
                        checkEvent = false;
                    }
                    else
                    {
                        // Example: 3 events give a maximum of 3 + 72 = 75. Each OnProgressbarValue
                        // call adds 100 to progressValue, which is then divided by this maximum.
                        progressMax = (3+24*Nevent);
                        progressValue = 0;
                        OnProgressbarValue(this, 1); //valore di progresso per il passaggio di controllo cartelle
                        answer = true;
                    }
                }
                catch
                {
                    // Any exception from the event list stage ends up like an empty list: warning,
                    // session folder removed, buttons re-enabled, event stages skipped.
                    MessageBox.Show("Warning: device has not stored voltage events", "PQM-Tool", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    DirectoryInfo deleteBinary = new DirectoryInfo(localFolder);
                    if (deleteBinary.Exists) deleteBinary.Delete(true);
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        buttonDownload.IsEnabled = buttonFormat.IsEnabled = buttonLocalFolder.IsEnabled = true;
                        progressBarWorking.Visibility = System.Windows.Visibility.Hidden;
                    }));
                    checkEvent = false;
                }
            }

            if (checkDI == true)
            {
                try
                {
                    ftpManager.DownloadFile(ftpDigitalInFolder, localFolder, ftpDigitalInfile);
                    // File.Move throws if the target name already exists, and that lands in the
                    // catch below like a failed download.
                    File.Move(localFolder+ftpDigitalInfile, localFolder + "Ingressi_digitali.csv");
                    answer = true;
                }
                catch
                {
                    MessageBox.Show("Warning: device has not stored digital inputs", "MAVOSYS-Tool", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    //cancello cartella solo se non ho fatto le altre due attività, altrimenti il contenuto è utile comunque
                    if (checkEvent == false && checkSetup == false)
                    {
                        // The folder is removed only when no events are pending and no setup was
                        // asked for. checkEvent may also be false here because the event list
                        // failed.
                        DirectoryInfo deleteBinary = new DirectoryInfo(localFolder);
                        if (deleteBinary.Exists) deleteBinary.Delete(true);
                    }
                }
            }

            if (checkEvent == true)
            {
                OnProgressbarValue(this, 2); //valore di progresso per il download di Eventi
            }

            // The session folder is created here as well, because Impostazioni.txt is written into
            // it even when no event was downloaded.
            if (checkSetup == true)
            {
                if (!Directory.Exists(localFolder))
                {
                    Directory.CreateDirectory(localFolder);
                }

                try
                {
                    ftpManager.SetAddress(textAddress);
                    // setup.xml goes into the base folder chosen by the user, not the session
                    // folder, and is read back from there just below.
                    ftpManager.DownloadFile(ftpSetupFolder, textLocalfolder, setupFileName);

                    // The text file takes its row captions from the window's text blocks, so the
                    // writing is done on the UI thread.
                    this.Dispatcher.Invoke(new Action(() =>
                       {
                       //Lettura file Setup
                       XmlWrapper setupFile = new XmlWrapper(textLocalfolder);
                       setupFile.Path = textLocalfolder;
                       setupFile.Load();

                       //Scrittura file setup in formato testo
                       using (StreamWriter textSetup = File.CreateText(localFolder + "Impostazioni.txt"))
                       {
                           // The header date uses the Italian culture's date and time format,
                           // whatever culture the machine has.
                           textSetup.WriteLine("Data e ora:\t" + dateFile.ToString(CultureInfo.GetCultureInfo("IT-it").DateTimeFormat) + "\r\n");

                           textSetup.WriteLine(dev_idTb.Text + "\t\t\t" + setupFile.dev_id);
                           textSetup.WriteLine(ip_addrTb.Text + "\t\t\t" + setupFile.ip_addr);
                           textSetup.WriteLine(netmaskTb.Text + "\t\t\t" + setupFile.netmask);
                           textSetup.WriteLine(dns1_addrTb.Text + "\t\t\t" + setupFile.dns1_addr);
                           textSetup.WriteLine(dns2_addrTb.Text + "\t\t\t" + setupFile.dns2_addr);
                           textSetup.WriteLine(gatew_addrTb.Text + "\t\t\t" + setupFile.gatew_addr + "\r\n");

                           // The third character picks the wording: "3P3W" gives '3', "3P4W" gives
                           // '4', and any other value is written as it stands.
                           switch (setupFile.wiring[2])
                           {
                               case '3':
                                   textSetup.WriteLine(wiringTb.Text + "\t\t3 fasi - 3 fili");
                                   break;
                               case '4':
                                   textSetup.WriteLine(wiringTb.Text + "\t\t3 fasi - 4 fili");
                                   break;
                               default:
                                   textSetup.WriteLine(wiringTb.Text + "\t\t" + setupFile.wiring);
                                   break;
                           }

                           textSetup.WriteLine(v_prim_fs_3phTb.Text + "\t\t" + setupFile.v_prim_fs_3ph);
                           textSetup.WriteLine(v_sec_fs_3phTb.Text + "\t" + setupFile.v_sec_fs_3ph);
                           textSetup.WriteLine(vnom_3phTb.Text + "\t" + setupFile.vnom_3ph);
                           // Cycle counts are also given in ms at 20 ms a cycle, e.g. 10 cycles is
                           // written as "10\t(200 ms)".
                           textSetup.WriteLine(pre_in_cyclesTb.Text + "\t\t" + setupFile.pre_in_cycles.ToString() + "\t(" + (setupFile.pre_in_cycles * 20).ToString() + " ms)");
                           textSetup.WriteLine(post_in_cyclesTb.Text + "\t\t" + setupFile.post_in_cycles.ToString() + "\t(" + (setupFile.post_in_cycles * 20).ToString() + " ms)");
                           textSetup.WriteLine(pre_out_cyclesTb.Text + "\t\t" + setupFile.pre_out_cycles.ToString() + "\t(" + (setupFile.pre_out_cycles * 20).ToString() + " ms)");
                           textSetup.WriteLine(post_out_cyclesTb.Text + "\t" + setupFile.post_out_cycles.ToString() + "\t(" + (setupFile.post_out_cycles * 20).ToString() + " ms)");
                           textSetup.Close();
                       }
                   }));
                    answer = true;
                }
                catch
                {
                    MessageBox.Show("Download of settings is failed", "PQM-Tool", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    //cancello cartella solo se non ho scaricato gli eventi, altrimenti il contenuto è utile comunque
                    if (checkEvent == false)
                    {
                        // This only runs when no events are pending, so a folder that already
                        // holds event files is kept.
                        DirectoryInfo deleteBinary = new DirectoryInfo(localFolder);
                        if (deleteBinary.Exists) deleteBinary.Delete(true);
                    }
                }
            }


            if (checkEvent == true)
            {
                OnProgressbarValue(this, 3); //valore di progresso per il download dei bin

                int i;
                // Folders are numbered 1 to Nevent on the device. A failed folder only raises a
                // message, and the loop goes on, so pqdifCreate later finds it missing and writes
                // an error channel for it.
                for (i = 1; i <= Nevent; i++)
                {
                    try
                    {
                        // The remote path uses "//" and the local one "\", each ending in a
                        // separator, so the files land under the session folder in a subfolder
                        // with the event number.
                        ftpManager.DownloadFolder(ftpEventFolder + i.ToString() + @"//", localFolder + i.ToString() + @"\");
                    }
                    catch
                    {
                        MessageBox.Show("Error: data for voltage event " + i.ToString() + "are missed or corrupted.", "PQM-Tool", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    }           
                }


                //Lettura eventi
                DateTime[] eventStart = new DateTime[Nevent];
                // One slot per event row. They are filled from the last index down, so the row
                // order of the list is reversed.
                long[] eventDuration = new long[Nevent];
                double[] vNom = new double[Nevent];
      
                String s;

                var fileStream = File.OpenRead(localFolder + ftpEventFile);
                StreamReader StreamEvents = new StreamReader(fileStream);
                // Skips the header row that CountLinesInFile also left out of Nevent.
                StreamEvents.ReadLine();
                i = (int)Nevent - 1; //leggo gli eventi al contrario perchè il più vecchio in quanto non più considerato dal PQM viene scritto in ultima posizione così da avere il più recente come primo dell'elenco permtendo all'utente di accorgersene
                try
                {
                    while (!StreamEvents.EndOfStream)
                    {
                        // Fields are split on ';'. Field 5 holds the start time, field 6 the
                        // duration and field 7 the nominal voltage, each with a leading character
                        // that the substrings skip.
                        string[] eventFields = StreamEvents.ReadLine().Split(';');
                        s = eventFields[5];
                        // Fixed positions: day at 1-2, month at 4-5, year at 7-10, hour at 12-13,
                        // minute at 15-16, second at 18-19 and hundredths at 21-22. The hundredths
                        // are multiplied by 10 to give milliseconds, so a field other than this
                        // fixed layout throws.
                        eventStart[i] = new DateTime(Convert.ToInt16(s.Substring(7, 4)), Convert.ToInt16(s.Substring(4, 2)), Convert.ToInt16(s.Substring(1, 2)), Convert.ToInt16(s.Substring(12, 2)), Convert.ToInt16(s.Substring(15, 2)), Convert.ToInt16(s.Substring(18, 2)), Convert.ToInt16(s.Substring(21, 2)) * 10);

                        s = eventFields[6];
                        // The duration is given in hundredths of a second. Example: hours 00,
                        // minutes 01, seconds 02 and hundredths 50 give (0 * 60 + 1) * 60 * 100 +
                        // 2 * 100 + 50 = 6250.
                        eventDuration[i] = (Convert.ToInt64(s.Substring(1, 2)) * 60 + Convert.ToInt64(s.Substring(4, 2))) * 60 * 100 + Convert.ToInt64(s.Substring(7, 2)) * 100 + Convert.ToInt64(s.Substring(10, 2));
                        // Quote characters are stripped, and the number is parsed with the
                        // invariant culture, so it needs a '.' decimal separator.
                        vNom[i] = Convert.ToDouble(eventFields[7].Replace("\"", ""), CultureInfo.InvariantCulture);
                        i--;
                    }

                    StreamEvents.Close();

                    // The list is renamed only after the reader is closed, which releases the
                    // file.
                    File.Move(localFolder + ftpEventFile, localFolder + "Eventi.csv");//rinomino

                    // PQDIF file of the events, before the .bin folders may be deleted
                    pqdifCreate(eventStart, eventDuration, vNom, textAddress, dateFile, textLocalfolder);
                    // Reached only if parsing and the PQDIF file both succeeded; a throw in either
                    // one lands in the catch below.
                    answer = true;                

                }
                catch
                {
                    // The reader is closed here too, so the list file is not left open when
                    // parsing fails.
                    StreamEvents.Close();
                    MessageBox.Show("Error: unable to process file pqdif using downloaded data.", "PQM-Tool", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        buttonDownload.IsEnabled = buttonFormat.IsEnabled = buttonLocalFolder.IsEnabled = true;
                        progressBarWorking.Visibility = System.Windows.Visibility.Hidden;
                    }));
                }

                //elimino file .bin
                bool deleteLocalBinary = Convert.ToBoolean(ConfigurationManager.AppSettings["DeleteLocalBinary"]);
                // A missing DeleteLocalBinary setting gives null, which Convert.ToBoolean turns
                // into false. Only the subfolders are deleted, so Eventi.csv, Eventi.pqd and
                // Impostazioni.txt stay in the session folder.
                if (deleteLocalBinary) DeleteFolders(localFolder);
            }

            // Runs after every path, failed or not, so the buttons are always re-enabled and the
            // progress bar hidden.
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (answer) this.labelDownloadCompleted.Visibility = System.Windows.Visibility.Visible;
                buttonDownload.IsEnabled = buttonFormat.IsEnabled = buttonLocalFolder.IsEnabled = true;
                progressBarWorking.Visibility = System.Windows.Visibility.Hidden; //nascondo la progress bar
            }));

        }

        void DeleteFolders(string localFolder)
        {
            DirectoryInfo bFolder = new DirectoryInfo(localFolder);
            // Deletes every subfolder with its contents, recursively; files directly in
            // localFolder are left alone.
            foreach (var subdir in bFolder.GetDirectories())
            { 
                subdir.Delete(true);
            }

        }

        /// <summary>
        /// Counts all lines, header included. Any read failure, such as a missing file, gives 0
        /// rather than an exception.
        /// </summary>
        long CountLinesInFile(string folder, string file)
        {
            long count = 0;
            try
            {
                using (StreamReader r = new StreamReader(folder + file))
                {
                    while (r.ReadLine() != null) { count++; }
                    r.Close();
                }
            }
            catch
            {
                return 0;
            }
            return count;
        }


        //funzioni per gestire progress bar
        private void OnProgressbarValue(object sender, double value)
        {
            // Each call moves the bar one fixed step of 100. The value passed to the delegate is
            // the running total divided by progressMax.
            progressValue += 100;

            this.Dispatcher.Invoke(updatePbDelegate,
              System.Windows.Threading.DispatcherPriority.Background,
              new object[] { ProgressBar.ValueProperty, progressValue / progressMax });
        }

        private void OnProgressbarFormat(Object sender, EventArgs e)
        {
            progressValue += 100;
            // Same stepping as OnProgressbarValue, but through the delegate used for formatting.
            this.Dispatcher.Invoke(updatePbFormatDelegate,
              System.Windows.Threading.DispatcherPriority.Background,
              new object[] { ProgressBar.ValueProperty, progressValue / progressMax });
        }

        /// <summary>
        /// The arrays come in reversed event order, with index 0 the last row of the list.
        /// localFolder is the base folder, and the session subfolder is rebuilt from dateFile.
        /// </summary>
        void pqdifCreate(DateTime[] eventStart, long[] eventDuration, double[] vNom, string eventInstrument, DateTime dateFile, string localFolder)
        { 
            //inizializzo variabili
            double samplingInterval;
            double[][] values;
            long minVp;
            string sfx;

            //inizializzo contatori
            long j;
            long l;

            // Each event gets one row in every per-event jagged array below, indexed like
            // eventStart.
            int nEvents = eventStart.Length;

            // in seguito a problemi di creazione del file gli arrays per i dati vengono inizializzati come la dimensione effettiva degli input acquisiti 
            double[][][] valuesRegV = new double[nEvents][][];
            double[][][] valuesRegT = new double[nEvents][][];
            string[][] comment = new string[nEvents][];
            string[][] labelV = new string[nEvents][];

            //ordino per tipo V->I                   
            char[][] channelType = new char[nEvents][];
            char[] wiring = new char[nEvents];

            // Folder numbers count down while i counts up. Index 0 reads folder nEvents, which
            // matches the reversed fill of the list rows, so list row k and folder k describe the
            // same event.
            int n = nEvents;
            for (int i = 0; i < nEvents; i++)
            {
                //percorso dei binari dell'evento
                string folder = localFolder + dateFile.ToString("yyyy-MM-dd_HH-mm-ss") + "\\" + n.ToString() + "\\";
                n--;

                if (Directory.Exists(folder))
                {
                    //// file paths name
                    string[] files = Directory.GetFiles(folder, "*.bin");

                    // Each channel has eight files, one for each of four windows (prein, postin,
                    // preout, postout) in both rms and sample form. Example: 24 .bin files give 3
                    // channels.
                    string[] filesI = new string[(int)Math.Ceiling(files.Length / 8f)];
                    channelType[i] = new char[2 * filesI.Length];

                    //// nome delle registrazioni presenti
                    for (j = 0; j < filesI.Length; j++)
                    {
                        // The first file of each group of eight gives the channel name: its file
                        // name up to the first '_'. This relies on the order Directory.GetFiles
                        // returns.
                        filesI[j] = files[j * 8].Substring(folder.Length);
                        filesI[j] = filesI[j].Substring(0, filesI[j].IndexOf('_'));
                        // Slot j holds the rms recording of channel j and slot j + 3 its sample
                        // recording, which fits three channels for each event.
                        channelType[i][j] = 'L';
                        channelType[i][j + 3] = 'W';
                    }

                    j = 2 * filesI.Length;
                    valuesRegV[i] = new double[j][];
                    valuesRegT[i] = new double[j][];
                    comment[i] = new string[j];
                    labelV[i] = new string[j];

                    // Taken from the third character of the first channel name, the same character
                    // that is later put in front of every comment.
                    wiring[i] = filesI[0][2];

                    for (l = 0; l < 2; l++)
                    {
                        if (l < 1)
                        {
                            sfx = "_rms.bin";
                            samplingInterval = 0.010;
                            // The rms points are 0.010 s apart, so the duration in hundredths of a
                            // second is already the event's length in rms points.
                            minVp = eventDuration[i];  //rms
                        }
                        else
                        {
                            sfx = "_sam.bin";
                            samplingInterval = 0.000312500;
                            // The sample points are 0.0003125 s apart, which is 32 to a hundredth
                            // of a second, so the length in points is the duration times 32.
                            minVp = eventDuration[i] * 32;   //sample
                        }

                        for (j = 0; j < filesI.Length; j++)
                        {
                            // Gets back the time axis in [0] and the values in [1], or null if any
                            // of the four window files could not be read.
                            values = eventReader(folder, sfx, filesI[j], minVp, samplingInterval);

                            if (values == null)
                            {
                                MessageBox.Show("Error: downloaded data for voltage event " + (n + 1).ToString() + "are corrupted.", "PQM-Tool", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                                // A corrupt channel keeps its slot with a single zero point and
                                // the comment "Errore", so the event is still written.
                                valuesRegT[i][j + (3 * l)] = new double[1];
                                valuesRegT[i][j + (3 * l)][0] = 0;
                                valuesRegV[i][j + (3 * l)] = new double[1];
                                valuesRegV[i][j + (3 * l)][0] = 0;
                                comment[i][j + (3 * l)] = "Errore";
                                labelV[i][j + (3 * l)] = "";
                            }
                            else
                            {
                                valuesRegT[i][j + (3 * l)] = new double[values[0].Length];
                                valuesRegT[i][j + (3 * l)] = values[0];
                                valuesRegV[i][j + (3 * l)] = new double[values[1].Length];
                                valuesRegV[i][j + (3 * l)] = values[1];

                                string subType = filesI[j].Substring(2, 1);
                                // The characters from the fourth onward name the phase. Line pairs
                                // such as "12" and phase codes such as "1N" map to letter
                                // suffixes, and anything else is kept with a leading '_'. Example:
                                // "1N" gives "_R", so the rms comment becomes third character +
                                // "_R_Val_eff".
                                switch (filesI[j].Substring(3))
                                {
                                    case "12":
                                        subType = "_RS";
                                        break;
                                    case "23":
                                        subType = "_ST";
                                        break;
                                    case "31":
                                    case "13":
                                        subType = "_TR";
                                        break;
                                    case "1":
                                    case "1N":
                                        subType = "_R";
                                        break;
                                    case "2":
                                    case "2N":
                                        subType = "_S";
                                        break;
                                    case "3":
                                    case "3N":
                                        subType = "_T";
                                        break;
                                    default:
                                        subType = "_" + filesI[j].Substring(3);
                                        break;
                                }

                                switch (sfx.Substring(1, 3))
                                {
                                    case "sam":
                                        comment[i][j + (3 * l)] = filesI[j].Substring(2, 1) + subType + "_campioni";
                                        break;
                                    case "rms":
                                        comment[i][j + (3 * l)] = filesI[j].Substring(2, 1) + subType + "_Val_eff";
                                        break;
                                    default:
                                        comment[i][j + (3 * l)] = filesI[j].Substring(2, 1) + subType + sfx.Substring(0, 4);
                                        break;
                                }

                                // The label keeps the raw phase code, not the mapped suffix.
                                labelV[i][j + (3 * l)] = filesI[j].Substring(3);
                            }
                        }
                    }
                }
                else //gestisco mancanza di dati di un evento
                {
                    // A missing event folder becomes one channel of type '0' with a single zero
                    // point, labelled "Error", so the event count in the file still matches the
                    // list.
                    channelType[i] = new char[1];
                    channelType[i][0] = '0';
                    valuesRegV[i] = new double[1][];
                    valuesRegT[i] = new double[1][];
                    valuesRegV[i][0] = new double[1];
                    valuesRegT[i][0] = new double[1];
                    valuesRegV[i][0][0] = valuesRegT[i][0][0] = 0;
                    comment[i] = new string[1];
                    labelV[i] = new string[1];
                    labelV[i][0] = comment[i][0] = "Error";
                }
            }

            // Write the events to Eventi.pqd beside Eventi.csv, oldest first, named by their number on the monitor
            PqdifWriter pqdif = new PqdifWriter(localFolder + dateFile.ToString("yyyy-MM-dd_HH-mm-ss") + "\\Eventi.pqd", dateFile);
            for (int i = 0; i < nEvents; i++)
            {
                // The name is the folder number, computed the same way as the folder path above:
                // index 0 is named "Event " + nEvents.
                pqdif.WriteEvent("Event " + (nEvents - i).ToString(), eventInstrument, eventStart[i], dateFile, vNom[i],
                    comment[i], labelV[i], channelType[i], valuesRegT[i], valuesRegV[i]);
            }
            pqdif.Close();
        }

        /// <summary>
        /// Joins the four window files of one channel into one value array, tmpY, and builds a
        /// matching time axis, dataY, in seconds. The last pre-trigger point is at time 0, and
        /// duration counts points at the step delta.
        /// </summary>
        static double[][] eventReader(string folder, string tail, string head, long duration, double delta)
        {
            string[] t = new string[] { "_prein", "_postin", "_preout", "_postout" };
            double[][] v = new double[t.Length][];
            double[] tmpY;
            double[] dataY;
            long i;
            for (i = 0; i < t.Length; i++)
            {
                try
                {
                    // Any read failure, including a size check failing in ReadBinFile, makes the
                    // whole channel return null.
                    v[i] = ReadBinFile(folder + head + t[i] + tail);//carico i file acquisiti

                    if ((v == null) || (v[i] == null))
                        return null;
                }
                catch
                {
                    return null;  //se non lo leggo non lo considero 
                }
            }

            long posTmp;

            //genero i dati in continuo a partire da 0 ad intervalli costanti
            long iv0 = v[0].Length;
            long iv1 = v[1].Length;
            long iv2 = v[2].Length;
            long iv3 = v[3].Length;

            // Case where the postin and preout windows together are shorter than the event: all
            // four windows are kept, and a time gap is left between postin and preout.
            if (iv1 + iv2 < duration)
            {
                dataY = new double[iv0 + iv1 + iv2 + iv3];
                tmpY = new double[iv0 + iv1 + iv2 + iv3];
                v[0].CopyTo(tmpY, 0);
                v[1].CopyTo(tmpY, iv0);
                v[2].CopyTo(tmpY, iv0 + iv1);
                v[3].CopyTo(tmpY, iv0 + iv1 + iv2);
                // Starting at -iv0, the pre-increment makes prein run from (1 - iv0) * delta up to
                // 0, and postin run from delta to iv1 * delta.
                posTmp = -1 * iv0;
                // Example with iv0 = iv1 = iv2 = iv3 = 10, duration 50 and delta 0.01: preD is 30,
                // so preout covers 0.41 to 0.50, ending at the event's end, and postout covers
                // 0.51 to 0.60.
                long preD = duration - iv2 - iv1;
                //genero asse y
                for (i = 0; i < iv0; i++)
                {
                    posTmp++;
                    dataY[i] = delta * (posTmp); //intervallo tra i punti
                }
                for (i = iv0; i < iv0 + iv1; i++)
                {
                    posTmp++;
                    dataY[i] = delta * (posTmp); //intervallo tra i punti
                }
                for (i = iv0 + iv1; i < dataY.Length; i++)
                {
                    posTmp++;
                    dataY[i] = (preD + posTmp) * delta;
                }
            }
            else
            {
                // From here on the windows overlap or touch, so the arrays are shorter than the
                // four lengths added up, and later copies overwrite earlier ones.
                if (iv2 <= duration + iv0)
                {
                    // Postin is shorter than the event but overlaps with preout. Preout is copied
                    // so that it ends at iv0 + duration, overwriting the tail of postin, and
                    // postout follows.
                    if ((iv1 < duration) && (duration < iv1 + iv2))
                    {
                        dataY = new double[iv0 + duration + iv3];
                        tmpY = new double[iv0 + duration + iv3];
                        v[0].CopyTo(tmpY, 0);
                        v[1].CopyTo(tmpY, iv0);
                        // The check iv2 <= duration + iv0 keeps this start index at zero or above.
                        v[2].CopyTo(tmpY, (iv0 + duration - iv2));
                        v[3].CopyTo(tmpY, (iv0 + duration));
                    }
                    else
                        if ((iv1 - iv3 < duration) && (duration <= iv1))
                    {
                        // The event ends inside postin, so preout is dropped. Postout is copied at
                        // iv0 + duration, over the part of postin that runs past the event's end.
                        dataY = new double[iv0 + duration + iv3];
                        tmpY = new double[iv0 + duration + iv3];
                        v[0].CopyTo(tmpY, 0);
                        v[1].CopyTo(tmpY, iv0);
                        v[3].CopyTo(tmpY, (iv0 + duration));
                    }
                    else
                    {
                        // In every remaining case, only prein and postin are kept.
                        dataY = new double[iv0 + iv1];
                        tmpY = new double[iv0 + iv1];
                        v[0].CopyTo(tmpY, 0);
                        v[1].CopyTo(tmpY, iv0);
                    }
                }
                else
                    if (iv1 - iv3 < duration)
                {
                    // Preout reaches back past the start of prein, so prein and postin are
                    // dropped. Setting iv0 to iv2 - duration puts time 0 at the point duration
                    // steps before preout's end.
                    dataY = new double[iv2 + iv3];
                    tmpY = new double[iv2 + iv3];
                    v[2].CopyTo(tmpY, 0);
                    v[3].CopyTo(tmpY, iv2);
                    iv0 = iv2 - duration;
                }
                else
                {
                    // Postin is copied first and preout second at offset 0, so preout's values win
                    // where the two overlap.
                    dataY = new double[iv2 + iv1 - duration];
                    tmpY = new double[iv2 + iv1 - duration];
                    v[1].CopyTo(tmpY, (iv2 - duration));
                    v[2].CopyTo(tmpY, 0);
                    iv0 = iv2 - duration;
                }
                // Same axis in every overlap case: index k gets (k - iv0 + 1) * delta, so index
                // iv0 - 1 is time 0.
                posTmp = -1 * iv0;
                for (i = 0; i < iv0; i++)
                {
                    posTmp++;
                    dataY[i] = delta * (posTmp); //intervallo tra i punti
                }
                for (i = iv0; i < dataY.Length; i++)
                {
                    posTmp++;
                    dataY[i] = delta * (posTmp); //intervallo tra i punti
                }
            }
            // The time axis is first and the values second, which is the order pqdifCreate reads
            // them in.
            double[][] returnV = new double[][] { dataY, tmpY };
            return returnV;
        }

        /// <summary>
        /// Funzione per contenere i dati binari presenti in un file in un array double
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        static double[] ReadBinFile(string filePath)
        {
            double[] values;
            int sizeValues = 0;
            byte[] bufferReading = null;

            try
            {
                var reader = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                var br = new BinaryReader(reader);
                long numBytes = new FileInfo(filePath).Length;
                // The whole file is read into memory. A file that does not open throws, and the
                // exception is passed on to eventReader, which turns it into null.
                bufferReading = br.ReadBytes((int)numBytes);
                reader.Close();
                reader.Dispose();
                br.Close();

                //ho i dati nel buffer e verifico che il file sia generato in maniera corretta confrontando la dimensione del file e l'informazione presente ad offset 8. inoltre la lunghezza del file - l'intestazione data dall'offset di 64 deve essere divisibile per 4 
                sizeValues = BitConverter.ToInt32(bufferReading, 8); //generici dati

                // The file has a 64-byte header, and offset 8 holds the number of 4-byte values
                // that follow. Example: a count of 100 needs a file of 464 bytes, and any other
                // size throws.
                if ((bufferReading.Length - 64) != (sizeValues * 4)) //per analogico sono sempre 4 byte
                    throw new ArgumentOutOfRangeException(); //il dato non è della lunghezza corretta, non procedo
            }
            catch (Exception e)
            {
                throw e;
            }
            /* un codaco dati generico
             * 64 bytes - 4 per numero di dati
             * N dati con segno 4 bytes
             */


            //processo buffer
            values = new double[sizeValues];
            int counter = 64; //offset valore di inizio lettura dati
            for (int n = 0; n < sizeValues; n++)
            {
                // The values are signed 32-bit integers read in the machine's byte order and
                // scaled to volts, e.g. a raw 230000 gives 230.0.
                values[n] = BitConverter.ToInt32(bufferReading, counter) / 1000.0; //salvo il dato in volt dividendo per mille
                counter += 4; //aumento offset
            }
            return values;
        }

        /// <summary>
        /// Per adattare i numeri in formato corretto agli standard USA
        /// </summary>
        /// <param name="value">valore number da adattare</param>
        /// <returns></returns>
        private string AdjustDecimalDigits(string value)
        {
            // Numbers here come from Convert.ToString with the current culture, so the separator
            // is looked up in that same culture.
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // Example: "2" has no separator and becomes "2.000" where the separator is '.'.
            if ((value.IndexOf(decimalSeparator) == -1))
            {
                value = value + decimalSeparator + "000";
                return value;
            }

            // Pads the number to at least three decimals. In "1.5" one digit follows the
            // separator, so two zeros are added and it becomes "1.500". Values with three or more
            // decimals stay as they are.
            for (int i = value.Substring(value.IndexOf(decimalSeparator)).Length - 1; i < 3; i++) //meno uno perchè si cerca la posizione del separatore
            {
                value += "0";
            }
            return value;
        }


        /// <summary>
        /// Salva il blocco di RR letto in un file CSV
        /// </summary>
        /// <param name="filenameCSV">Pathname del file CSV in cui salvare i dati</param>
        /// <param name="values">Dati da salvare nel file CSV</param>
        /// <param name="rangeModbusRegistryBlock">Range di registri Modbus che contiene i dati</param>
        private void SaveAsCSVFile(string filenameCSV, Int32[] values, string rangeModbusRegistryBlock)
        {
            bool isLastRegistryBlock = false;

            // Block 0 starts a new record, so the text gathered from the previous record is
            // dropped.
            if (rangeModbusRegistryBlock == ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"])
                dataToWriteInCSV = ""; 

            if (rangeModbusRegistryBlock == ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"])
                isLastRegistryBlock = true;

            string timestampUploadedHistoryBlock = string.Empty;
            dataToWriteInCSV += ParseUploadedHistoryBlockToCSV(values, rangeModbusRegistryBlock, out timestampUploadedHistoryBlock);

            // The file is opened in append mode on every block, but something is only written for
            // block 5.
            TextWriter csvFileWriter = new StreamWriter(filenameCSV, true);

            if (isLastRegistryBlock) //scrivo solo se ultimo blocco
            {
                // The header is written once, before the first data row, and the flag then stays
                // false.
                if (uploadHistoryFirstRow)
                {
                    uploadHistoryFirstRow = false;
                    // The first column is left empty over the row counter, which is written before
                    // each record.
                    csvFileWriter.Write("" + ";" + "V1N" + ";" + "V2N" + ";" + "V3N" + ";" + "P1inst" + ";" + "P2inst" + ";" + "P3inst" + ";" +
                        "u2(NSUR)" + ";" + "u0(ZSUR)" + ";");

                    string vPhase = "";
                    for (int i = 0; i < 3; ++i)
                    {
                        switch (i)
                        {
                            case 0: vPhase = "V1N"; break;
                            case 1: vPhase = "V2N"; break;
                            case 2: vPhase = "V3N"; break;
                        }
                        // Header columns: 51 pairs of harmonic and interharmonic columns for each
                        // of the three phases, 306 columns in all. This matches the harmonic
                        // values spread over blocks 0 to 5.
                        for (int j = 1; j <= 51; j++)
                        {
                            csvFileWriter.Write(string.Format("{0}Ha-B{1};{0}IHa-B{1};", vPhase, j));
                        }
                    }

                    csvFileWriter.Write("{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};{12};{13}\r\n",
                        "V1N-UDev", "V1N-ODev", "V2N-UDev", "V2N-ODev", "V3N-UDev", "V3N-ODev", "V12-UDev", "V12-ODev", "V23-UDev", "V23-ODev", "V31-UDev", "V31-ODev", "Timestamp", "Flag");
                }

                // Each row starts with counterCSVFileRows, and only then comes the text of the six
                // blocks.
                csvFileWriter.Write(string.Format("{0};", counterCSVFileRows));
                counterCSVFileRows++;
                csvFileWriter.WriteLine(dataToWriteInCSV);
            }

            csvFileWriter.Close();

            if (isLastRegistryBlock)
            {
                // Progress, the last timestamp and its label change only once a whole record is
                // complete.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    counterReadRowsUploadHistoryMeasuresAll++;
                    // Progress is a percentage of the expected row count, which depends on whether
                    // the upload goes by timestamp.
                    if (!isUploadHistoryMeasuresByTimestamp)
                        progressBarUploadHistoryMeasures.Value = (counterReadRowsUploadHistoryMeasuresAll * 100) / MaxAllHistoryMeasuresRows;
                    else
                        progressBarUploadHistoryMeasures.Value = (counterReadRowsUploadHistoryMeasuresAll * 100) / MaxTimestampHistoryMeasuresRows;
                    lastReceivedHistoryMeasures = timestampUploadedHistoryBlock;
                    labelTimestampLastReceivedHistoryMeasures.Content = "Last received record: " + timestampUploadedHistoryBlock;
                }));
            }
        }


        /// <summary>
        /// Effettua il parsing di un blocco di memoria Uploaded dal Relè 
        /// </summary>
        /// <param name="values">Buffer uploaded</param>
        /// <param name="rangeModbusRegistryBlock">Range di registri Modbus che contiene i dati</param>
        /// <param name="timestampUploadedHistoryBlock">Timestamp del record, valorizzato solo per l'ultimo blocco</param>
        /// <returns>La stringa con il blocco di memoria formattato</returns>
        private string ParseUploadedHistoryBlockToCSV(Int32[] values, string rangeModbusRegistryBlock, out string timestampUploadedHistoryBlock)
        {
            string returnString = string.Empty;
            timestampUploadedHistoryBlock = string.Empty;
            int lsb;
            float convert;

            if (rangeModbusRegistryBlock == ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock0"])
            {
                // Each value joins two 16-bit registers, the first one as the high word. Registers
                // 0 to 5 give the three voltages, and the first of them starts the string without
                // a ';'.
                for (int i = 0; i < 5; i = i + 2)
                {
                    // Example: registers 0x0001 and 0x86A0 give 0x186A0 = 100000, which becomes
                    // 100 after dividing by 1000 and "100.000" after padding. A high word of
                    // 0xFFFF makes the value negative.
                    lsb = (values[i] & 0xFFFF) << 16 | (values[i + 1] & 0xFFFF);
                    convert = (float)lsb;
                    if (i == 0)
                        returnString = AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                    else
                        returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }

                // Registers 6 to 11 give the three instantaneous powers.
                for (int i = 2 * 3; i < 11; i = i + 2)
                {
                    lsb = (values[i] & 0xFFFF) << 16 | (values[i + 1] & 0xFFFF);
                    convert = (float)lsb;
                    returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }

                // These two values are divided by 100 instead of 1000.
                lsb = (values[12] & 0xFFFF) << 16 | (values[13] & 0xFFFF);
                convert = (float)lsb;
                returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 100.0f));
                lsb = (values[14] & 0xFFFF) << 16 | (values[15] & 0xFFFF);
                convert = (float)lsb;
                returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 100.0f));

                // Registers 16 to 123 give 54 harmonic values, from i = 16 to 122 in steps of 2.
                for (int i = 12 + 4; i < (122 + 1); i = i + 2)
                {
                    lsb = (values[i] & 0xFFFF) << 16 | (values[i + 1] & 0xFFFF);
                    convert = (float)lsb;
                    returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }
            }

            // Blocks 1 to 4 each add 62 harmonic values from registers 0 to 123. Every value here
            // is preceded by ';', which continues the text of block 0.
            if (rangeModbusRegistryBlock == ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock1"])
            {
                for (int i = 0; i < (122 + 1); i = i + 2)
                {
                    lsb = (values[i] & 0xFFFF) << 16 | (values[i + 1] & 0xFFFF);
                    convert = (float)lsb;
                    returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }
            }

            if (rangeModbusRegistryBlock == ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock2"])
            {
                for (int i = 0; i < (122 + 1); i = i + 2)
                {
                    lsb = (values[i] & 0xFFFF) << 16 | (values[i + 1] & 0xFFFF);
                    convert = (float)lsb;
                    returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }
            }

            if (rangeModbusRegistryBlock == ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock3"])
            {
                for (int i = 0; i < (122 + 1); i = i + 2)
                {
                    lsb = (values[i] & 0xFFFF) << 16 | (values[i + 1] & 0xFFFF);
                    convert = (float)lsb;
                    returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }
            }

            if (rangeModbusRegistryBlock == ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock4"])
            {
                for (int i = 0; i < (122 + 1); i = i + 2)
                {
                    lsb = (values[i] & 0xFFFF) << 16 | (values[i + 1] & 0xFFFF);
                    convert = (float)lsb;
                    returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }
            }

            if (rangeModbusRegistryBlock == ConfigurationManager.AppSettings["ModbusRegistryRangeUploadHistoryMeasuresAllBlock5"])
            {
                // A running index walks the block: 4 harmonic values, which bring the total to 54
                // + 4 * 62 + 4 = 306, then 12 deviation values, which leave the index at 32.
                int index = 0;
                for (int i = 0; i < 7; i = i + 2)
                {
                    // C# evaluates the operands from left to right, so the first index++ reads the
                    // high word and the second the low word.
                    lsb = (values[index++] & 0xFFFF) << 16 | (values[index++] & 0xFFFF);
                    convert = (float)lsb;
                    returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }

                for (int i = 0; i < 12; i++)
                {
                    lsb = (values[index++] & 0xFFFF) << 16 | (values[index++] & 0xFFFF);
                    convert = (float)lsb;
                    returnString = returnString + ";" + AdjustDecimalDigits(Convert.ToString(convert / 1000.0f));
                }

                // The timestamp is read from index 32 onward, and the index then skips its four
                // registers.
                timestampUploadedHistoryBlock = ParseTimestamp2String(values, index); //restituisco timestamp
                index += 4;

                returnString = returnString + ";" + timestampUploadedHistoryBlock;
                lsb = (values[index++] & 0xFFFF) << 16 | (values[index++] & 0xFFFF);
                // Registers 36 and 37 give the flag column, written "false" only when both are
                // zero.
                returnString = returnString + ";" + (lsb == 0 ? "false" : "true");
            }

            return returnString;
        }

    }
}
