using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;
using Renvenia.RenveniaBasics;

namespace Renvenia.RenveniaDienste
{
    /// <summary>
    /// Hält den Zeitpunkt der letzten Benutzeraktivität (Anmeldung, Klick, Tastendruck) in der Datei
    /// LastUserActivity.dat fest. Die Anmeldung liest ihn und verlangt innerhalb der Passwort-Zeitspanne
    /// keine neue Anmeldung.
    /// </summary>
    public class RenveniaBenutzeraktivitaetenDienst : RenveniaDienst
    {
        private const string DateiLetzteBenutzeraktivitaet = "LastUserActivity.dat";

        public override void Starten()
        {
            // Stored once at start, so a timestamp exists even before the first click or key
            // press.
            AktivitaetSpeichern();

            UIElement rootVisual = Application.Current.RootVisual;
            if (rootVisual != null)
            {
                // The final true also delivers events that controls already handled, so clicks on
                // buttons and keys in text boxes count as activity.
                rootVisual.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler((sender, e) => AktivitaetSpeichern()), true);
                rootVisual.AddHandler(UIElement.KeyDownEvent, new KeyEventHandler((sender, e) => AktivitaetSpeichern()), true);
            }
        }

        /// <summary>
        /// Overwrites the file on each call with the current time as DataContractSerializer XML;
        /// only the latest activity is kept.
        /// </summary>
        private static void AktivitaetSpeichern()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new DataContractSerializer(typeof(DateTime)).WriteObject(stream, DateTime.Now);
                FileSystemHandler.Instance.writeFile(DateiLetzteBenutzeraktivitaet, stream);
            }
        }
    }
}
