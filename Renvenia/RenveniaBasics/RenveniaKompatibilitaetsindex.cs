/*
 * Decides whether a connected device's version is compatible with this visualisation, using a
 * minimal device version read from a local XML file. IsKompatibel picks a rule from whether the
 * visualisation's own version is a release. Releases need the file's device id and a device
 * compatibility index at least the visualisation's, while test builds compare the device against
 * the file's version field by field. The file is reread on every access of
 * KompatibleGeraeteVersion, so one test-build check may open it several times, and a missing or
 * unreadable file yields a default version number instead of an exception.
 */
using Renvenia.FenroLix;
using System;
using System.IO;
using System.Xml;

namespace Renvenia.RenveniaBasics
{
    public static class RenveniaKompatibilitaetsindex
    {

        #region private static Felder

        /// <summary>
        /// This relative path is handed straight to XmlReader.Create, and no directory is
        /// prepended.
        /// </summary>
        private const string m_FileNameKompatibleVersion = "KompatibleGeraeteVersion.xml";

        #endregion

        #region public static Methoden
        /// <summary>
        /// Prüft, ob eine bestimmte Geräteversion inkompatibel zur GUI ist.
        /// </summary>
        public static bool IsKompatibel(RenveniaVersionsNummer vOnlineVisualisierung, RenveniaVersionsNummer vGeraet)
        {
            bool istKompatibel = false;


            if (vOnlineVisualisierung.IsFreigabeversion)
            {
                // Release builds compare against the visualisation's own compatibility index
                // rather than the file's.
                istKompatibel = IstFreigabeKompatibel(vOnlineVisualisierung, vGeraet);
            }
            else //Ausnahme: GUI testversion
            {
                istKompatibel = IstTestversionKompatibel(vGeraet);
            }

            return istKompatibel;
        }

        /// <summary>
        /// Prüft wenn GUI-Freigabe, ob die angebenen Versionsnummern kompatibel sind
        /// </summary>
        private static bool IstFreigabeKompatibel(RenveniaVersionsNummer vOnlineVisualisierung, RenveniaVersionsNummer vGeraet)
        {
            //Geräteindex muss zu GUIindex kompatibel sein
            if ((KompatibleGeraeteVersion.GeraeteIdNummer == vGeraet.GeraeteIdNummer) &&
                (vOnlineVisualisierung.KompatibilitaetsIndex <= vGeraet.KompatibilitaetsIndex))
            {
                // For example, visualisation index 3 with device index 4 passes, provided the
                // device id matches the file's, while device index 2 fails.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prüft ob, wenn GUI-Testversion, der Index kompatibel ist
        /// </summary>
        private static bool IstTestversionKompatibel(RenveniaVersionsNummer vGeraet)
        {
            bool kompatibel = false;

            //Geräteindex muss zu GUIindex kompatibel sein
            if (vGeraet.GeraeteIdNummer == KompatibleGeraeteVersion.GeraeteIdNummer)
            {
                //Kompatibilitätsindex
                if (vGeraet.KompatibilitaetsIndex > KompatibleGeraeteVersion.KompatibilitaetsIndex)
                {
                    // A higher compatibility index wins regardless of the lower-order fields.
                    kompatibel = true;
                }
                //Kompatibilitätsindex ist gleich
                else if (vGeraet.KompatibilitaetsIndex == KompatibleGeraeteVersion.KompatibilitaetsIndex)
                {
                    //Softwareindex
                    if (vGeraet.SoftwareversionsIndex > KompatibleGeraeteVersion.SoftwareversionsIndex)
                    {
                        kompatibel = true;
                    }
                    else if (vGeraet.SoftwareversionsIndex < KompatibleGeraeteVersion.SoftwareversionsIndex)
                    {
                        kompatibel = false;
                    }
                    else //Softwareversionsindex ist gleich
                    {
                        //Softwareindex der Testversion
                        if ((vGeraet.SoftwareindexTestversion >= KompatibleGeraeteVersion.SoftwareindexTestversion) || (vGeraet.SoftwareindexTestversion == 0))
                        {
                            // A device test index of 0 is accepted, as is any index at least the
                            // file's: with file test index 4, device values 0, 4 and 7 pass while
                            // 3 fails.
                            kompatibel = true;
                        }
                        else
                        {
                            kompatibel = false;
                        }
                    }
                }
                else //Kompatibilitätsindex ist kleiner
                {
                    kompatibel = false;
                }
            }
            else //Geräteindex ist nicht gleich
            {
                kompatibel = false;
            }

            return kompatibel;
        }

        #endregion

        #region public static Properties

        /// <summary>
        /// Liest die Versionsnummer der kompatiblen Geräte ein.
        /// </summary>
        public static RenveniaVersionsNummer KompatibleGeraeteVersion
        {
            get
            {
                RenveniaVersionsNummer vGeraeteVersion;
                try
                {
                    // Only FileNotFoundException and XmlException are caught below, so other
                    // errors from opening or parsing propagate to the caller.
                    using (XmlReader reader = XmlReader.Create(m_FileNameKompatibleVersion))
                    {
                        //Wechsel zum Startknoten
                        reader.MoveToContent();

                        //Nach dem Tag 'version' suchen
                        bool isVersionTag = reader.ReadToFollowing("version");
                        if (isVersionTag)
                        {
                            // The minimal version comes from the 'minimal' attribute of the first
                            // 'version' element after the root.
                            string sVersiontext = reader.GetAttribute("minimal");

                            vGeraeteVersion = new RenveniaVersionsNummer(sVersiontext);
                        }
                        else
                        {
                            Logger.Error("Tag 'version' wurde nicht gefunden");
                            // A missing tag, a missing file and malformed XML all fall back to a
                            // default-constructed version number after logging.
                            vGeraeteVersion = new RenveniaVersionsNummer();
                        }
                    }


                }
                catch (FileNotFoundException)
                {
                    Logger.Error("Datei mit Geräteversion wurde nicht gefunden");
                    vGeraeteVersion = new RenveniaVersionsNummer(); 
                }
                catch (XmlException)
                {
                    Logger.Error("Fehler beim Lesen der kompatiblen Version");
                    vGeraeteVersion = new RenveniaVersionsNummer();
                }

                return vGeraeteVersion;
            }
        }

        public static int KompatibleGeraeteGrundVersion
        {
            get
            {
                // This goes through the property, so each read reparses the file.
                RenveniaVersionsNummer vnr = KompatibleGeraeteVersion;
                return vnr.GeraeteIdNummer;
            }
        }
        #endregion

    }
}
