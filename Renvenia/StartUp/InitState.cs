/*
 * Decides where the device is reached and, once that is known, brings up the device module and the
 * communication threads. StartUpContext polls operate repeatedly. HostSourceUrl can only be null
 * in PC simulation with an empty address file; while it is, operate opens IpEingabeDialog once and
 * keeps returning itself. Closing the dialog with OK stores the typed host in the address file, so
 * a later poll finds it. With an address, initialisierung registers the module, starts the threads
 * and queues the communication view onto the UI, and operate hands over to LadeInfopaketState.
 */
using System;
using System.IO;
using System.Windows;
using Extern.Zugriffsfunktionen;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Renvenia.FenroLix;
using Renvenia.RenveniaKommunikation;
using Ls600OnlineVisualisierung;
using Renvenia.View;
using Extern.KonfigSystemIO;

namespace Renvenia.StartUp
{
    public class InitState : IStartUpState
    {
        /// <summary>
        /// Name under which FileSystemHandler stores the device address entered in simulation mode;
        /// writeIpDeviceAddressToFile and getIpDeviceAddressFromFile both use it.
        /// </summary>
        private const String deviceIpAddressFile = "deviceAddress.txt";
        private String m_output;
        /// <summary>
        /// Non-null only while the dialog is open; operate uses it to avoid opening a second dialog
        /// on later polls, and the Closed handler resets it.
        /// </summary>
        private IpEingabeDialog m_ipEingabeDialog = null;

        /// <summary>
        /// The status text is set only in PC simulation; otherwise output stays null.
        /// </summary>
        public InitState()
        {
            if (SystemProvider.Instance.PcSimulationAktiv)
            {
                output = "Init...";
            }
        }

        #region IStartUpState Members

        public IStartUpState operate()
        {
            IStartUpState returnValue = null;

            // HostSourceUrl is evaluated again on every poll, so in simulation the address file is
            // read each time until it holds an address.
            if (HostSourceUrl == null)
            {
                if (m_ipEingabeDialog == null)
                {
                    m_ipEingabeDialog = new IpEingabeDialog();
                    m_ipEingabeDialog.Closed += new EventHandler(ipEingabeDialog_Closed);
                    m_ipEingabeDialog.Show();
                }

                // Returning this keeps StartUpContext polling this state while the dialog is open,
                // and after a cancelled dialog the next poll opens a fresh one.
                returnValue = this;
            }
            else
            {
                // initialisierung reads HostSourceUrl again itself, so the module gets the address
                // current at this moment.
                initialisierung();
                returnValue = new LadeInfopaketState();
            }

            return returnValue;
        }

        public String output
        {
            get { return m_output; }
            private set { m_output = value; }
        }

        #endregion

        void ipEingabeDialog_Closed(object sender, EventArgs e)
        {
            var diag = (IpEingabeDialog)sender;

            // DialogResult is a nullable bool and a null result counts as cancel; only a confirmed
            // dialog with non-empty text is stored.
            if ((diag.DialogResult ?? false) && !string.IsNullOrEmpty(diag.ipEingabeBox.Text))
            {
                try
                {
                    // The scheme is prefixed here, so the text is expected without one; an entry
                    // the Uri constructor rejects is only logged, nothing is written, and the next
                    // poll asks again.
                    string strUri = "http://" + diag.ipEingabeBox.Text;
                    Uri tmpUri = new Uri(strUri);
                    writeIpDeviceAddressToFile(tmpUri);
                }
                catch (UriFormatException ex)
                {
                    Logger.Error(ex.Message);
                }
            }

            // The dialog has closed.
            // Regardless of what the user did, to create a new dialog the next time one is needed.
            m_ipEingabeDialog = null;
        }

        /// <summary>
        /// In non-simulation mode the debug controls stay hidden; all other steps run in both
        /// modes.
        /// </summary>
        private static void initialisierung()
        {
            versionsNummerEinfuegen();

            if (SystemProvider.Instance.PcSimulationAktiv)
            {
                // Anzeige des String-Fensters
                EnableDebugWindow();
                EnableIsoStoreClearButton();
            }

            // Erstellung des RenveniaModuls LS600
            RenveniaModul ls600Modul = new RenveniaModul(2,
                RenveniaDeviceModul.DeviceProduktcode, "", HostSourceUrl, 2, 5, Zugriffsfunktionen.isDeviceProzesswert);
            RenveniaModultabelle.Instance.addModul(ls600Modul);

            // Starten der Kommunikationsthreads
            startKommunikationThreats();

            Action komAction = delegate()
            {
                // anzeigen des Kommunikations-Graphen im Debugviewer
                Renvenia.FenroLix.Content.Add(RenveniaKommunikationsVerwaltung.KommunikationsView);
            };
            // BeginInvoke queues the add on the root visual's dispatcher, so the UI collection is
            // changed on the UI thread and this method does not wait for it.
            Application.Current.RootVisual.Dispatcher.BeginInvoke(komAction);
        }

        /// <summary>
        /// Starts the communication manager thread first and then the Ethernet thread, which is
        /// given that same manager instance. Both are background threads, so they do not keep the
        /// process alive on shutdown.
        /// </summary>
        private static void startKommunikationThreats()
        {
            // aktualisieren der RenveniaDatenWaechterAdapter
            RenveniaKommunikationsVerwaltung kommunikationsVerwaltung = new RenveniaKommunikationsVerwaltung();
            var threadKommunikationsVerwaltung = new System.Threading.Thread(kommunikationsVerwaltung.WorkThreat);
            threadKommunikationsVerwaltung.Name = "KommunikationsVerwaltung";
            threadKommunikationsVerwaltung.IsBackground = true;
            threadKommunikationsVerwaltung.Start();

            // Geräte-Kommunikation
            RenveniaKommunikationEthernet renveniaKomEthernet = new RenveniaKommunikationEthernet(kommunikationsVerwaltung);
            var threadKommunikationsEthernet = new System.Threading.Thread(renveniaKomEthernet.WorkThreat);
            threadKommunikationsEthernet.Name = "EthernetKommunikation";
            threadKommunikationsEthernet.IsBackground = true;
            threadKommunikationsEthernet.Start();
        }

        /// <summary>
        ///     Eigent oder Testmodus? In der Testumgebung muss die IP-Adresse des Loggers gesetzt werden!
        /// </summary>
        private static Uri HostSourceUrl
        {
            get
            {
                // Stays null in simulation when the address file is empty, which makes operate
                // show the input dialog.
                Uri destAddress = null;

                //falls im Debug mode
                if (SystemProvider.Instance.PcSimulationAktiv)
                {
                    // versuche IP-Adresse aus lokaler Datei zu laden
                    Uri tmpUri = getIpDeviceAddressFromFile();
                    if (tmpUri != null)
                    {
                        destAddress = tmpUri;
                    }
                }
                else
                {
                    //holt die Gerät ip address (127.0.0.1) 
                    //urisource = http://127.0.0.1:8094/ClientBin/Silverlight.xap
                    Uri deviceip = Application.Current.Host.Source;

                    //String anpassung for being able to work on multiple devices where local ip is 127.0....
                    String uriPath = deviceip.AbsoluteUri.Replace(deviceip.AbsolutePath, "/");
                    // Replacing the path with "/" leaves only scheme, host and port of the page's
                    // origin, so the address points at the server root.
                    destAddress = new Uri(uriPath);
                }

                return destAddress;
            }
        }

        private static void writeIpDeviceAddressToFile(Uri ipAddress)
        {
            FileSystemHandler.Instance.writeFile(deviceIpAddressFile, ipAddress.ToString());
        }

        /// <summary>
        /// Returns null for an empty file; otherwise the whole content is parsed as one Uri, and
        /// text that is not a valid absolute Uri makes the Uri constructor throw.
        /// </summary>
        private static Uri getIpDeviceAddressFromFile()
        {
            Uri address = null;
            Stream stream = FileSystemHandler.Instance.readFile(deviceIpAddressFile);

            if (stream.Length > 0)
            {
                // Rewinds so ReadToEnd reads the whole file whatever position the stream was
                // returned at.
                stream.Position = 0;
                var read = new StreamReader(stream);
                String text = read.ReadToEnd();

                address = new Uri(text);
            }

            return address;
        }

        private static void versionsNummerEinfuegen()
        {
            // The as-cast makes this a no-op when the root visual is not a MainPage.
            MainPage rootPage = Application.Current.RootVisual as MainPage;

            if (rootPage != null)
            {
                rootPage.assemblyData.Text = SystemProvider.Instance.SoftwareVersionOnlineVisualisierung.FullVersionString;
            }
        }

        private static void EnableDebugWindow()
        {
            // Unlike versionsNummerEinfuegen, this casts directly, so the root visual must be a
            // MainPage.
            var ressourcen = ((MainPage)Application.Current.RootVisual).RenveniaDebugFenster.Resources.Values;
            // Takes the first entry of the debug window's resources as its view model, so that
            // entry must be a RenveniaDebugViewModel; an empty resource set makes First throw.
            var debugViewModel = (RenveniaDebugViewModel)System.Linq.Enumerable.First(System.Linq.Enumerable.Cast<object>(ressourcen));
            debugViewModel.DebugModel.Visibility = Visibility.Visible;
        }

        private static void EnableIsoStoreClearButton()
        {
            ((MainPage)Application.Current.RootVisual).isoStoreLoeschenButton.Visibility = Visibility.Visible;
        }
    }
}
