/*
 * Compares the app version with the device version in a single step. If
 * RenveniaKompatibilitaetsindex accepts the pair it moves on to AbschlussState, otherwise to an
 * ErrorState that names the minimum device version.
 */
using System;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;
using Extern.Zugriffsfunktionen;

namespace Renvenia.StartUp
{
    public class VersionsCheckState : IStartUpState
    {
        private String m_output;

        /// <summary>
        /// As in the other start-up states, the status text is set only in PC simulation.
        /// </summary>
        public VersionsCheckState()
        {
            if (SystemProvider.Instance.PcSimulationAktiv)
            {
                output = "Check version...";
            }
        }

        public String output
        {
            get { return m_output; }
            private set { m_output = value; }
        }

        #region IStartUpState Members

        /// <summary>
        /// Never returns this, so each instance runs exactly once.
        /// </summary>
        public IStartUpState operate()
        {
            if (PruefeSoftwarekompatibilitaet())
            {
                Logger.Info("Softwareversionen sind kompatibel");
                return new AbschlussState();
            }
            else
            {
                Logger.Error("Softwareversionen sind nicht kompatibel!");
                return new ErrorState(getSoftwarekonfliktText());
            }
        }

        private static bool PruefeSoftwarekompatibilitaet()
        {
            RenveniaVersionsNummer deviceVersion = Zugriffsfunktionen.SoftwareversionDevice;
            RenveniaVersionsNummer SWOnlineVersion = SystemProvider.Instance.SoftwareVersionOnlineVisualisierung;

            Logger.Info("Softwareversion Gerät: " + deviceVersion.FullVersionString);
            Logger.Info("Softwareversion OnlineVisualisierung: " + SWOnlineVersion.FullVersionString);

            // Both versions are logged before the check, so the log shows them whichever way it
            // goes.
            return RenveniaKompatibilitaetsindex.IsKompatibel(SWOnlineVersion, deviceVersion);
        }

        private static String getSoftwarekonfliktText()
        {
            RenveniaVersionsNummer minDeviceVersion = RenveniaKompatibilitaetsindex.KompatibleGeraeteVersion;

            String SWkonflikt_Text;
            SWkonflikt_Text  = "Version conflict\n";
            SWkonflikt_Text += "Version of the application does not fit the device. ";
            // The minimum version is concatenated through its ToString.
            SWkonflikt_Text += "You need at least device version " + minDeviceVersion + ".";

            return SWkonflikt_Text;
        }

        #endregion
    }
}
