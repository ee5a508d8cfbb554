/*
 * Final start-up state. It starts the connection-monitoring and configuration-change services,
 * logs the device IP and module address, and returns null to end the start-up sequence.
 */
using System;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDienste;
using Renvenia.FenroLix;

namespace Renvenia.StartUp
{
    public class AbschlussState : IStartUpState
    {
        private String output_;
        public AbschlussState()
        {
            // Output is set only during PC simulation; otherwise it stays null.
            if (SystemProvider.Instance.PcSimulationAktiv)
            {
                output_ = "End";
            }
        }

        public String output { get { return output_; } private set { output_ = value; } }

        public IStartUpState operate()
        {
            RenveniaDiensteVerwaltung.Instance.DienstStarten(new RenveniaVerbindungsueberwachungDienst());
            RenveniaDiensteVerwaltung.Instance.DienstStarten(new RenveniaKonfigaenderungDienst());

            Renvenia.FenroLix.Logger.Info("IP des Geräts: " + Renvenia.RenveniaBasics.RenveniaDeviceModultabelle.IpAdresseDevice);
            Renvenia.FenroLix.Logger.Info("Moduladresse des Geräts: " + Renvenia.RenveniaBasics.RenveniaDeviceModultabelle.ModulAdresseLs600);
            Renvenia.FenroLix.Logger.Info("StartUp abgeschlossen");
            Renvenia.FenroLix.Logger.Trace("--------------------------------------------------");

            // Returning null means there is no following state.
            return null;
        }
    }
}
