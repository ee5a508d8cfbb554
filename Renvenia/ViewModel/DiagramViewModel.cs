/*
 * Presents one recorder diagram picture as bindable properties. It owns three models registered
 * with the base class's communication: a DiagramModel for the screen content, a GroupDataModel for
 * per-channel configuration and live values, and an AlarmFarbenModel for alarm colours. Model
 * property changes arrive in ModelPropertyChangedRoutedEvent, which turns them into OnChanged
 * notifications for the derived properties that depend on them. In live mode each received screen
 * content arms a one-shot DispatcherTimer, so the next fetch starts about two seconds after the
 * previous one began. In history mode the group and alarm models are detached and the selected
 * line drives the shown values. Up to six analog channels are packed into six display slots
 * through lookup tables keyed by the number of active channels, and a linked list of time marks
 * spaced 60 rows apart feeds ten grid lines with timestamps.
 */
#region using directives

using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;

using System.Windows.Resources;
using System.Windows.Threading;

using Renvenia.RenveniaBasics;
using Renvenia.Converter;

using Renvenia.FenroLix;
using Renvenia.Model;
using Renvenia.Historie;

#endregion

namespace Renvenia.ViewModel
{
    public class DiagramViewModel : ViewModelBase
    {
        #region Konstruktor
        /// <summary>
        /// Field initializers run before this body, so BildIndex is still 0 here and both models
        /// are built for picture 0. No DiagramModel is created in the constructor. It stays null
        /// until BildIndex is set or history mode is left, which is why many members below check
        /// DiagramModel for null before using it.
        /// </summary>
        public DiagramViewModel() : base()
        {
            // Die aktuellen Daten beim ersten Start vorbelegen
            m_StartpunktAbruf = DateTime.Now;
            // The start time must be set before any content arrives, because the first content
            // message measures its fetch duration against m_StartpunktAbruf.
            m_GroupDataModel = new GroupDataModel( RenveniaDeviceModultabelle.ModulAdresseLs600, BildIndex );
            this.AddModelToKommunikation( m_GroupDataModel );

            m_ModelAlarmFarben = new AlarmFarbenModel( RenveniaDeviceModultabelle.ModulAdresseLs600 );
            this.AddModelToKommunikation( m_ModelAlarmFarben );
        }
        #endregion

        #region EventHandler
        //Hilfsfunktion die vom Basisviewmodel aufgerufen wird. Erlaubt übergreifende Prüfungsmöglichkeit und die Weitergabe an einen anderen Raum bzw. Thread
        protected override void ModelPropertyChangedRoutedEvent ( object sender, PropertyChangedEventArgs e ) {
            // Only the names listed below trigger notifications; any other model property change
            // is ignored by this view model.
            switch( e.PropertyName ) {
                // New screen content means new curve data. Both track grids are rebuilt from
                // scratch by their getters, and the grid-line marks are realigned to the shifted
                // rows.
                case "AktuellerBildschirminhalt":
                    OnChanged( "AnalogSpuren" );
                    OnChanged( "BinaerSpuren" );
                    ZeitrasterlinienChanged();

                    // In live mode the arrival of content is what paces the next fetch, so no
                    // timer runs while a fetch is still pending.
                    if ( !this.HistorieAktiv ) {
                        // nach dem Empfang des aktuellen Bildschirminhalts von der Gruppe einen neuen Aufruf starten
                        // um immer im Aufrufintervall zu verbleiben
                        // DiagramModel empfängt permanent aktuelle CAN-Daten innerhalb von AktuellerBildschirminhalt

                        // zunächst die bisherige Dauer der Aktualisierung berechnen
                        TimeSpan duration = DateTime.Now - this.m_StartpunktAbruf;
                        // Example: with a 2 s interval and a fetch that took 0.7 s, the next fetch
                        // waits 1.3 s. If the fetch took 2.5 s the difference is -0.5 s and is
                        // raised to m_MinimalePause, which is zero, so the tick fires as soon as
                        // the dispatcher gets to it.
                        TimeSpan zeitBisAufruf = this.m_RefreshInterval - duration;
                        if ( zeitBisAufruf < m_MinimalePause ) {
                            zeitBisAufruf = m_MinimalePause;
                        }

                        // wenn der alte Bildschirminhalt gerade empfangen wurde, dann einen neuen Abruf starten
                        if ( this.m_RefreshTimer == null ) {
                            this.m_RefreshTimer = new DispatcherTimer();
                            this.m_RefreshTimer.Tick += new EventHandler( dTimer_Tick );
                        }
                        // Stopping before setting Interval and starting again restarts the
                        // countdown from now. A second content message before the tick therefore
                        // replaces the pending tick rather than adding another.
                        this.m_RefreshTimer.Stop();
                        this.m_RefreshTimer.Interval = zeitBisAufruf;
                        this.m_RefreshTimer.Start();
                    }
                    else {
                        // In history mode nothing is scheduled. The labels that depend on the
                        // selected row are refreshed, then RelocateSelectedLine moves the
                        // selection to a timestamp requested through HistoryDateTimeExecuted, now
                        // that the searched content has arrived.
                        OnChanged( "TimeLineDatumUhrzeit" );
                        OnChanged( "GruppenBetriebsartEnum" );
                        OnChanged( "GruppenStatus" );
                        RelocateSelectedLine();
                    }
                    break;

                case "DiagrammBildText": // Daten des Diagramms können sich ändern durch das Nachladen der Konfiguration via IP
                case "GruppenBezeichnung":
                    // TitelZeilenText combines the picture text and the group designation, so a
                    // change to either one re-raises the whole title.
                    OnChanged( "TitelZeilenText" );
                    break;

                case "GruppenBetriebsart":
                case "NormalbetriebText":
                case "ZeitbetriebText":
                case "EreignisbetriebText":
                case "GruppenSpeicherrateNormalbetrieb":
                case "GruppenSpeicherrateZeitbetrieb":
                case "GruppenSpeicherrateEreignisbetrieb":
                    // GruppenStatus is built from the mode together with the mode texts and
                    // storage rates, so any of these inputs requires both the enum and the status
                    // text to be re-read.
                    OnChanged( "GruppenBetriebsartEnum" );
                    OnChanged( "GruppenStatus" );
                    break;

                // Analogspurenanfänge und anzahl ändern
                // zusätzliche Views, die angezeigt werden müssen
                case "Analogwert1":
                case "Analogwert2":
                case "Analogwert3":
                case "Analogwert4":
                case "Analogwert5":
                case "Analogwert6":
                    // A change to an analog value can also switch a channel on or off, which
                    // changes anzahlAktiverAnalogspuren. That count selects the row in every
                    // lookup table, so all slot visibilities, grid lengths and per-slot contents
                    // are re-raised, not just the slot of the changed channel.
                    OnChanged( "AnalogAnzeige1Visible" );
                    OnChanged( "AnalogAnzeige2Visible" );
                    OnChanged( "AnalogAnzeige3Visible" );
                    OnChanged( "AnalogAnzeige4Visible" );
                    OnChanged( "AnalogAnzeige5Visible" );
                    OnChanged( "AnalogAnzeige6Visible" );

                    OnChanged( "Column1GridLength" );
                    OnChanged( "Column2GridLength" );
                    OnChanged( "Column3GridLength" );

                    OnChanged( "Row1GridLength" );
                    OnChanged( "Row2GridLength" );
                    OnChanged( "Row3GridLength" );
                    OnChanged( "Row4GridLength" );
                    OnChanged( "Row5GridLength" );
                    OnChanged( "Row6GridLength" );

                    // Inhalte ändern

                    OnChanged( "AnalogAnzeige1Wert" );
                    OnChanged( "AnalogAnzeige2Wert" );
                    OnChanged( "AnalogAnzeige3Wert" );
                    OnChanged( "AnalogAnzeige4Wert" );
                    OnChanged( "AnalogAnzeige5Wert" );
                    OnChanged( "AnalogAnzeige6Wert" );

                    OnChanged( "AnalogAnzeige1DescriptorZeichen" );
                    OnChanged( "AnalogAnzeige2DescriptorZeichen" );
                    OnChanged( "AnalogAnzeige3DescriptorZeichen" );
                    OnChanged( "AnalogAnzeige4DescriptorZeichen" );
                    OnChanged( "AnalogAnzeige5DescriptorZeichen" );
                    OnChanged( "AnalogAnzeige6DescriptorZeichen" );

                    OnChanged( "AnalogAnzeige1DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige2DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige3DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige4DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige5DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige6DescriptorFarbe" );

                    OnChanged( "AnalogAnzeige1Einheit" );
                    OnChanged( "AnalogAnzeige2Einheit" );
                    OnChanged( "AnalogAnzeige3Einheit" );
                    OnChanged( "AnalogAnzeige4Einheit" );
                    OnChanged( "AnalogAnzeige5Einheit" );
                    OnChanged( "AnalogAnzeige6Einheit" );

                    OnChanged( "AnalogAnzeige1Bezeichner" );
                    OnChanged( "AnalogAnzeige2Bezeichner" );
                    OnChanged( "AnalogAnzeige3Bezeichner" );
                    OnChanged( "AnalogAnzeige4Bezeichner" );
                    OnChanged( "AnalogAnzeige5Bezeichner" );
                    OnChanged( "AnalogAnzeige6Bezeichner" );

                    OnChanged( "AnalogWert1Prozent" );
                    OnChanged( "AnalogWert2Prozent" );
                    OnChanged( "AnalogWert3Prozent" );
                    OnChanged( "AnalogWert4Prozent" );
                    OnChanged( "AnalogWert5Prozent" );
                    OnChanged( "AnalogWert6Prozent" );

                    // Re-raising DiagramModel lets bindings that go through the model object
                    // itself re-read their values too.
                    OnChanged( "DiagramModel" );

                    break;

                case "AnzeigebereichAnfangAnalogwert1":
                case "AnzeigebereichEndeAnalogwert1":
                    // The percentage depends on the display range start and end of the channel, so
                    // a change to either bound re-raises the percentage property with the same
                    // number.
                    OnChanged( "AnalogWert1Prozent" );
                    break;

                case "AnzeigebereichAnfangAnalogwert2":
                case "AnzeigebereichEndeAnalogwert2":
                    OnChanged( "AnalogWert2Prozent" );
                    break;

                case "AnzeigebereichAnfangAnalogwert3":
                case "AnzeigebereichEndeAnalogwert3":
                    OnChanged( "AnalogWert3Prozent" );
                    break;

                case "AnzeigebereichAnfangAnalogwert4":
                case "AnzeigebereichEndeAnalogwert4":
                    OnChanged( "AnalogWert4Prozent" );
                    break;

                case "AnzeigebereichAnfangAnalogwert5":
                case "AnzeigebereichEndeAnalogwert5":
                    OnChanged( "AnalogWert5Prozent" );
                    break;

                case "AnzeigebereichAnfangAnalogwert6":
                case "AnzeigebereichEndeAnalogwert6":
                    OnChanged( "AnalogWert6Prozent" );
                    break;

                case "FarbeAnalogwert1":
                case "FarbeAnalogwert2":
                case "FarbeAnalogwert3":
                case "FarbeAnalogwert4":
                case "FarbeAnalogwert5":
                case "FarbeAnalogwert6":
                    // The slot a channel lands in depends on which channels are active, so a
                    // colour change on any channel re-raises the descriptor colours and the arrow
                    // colours of all six slots. The arrow colour falls back to the descriptor
                    // colour when no alarm is active.
                    OnChanged( "AnalogAnzeige1DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige2DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige3DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige4DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige5DescriptorFarbe" );
                    OnChanged( "AnalogAnzeige6DescriptorFarbe" );
                    OnChanged( "PfeilDescriptorFarbeAlarm1" );
                    OnChanged( "PfeilDescriptorFarbeAlarm2" );
                    OnChanged( "PfeilDescriptorFarbeAlarm3" );
                    OnChanged( "PfeilDescriptorFarbeAlarm4" );
                    OnChanged( "PfeilDescriptorFarbeAlarm5" );
                    OnChanged( "PfeilDescriptorFarbeAlarm6" );
                    break;

                case "KommaformatAnalogwert1":
                case "KommaformatAnalogwert2":
                case "KommaformatAnalogwert3":
                case "KommaformatAnalogwert4":
                case "KommaformatAnalogwert5":
                case "KommaformatAnalogwert6":
                case "DezimalTrennzeichen":
                     // The number of decimal places and the decimal separator both feed the
                     // formatter in getAnalogAnzeigeWert. A per-channel format change or a global
                     // separator change therefore re-formats all six slot values.
                     OnChanged( "AnalogAnzeige1Wert" );
                     OnChanged( "AnalogAnzeige2Wert" );
                     OnChanged( "AnalogAnzeige3Wert" );
                     OnChanged( "AnalogAnzeige4Wert" );
                     OnChanged( "AnalogAnzeige5Wert" );
                     OnChanged( "AnalogAnzeige6Wert" );
                     break;

                case "BezeichnerAnalogwert1":
                case "BeschreibungAnalogwert1":
                     // The slot label is the designator or the description, depending on the
                     // long-text bit, so a change to either string for the channel re-raises the
                     // label.
                     OnChanged( "AnalogAnzeige1Bezeichner" );
                     break;

                case "BezeichnerAnalogwert2":
                case "BeschreibungAnalogwert2":
                     OnChanged( "AnalogAnzeige2Bezeichner" );
                     break;

                case "BezeichnerAnalogwert3":
                case "BeschreibungAnalogwert3":
                     OnChanged( "AnalogAnzeige3Bezeichner" );
                     break;

                case "BezeichnerAnalogwert4":
                case "BeschreibungAnalogwert4":
                     OnChanged( "AnalogAnzeige4Bezeichner" );
                     break;

                case "BezeichnerAnalogwert5":
                case "BeschreibungAnalogwert5":
                     OnChanged( "AnalogAnzeige5Bezeichner" );
                     break;

                case "BezeichnerAnalogwert6":
                case "BeschreibungAnalogwert6":
                     OnChanged( "AnalogAnzeige6Bezeichner" );
                     break;

                case "EinheitAnalogwert1":
                     OnChanged( "AnalogAnzeige1Einheit" );
                     break;

                case "EinheitAnalogwert2":
                     OnChanged( "AnalogAnzeige2Einheit" );
                     break;

                case "EinheitAnalogwert3":
                     OnChanged( "AnalogAnzeige3Einheit" );
                     break;

                case "EinheitAnalogwert4":
                     OnChanged( "AnalogAnzeige4Einheit" );
                     break;

                case "EinheitAnalogwert5":
                     OnChanged( "AnalogAnzeige5Einheit" );
                     break;

                case "EinheitAnalogwert6":
                     OnChanged( "AnalogAnzeige6Einheit" );
                     break;

                case "Alarm1ProzesswertAnalogwert1":
                case "Alarm2ProzesswertAnalogwert1":
                case "Alarm1ArtAnalogwert1":
                case "Alarm2ArtAnalogwert1":
                     // The alarm-state flags and alarm kinds both decide whether an alarm colour
                     // replaces the default, so each change re-raises the value brush and the
                     // arrow brush with the same number.
                     OnChanged( "AnalogwertFarbeAlarm1" );
                     OnChanged( "PfeilDescriptorFarbeAlarm1" );
                     break;

                case "Alarm1ProzesswertAnalogwert2":
                case "Alarm2ProzesswertAnalogwert2":
                case "Alarm1ArtAnalogwert2":
                case "Alarm2ArtAnalogwert2":
                     OnChanged( "AnalogwertFarbeAlarm2" );
                     OnChanged( "PfeilDescriptorFarbeAlarm2" );
                     break;

                case "Alarm1ProzesswertAnalogwert3":
                case "Alarm2ProzesswertAnalogwert3":
                case "Alarm1ArtAnalogwert3":
                case "Alarm2ArtAnalogwert3":
                     OnChanged( "AnalogwertFarbeAlarm3" );
                     OnChanged( "PfeilDescriptorFarbeAlarm3" );
                     break;

                case "Alarm1ProzesswertAnalogwert4":
                case "Alarm2ProzesswertAnalogwert4":
                case "Alarm1ArtAnalogwert4":
                case "Alarm2ArtAnalogwert4":
                     OnChanged( "AnalogwertFarbeAlarm4" );
                     OnChanged( "PfeilDescriptorFarbeAlarm4" );
                     break;

                case "Alarm1ProzesswertAnalogwert5":
                case "Alarm2ProzesswertAnalogwert5":
                case "Alarm1ArtAnalogwert5":
                case "Alarm2ArtAnalogwert5":
                     OnChanged( "AnalogwertFarbeAlarm5" );
                     OnChanged( "PfeilDescriptorFarbeAlarm5" );
                     break;

                case "Alarm1ProzesswertAnalogwert6":
                case "Alarm2ProzesswertAnalogwert6":
                case "Alarm1ArtAnalogwert6":
                case "Alarm2ArtAnalogwert6":
                     OnChanged( "AnalogwertFarbeAlarm6" );
                     OnChanged( "PfeilDescriptorFarbeAlarm6" );
                     break;

                case "LangtextAnzeigen":
                     // LangtextAnzeigen holds the bit that switches all labels between designators
                     // and descriptions, so every slot label is re-raised.
                     OnChanged( "AnalogAnzeige1Bezeichner" );
                     OnChanged( "AnalogAnzeige2Bezeichner" );
                     OnChanged( "AnalogAnzeige3Bezeichner" );
                     OnChanged( "AnalogAnzeige4Bezeichner" );
                     OnChanged( "AnalogAnzeige5Bezeichner" );
                     OnChanged( "AnalogAnzeige6Bezeichner" );
                     break;
            }
        }

        /// <summary>
        /// The timer works as a one-shot: it stops itself on the first tick and is only restarted
        /// when the next content message arrives. If history mode was switched on while it was
        /// pending, the tick does nothing. The start time is taken just before the page-up call,
        /// which is how this class starts the next fetch in live mode, so the duration computed on
        /// the next content message covers this fetch.
        /// </summary>
        void dTimer_Tick( object sender, EventArgs e ) {
            DispatcherTimer myTimer = (DispatcherTimer) sender;
            myTimer.Stop();

            if ( !this.HistorieAktiv ) {
                this.m_StartpunktAbruf = DateTime.Now;
                this.HistoryHochExecuted(null);
            }
        }

        #endregion

        #region Attribute und Properties
        // Zeitpunkt, zu dem der letzte Abruf gestartet wurde
        private DateTime m_StartpunktAbruf;
        /// <summary>
        /// Null until the first content message in live mode. After that the same instance is
        /// stopped and restarted for every fetch.
        /// </summary>
        private DispatcherTimer m_RefreshTimer;

        // Frequenz, mit der aktuelle Werte angefordert werden
        private readonly TimeSpan m_RefreshInterval = new TimeSpan( 0, 0, 0, 2, 0 );

        // Minimale Pause, in der an die Gruppe kein neuer Werteanforderung gestellt wird
        private readonly TimeSpan m_MinimalePause = new TimeSpan( 0, 0, 0, 0, 0 );

        /// <summary>
        /// The declared order is relied on: MarginSelectedLine casts the value to int and indexes a
        /// two-element array, where vertikal (0) selects a top margin and horizontal (1) a right
        /// margin.
        /// </summary>
        public enum Diagrammausrichtung {
            vertikal,
            horizontal
        }

        // Ausrichtung des gesamten Diagramms
        private Diagrammausrichtung m_DiagrammAusrichtung = Diagrammausrichtung.vertikal;

        /// <summary>
        /// The setter has no equality check, so assigning the same value still redraws the tracks.
        /// Orientation changes the binary contact sizes, the point orientation of the curves and
        /// the side from which grid-line margins are measured.
        /// </summary>
        public Diagrammausrichtung Ausrichtung {
            get { return m_DiagrammAusrichtung; }
            set {
                m_DiagrammAusrichtung = value;
                OnChanged( "BinaerKontaktHoehe" );
                OnChanged( "BinaerKontaktBreite" );
                OnChanged( "AnalogSpuren" );
                OnChanged( "BinaerSpuren" );
                ZeitrasterlinienChanged();
            }
        }

        /// <summary>
        /// One grid mark pairs a row index in the current screen content (position) with that row's
        /// timestamp (zeit). The position is used directly as a margin offset, one unit per row.
        /// The timestamp is what lets rasterAuffrischen find the same instant again after the
        /// content has scrolled.
        /// </summary>
        private class ZeitMarke {
            public void clear () {
                this.position = 0;
                this.zeit = null;
            }

            public int position = 0;
            public RenveniaDeviceDatumUhrzeit zeit = null;

            /// <summary>
            /// The line is offset from the right edge in a horizontal diagram and from the top edge
            /// otherwise. Example: position 120 gives Thickness(0,0,120,0) horizontally and
            /// Thickness(0,120,0,0) vertically.
            /// </summary>
            public Thickness getThickness ( Diagrammausrichtung ausrichtung ) {
                if ( ausrichtung == Diagrammausrichtung.horizontal ) {
                    return new Thickness( 0, 0, this.position, 0 );
                }
                else {
                    return new Thickness( 0, this.position, 0, 0 );
                }
            }

            /// <summary>
            /// Horizontally the label is placed 46 units less far from the right edge than its
            /// line, for example position 120 gives a right margin of 74. Vertically it uses the
            /// same top margin as the line.
            /// </summary>
            public Thickness getZeitstempelThickness ( Diagrammausrichtung ausrichtung ) {
                if ( ausrichtung == Diagrammausrichtung.horizontal ) {
                    return new Thickness( 0, 0, this.position + -46, 0 );
                }
                else {
                    return new Thickness( 0, this.position, 0, 0 );
                }
            }

            /// <summary>
            /// An empty string covers the placeholder mark that getZeitmarke returns for indexes
            /// beyond the list, so unused labels show nothing.
            /// </summary>
            public string getTimestamp () {
                if ( this.zeit != null ) {
                    return this.zeit.TimeString;
                }
                else {
                    return "";
                }
            }

            public override string ToString () {
                return "[" + this.position + "] " + this.zeit;
            }
        }

        /// <summary>
        /// The list is built in ascending position order by rasterInitialisieren and extended at
        /// the front with smaller positions by rasterAuffrischen. It is cleared whenever history
        /// mode is left, and on every refresh while history mode is active.
        /// </summary>
        private LinkedList<ZeitMarke> m_ZeitmarkenList = new LinkedList<ZeitMarke>();

        // Beschreibt welche von den 6 Analogzeilen angezeigt werden sollen in Abhängigkeit der Anzahl der aktiven Analogspuren.
        // Dieses Array ist unabhängig von der Ausrichtung eines Diagramms.
        // Zeilen sind die Anzahl der aktiven Analogspuren
        // Spalten sind die Analoganzeigezeilen
        private bool[,] m_AktiveAnalogAnzeige = {
            { false , false , false , false , false , false },  // keine aktive Spur
            {  true , false , false , false , false , false },  // eine aktive Spur
            {  true ,  true , false , false , false , false },  // zwei aktive Spuren
            {  true ,  true ,  true , false , false , false },  // drei aktive Spuren
            {  true ,  true , false ,  true ,  true , false },  // vier aktive Spuren
            {  true ,  true ,  true ,  true ,  true ,  true },  // fuenf aktive Spuren
            {  true ,  true ,  true ,  true ,  true ,  true }   // sechs aktive Spuren
        };
        /// <summary>
        /// Same row indexing as m_AktiveAnalogAnzeige, but for the three layout columns. A true
        /// entry becomes a star-sized column and false collapses it to zero width. Example: four
        /// active channels use columns 1 and 2 only.
        /// </summary>
        private bool[,] m_SpalteMitInhalt = {
            { false , false , false },  // keine aktive Spur
            {  true , false , false },  // eine aktive Spur
            {  true ,  true , false },  // zwei aktive Spuren
            {  true ,  true ,  true },  // drei aktive Spuren
            {  true ,  true , false },  // vier aktive Spuren
            {  true ,  true ,  true },  // fuenf aktive Spuren
            {  true ,  true ,  true }   // sechs aktive Spuren
        };
        /// <summary>
        /// Row indexing is by active channel count, with six layout rows. Example: four active
        /// channels give star height to rows 1, 2, 4 and 5, while rows 3 and 6 collapse to zero
        /// height.
        /// </summary>
        private bool[,] m_ZeileMitInhalt = {
            { false , false , false , false , false , false },  // keine aktive Spur
            {  true , false , false , false , false , false },  // eine aktive Spur
            {  true ,  true , false , false , false , false },  // zwei aktive Spuren
            {  true ,  true ,  true , false , false , false },  // drei aktive Spuren
            {  true ,  true , false ,  true ,  true , false },  // vier aktive Spuren
            {  true ,  true ,  true ,  true ,  true , false },  // fuenf aktive Spuren
            {  true ,  true ,  true ,  true ,  true ,  true }   // sechs aktive Spuren
        };

        /// <summary>
        /// The row is the number of active channels and the column is the display slot. Each value
        /// is the ordinal of the active channel shown in that slot, and -1 means the slot stays
        /// empty. Example: with channels 2, 3, 5 and 6 active the row is {0,1,-1,2,3,-1}, so slot 4
        /// (index 3) shows ordinal 2, the third active channel, which is channel 5. An entry of -1
        /// never matches the running ordinal in the slot getters, so they return their default.
        /// </summary>
        private int[,] m_AnalogIndexMap = {
            { -1 , -1 , -1 , -1 , -1 , -1 },
            {  0 , -1 , -1 , -1 , -1 , -1 },
            {  0 ,  1 , -1 , -1 , -1 , -1 },
            {  0 ,  1 ,  2 , -1 , -1 , -1 },
            {  0 ,  1 , -1 ,  2 ,  3 , -1 },
            {  0 ,  1 ,  2 ,  3 ,  4 , -1 },    // Wertindex 0 belegt Anzeigeindex 0, Wertindex 1 belegt Anzeigeindex 1, dummer Datensatz
            {  0 ,  1 ,  2 ,  3 ,  4 ,  5 }
        };

        // Das aktuelle Bild, das von der Gruppe für das Diagramm angefordert wird
        private DiagramModel m_DiagramModel;
        /// <summary>
        /// The setter is private. The instance is replaced only by BildIndex and by leaving history
        /// mode, and both remove the old instance from communication first.
        /// </summary>
        public DiagramModel DiagramModel {
            get { return this.m_DiagramModel; }
            private set { this.m_DiagramModel = value; }
        }

        // Das Gruppenattributmodul, welches für das Diagrammmodul arbeitet. Wird benötigt für zusätzliche Informationen wie
        // Spuranzahl, Analogbezeichner, Farben, Wertebereiche, Einheiten, Kommaformat
        private GroupDataModel m_GroupDataModel;
        /// <summary>
        /// Replaced together with DiagramModel whenever BildIndex is set. HistorieAktiv detaches
        /// and re-attaches this instance without recreating it.
        /// </summary>
        public GroupDataModel GroupDataModel {
            get { return this.m_GroupDataModel; }
            private set { this.m_GroupDataModel = value; }
        }

        // Das Alarmfarbenmodul, welches für das Diagrammmodul arbeitet. Wird benötigt, um bei Alarm die Analogwertschrift umzufärben.
        private AlarmFarbenModel m_ModelAlarmFarben;
        /// <summary>
        /// Created once in the constructor and never replaced. Only HistorieAktiv removes it from
        /// communication and adds it back.
        /// </summary>
        public AlarmFarbenModel ModelAlarmFarben {
            get { return this.m_ModelAlarmFarben; }
        }

        private int m_BildIndex = 0;
        public int BildIndex {
            get { return this.m_BildIndex; }
            // The setter has no equality check: every assignment builds fresh DiagramModel and
            // GroupDataModel instances for the picture and re-registers them. Removing the old
            // instances first keeps stale models from receiving updates. AllChanged then re-raises
            // the layout and tracks, because every value may belong to a different group now.
            set {
                this.m_BildIndex = value;
                // alte Referenz aus Kommunikationsbeziehungen entfernen
                if ( DiagramModel != null ) {
                    removeModelFromKommunikation( DiagramModel );
                }
                DiagramModel = new DiagramModel( RenveniaDeviceModultabelle.ModulAdresseLs600, BildIndex );
                AddModelToKommunikation( DiagramModel );
                if ( GroupDataModel != null ) {
                    removeModelFromKommunikation( GroupDataModel );
                }
                GroupDataModel = new GroupDataModel( RenveniaDeviceModultabelle.ModulAdresseLs600, BildIndex );
                AddModelToKommunikation( GroupDataModel );

                this.AllChanged(); // alle Spuren und Texte neu auslösen
            }
        }

        private bool m_HistorieAktiv = false;
        /// <summary>
        /// The setter acts only on a real change. Entering history mode detaches the group and
        /// alarm models, so their values stay as last received, while DiagramModel stays attached
        /// for paging. Leaving history mode re-attaches both and starts a fresh DiagramModel for
        /// live data.
        /// </summary>
        public bool HistorieAktiv {
            get { return this.m_HistorieAktiv; }
            set {
                if ( this.m_HistorieAktiv != value ) {
                    this.m_HistorieAktiv = value;
                    if ( this.m_HistorieAktiv == true ) {
                        ViewModelBase.removeModelFromKommunikation( this.m_GroupDataModel );
                        ViewModelBase.removeModelFromKommunikation( this.m_ModelAlarmFarben );
                    }
                    else {
                        this.AddModelToKommunikation( this.m_GroupDataModel );
                        this.AddModelToKommunikation( this.m_ModelAlarmFarben );

                        // The visible row count is carried over from the old diagram model so the
                        // new one fills the same area. When no model existed yet, it starts at 0.
                        int tempLetzteSichtbareZeile = 0;
                        if ( DiagramModel != null ) {
                            tempLetzteSichtbareZeile = DiagramModel.LetzteSichtbareZeile;
                            removeModelFromKommunikation( DiagramModel );
                        }

                        this.DiagramModel = new DiagramModel( RenveniaDeviceModultabelle.ModulAdresseLs600, BildIndex );
                        DiagramModel.LetzteSichtbareZeile = tempLetzteSichtbareZeile;

                        this.AddModelToKommunikation( this.DiagramModel );
                        /* Die Liste der Zeitmarken sollte geloescht werden, 
                         * da nach dem Wechsel zwischen Live- und Historieanzeige ungueltige Zeiten im Raster 
                         * zurueckbleiben, wenn der Zeitbereich leer bleibt */

                        this.m_ZeitmarkenList.Clear();

                        AllChanged();
                    }
                    // These notifications are raised on both transitions, because the zoom
                    // display, the operating mode and the status come from different sources in
                    // each mode.
                    OnChanged( "HistorieAktiv" );
                    OnChanged( "ZoomFaktor" );
                    OnChanged( "GruppenBetriebsartEnum" );
                    OnChanged( "GruppenStatus" );
                }
            }
        }

        /// <summary>
        /// command to set the scroll offset when scrolling up
        /// </summary>
        public ICommand CommandHistoryControl {
            // Each read returns a new command object bound to this view model, so no command state
            // is shared between bindings.
            get {
                return new HistoryControlCommand( this );
            }
        }

        /// <summary>
        /// Width of the value axis in which the analog points are scaled. It starts at 0 until the
        /// view sets AnalogSpurBreiteWertAchse.
        /// </summary>
        private double m_AnalogGridBreite = 0;
        #endregion

        #region Functions
        /// <summary>
        /// The mark list is refreshed before the notifications are raised, because the thirty grid
        /// properties read the list in their getters and must see the new positions.
        /// </summary>
        private void ZeitrasterlinienChanged() {
            this.rasterAuffrischen();

            OnChanged( "ZeitrasterLinie1" );
            OnChanged( "ZeitrasterLinie2" );
            OnChanged( "ZeitrasterLinie3" );
            OnChanged( "ZeitrasterLinie4" );
            OnChanged( "ZeitrasterLinie5" );
            OnChanged( "ZeitrasterLinie6" );
            OnChanged( "ZeitrasterLinie7" );
            OnChanged( "ZeitrasterLinie8" );
            OnChanged( "ZeitrasterLinie9" );
            OnChanged( "ZeitrasterLinie10" );

            OnChanged( "ZeitstempelRasterlinie1" );
            OnChanged( "ZeitstempelRasterlinie2" );
            OnChanged( "ZeitstempelRasterlinie3" );
            OnChanged( "ZeitstempelRasterlinie4" );
            OnChanged( "ZeitstempelRasterlinie5" );
            OnChanged( "ZeitstempelRasterlinie6" );
            OnChanged( "ZeitstempelRasterlinie7" );
            OnChanged( "ZeitstempelRasterlinie8" );
            OnChanged( "ZeitstempelRasterlinie9" );
            OnChanged( "ZeitstempelRasterlinie10" );

            OnChanged( "ZeitstempelPosition1" );
            OnChanged( "ZeitstempelPosition2" );
            OnChanged( "ZeitstempelPosition3" );
            OnChanged( "ZeitstempelPosition4" );
            OnChanged( "ZeitstempelPosition5" );
            OnChanged( "ZeitstempelPosition6" );
            OnChanged( "ZeitstempelPosition7" );
            OnChanged( "ZeitstempelPosition8" );
            OnChanged( "ZeitstempelPosition9" );
            OnChanged( "ZeitstempelPosition10" );
        }

        /// <summary>
        /// Raises the models, the title, both track grids, slot visibility, layout lengths and the
        /// grid lines. Slot contents such as values, labels, units and colours are not part of this
        /// set.
        /// </summary>
        private void AllChanged() {
            OnChanged( "DiagramModel" );
            OnChanged( "GroupDataModel" );
            OnChanged( "TitelZeilenText" );
            OnChanged( "AnalogSpuren" );
            OnChanged( "BinaerSpuren" );

            OnChanged( "AnalogAnzeige1Visible" );
            OnChanged( "AnalogAnzeige2Visible" );
            OnChanged( "AnalogAnzeige3Visible" );
            OnChanged( "AnalogAnzeige4Visible" );
            OnChanged( "AnalogAnzeige5Visible" );
            OnChanged( "AnalogAnzeige6Visible" );

            OnChanged( "Column1GridLength" );
            OnChanged( "Column2GridLength" );
            OnChanged( "Column3GridLength" );

            OnChanged( "Row1GridLength" );
            OnChanged( "Row2GridLength" );
            OnChanged( "Row3GridLength" );
            OnChanged( "Row4GridLength" );
            OnChanged( "Row5GridLength" );
            OnChanged( "Row6GridLength" );

            ZeitrasterlinienChanged();
        }

        private ZeitMarke getZeitmarke ( int index ) {
            ZeitMarke[] zeitmarken = new ZeitMarke[m_ZeitmarkenList.Count];
            m_ZeitmarkenList.CopyTo( zeitmarken, 0 );
            if ( index >= 0 && index < zeitmarken.Length ) {
                return zeitmarken[index];
            }
            else {
                return new ZeitMarke();
            }
        }

        /// <summary>
        /// Does nothing without screen content. In history mode the marks are always rebuilt from
        /// scratch. In live mode existing marks follow their timestamps to the rows those
        /// timestamps now occupy, so grid lines move with the scrolling data instead of jumping.
        /// </summary>
        private void rasterAuffrischen () {
            // wenn nach der Modifikation noch Zeitmarken gueltig sind, beim letzten
            // gueltigen Index weiterarbeiten. Falls kein Eintrag gefunden wurde, von Beginn der Liste anfangen.
            if ( this.DiagramModel != null && DiagramModel.AktuellerBildschirminhalt != null ) {
                if ( this.HistorieAktiv ) {
                    this.m_ZeitmarkenList.Clear();
                }
                else {
                    /* verfallene Zeitstempel entfernen. Es gibt Probleme bei der Rasterdarstellung im IE, wenn der
                     * Zeitmarken in der Zukunft liegen. Dann entstehen Rasterlinien, die ausserhalb des Zeitbaumes gezeichnet 
                     * werden. Ausserdem liegt die Zeitbasis im Wert Position negativ (augenscheinlich ist er als short Wert 
                     * umgebrochen.)
                     * Zeitmarken, die im Raster liegen, werden weiter gepflegt mit der Alterung und der neuen aktuellen Zeit
                     * am Beginn des Rasterbereiches. */

                    ZeitMarke entfallen = null;
                    // mit do-while gibt sich die chance, die concurrent modification im foreach wieder
                    // aufzuraemen, ohne den komplette Prozess neu zu starten.
                    // Sonst müsste die Iteration einem Datenobjekt vom Typ Zeitmarke[] in ein Array von Zeitmarken
                    // auslagern..
                    do {
                        // Only one stale mark is removed per pass and the foreach starts again.
                        // Removing inside the foreach would invalidate the LinkedList enumerator,
                        // which throws on the next MoveNext.
                        if ( entfallen != null ) {
                            this.m_ZeitmarkenList.Remove( entfallen );
                            entfallen = null;
                        }
                        foreach ( ZeitMarke element in this.m_ZeitmarkenList ) {
                            ZeitMarke zm = element;
                            // A negative row number means the mark's timestamp is no longer in the
                            // current content, so the mark is dropped instead of being placed at a
                            // wrong row.
                            int index = DiagramModel.AktuellerBildschirminhalt.GetZeilenNummerBeiZeitstempel( zm.zeit );
                            if ( index >= 0 ) {
                                zm.position = index;
                            }
                            else {
                                /* zeitpunktung im Bild, die auf dieser Position im Raster liegen, gibt es nicht mehr. Sie sind zur Darstellung
                                 * ungeeignet. Sie werden zugejagt. */

                                entfallen = zm;
                                break;
                            }
                        }
                    }
                    while ( entfallen != null );
                }
                // falls keine Zeitmarken bleiben, kann das ganze Raster mit neuen Werten aktualisiert werden
                if ( this.m_ZeitmarkenList.Count == 0 ) {
                    // When every mark scrolled out, the grid restarts with marks every 60 rows
                    // from row 0.
                    rasterInitialisieren();
                }
                else {
                    /* bei veränderter Auffassung der Zeitbasis (Zoom, Scrolling), muessen die alten zeitmarkten
                     * verschoben oder neue hinzugefuegt werden, damit die Linien den ganzen Bereich abdecken, 
                     * und die Timestamps gut verteilt sind.  */

                    while ( this.m_ZeitmarkenList.First.Value.position > 60 ) {
                        // Fills the gap at the start of the content in steps of 60 rows, reading
                        // each timestamp from the row it lands on. Example: with the first mark at
                        // 130, marks at 70 and then 10 are prepended, and the loop stops because
                        // 10 is not above 60. The list is known to be non-empty in this branch.
                        ZeitMarke zm = new ZeitMarke();
                        zm.position = this.m_ZeitmarkenList.First.Value.position - 60;
                        zm.zeit = new RenveniaDeviceDatumUhrzeit( DiagramModel.AktuellerBildschirminhalt.getZeile( zm.position ).Zeitstempel.DatumUhrzeit );
                        this.m_ZeitmarkenList.AddFirst( zm );
                    }
                }
            }
        }

        /// <summary>
        /// verteilt 10 Zeitmarken im gesamten Bildinhalt.
        /// </summary>
        private void rasterInitialisieren () {
            // Marks are placed at rows 0, 60, 120 and so on while the row exists. Example: 250
            // rows give marks at 0, 60, 120, 180 and 240, and 0 rows give none. Content longer
            // than 600 rows produces more than ten marks, but only the first ten are bound to
            // properties.
            this.m_ZeitmarkenList.Clear();
            if ( this.DiagramModel != null && DiagramModel.AktuellerBildschirminhalt != null ) {
                for ( int i = 0; i < DiagramModel.AktuellerBildschirminhalt.Count; i += 60 ) {

                    if ( i < DiagramModel.AktuellerBildschirminhalt.Count ) {
                        ZeitMarke zm = new ZeitMarke();
                        zm.position = i;
                        zm.zeit = new RenveniaDeviceDatumUhrzeit( DiagramModel.AktuellerBildschirminhalt.getZeile( i ).Zeitstempel.DatumUhrzeit );
                        this.m_ZeitmarkenList.AddLast( zm );
                    }
                }
            }
        }

        private Visibility getAnalogAnzeigeVisibility (int index) {
            // The row of the table is the current active channel count (0 to 6) and the column is
            // the slot (0 to 5), so visibility depends only on how many channels are active, not
            // on which ones.
            if ( this.m_AktiveAnalogAnzeige[this.anzahlAktiverAnalogspuren, index] ) {
                return Visibility.Visible;
            }
            else {
                return Visibility.Collapsed;
            }
        }

        private GridLength getColumnGridLength ( int index ) {
            // Valid slot indexes are 0 to 2. Example: with five active channels all three columns
            // get 1*.
            if ( this.m_SpalteMitInhalt[this.anzahlAktiverAnalogspuren, index] ) {
                return new GridLength( 1, GridUnitType.Star );
            }
            else {
                return new GridLength( 0 );
            }
        }

        private GridLength getRowGridLength ( int index ) {
            // Valid slot indexes are 0 to 5. The result is 1* for a row in use and 0 for a row
            // that collapses.
            if ( this.m_ZeileMitInhalt[this.anzahlAktiverAnalogspuren, index] ) {
                return new GridLength( 1, GridUnitType.Star );
            }
            else {
                return new GridLength( 0 );
            }
        }

        /// <summary>
        /// Walks channels 0 to 5, counting active ones, until the running ordinal equals the
        /// ordinal from m_AnalogIndexMap for this slot. The matching channel's value is then
        /// formatted with that channel's decimal places and the group's separator. In history mode
        /// the value comes from the selected row of the screen content, in live mode from
        /// GroupDataModel. An unmapped slot returns an empty string.
        /// </summary>
        private string getAnalogAnzeigeWert ( int index ) {
            string result = "";
            int currentIndex = -1;

            for (int i = 0; i < 6; i++) {
                if ( this.isAnalogKanalAktiv(i) ) {
                    currentIndex++;
                    if (currentIndex == m_AnalogIndexMap[this.anzahlAktiverAnalogspuren, index]) {
                        double nominalValue = 0;
                        if ( HistorieAktiv ) {
                            // If there is no content, or the selected row lies past its end, the
                            // loop stops with the empty result instead of indexing out of range.
                            if ( DiagramModel.AktuellerBildschirminhalt == null || this.PositionSelectedLine >= DiagramModel.AktuellerBildschirminhalt.Count ) {
                                break;
                            }
                            nominalValue = DiagramModel.AktuellerBildschirminhalt[this.PositionSelectedLine].AnalogWert[i];
                        }
                        else {
                            nominalValue = this.getAnalogKanalWert( i );
                        }
                        // A converter is built per call. It is used directly rather than through a
                        // binding, so culture and parameter stay null.
                        Double2FormatedStringConverter converter = new Double2FormatedStringConverter();
                        converter.Nachkommastellen = this.getAnalogKanalKommaformat( i );
                        converter.DezimalTrennzeichen = this.GroupDataModel.DezimalTrennzeichen.Wert;
                        result = converter.Convert( nominalValue, typeof( string ), null, null ) as string;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same slot-to-channel walk as getAnalogAnzeigeWert. In history mode the value
        /// comes from the newest row of the content, JuengsteZeile, and not from the selected row.
        /// Example: value 75 with range 50 to 150 gives (75-50)*100/100 = 25 percent, or 75 in a
        /// horizontal diagram. An unmapped slot returns 0.
        /// </summary>
        private double getAnalogAnzeigeWertProzent ( int index ) {
            double result = 0.0;
            int currentIndex = -1;

            for (int i = 0; i < 6; i++) {
                if ( this.isAnalogKanalAktiv(i) ) {
                    currentIndex++;
                    if (currentIndex == m_AnalogIndexMap[this.anzahlAktiverAnalogspuren, index]) {
                        double value = 0.0;
                        if ( HistorieAktiv ) {
                            value = DiagramModel.AktuellerBildschirminhalt.JuengsteZeile.AnalogWert[i];
                        }
                        else {
                            value = this.getAnalogKanalWert( i );
                        }
                        double min = this.getAnalogKanalMinSkalierung( i );
                        double max = this.getAnalogKanalMaxSkalierung( i );
                        result = this.pruefeProzentwert( prozentwertAusIstwertBerechnen( value, min, max ) );
                        if ( this.Ausrichtung == Diagrammausrichtung.horizontal ) {
                            // Horizontal diagrams measure the fill from the opposite side, so the
                            // clamped percentage is mirrored, for example 30 becomes 70.
                            result = 100 - result;
                        }
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Clamps to 0 to 100, for example -12 becomes 0 and 130 becomes 100. NaN passes through
        /// unchanged, because both comparisons are false for NaN.
        /// </summary>
        private double pruefeProzentwert ( double wert ) {
            double result = 0.0;
            if ( wert < 0 ) {
                result = 0;
            }
            else if ( wert > 100 ) {
                result = 100;
            }
            else {
                result = wert;
            }
            return result;
        }

        /// <summary>
        /// Maps the value linearly onto the display range before clamping. Example: value -20 in
        /// the range -50 to 50 gives offset 50 and difference 100, so (-20+50)*100/100 = 30. NaN
        /// and negative infinity map to 0, positive infinity to 100, and a zero-width range to 0 to
        /// avoid dividing by zero.
        /// </summary>
        private double prozentwertAusIstwertBerechnen ( double wert, double skalierungsAnfang, double skalierungsEnde ) {
            double retVal = 0;
            if ( Double.IsNaN( wert ) || Double.IsNegativeInfinity( wert ) ) {
                retVal = 0;
            }
            else if ( Double.IsPositiveInfinity( wert ) ) {
                retVal = 100;
            }
            else {
                double _skalierungsDifferenz = skalierungsEnde - skalierungsAnfang;
                double _skalierungsOffset = -1.0 * skalierungsAnfang;

                if ( _skalierungsDifferenz != 0 ) {
                    retVal = ( ( wert + _skalierungsOffset ) * 100 / ( _skalierungsDifferenz ) );
                }
                else {
                    retVal = 0;
                }
            }
            return retVal;
        }

        /// <summary>
        /// The channel index is the physical channel 0 to 5, not the slot. All six values are read
        /// on each call, and an index of 6 or more yields NaN, which later turns into 0 percent.
        /// </summary>
        private double getAnalogKanalWert ( int index ) {
            double result = Double.NaN;
            if ( index < 6 ) {
                double[] werte = {  GroupDataModel.Analogwert1.dWert,
                                    GroupDataModel.Analogwert2.dWert,
                                    GroupDataModel.Analogwert3.dWert,
                                    GroupDataModel.Analogwert4.dWert,
                                    GroupDataModel.Analogwert5.dWert,
                                    GroupDataModel.Analogwert6.dWert
                                 };
                result = werte[index];
            }

            return result;
        }

        /// <summary>
        /// Display range start of the channel, used as the 0 percent point and passed to the curve
        /// scaling. An index of 6 or more yields NaN.
        /// </summary>
        private double getAnalogKanalMinSkalierung ( int index ) {
            double result = Double.NaN;
            if ( index < 6 ) {
                double[] werte = {  GroupDataModel.AnzeigebereichAnfangAnalogwert1.dWert,
                                    GroupDataModel.AnzeigebereichAnfangAnalogwert2.dWert,
                                    GroupDataModel.AnzeigebereichAnfangAnalogwert3.dWert,
                                    GroupDataModel.AnzeigebereichAnfangAnalogwert4.dWert,
                                    GroupDataModel.AnzeigebereichAnfangAnalogwert5.dWert,
                                    GroupDataModel.AnzeigebereichAnfangAnalogwert6.dWert
                                 };
                result = werte[index];
            }
            return result;
        }

        /// <summary>
        /// Display range end of the channel, used as the 100 percent point. An index of 6 or more
        /// yields NaN.
        /// </summary>
        private double getAnalogKanalMaxSkalierung ( int index ) {
            double result = Double.NaN;
            if ( index < 6 ) {
                double[] werte = {  GroupDataModel.AnzeigebereichEndeAnalogwert1.dWert,
                                    GroupDataModel.AnzeigebereichEndeAnalogwert2.dWert,
                                    GroupDataModel.AnzeigebereichEndeAnalogwert3.dWert,
                                    GroupDataModel.AnzeigebereichEndeAnalogwert4.dWert,
                                    GroupDataModel.AnzeigebereichEndeAnalogwert5.dWert,
                                    GroupDataModel.AnzeigebereichEndeAnalogwert6.dWert
                                 };
                result = werte[index];
            }
            return result;
        }

        /// <summary>
        /// gibt die Anzahl an Nachkommastellen für die spezifizierte Analogdatenspur zurück
        /// </summary>
        /// <param name="index">Analogkanal von 0-5</param>
        /// <returns>Anzahl an Nachkommastellen</returns>
        private int getAnalogKanalKommaformat ( int index ) {
            // An index of 6 or more yields 0 decimal places.
            int result = 0;
            if ( index < 6 ) {
                int[] werte = { GroupDataModel.KommaformatAnalogwert1.iWert,
                                GroupDataModel.KommaformatAnalogwert2.iWert,
                                GroupDataModel.KommaformatAnalogwert3.iWert,
                                GroupDataModel.KommaformatAnalogwert4.iWert,
                                GroupDataModel.KommaformatAnalogwert5.iWert,
                                GroupDataModel.KommaformatAnalogwert6.iWert
                              };
                result = werte[index];
            }

            return result;
        }

        /// <summary>
        /// gibt den Analogtext zurück
        /// </summary>
        /// <param name="index">Zuordung von 0 bis 5 zu den 6 möglichen Analogspuren</param>
        /// <returns>Bezeichnerstring</returns>
        private string getAnalogAnzeigeBezeichner ( int index ) {
            // Uses the same slot-to-channel walk as the other slot getters. An empty slot gives an
            // empty label.
            string result = "";
            int currentIndex = -1;

            for ( int i = 0; i < 6; i++ ) {
                if ( this.isAnalogKanalAktiv( i ) ) {
                    currentIndex++;
                    if ( currentIndex == m_AnalogIndexMap[this.anzahlAktiverAnalogspuren, index] ) {
                        result = getAnalogKanalBezeichner( i );
                        break;
                    }
                }
            }
            return result;
        }

        private string getAnalogKanalBezeichner ( int index ) {
            string result = "";
            if ( index < 6 ) {
                // Bit 4 of the picture's LangtextAnzeigen value chooses the long descriptions.
                // When that bit is clear, the short designators are shown. The bit comes from
                // DiagramModel, while both string sets come from GroupDataModel.
                RenveniaBitfeld langtextBits = new RenveniaBitfeld( (ulong) DiagramModel.LangtextAnzeigen.iWert );

                if ( langtextBits.GetBit( 4 ) ) {
                    string[] bezeichnerListe = {    GroupDataModel.BeschreibungAnalogwert1.Wert,
                                                    GroupDataModel.BeschreibungAnalogwert2.Wert,
                                                    GroupDataModel.BeschreibungAnalogwert3.Wert,
                                                    GroupDataModel.BeschreibungAnalogwert4.Wert,
                                                    GroupDataModel.BeschreibungAnalogwert5.Wert,
                                                    GroupDataModel.BeschreibungAnalogwert6.Wert
                                                };
                    result = bezeichnerListe[index];
                }
                else {
                    string[] bezeichnerListe = {    GroupDataModel.BezeichnerAnalogwert1.Wert,
                                                    GroupDataModel.BezeichnerAnalogwert2.Wert,
                                                    GroupDataModel.BezeichnerAnalogwert3.Wert,
                                                    GroupDataModel.BezeichnerAnalogwert4.Wert,
                                                    GroupDataModel.BezeichnerAnalogwert5.Wert,
                                                    GroupDataModel.BezeichnerAnalogwert6.Wert
                                                };
                    result = bezeichnerListe[index];
                }
            }
            return result;
        }

        /// <summary>
        /// An empty slot, or a slot whose mapped ordinal is never reached, gives an empty unit.
        /// </summary>
        private string getAnalogAnzeigeEinheit ( int index ) {
            string result = "";
            int currentIndex = -1;

            for ( int i = 0; i < 6; i++ ) {
                if ( this.isAnalogKanalAktiv( i ) ) {
                    currentIndex++;
                    if ( currentIndex == m_AnalogIndexMap[this.anzahlAktiverAnalogspuren, index] ) {
                        result = getAnalogKanalEinheit( i );
                        break;
                    }
                }
            }
            return result;
        }

        private string getAnalogKanalEinheit ( int index ) {
            string result = "";
            if ( index < 6 ) {
                string[] einheiten = {  GroupDataModel.EinheitAnalogwert1.Wert,
                                        GroupDataModel.EinheitAnalogwert2.Wert,
                                        GroupDataModel.EinheitAnalogwert3.Wert,
                                        GroupDataModel.EinheitAnalogwert4.Wert,
                                        GroupDataModel.EinheitAnalogwert5.Wert,
                                        GroupDataModel.EinheitAnalogwert6.Wert
                                     };
                result = einheiten[index];
            }
            return result;
        }

        /// <summary>
        /// Returns null for an empty slot, so the binding falls back to whatever the view defines.
        /// </summary>
        private Brush getAnalogAnzeigeFarbe ( int index ) {
            Brush result = null;
            int currentIndex = -1;

            for ( int i = 0; i < 6; i++ ) {
                if ( this.isAnalogKanalAktiv( i ) ) {
                    currentIndex++;
                    if ( currentIndex == m_AnalogIndexMap[this.anzahlAktiverAnalogspuren, index] ) {
                        result = this.getAnalogKanalFarbe( i );
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The descriptor names the physical channel, not the slot. Example: with channels 2, 3, 5
        /// and 6 active, slot 1 shows "A2" and slot 4 shows "A5".
        /// </summary>
        private string getAnalogAnzeigeDescriptor ( int index ) {
            string retVal = "";
            int currentIndex = -1;

            for ( int i = 0; i < 6; i++ ) {
                if ( this.isAnalogKanalAktiv( i ) ) {
                    currentIndex++;
                    if ( currentIndex == m_AnalogIndexMap[this.anzahlAktiverAnalogspuren, index] ) {
                        retVal = getAnalogKanalDescriptor( i );
                        break;
                    }
                }
            }
            return retVal;
        }

        string getAnalogKanalDescriptor ( int index ) {
            string retVal = "";
            if ( index < 6 ) {
                string[] descriptorListe = { "A1" ,"A2" ,"A3" ,"A4" ,"A5" ,"A6" };
                retVal = descriptorListe[index];
            }
            return retVal;
        }

        /// <summary>
        /// Recounted on every access with six isAnalogKanalAktiv calls, and read again inside the
        /// slot loops. The result is 0 to 6, which matches the seven rows of every lookup table.
        /// </summary>
        private int anzahlAktiverAnalogspuren
        {
            get
            {
                int result = 0;
                for ( int i = 0; i < 6; i++ ) {
                    if ( this.isAnalogKanalAktiv( i ) ) {
                        result++;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Whether a channel is switched off is read from its identifier through
        /// RenveniaSelektor.isAbgeschaltet. The value itself does not decide it. An index of 6 or
        /// more counts as inactive.
        /// </summary>
        private bool isAnalogKanalAktiv ( int index ) {
            bool aktiv = false;
            if ( index < 6 ) {
                RenveniaIdentifier[] ids = {    GroupDataModel.Analogwert1.Id,
                                            GroupDataModel.Analogwert2.Id,
                                            GroupDataModel.Analogwert3.Id,
                                            GroupDataModel.Analogwert4.Id,
                                            GroupDataModel.Analogwert5.Id,
                                            GroupDataModel.Analogwert6.Id
                };
                RenveniaSelektor selektor = new RenveniaSelektor( ids[index] );
                aktiv = !selektor.isAbgeschaltet;
            }
            return aktiv;
        }

        /// <summary>
        /// Applies the same rule as the analog check, to the six binary-contact identifiers.
        /// </summary>
        private bool isBinaerKanalAktiv ( int index ) {
            bool aktiv = false;
            if ( index < 6 ) {
                RenveniaIdentifier[] ids = {    GroupDataModel.Binaerkontakte1.Id,
                                            GroupDataModel.Binaerkontakte2.Id,
                                            GroupDataModel.Binaerkontakte3.Id,
                                            GroupDataModel.Binaerkontakte4.Id,
                                            GroupDataModel.Binaerkontakte5.Id,
                                            GroupDataModel.Binaerkontakte6.Id
                };
                RenveniaSelektor selektor = new RenveniaSelektor( ids[index] );
                aktiv = !selektor.isAbgeschaltet;
            }
            return aktiv;
        }


        /// <summary>
        /// Converts the channel's configured colour value to a brush through TRGBColor. A new brush
        /// is created on every call, and an index of 6 or more passes 0 to TRGBColor.
        /// </summary>
        private SolidColorBrush getAnalogKanalFarbe ( int index ) {
            int farbe = 0;
            if ( index < 6 ) {
                int[] farbidxListe = {  GroupDataModel.FarbeAnalogwert1.iWert,
                                        GroupDataModel.FarbeAnalogwert2.iWert,
                                        GroupDataModel.FarbeAnalogwert3.iWert,
                                        GroupDataModel.FarbeAnalogwert4.iWert,
                                        GroupDataModel.FarbeAnalogwert5.iWert,
                                        GroupDataModel.FarbeAnalogwert6.iWert
                };
                farbe = farbidxListe[index];
            }

            TRGBColor rgbFarbe = new TRGBColor( farbe );
            return new SolidColorBrush( rgbFarbe.Color );
        }

        /// <summary>
        /// Same conversion as the analog colour, using the binary-contact colour values.
        /// </summary>
        private SolidColorBrush getBinaerKanalFarbe ( int index ) {
            int farbe = 0;
            if ( index < 6 ) {
                int[] farbidxListe = {	GroupDataModel.FarbeBinaerkontakt1.iWert,
                                        GroupDataModel.FarbeBinaerkontakt2.iWert,
                                        GroupDataModel.FarbeBinaerkontakt3.iWert,
                                        GroupDataModel.FarbeBinaerkontakt4.iWert,
                                        GroupDataModel.FarbeBinaerkontakt5.iWert,
                                        GroupDataModel.FarbeBinaerkontakt6.iWert
                };
                farbe = farbidxListe[index];
            }
            TRGBColor rgbFarbe = new TRGBColor( farbe );
            return new SolidColorBrush( rgbFarbe.Color );
        }

        /// <summary>
        /// The setter has no equality check and redraws the analog curves, because GetPoints scales
        /// every point to this width.
        /// </summary>
        public double AnalogSpurBreiteWertAchse
        {
            get
            {
                return this.m_AnalogGridBreite;
            }
            set
            {
                this.m_AnalogGridBreite = value;
                OnChanged( "AnalogSpuren" );
            }
        }

        public double BinaerKontaktBreite
        {
            get
            {
                // The contact width is 22 in a vertical diagram and 26 in a horizontal one. The
                // Ausrichtung setter raises the change.
                double result = 22;
                if ( this.Ausrichtung == Diagrammausrichtung.horizontal ) {
                    result = 26;
                }
                return result;
            }
        }

        public double BinaerKontaktHoehe
        {
            get
            {
                // The contact height is 26 in a vertical diagram and 16 in a horizontal one.
                double result = 26;
                if ( this.Ausrichtung == Diagrammausrichtung.horizontal ) {
                    result = 16;
                }
                return result;
            }
        }

        /// <summary>
        /// je nach Ausrichtung des Diagramms wird jede Datenspur als Vertikal- oder Horizontalraster erzeugt und in ein
        /// Grid gestopft, das an der Datasource für die Lineview eingesetzt wird.
        /// </summary>
        public Grid AnalogSpuren
        {
            get
            {
                // A new Grid is built on every read, and this property is re-raised with every
                // content message. All active channels with a history track become Paths overlaid
                // in the same cell, in channel order, so channel 6 is drawn on top.
                Grid analogChannels = new Grid();
                analogChannels.Background = new SolidColorBrush( Colors.Transparent );

                HorizontalAlignment hAlignment;
                VerticalAlignment vAlignment;

                // Paths are anchored top-left in a vertical diagram and top-right in a horizontal
                // one, matching the side from which the grid-line margins are measured.
                if ( this.Ausrichtung == Diagrammausrichtung.vertikal ) {
                    hAlignment = System.Windows.HorizontalAlignment.Left;
                    vAlignment = System.Windows.VerticalAlignment.Top;
                }
                else {
                    hAlignment = System.Windows.HorizontalAlignment.Right;
                    vAlignment = System.Windows.VerticalAlignment.Top;
                }

                if ( DiagramModel != null ) {
                    for ( int i = 0; i < 6; i++ ) {
                        if ( this.isAnalogKanalAktiv( i ) ) {
                            RenveniaAnalogSpur spur = DiagramModel.getAnalogSpurHistorie( i );
                            if ( spur != null ) {
                                PathFigure channelFigure = new PathFigure();

                                double skalierungsAnfang = this.getAnalogKanalMinSkalierung( i );
                                double skalierungsEnde = this.getAnalogKanalMaxSkalierung( i );

                                PointCollection channelPoints;
                                // The point orientation is crossed with the diagram orientation: a
                                // vertical diagram requests Orientation.Horizontal points and a
                                // horizontal diagram requests Orientation.Vertical points.
                                if ( this.Ausrichtung == Diagrammausrichtung.vertikal ) {
                                    channelPoints = spur.GetPoints( this.AnalogSpurBreiteWertAchse, skalierungsAnfang, skalierungsEnde, Orientation.Horizontal );
                                }
                                else {
                                    channelPoints = spur.GetPoints( this.AnalogSpurBreiteWertAchse, skalierungsAnfang, skalierungsEnde, Orientation.Vertical );
                                }

                                SolidColorBrush lineBrush = getAnalogKanalFarbe( i );

                                // The first point becomes the figure's start and is removed so it
                                // is not repeated as a segment. The remaining points become
                                // straight segments. An empty collection leaves a figure without
                                // segments, which draws nothing.
                                if ( channelPoints.Count > 0 ) {
                                    channelFigure.StartPoint = channelPoints[0];
                                    channelPoints.RemoveAt( 0 );
                                    foreach ( Point p in channelPoints ) {
                                        LineSegment segment = new LineSegment();
                                        segment.Point = p;
                                        channelFigure.Segments.Add( segment );
                                    }
                                }

                                PathGeometry channelGeometry = new PathGeometry();
                                channelGeometry.Figures = new PathFigureCollection();
                                channelGeometry.Figures.Add( channelFigure );

                                // With layout rounding off, a one-unit stroke is not snapped to
                                // device pixels. The round joins smooth the corners between
                                // segments.
                                Path channelPath = new Path() {
                                    Stroke = lineBrush,
                                    StrokeThickness = 1,
                                    UseLayoutRounding = false,
                                    StrokeLineJoin = PenLineJoin.Round,
                                    HorizontalAlignment = hAlignment,
                                    VerticalAlignment = vAlignment
                                };
                                channelPath.Data = channelGeometry;

                                analogChannels.Children.Add( channelPath );
                            }
                        }
                    }
                }

                return analogChannels;
            }
        }

        public Grid BinaerSpuren
        {
            get
            {
                // Builds a new Grid holding one StackPanel. Each active binary channel with a
                // history track adds one Path to it, so the contacts line up side by side in a
                // vertical diagram and stacked downward, aligned right, in a horizontal one.
                Grid binaereSpur = new Grid();
                binaereSpur.Background = new SolidColorBrush( Colors.Transparent );

                StackPanel stackPanel;
                Thickness binaerkanalSpalten;
                double minWidth;
                double minHeight;
                HorizontalAlignment hAlignment;

                if ( this.Ausrichtung == Diagrammausrichtung.vertikal ) {
                    stackPanel = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };
                    // In a vertical diagram each contact column is offset 3 units from its left
                    // neighbour and is at least 22 wide. In a horizontal diagram each row is
                    // offset 1 unit from the row above and is at least 10 high.
                    binaerkanalSpalten = new Thickness( 3, 0, 0, 0 );
                    minWidth = 22;
                    minHeight = 0;
                    hAlignment = System.Windows.HorizontalAlignment.Stretch;
                }
                else {
                    stackPanel = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Vertical, HorizontalAlignment = System.Windows.HorizontalAlignment.Right };
                    binaerkanalSpalten = new Thickness( 0, 1, 0, 0 );
                    minWidth = 0;
                    minHeight = 10;
                    hAlignment = System.Windows.HorizontalAlignment.Right;
                }
                binaereSpur.Children.Add( stackPanel );

                // Binaerkanaele zeichnen
                if ( this.DiagramModel != null ) {
                    for ( int i = 0; i < 6; i++ ) {
                        if ( isBinaerKanalAktiv( i ) ) {
                            RenveniaBinaerSpur spur = DiagramModel.getBinaerSpurHistorie( i );
                            SolidColorBrush spurFarbe = getBinaerKanalFarbe( i );

                            if ( spur != null ) {
                                PathFigure pathFigureSpur;
                                PointCollection pointsFigure;

                                if ( this.Ausrichtung == Diagrammausrichtung.vertikal ) {
                                    // A vertical track starts at (0,0) and adds every point as a
                                    // segment. A horizontal track starts at its first point and
                                    // also adds that point as a segment, so its first segment has
                                    // zero length. An empty horizontal collection gives a figure
                                    // that draws nothing.
                                    pointsFigure = spur.Points;
                                    pathFigureSpur = new PathFigure() { StartPoint = new Point( 0, 0 ) };
                                }
                                else {
                                    pointsFigure = spur.HorizontalPoints;
                                    if ( pointsFigure.Count > 0 ) {
                                        pathFigureSpur = new PathFigure() { StartPoint = pointsFigure[0] };
                                    }
                                    else {
                                        pathFigureSpur = new PathFigure();
                                    }

                                }
                                foreach ( Point p in pointsFigure ) {
                                    LineSegment segment = new LineSegment();
                                    segment.Point = p;
                                    pathFigureSpur.Segments.Add( segment );
                                }

                                PathGeometry geometryKanalLinie = new PathGeometry();
                                geometryKanalLinie.Figures = new PathFigureCollection();
                                geometryKanalLinie.Figures.Add( pathFigureSpur );

                                Path kanalLinie = new Path() {
                                    Stroke = spurFarbe,
                                    StrokeThickness = 1,
                                    UseLayoutRounding = false,
                                    StrokeLineJoin = PenLineJoin.Round,
                                    Margin = binaerkanalSpalten,
                                    MinWidth = minWidth,
                                    MinHeight = minHeight,
                                    HorizontalAlignment = hAlignment
                                };
                                kanalLinie.Data = geometryKanalLinie;

                                stackPanel.Children.Add( kanalLinie );
                            }
                        }
                    }
                }
                return binaereSpur;
            }
        }

        /// <summary>
        /// The ten line properties read marks 0 to 9. Each read copies the mark list through
        /// getZeitmarke, and marks missing from the list produce a line at margin 0.
        /// </summary>
        public Thickness ZeitrasterLinie1
        {
            get
            {
                return this.getZeitmarke( 0 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie2
        {
            get
            {
                return this.getZeitmarke( 1 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie3
        {
            get
            {
                return this.getZeitmarke( 2 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie4
        {
            get
            {
                return this.getZeitmarke( 3 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie5
        {
            get
            {
                return this.getZeitmarke( 4 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie6
        {
            get
            {
                return this.getZeitmarke( 5 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie7
        {
            get
            {
                return this.getZeitmarke( 6 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie8
        {
            get
            {
                return this.getZeitmarke( 7 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie9
        {
            get
            {
                return this.getZeitmarke( 8 ).getThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitrasterLinie10
        {
            get
            {
                return this.getZeitmarke( 9 ).getThickness( this.Ausrichtung );
            }
        }

        /// <summary>
        /// The ten label properties show the time part of each mark's timestamp, or an empty string
        /// for marks beyond the list.
        /// </summary>
        public string ZeitstempelRasterlinie1
        {
            get
            {
                return this.getZeitmarke( 0 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie2
        {
            get
            {
                return this.getZeitmarke( 1 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie3
        {
            get
            {
                return this.getZeitmarke( 2 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie4
        {
            get
            {
                return this.getZeitmarke( 3 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie5
        {
            get
            {
                return this.getZeitmarke( 4 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie6
        {
            get
            {
                return this.getZeitmarke( 5 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie7
        {
            get
            {
                return this.getZeitmarke( 6 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie8
        {
            get
            {
                return this.getZeitmarke( 7 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie9
        {
            get
            {
                return this.getZeitmarke( 8 ).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie10
        {
            get
            {
                return this.getZeitmarke( 9 ).getTimestamp();
            }
        }

        /// <summary>
        /// The ten label positions follow their lines, with the horizontal label offset applied by
        /// getZeitstempelThickness.
        /// </summary>
        public Thickness ZeitstempelPosition1
        {
            get
            {
                return this.getZeitmarke( 0 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition2
        {
            get
            {
                return this.getZeitmarke( 1 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition3
        {
            get
            {
                return this.getZeitmarke( 2 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition4
        {
            get
            {
                return this.getZeitmarke( 3 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition5
        {
            get
            {
                return this.getZeitmarke( 4 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition6
        {
            get
            {
                return this.getZeitmarke( 5 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition7
        {
            get
            {
                return this.getZeitmarke( 6 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition8
        {
            get
            {
                return this.getZeitmarke( 7 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition9
        {
            get
            {
                return this.getZeitmarke( 8 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }
        public Thickness ZeitstempelPosition10
        {
            get
            {
                return this.getZeitmarke( 9 ).getZeitstempelThickness( this.Ausrichtung );
            }
        }

        /// <summary>
        /// Requires DiagramModel to exist. Only the content may be null, and then the count is 0.
        /// </summary>
        public int AnzahlZeilenAktuellerBildschirminhalt
        {
            get
            {
                if ( DiagramModel.AktuellerBildschirminhalt != null ) {
                    return DiagramModel.AktuellerBildschirminhalt.Count;
                }
                else {
                    return 0;
                }
            }
        }

        public String TimeLineDatumUhrzeit
        {
            get
            {
                // Shows the date and time of the selected row without milliseconds, joined by a
                // space. The result is an empty string when there is no content or the selection
                // lies past its last row.
                if ( DiagramModel.AktuellerBildschirminhalt != null ) {
                    if ( PositionSelectedLine < DiagramModel.AktuellerBildschirminhalt.Count ) {
                        RenveniaDatumUhrzeit zeitstempel = DiagramModel.AktuellerBildschirminhalt[PositionSelectedLine].ZeitstempelOhneMillisekunden;

                        RenveniaDeviceDatumUhrzeit ddu = new RenveniaDeviceDatumUhrzeit( zeitstempel.DatumUhrzeit );
                        string datum = ddu.DateString;
                        string uhrzeit = ddu.TimeString;

                        return datum + " " + uhrzeit;
                    }
                    else {
                        return "";
                    }
                }
                else {
                    return "";
                }
            }
        }

        public String ZoomFaktor
        {
            get
            {
                // Requires DiagramModel to exist. The zoom factor is re-raised after each zoom
                // command and on every history switch.
                return DiagramModel.ZoomFaktor.ToString();
            }
        }

        public Extern.KonfigSystemIO.SystemIO.TBetrArt GruppenBetriebsartEnum
        {
            get
            {
                // In history mode the operating mode comes from the group attributes stored with
                // the selected row, and falls back to _keinbtr when there is no content or no such
                // row. In live mode it is the group's current mode value cast to the enum.
                if ( HistorieAktiv ) {
                    if ( DiagramModel.AktuellerBildschirminhalt != null ) {
                        if ( PositionSelectedLine < DiagramModel.AktuellerBildschirminhalt.Count ) {
                            RenveniaSchreiberGruppenAttribute attribute = DiagramModel.AktuellerBildschirminhalt[PositionSelectedLine].GruppenAttribute;
                            return attribute.Betriebsart;
                        }
                    }
                    return Extern.KonfigSystemIO.SystemIO.TBetrArt._keinbtr;
                }
                else {
                    return (Extern.KonfigSystemIO.SystemIO.TBetrArt) GroupDataModel.GruppenBetriebsart.iWert;
                }
            }
        }

        public String GruppenStatus
        {
            get
            {
                string retVal = "";
                // Example: in normal mode with a storage rate of 10 the result is the normal-mode
                // text followed by " - 10s". Any mode without a case, such as _keinbtr, gives an
                // empty string. The texts and rates always come from GroupDataModel, which holds
                // its last received values while history mode is active.
                switch ( this.GruppenBetriebsartEnum ) {
                    case Extern.KonfigSystemIO.SystemIO.TBetrArt._normalbtr:
                        retVal = GroupDataModel.NormalbetriebText.Wert + " - " + convertSpeicherrateToString( GroupDataModel.GruppenSpeicherrateNormalbetrieb.iWert );
                        break;
                    case Extern.KonfigSystemIO.SystemIO.TBetrArt._zeitbtr:
                        retVal = GroupDataModel.ZeitbetriebText.Wert + " - " + convertSpeicherrateToString( GroupDataModel.GruppenSpeicherrateZeitbetrieb.iWert );
                        break;
                    case Extern.KonfigSystemIO.SystemIO.TBetrArt._ereignisbtr:
                        retVal = GroupDataModel.EreignisbetriebText.Wert + " - " + convertSpeicherrateToString( GroupDataModel.GruppenSpeicherrateEreignisbetrieb.iWert );
                        break;
                }
                return retVal;
            }
        }

        private String convertSpeicherrateToString ( int speicherrate ) {
            // A rate of 0 is shown as "125ms" and any other value as whole seconds, for example 5
            // becomes "5s".
            if ( speicherrate == 0 ) {
                return "125ms";
            }
            else {
                return speicherrate.ToString() + "s";
            }
        }

        public String TitelZeilenText
        {
            get
            {
                // Without a DiagramModel only the group designation is shown. Otherwise the
                // picture text comes first, separated by " - ".
                String retVal = "";
                if ( DiagramModel != null ) {
                    retVal += DiagramModel.DiagrammBildText.Wert + " - ";
                }
                retVal += GroupDataModel.GruppenBezeichnung.Wert;
                return retVal;
            }
        }

        /// <summary>
        /// The six visibility properties map slots 1 to 6 to indexes 0 to 5 of
        /// m_AktiveAnalogAnzeige for the current active channel count.
        /// </summary>
        public Visibility AnalogAnzeige1Visible
        {
            get
            {
                return this.getAnalogAnzeigeVisibility( 0 );
            }
        }

        public Visibility AnalogAnzeige2Visible
        {
            get
            {
                return this.getAnalogAnzeigeVisibility( 1 );
            }
        }

        public Visibility AnalogAnzeige3Visible
        {
            get
            {
                return this.getAnalogAnzeigeVisibility( 2 );
            }
        }

        public Visibility AnalogAnzeige4Visible
        {
            get
            {
                return this.getAnalogAnzeigeVisibility( 3 );
            }
        }

        public Visibility AnalogAnzeige5Visible
        {
            get
            {
                return this.getAnalogAnzeigeVisibility( 4 );
            }
        }

        public Visibility AnalogAnzeige6Visible
        {
            get
            {
                return this.getAnalogAnzeigeVisibility( 5 );
            }
        }


        /// <summary>
        /// The three column lengths map to columns 0 to 2 of m_SpalteMitInhalt.
        /// </summary>
        public GridLength Column1GridLength
        {
            get
            {
                return this.getColumnGridLength( 0 );
            }
        }

        public GridLength Column2GridLength
        {
            get
            {
                return this.getColumnGridLength( 1 );
            }
        }

        public GridLength Column3GridLength
        {
            get
            {
                return this.getColumnGridLength( 2 );
            }
        }

        /// <summary>
        /// The six row lengths map to columns 0 to 5 of m_ZeileMitInhalt.
        /// </summary>
        public GridLength Row1GridLength
        {
            get
            {
                return this.getRowGridLength( 0 );
            }
        }
        public GridLength Row2GridLength
        {
            get
            {
                return this.getRowGridLength( 1 );
            }
        }
        public GridLength Row3GridLength
        {
            get
            {
                return this.getRowGridLength( 2 );
            }
        }
        public GridLength Row4GridLength
        {
            get
            {
                return this.getRowGridLength( 3 );
            }
        }
        public GridLength Row5GridLength
        {
            get
            {
                return this.getRowGridLength( 4 );
            }
        }
        public GridLength Row6GridLength
        {
            get
            {
                return this.getRowGridLength( 5 );
            }
        }




        /// <summary>
        /// The six value strings show the channel mapped to each slot. They are re-raised when the
        /// selection moves, because in history mode they read the selected row.
        /// </summary>
        public String AnalogAnzeige1Wert
        {
            get
            {
                return getAnalogAnzeigeWert( 0 );
            }
        }

        public String AnalogAnzeige2Wert
        {
            get
            {
                return getAnalogAnzeigeWert( 1 );
            }
        }

        public String AnalogAnzeige3Wert
        {
            get
            {
                return getAnalogAnzeigeWert( 2 );
            }
        }

        public String AnalogAnzeige4Wert
        {
            get
            {
                return getAnalogAnzeigeWert( 3 );
            }
        }

        public String AnalogAnzeige5Wert
        {
            get
            {
                return getAnalogAnzeigeWert( 4 );
            }
        }

        public String AnalogAnzeige6Wert
        {
            get
            {
                return getAnalogAnzeigeWert( 5 );
            }
        }

        /// <summary>
        /// The six fill percentages (0 to 100, mirrored in horizontal diagrams) follow the same
        /// slot mapping. They are not re-raised when the selection moves, since they read the
        /// newest row.
        /// </summary>
        public double AnalogWert1Prozent
        {
            get
            {
                return getAnalogAnzeigeWertProzent( 0 );
            }
        }

        public double AnalogWert2Prozent
        {
            get
            {
                return getAnalogAnzeigeWertProzent( 1 );
            }
        }

        public double AnalogWert3Prozent
        {
            get
            {
                return getAnalogAnzeigeWertProzent( 2 );
            }
        }

        public double AnalogWert4Prozent
        {
            get
            {
                return getAnalogAnzeigeWertProzent( 3 );
            }
        }

        public double AnalogWert5Prozent
        {
            get
            {
                return getAnalogAnzeigeWertProzent( 4 );
            }
        }

        public double AnalogWert6Prozent
        {
            get
            {
                return getAnalogAnzeigeWertProzent( 5 );
            }
        }

        /// <summary>
        /// The slot labels switch between designator and description through the LangtextAnzeigen
        /// bit.
        /// </summary>
        public String AnalogAnzeige1Bezeichner
        {
            get
            {
                return this.getAnalogAnzeigeBezeichner( 0 );
            }
        }

        public String AnalogAnzeige2Bezeichner
        {
            get
            {
                return this.getAnalogAnzeigeBezeichner( 1 );
            }
        }

        public String AnalogAnzeige3Bezeichner
        {
            get
            {
                return this.getAnalogAnzeigeBezeichner( 2 );
            }
        }

        public String AnalogAnzeige4Bezeichner
        {
            get
            {
                return this.getAnalogAnzeigeBezeichner( 3 );
            }
        }

        public String AnalogAnzeige5Bezeichner
        {
            get
            {
                return this.getAnalogAnzeigeBezeichner( 4 );
            }
        }

        public String AnalogAnzeige6Bezeichner
        {
            get
            {
                return this.getAnalogAnzeigeBezeichner( 5 );
            }
        }

        public String AnalogAnzeige1Einheit
        {
            get
            {
                return this.getAnalogAnzeigeEinheit( 0 );
            }
        }

        public String AnalogAnzeige2Einheit
        {
            get
            {
                return this.getAnalogAnzeigeEinheit( 1 );
            }
        }

        public String AnalogAnzeige3Einheit
        {
            get
            {
                return this.getAnalogAnzeigeEinheit( 2 );
            }
        }

        public String AnalogAnzeige4Einheit
        {
            get
            {
                return this.getAnalogAnzeigeEinheit( 3 );
            }
        }

        public String AnalogAnzeige5Einheit
        {
            get
            {
                return this.getAnalogAnzeigeEinheit( 4 );
            }
        }

        public String AnalogAnzeige6Einheit
        {
            get
            {
                return this.getAnalogAnzeigeEinheit( 5 );
            }
        }

        /// <summary>
        /// The descriptor text and colour of a slot identify the physical channel shown there.
        /// </summary>
        public String AnalogAnzeige1DescriptorZeichen
        {
            get
            {
                return this.getAnalogAnzeigeDescriptor( 0 );
            }
        }

        public String AnalogAnzeige2DescriptorZeichen
        {
            get
            {
                return this.getAnalogAnzeigeDescriptor( 1 );
            }
        }

        public String AnalogAnzeige3DescriptorZeichen
        {
            get
            {
                return this.getAnalogAnzeigeDescriptor( 2 );
            }
        }

        public String AnalogAnzeige4DescriptorZeichen
        {
            get
            {
                return this.getAnalogAnzeigeDescriptor( 3 );
            }
        }

        public String AnalogAnzeige5DescriptorZeichen
        {
            get
            {
                return this.getAnalogAnzeigeDescriptor( 4 );
            }
        }

        public String AnalogAnzeige6DescriptorZeichen
        {
            get
            {
                return this.getAnalogAnzeigeDescriptor( 5 );
            }
        }

        public Brush AnalogAnzeige1DescriptorFarbe
        {
            get
            {
                return this.getAnalogAnzeigeFarbe( 0 );
            }
        }

        public Brush AnalogAnzeige2DescriptorFarbe
        {
            get
            {
                return this.getAnalogAnzeigeFarbe( 1 );
            }
        }

        public Brush AnalogAnzeige3DescriptorFarbe
        {
            get
            {
                return this.getAnalogAnzeigeFarbe( 2 );
            }
        }

        public Brush AnalogAnzeige4DescriptorFarbe
        {
            get
            {
                return this.getAnalogAnzeigeFarbe( 3 );
            }
        }

        public Brush AnalogAnzeige5DescriptorFarbe
        {
            get
            {
                return this.getAnalogAnzeigeFarbe( 4 );
            }
        }

        public Brush AnalogAnzeige6DescriptorFarbe
        {
            get
            {
                return this.getAnalogAnzeigeFarbe( 5 );
            }
        }

        /// <summary>
        /// The value is write-only and truncated to an int, for example 412.7 becomes 412. It is
        /// stored as the diagram model's visible row count and carried over when history mode is
        /// left. It requires DiagramModel to exist.
        /// </summary>
        public double GroesseSchreiberBereichZeitachse
        {
            set
            {
                DiagramModel.LetzteSichtbareZeile = (int) value;
            }
        }

        private int m_PositionSelectedLine = 0;

        /// <summary>
        /// The row index of the selected line in the current content. The setter notifies only on a
        /// real change and re-raises the row-dependent values, the time line, the mode, the status
        /// and the line margin. Values outside the content are allowed, and the getters then fall
        /// back to empty or default results.
        /// </summary>
        public int PositionSelectedLine
        {
            get {
                return this.m_PositionSelectedLine;
            }
            set {
                if ( this.m_PositionSelectedLine != value ) {

                    this.m_PositionSelectedLine = value;

                    OnChanged( "AnalogAnzeige1Wert" );
                    OnChanged( "AnalogAnzeige2Wert" );
                    OnChanged( "AnalogAnzeige3Wert" );
                    OnChanged( "AnalogAnzeige4Wert" );
                    OnChanged( "AnalogAnzeige5Wert" );
                    OnChanged( "AnalogAnzeige6Wert" );

                    OnChanged( "TimeLineDatumUhrzeit" );
                    OnChanged( "GruppenBetriebsartEnum" );
                    OnChanged( "GruppenStatus" );

                    OnChanged( "MarginSelectedLine" );
               }
            }
        }


        public Thickness MarginSelectedLine
        {
            get
            {
                // The array is indexed by the enum value: vertikal (0) picks a top margin and
                // horizontal (1) a right margin. Example: position 37 gives Thickness(0,37,0,0)
                // vertically and Thickness(0,0,37,0) horizontally, the same convention as the grid
                // lines.
                Thickness[] margins = {new Thickness( 0, PositionSelectedLine, 0, 0 ),
                                      new Thickness( 0, 0, PositionSelectedLine, 0 )
                                     };
                return margins[(int) Ausrichtung];
            }
        }


        /// <summary>
        /// Also called by the refresh timer with a null parameter. Only NotSupportedException is
        /// caught and logged, and any other exception reaches the caller.
        /// </summary>
        public void HistoryHochExecuted ( Object parameter ) {
            if ( DiagramModel != null ) {
                try {
                    DiagramModel.SeiteHochScrollen();
                }
                catch ( NotSupportedException e ) {
                    Logger.Error( e.Message );
                }
            }
        }

        public void HistoryRunterExecuted ( Object parameter ) {
            if ( DiagramModel != null ) {
                try {
                    DiagramModel.SeiteRunterScrollen();
                }
                catch ( NotSupportedException e ) {
                    Logger.Error( e.Message );
                }
            }
        }

        public void HistoryZoomExecuted ( Object parameter ) {
            if ( DiagramModel != null ) {
                try {
                    // The parameter must be a boxed int. A null or another type fails the unboxing
                    // cast, and that exception is not caught here. ZoomFaktor is re-raised even
                    // when the zoom call failed.
                    DiagramModel.ZoomUmschalten( (int) parameter, PositionSelectedLine );
                }
                catch ( NotSupportedException e ) {
                    Logger.Error( e.Message );
                }
                OnChanged( "ZoomFaktor" );
            }
        }

        public void HistoryDateTimeExecuted ( Object parameter ) {
            if ( DiagramModel != null ) {
                try {
                    // The timestamp is stored before the search starts, so that when the found
                    // content arrives RelocateSelectedLine can select the matching row. A
                    // parameter of another type becomes null, and nothing is relocated.
                    RenveniaDatumUhrzeit timestamp = parameter as RenveniaDatumUhrzeit;
                    SetSelectedLineTo = timestamp;
                    DiagramModel.ZeitstempelSuchen( timestamp );
                }
                catch ( NotSupportedException e ) {
                    Logger.Error( e.Message );
                }
            }
        }


        /// <summary>
        /// For allowing the to use Selection of a posetion from any outer context
        /// 
        /// </summary>
        public RenveniaDatumUhrzeit SetSelectedLineTo { get; private set; }

        /// <summary>
        /// A one-shot request: the stored timestamp is cleared whether or not its row was found, so
        /// a missed search leaves the selection where it was. It is called only when new content
        /// arrives in history mode.
        /// </summary>
        private void RelocateSelectedLine () {
            if ( SetSelectedLineTo != null ) {
                int newSel = DiagramModel.AktuellerBildschirminhalt.GetZeilenNummerBeiZeitstempel( SetSelectedLineTo );
                if ( newSel >= 0 ) {
                    this.PositionSelectedLine = newSel;
                }
                this.SetSelectedLineTo = null;
            }
        }

        public Brush AnalogwertFarbeAlarm1
        {
            get
            {
                return this.AnalogwertFarbeAlarm( 0 );
            }
        }

        public Brush AnalogwertFarbeAlarm2
        {
            get
            {
                return this.AnalogwertFarbeAlarm( 1 );
            }
        }

        public Brush AnalogwertFarbeAlarm3
        {
            get
            {
                return this.AnalogwertFarbeAlarm( 2 );
            }
        }

        public Brush AnalogwertFarbeAlarm4
        {
            get
            {
                return this.AnalogwertFarbeAlarm( 3 );
            }
        }

        public Brush AnalogwertFarbeAlarm5
        {
            get
            {
                return this.AnalogwertFarbeAlarm( 4 );
            }
        }

        public Brush AnalogwertFarbeAlarm6
        {
            get
            {
                return this.AnalogwertFarbeAlarm( 5 );
            }
        }

        /// <summary>
        /// Starts from the application resource brush "Renvenia_Dunkelblau" and maps the slot to
        /// its channel with the same walk as the other slot getters. Only alarms whose kind is
        /// _alarm_list recolour the value. Alarm 2 is checked after alarm 1, so its colour wins
        /// when both are active.
        /// </summary>
        public Brush AnalogwertFarbeAlarm ( int index ) {
            Brush retVal = (Brush) Application.Current.Resources["Renvenia_Dunkelblau"];
            int i = index;

            int currentIndex = -1;
            for ( int j = 0; j < 6; j++ ) {
                if ( this.isAnalogKanalAktiv( j ) ) {
                    currentIndex++;
                    if ( currentIndex == m_AnalogIndexMap[this.anzahlAktiverAnalogspuren, index] ) {
                        i = j;
                        break;
                    }
                }
            }

            if ( isAlarm1Aktiv( i ) && Alarm1Art( i ) == (int) Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list ) {
                TRGBColor farbe = new TRGBColor( m_ModelAlarmFarben.FarbeAlarm1.iWert );
                retVal = new SolidColorBrush( farbe.Color );
            }
            if ( isAlarm2Aktiv( i ) && Alarm2Art( i ) == (int) Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list ) {
                TRGBColor farbe = new TRGBColor( m_ModelAlarmFarben.FarbeAlarm2.iWert );
                retVal = new SolidColorBrush( farbe.Color );
            }
            return retVal;
        }

        public Brush PfeilDescriptorFarbeAlarm1
        {
            get
            {
                return this.PfeilDescriptorFarbeAlarm( 0 );
            }
        }

        public Brush PfeilDescriptorFarbeAlarm2
        {
            get
            {
                return this.PfeilDescriptorFarbeAlarm( 1 );
            }
        }

        public Brush PfeilDescriptorFarbeAlarm3
        {
            get
            {
                return this.PfeilDescriptorFarbeAlarm( 2 );
            }
        }

        public Brush PfeilDescriptorFarbeAlarm4
        {
            get
            {
                return this.PfeilDescriptorFarbeAlarm( 3 );
            }
        }

        public Brush PfeilDescriptorFarbeAlarm5
        {
            get
            {
                return this.PfeilDescriptorFarbeAlarm( 4 );
            }
        }

        public Brush PfeilDescriptorFarbeAlarm6
        {
            get
            {
                return this.PfeilDescriptorFarbeAlarm( 5 );
            }
        }

        /// <summary>
        /// Works like AnalogwertFarbeAlarm, except that the fallback is the slot's descriptor
        /// colour, so without an active list alarm the arrow keeps the channel colour.
        /// </summary>
        public Brush PfeilDescriptorFarbeAlarm ( int index ) {
            Brush retVal = getAnalogAnzeigeFarbe( index );
            int i = index;

            int currentIndex = -1;
            for ( int j = 0; j < 6; j++ ) {
                if ( this.isAnalogKanalAktiv( j ) ) {
                    currentIndex++;
                    if ( currentIndex == m_AnalogIndexMap[this.anzahlAktiverAnalogspuren, index] ) {
                        i = j;
                        break;
                    }
                }
            }

            if ( isAlarm1Aktiv( i ) && Alarm1Art( i ) == (int) Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list ) {
                TRGBColor farbe = new TRGBColor( m_ModelAlarmFarben.FarbeAlarm1.iWert );
                retVal = new SolidColorBrush( farbe.Color );
            }
            if ( isAlarm2Aktiv( i ) && Alarm2Art( i ) == (int) Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list ) {
                TRGBColor farbe = new TRGBColor( m_ModelAlarmFarben.FarbeAlarm2.iWert );
                retVal = new SolidColorBrush( farbe.Color );
            }
            return retVal;
        }

        /// <summary>
        /// Takes a physical channel index 0 to 5 and reads that channel's alarm-1 flag. Any other
        /// index gives false.
        /// </summary>
        public bool isAlarm1Aktiv ( int index ) {
            bool retVal = false;
            switch ( index ) {
                case 0:
                    retVal = this.m_GroupDataModel.Alarm1ProzesswertAnalogwert1.bWert;
                    break;
                case 1:
                    retVal = this.m_GroupDataModel.Alarm1ProzesswertAnalogwert2.bWert;
                    break;
                case 2:
                    retVal = this.m_GroupDataModel.Alarm1ProzesswertAnalogwert3.bWert;
                    break;
                case 3:
                    retVal = this.m_GroupDataModel.Alarm1ProzesswertAnalogwert4.bWert;
                    break;
                case 4:
                    retVal = this.m_GroupDataModel.Alarm1ProzesswertAnalogwert5.bWert;
                    break;
                case 5:
                    retVal = this.m_GroupDataModel.Alarm1ProzesswertAnalogwert6.bWert;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Same mapping as isAlarm1Aktiv, for the alarm-2 flags.
        /// </summary>
        public bool isAlarm2Aktiv ( int index ) {
            bool retVal = false;
            switch ( index ) {
                case 0:
                    retVal = this.m_GroupDataModel.Alarm2ProzesswertAnalogwert1.bWert;
                    break;
                case 1:
                    retVal = this.m_GroupDataModel.Alarm2ProzesswertAnalogwert2.bWert;
                    break;
                case 2:
                    retVal = this.m_GroupDataModel.Alarm2ProzesswertAnalogwert3.bWert;
                    break;
                case 3:
                    retVal = this.m_GroupDataModel.Alarm2ProzesswertAnalogwert4.bWert;
                    break;
                case 4:
                    retVal = this.m_GroupDataModel.Alarm2ProzesswertAnalogwert5.bWert;
                    break;
                case 5:
                    retVal = this.m_GroupDataModel.Alarm2ProzesswertAnalogwert6.bWert;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the configured kind of alarm 1 for channel 0 to 5 as an int, for comparison with
        /// TAlarmArt values. Any other index gives 0.
        /// </summary>
        public int Alarm1Art ( int index ) {
            int retVal = 0;
            switch ( index ) {
                case 0:
                    retVal = this.m_GroupDataModel.Alarm1ArtAnalogwert1.iWert;
                    break;
                case 1:
                    retVal = this.m_GroupDataModel.Alarm1ArtAnalogwert2.iWert;
                    break;
                case 2:
                    retVal = this.m_GroupDataModel.Alarm1ArtAnalogwert3.iWert;
                    break;
                case 3:
                    retVal = this.m_GroupDataModel.Alarm1ArtAnalogwert4.iWert;
                    break;
                case 4:
                    retVal = this.m_GroupDataModel.Alarm1ArtAnalogwert5.iWert;
                    break;
                case 5:
                    retVal = this.m_GroupDataModel.Alarm1ArtAnalogwert6.iWert;
                    break;
                default:
                    retVal = 0;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Same mapping as Alarm1Art, for the alarm-2 kinds.
        /// </summary>
        public int Alarm2Art ( int index ) {
            int retVal = 0;
            switch ( index ) {
                case 0:
                    retVal = this.m_GroupDataModel.Alarm2ArtAnalogwert1.iWert;
                    break;
                case 1:
                    retVal = this.m_GroupDataModel.Alarm2ArtAnalogwert2.iWert;
                    break;
                case 2:
                    retVal = this.m_GroupDataModel.Alarm2ArtAnalogwert3.iWert;
                    break;
                case 3:
                    retVal = this.m_GroupDataModel.Alarm2ArtAnalogwert4.iWert;
                    break;
                case 4:
                    retVal = this.m_GroupDataModel.Alarm2ArtAnalogwert5.iWert;
                    break;
                case 5:
                    retVal = this.m_GroupDataModel.Alarm2ArtAnalogwert6.iWert;
                    break;
                default:
                    retVal = 0;
                    break;
            }
            return retVal;
        }
        #endregion
    }
}
