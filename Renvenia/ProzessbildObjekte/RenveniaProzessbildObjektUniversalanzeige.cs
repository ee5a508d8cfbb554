/*
 * Shows one configured attribute of a signal as text. The attribute can be a channel name,
 * description, scaling limit, unit, alarm limit or alarm window width. Refresh updates visibility
 * and colours like the plain text object, then calls AttributeToText. AttributeToText reads the
 * signal's decimal-place setting and the chosen attribute through the shared data watcher. It
 * formats numeric attributes with that precision and the process picture's decimal separator. The
 * resulting time stamp drives the frozen state of the element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Resources;
using System.Text;
using System.Windows.Markup;

using Extern.KonfigSystemIO;
using Renvenia.Converter;
using Extern.Zugriffsfunktionen;
using Renvenia.RenveniaBasics;
using Renvenia.SoltaLor;
using Renvenia.RenveniaDatenbank;
using SystemIO = Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.ProzessbildObjekte
{
    public class RenveniaProzessbildObjektUniversalanzeige : RenveniaTextElement, IProzessbildObjekt
    {
        private RenveniaProzessbildObjekt m_ProzessbildObjektReferenz;
        private int m_ObjektNummer;

        /// <summary>
        /// All reads go through the one shared watcher instance; LeseId fills the given id/value
        /// pair in place.
        /// </summary>
        private static RenveniaDatenWaechterSingleton DatenWaechter
        {
            get { return RenveniaDatenWaechterSingleton.Instance; }
        }

        public RenveniaProzessbildObjektUniversalanzeige(RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr)
            : base()
        {
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            Visibility = System.Windows.Visibility.Collapsed;
            base.RenveniaRahmenArt = ProzessbildObjektReferenz.BorderStyle(ObjNr);
            base.RenveniaSchriftGroesse = ProzessbildObjektReferenz.SchriftGroesse(ObjNr);
            HorizontaleTextAusrichtung = ProzessbildObjektReferenz.HorizontaleAusrichtung(ObjNr);
            this.Fill = new SolidColorBrush(Colors.Transparent);
            TextColor = new SolidColorBrush(Colors.Transparent);

            // Unlike the text object, any universal display with vertical orientation is turned,
            // with width and height swapped.
            if (ProzessbildObjektReferenz.Orientierung(ObjNr) == SystemIO.TObjektTyp.OBJEKTTYP_VERTIKAL)
            {
                this.Orientierung = System.Windows.Controls.Orientation.Vertical;
                Height = ProzessbildObjektReferenz.Breite(ObjNr);
                Width = ProzessbildObjektReferenz.Hoehe(ObjNr);
            }
            else
            {
                Width = ProzessbildObjektReferenz.Breite(ObjNr);
                Height = ProzessbildObjektReferenz.Hoehe(ObjNr);
            }
            System.Windows.Controls.Canvas.SetTop(this, ProzessbildObjektReferenz.PositionY(ObjNr));
            System.Windows.Controls.Canvas.SetLeft(this, ProzessbildObjektReferenz.PositionX(ObjNr));
        }

        public void Refresh()
        {
            Visibility = m_ProzessbildObjektReferenz.Visible(m_ObjektNummer);

            if (m_ProzessbildObjektReferenz.ObjektTransparent(m_ObjektNummer))
            {
                Fill = new SolidColorBrush(Colors.Transparent);
            }
            else
            {
                Fill = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.HintergrundFarbe(m_ObjektNummer), null, null, null) as SolidColorBrush;
            }
            TextColor = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.Vordergrundfarbe(m_ObjektNummer), null, null, null) as SolidColorBrush;

            // An unsupported attribute makes AttributeToText throw, and the exception leaves
            // Refresh after visibility and colours are already set.
            RenveniaTimeComponentT<String> tcString = AttributeToText();
            Text = tcString.Inhalt;
            base.ElementEinfrieren(tcString.Veraltet);
        }

        private RenveniaTimeComponentT<String> AttributeToText()
        {
            // The result starts empty with a NO_INIT stamp.
            RenveniaTimeComponentT<String> result = new RenveniaTimeComponentT<string>("", new RenveniaZeitstempel(RenveniaZeitstempel.Status.NO_INIT));

            SystemIO.ShowKonfigApiAttribut Universalattribut = m_ProzessbildObjektReferenz.UniversalAttribut(m_ObjektNummer);
            RenveniaSelektor signalSelektor = m_ProzessbildObjektReferenz.SignalSelektorId(m_ObjektNummer);

            // The decimal-place setting is read for every attribute, text ones included, and is
            // used only in the numeric branch below.
            RenveniaIdWertPaar idWertPaarAnzahlNK = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorKommaformatAttribut(signalSelektor));
            DatenWaechter.LeseId(idWertPaarAnzahlNK);
            // The integer value is cast to TKomma and keeps the stamp of its own read.
            RenveniaTimeComponentT<SystemIO.TKomma> locAnzahlNK = new RenveniaTimeComponentT<SystemIO.TKomma>((SystemIO.TKomma)idWertPaarAnzahlNK.iWert, idWertPaarAnzahlNK.Stempel);

            RenveniaIdWertPaar idWertPaar = null;

            // Each supported attribute maps to one selector attribute id of the signal; any other
            // value throws NotSupportedException naming the object number.
            switch (Universalattribut)
            {
                case SystemIO.ShowKonfigApiAttribut.ANALOG_KANALBEZEICHNUNG:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorBezeichnerAttribut(signalSelektor));
                    break;
                case SystemIO.ShowKonfigApiAttribut.ANALOG_KANALBESCHREIBUNG:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorBeschreibungAttribut(signalSelektor));
                    break;
                case SystemIO.ShowKonfigApiAttribut.SKALIERUNG_ANFANG:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorAnzeigebereichAnfangAttribut(signalSelektor));
                    break;
                case SystemIO.ShowKonfigApiAttribut.SKALIERUNG_ENDE:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorAnzeigebereichEndeAttribut(signalSelektor));
                    break;
                case SystemIO.ShowKonfigApiAttribut.EINHEIT_TXT:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorEinheitAttribut(signalSelektor));
                    break;
                case SystemIO.ShowKonfigApiAttribut.ALARM1_GRENZWERT:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorAlarm1GrenzwertAttribut(signalSelektor));
                    break;
                case SystemIO.ShowKonfigApiAttribut.ALARM2_GRENZWERT:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorAlarm2GrenzwertAttribut(signalSelektor));
                    break;
                case SystemIO.ShowKonfigApiAttribut.ALARM1_FENSTER_BREITE:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorAlarm1HystereseAttribut(signalSelektor));
                    break;
                case SystemIO.ShowKonfigApiAttribut.ALARM2_FENSTER_BREITE:
                    idWertPaar = new RenveniaIdWertPaar(HandleSelektorAttribute.getSelektorAlarm2HystereseAttribut(signalSelektor));
                    break;
                default:
                    throw new NotSupportedException("Unbekanntes Attribut für die Universalanzeige (Objektnr. " + m_ObjektNummer+ ").");
            }

            if (null != idWertPaar)
            {
                DatenWaechter.LeseId(idWertPaar);
                String wertText = "";
                // Scaling limits, alarm limits and alarm window widths are numeric. They are
                // formatted from dWert with the decimal count read above and the process picture's
                // separator.
                if (SystemIO.ShowKonfigApiAttribut.SKALIERUNG_ANFANG == Universalattribut
                    || SystemIO.ShowKonfigApiAttribut.SKALIERUNG_ENDE == Universalattribut
                    || SystemIO.ShowKonfigApiAttribut.ALARM1_GRENZWERT == Universalattribut
                    || SystemIO.ShowKonfigApiAttribut.ALARM2_GRENZWERT == Universalattribut
                    || SystemIO.ShowKonfigApiAttribut.ALARM1_FENSTER_BREITE == Universalattribut
                    || SystemIO.ShowKonfigApiAttribut.ALARM2_FENSTER_BREITE == Universalattribut)
                {
                    wertText = (String) new Double2FormatedStringConverter()
                                { Nachkommastellen = (int)locAnzahlNK.Inhalt, DezimalTrennzeichen = HandleProzessbild.GetProzessbildDezimalTrennzeichen() }
                                    .Convert(idWertPaar.dWert, null, null, null);
                }
                else
                {
                    // Channel name, description and unit are shown as the plain text value.
                    wertText = idWertPaar.Wert;
                }
                // The stamp comes from the attribute read, so staleness of the decimal-place
                // setting does not affect the display.
                result = new RenveniaTimeComponentT<string>(wertText, idWertPaar.Stempel);
            }

            return result;
        }

        // Aus Darstellungsklasse IProzessbildObjekt
        public System.Windows.UIElement Graphics
        {
            get { return this; }
        }
    }
}
