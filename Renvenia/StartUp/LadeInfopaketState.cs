/*
 * Fetches the device's info package and turns it into the module table for the rest of start-up.
 * Each poll from StartUpContext calls operate: the first call queues a request for
 * /UE/getInfoPaket.xml with the communication manager, and later calls wait until the request is
 * marked KommunikationAbgeschlossen. If a parsed answer still reports the initialisation phase,
 * the same request is released again. Otherwise the base and text modules are rebuilt, the device
 * software version is stored, and control passes to VersionsCheckState. A timeout, another error
 * or an unparsable answer ends in an ErrorState with one of the two texts.
 */
using System;
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;
using Renvenia.RenveniaDatenbank;
using Renvenia.RenveniaKommunikation;
using Extern.Zugriffsfunktionen;
using Extern.KonfigSystemIO;
using System.Text.RegularExpressions;
using System.Threading;

namespace Renvenia.StartUp
{
    public class LadeInfopaketState : IStartUpState
    {
        /// <summary>
        /// Request shared across polls; null until the first operate call and again after a
        /// successful parse.
        /// </summary>
        private RenveniaKommunikationsAuftragString m_InfopaketAuftrag;

        /// <summary>
        /// Shown by ErrorState only when the request failed with a timeout.
        /// </summary>
        private static String DeviceUnavailableText
        {
            get
            {
                return "Unfortunately, your device is unavailable. Please check your ethernet connection.";
            }
        }

        /// <summary>
        /// Shown for every other failure: a non-timeout communication error or an answer the regex
        /// does not match.
        /// </summary>
        private static String WrongDeviceVersionText
        {
            get
            {
                return "No compatible device or wrong device version.";
            }
        }

        #region IStartUpState Members

        private String m_output;

        public LadeInfopaketState()
        {
            if (SystemProvider.Instance.PcSimulationAktiv)
            {
                output = "Load info package...";
            }
        }

        public String output
        {
            get { return m_output; }
            private set { m_output = value; }
        }

        public IStartUpState operate()
        {
            // Defaults to this, so polls made while the request is still in progress change
            // nothing and the state stays.
            IStartUpState returnValue = this;

            // Anfordern des InfoPakets
            RenveniaKommunikationsVerwaltungSchnittstelle myKomVerwaltung = RenveniaKommunikationsVerwaltung.GetSchnittstelle;

            if (m_InfopaketAuftrag == null)
            {
                m_InfopaketAuftrag = new RenveniaKommunikationsAuftragString(null, null, RenveniaDeviceModultabelle.ModulAdresseLs600);
                m_InfopaketAuftrag.PushCgiString("/UE/getInfoPaket.xml");
                myKomVerwaltung.AddAuftrag(m_InfopaketAuftrag);

                // The status is released only after AddAuftrag, so the manager already holds the
                // request when it becomes ready for communication.
                m_InfopaketAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation;
            }
            else if (m_InfopaketAuftrag.AuftragsStatus == RenveniaKommunikationsAuftrag.Status.KommunikationAbgeschlossen)
            {
                if (m_InfopaketAuftrag.AuftragsFehler == RenveniaKommunikationsAuftrag.Fehler.KeinFehler)
                {
                    String infopaketString = m_InfopaketAuftrag.Antwort;
                    // The attributes must appear in exactly this order, separated only by spaces;
                    // each value runs up to its closing quote, and Adresse takes 1 to 5 digits.
                    // For example modulAdresse="7" modulSWVersion="x" Bedienstatus="1"
                    // LadeHinweisText="" OptionBitsBasis="0" ipAddressBasis="y" gives Adresse 7,
                    // SWVersion x and Bedienstatus 1. A missing or reordered attribute, or an
                    // extra one in between, makes the match fail.
                    Regex adresseRegex = new Regex("(?<=modulAdresse=\")(?<Adresse>[0-9]{1,5})\" *modulSWVersion=\"(?<SWVersion>.*?)\" *Bedienstatus=\"(?<Bedienstatus>.*?)\" *LadeHinweisText=\"(?<LoadingKonfigText>.*?)\" *OptionBitsBasis=\"(?<OptionsbitsBasis>.*?)\" *ipAddressBasis=\"(?<IpAdresseBasis>.*?)(?=\")");
                    Match match = adresseRegex.Match(infopaketString);

                    if (match.Success)
                    {
                        // Auf Bedienstatus prüfen: in der Initialisierungsphase wird das
                        // InfopaketAuftrag wieder in den Status Fertig gesetzt, um die Antwort erneut 
                        // anzufragen.
                        String strBedienstatus = match.Groups["Bedienstatus"].Value;
                        // The status text must be a decimal integer, since Convert.ToInt32 throws
                        // otherwise; the number is cast to TBedienStatus without a range check.
                        SystemIO.TBedienStatus eBedienstatus = (SystemIO.TBedienStatus)Convert.ToInt32(strBedienstatus);

                        if (eBedienstatus == SystemIO.TBedienStatus.INITIALISIERUNGSPHASE)
                        {
                            // Wir verharren erst einmal noch in diesem Zustand.
                            m_InfopaketAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation;
                            // Releasing the same request again has it asked once more, so a later
                            // poll that sees KommunikationAbgeschlossen reads a fresh answer.
                            returnValue = this;

                            // Zur Entlastung des Prozessors mal 0,5 Sekunde pausieren.
                            Thread.Sleep(500);
                        }
                        else
                        {
                            // Auslesen der empfangenen Daten aus dem match-Objekt
                            LinkedList<RenveniaModul> neueRenveniaModulListe = new LinkedList<RenveniaModul>();
                            // Both modules take their address from
                            // RenveniaDeviceModultabelle.IpAdresseDevice, not from the
                            // ipAddressBasis value in the answer.
                            Uri ipAdresseBasis = RenveniaDeviceModultabelle.IpAdresseDevice;
                            int moduleAdresse = Convert.ToInt32(match.Groups["Adresse"].Value);
                            // The base module gets the address parsed from the answer both as its
                            // own address and as its fifth argument.
                            RenveniaModul basisModul = new RenveniaModul(moduleAdresse,
                                RenveniaDeviceModul.DeviceProduktcode, "LS600_StartUp", ipAdresseBasis, moduleAdresse, 6 /* ab R3.53.00 werden alle API6-Register unterstützt */, Zugriffsfunktionen.isDeviceProzesswert);
                            neueRenveniaModulListe.AddLast(basisModul);

                            ipAdresseBasis = RenveniaDeviceModultabelle.IpAdresseDevice;
                            int textModulAdresse = HandleTexte.ModulAdresseTexte;
                            // The text module has its own address from HandleTexte and product
                            // code 0, receives the base module's address as its fifth argument,
                            // and uses HandleTexte.isTextProzesswert as its check.
                            basisModul = new RenveniaModul(textModulAdresse,
                                0, "virtualTextModul", ipAdresseBasis, moduleAdresse, 6 /* ab R3.53.00 werden alle API6-Register unterstützt */, HandleTexte.isTextProzesswert);
                            neueRenveniaModulListe.AddLast(basisModul);

                            // Die Jumomodulliste wird nur hier verändert. Mehrthreadfähigkeit ist nicht gegeben.
                            RenveniaModultabelle.Instance.rebuildList(neueRenveniaModulListe);

                            #region prüfen der Versionen

                            // die Softwareversion übernehmen
                            String softwareVersionString = match.Groups["SWVersion"].Value;
                            // The version write is issued before the request is closed and before
                            // VersionsCheckState takes over.
                            GeraeteSoftwareVersionUebernehmen(softwareVersionString);

                            m_InfopaketAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.Fertig;        // Das Infopaket ist nun keine Antwort mehr, die in der Datenbank gespeichert wird!
                            // Clearing the field means a later operate call on this instance would
                            // queue a new request.
                            m_InfopaketAuftrag = null;

                            returnValue = new VersionsCheckState();

                            #endregion
                        }
                    }
                    else
                    {
                        Logger.Instance.Warn("Falsches Format des Infopaketes.");
                        returnValue = new ErrorState(WrongDeviceVersionText);
                    }
                }
                else // if Error != Ok
                {
                    // Timeout or other Communication Error
                    if (m_InfopaketAuftrag.AuftragsFehler == RenveniaKommunikationsAuftrag.Fehler.TimeOut)
                    {
                        Logger.Instance.Warn("Ethernet-Timeout beim Laden des Infopaketes.");
                        // Setting Fertig closes the request before the error state takes over.
                        m_InfopaketAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.Fertig;
                        returnValue = new ErrorState(DeviceUnavailableText);
                    }
                    else
                    {
                        // The error enum value goes into the log text through its ToString.
                        Logger.Instance.Warn(m_InfopaketAuftrag.AuftragsFehler + " beim Laden des Infopakets.");
                        m_InfopaketAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.Fertig;
                        returnValue = new ErrorState(WrongDeviceVersionText);
                    }
                }
            }

            return returnValue;
        }

        #endregion

        /// <summary>
        /// Wraps the version text in an id/value pair with id 1024 and writes it through
        /// RenveniaDatenWaechterSingleton; only Wert is filled, with the raw SWVersion text.
        /// </summary>
        private static void GeraeteSoftwareVersionUebernehmen(String SoftwareVersion)
        {
            RenveniaIdWertPaar softwareVersionWert = new RenveniaIdWertPaar(1024, 2, 0, 0, 0);
            softwareVersionWert.Wert = SoftwareVersion;

            //Schreiben als Gerätekonfiguration, dadurch wird keine Besatzungsrückmeldung ausgelöst
            RenveniaDatenWaechterSingleton.Instance.SchreibeId(softwareVersionWert);
        }
    }
}
