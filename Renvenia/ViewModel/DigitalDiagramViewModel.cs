/*
 * Supplies a diagram page with up to six binary traces, a title line, a group status text and ten
 * time grid lines with timestamps, all computed from a DiagramModel and a GroupDataModel for the
 * current BildIndex. Setting BildIndex replaces and re-registers both models; before that only the
 * group model exists, and the trace and raster getters give empty results. When the model reports
 * a new AktuellerBildschirminhalt, traces and raster are re-raised and a DispatcherTimer is armed
 * to scroll up one page after what remains of a two-second interval. Grid marks are kept in a
 * linked list that is re-positioned and extended at its front on every content change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;
using Renvenia.Model;
using System.ComponentModel;
using System.Windows;
using static Extern.KonfigSystemIO.SystemIO;
using System.Windows.Threading;

namespace Renvenia.ViewModel
{
    /// <summary>
    /// Stellt sämtliche Properties für die Canvases auf der DiagramPage zur Verfügung.
    /// Das DataContext auf der Page sollte die DiagramModel-Objekte sein.
    /// </summary>
    public class DigitalDiagramViewModel : ViewModelBase
    {
        /// <summary>
        /// Chooses whether traces run down the page in columns or across it in rows; the trace and
        /// raster getters both branch on it.
        /// </summary>
        public enum Diagrammausrichtung
        {
            vertikal,
            horizontal,
        };

        /// <summary>
        /// Target spacing between two scroll requests: two seconds, measured from the tick that
        /// started the previous fetch.
        /// </summary>
        private readonly TimeSpan m_RefreshInterval = new TimeSpan(0, 0, 0, 2, 0);
        /// <summary>
        /// Lower bound for the timer interval; it is zero, so a fetch slower than the refresh
        /// interval leads to an immediate next scroll.
        /// </summary>
        private readonly TimeSpan m_MinimalePause = new TimeSpan(0, 0, 0, 0, 0);

        private Diagrammausrichtung m_DiagrammAusrichtung = Diagrammausrichtung.vertikal;
        /// <summary>
        /// Changing the orientation re-raises the traces and recomputes the raster, because point
        /// sets, grid rows or columns and margins all depend on it.
        /// </summary>
        public Diagrammausrichtung Ausrichtung
        {
            get
            {
                return m_DiagrammAusrichtung;
            }
            set
            {
                m_DiagrammAusrichtung = value;
                OnChanged("BinaerSpuren");
                ZeitrasterlinienChanged();
            }
        }

        /// <summary>
        /// Null until BildIndex is first set; every member that uses it checks for null first.
        /// </summary>
        private DiagramModel m_DiagramModel;
        private GroupDataModel m_GroupDataModel;
        private int m_BildIndex = 0;
        /// <summary>
        /// Grid marks ordered from the first node onward by row position; index 0 of getZeitmarke
        /// is the first node.
        /// </summary>
        private LinkedList<ZeitMarke> m_ZeitmarkenList = new LinkedList<ZeitMarke>();
        /// <summary>
        /// Time at which the latest scroll request was issued, used to work out how long the data
        /// took to arrive.
        /// </summary>
        private DateTime m_StartpunktAbruf;
        /// <summary>
        /// Created on first content change and reused afterwards.
        /// </summary>
        private DispatcherTimer m_RefreshTimer;

        /// <summary>
        /// BildIndex is still 0 here, so the group model starts for index 0 and the diagram model
        /// stays null.
        /// </summary>
        public DigitalDiagramViewModel()
        {
            m_StartpunktAbruf = DateTime.Now;
            m_GroupDataModel = new GroupDataModel(RenveniaDeviceModultabelle.ModulAdresseLs600, BildIndex);
            AddModelToKommunikation(m_GroupDataModel);
        }

        /// <summary>
        /// Re-raises model changes under this view model's property names and drives the periodic
        /// scrolling.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // New screen content: traces and grid marks are rebuilt first, then the next
                // scroll is scheduled.
                case "AktuellerBildschirminhalt":
                    OnChanged("BinaerSpuren");
                    ZeitrasterlinienChanged();

                    // Remaining wait is the interval minus the time since the last request; for
                    // example a fetch taking 0.5 s leaves 1.5 s, while one taking 3 s gives −1 s,
                    // which is raised to the zero minimum.
                    TimeSpan dauerDerDatenabholung = DateTime.Now - m_StartpunktAbruf;
                    TimeSpan zeitbisnächstenAbruf = m_RefreshInterval - dauerDerDatenabholung;
                    if (zeitbisnächstenAbruf < m_MinimalePause)
                    {
                        zeitbisnächstenAbruf = m_MinimalePause;
                    }

                    // Wenn die Antworten gewollt schnell zurück kommen, dauert die Datenabholung keine ausreichende Sekundenzahl.
                    // Damit wird der Scrollvorgang aber mit der Refreshrate vollzogen. Das ist gewollt. Hierdurch ergibt sich ein
                    // schöner linearer Prozess, um auf den aktuellen Wert zu warten. Das ganze kann auch als ladevorgang bezeichnet
                    // werden. Daher wollen wir hier ein wenig kleinere Pausen (falls die Datenabholung sehr schnell geht) zulassen

                    if (m_RefreshTimer == null)
                    {
                        // The Tick handler is attached only once, at creation, so repeated content
                        // changes do not add handlers.
                        m_RefreshTimer = new DispatcherTimer();
                        m_RefreshTimer.Tick += new EventHandler(dTimer_Tick);
                    }
                    // Stopping before changing Interval restarts the countdown from now, so a tick
                    // already pending is replaced rather than added to.
                    m_RefreshTimer.Stop();
                    m_RefreshTimer.Interval = zeitbisnächstenAbruf;
                    m_RefreshTimer.Start();

                    break;

                // Either part of the title changes the combined title text.
                case "DigitalDiagrammBildText":
                case "GruppenBezeichnung":
                    OnChanged("TitelZeilenText");
                    break;

                // Status text depends on the operating mode, that mode's text and its storage
                // rate, so any of these re-raises both the enum and the status.
                case "GruppenBetriebsart":
                case "NormalbetriebText":
                case "ZeitbetriebText":
                case "EreignisbetriebText":
                case "GruppenSpeicherrateNormalbetrieb":
                case "GruppenSpeicherrateZeitbetrieb":
                case "GruppenSpeicherrateEreignisbetrieb":
                    OnChanged("GruppenBetriebsartEnum");
                    OnChanged("GruppenStatus");
                    break;

                // Each selector change is re-raised under the same name without the "Selektor"
                // suffix.
                case "Binaerkontakte1Selektor":
                    OnChanged("Binaerkontakte1");
                    break;
                case "Binaerkontakte2Selektor":
                    OnChanged("Binaerkontakte2");
                    break;
                case "Binaerkontakte3Selektor":
                    OnChanged("Binaerkontakte3");
                    break;
                case "Binaerkontakte4Selektor":
                    OnChanged("Binaerkontakte4");
                    break;
                case "Binaerkontakte5Selektor":
                    OnChanged("Binaerkontakte5");
                    break;
                case "Binaerkontakte6Selektor":
                    OnChanged("Binaerkontakte6");
                    break;
            }
        }

        /// <summary>
        /// Makes the timer one-shot, records the request time for the next interval calculation and
        /// scrolls up one page. The timer is only started again from the content change handler, so
        /// scrolling continues only while each scroll is followed by a new
        /// AktuellerBildschirminhalt notification.
        /// </summary>
        private void dTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer dt = (DispatcherTimer)sender;
            dt.Stop();
            m_StartpunktAbruf = DateTime.Now;
            HistoryHochExecuted(null);
        }
        
        public DiagramModel DiagramModel
        {
            get
            {
                return m_DiagramModel;
            }
            private set
            {
                m_DiagramModel = value;
            }
        }

        public GroupDataModel GroupDataModel 
        {
            get
            {
                return m_GroupDataModel;
            }
            private set
            {
                m_GroupDataModel = value;
            }
        }

        /// <summary>
        /// Replaces both models with instances for the new index, unregistering each old one before
        /// registering its replacement, then re-raises the model, title and trace properties.
        /// </summary>
        public int BildIndex
        {
            get
            {
                return m_BildIndex;
            }
            set
            {
                m_BildIndex = value;
                if (DiagramModel != null)
                {
                    removeModelFromKommunikation(DiagramModel);
                }
                DiagramModel = new DiagramModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);
                AddModelToKommunikation(DiagramModel);
                
                if (GroupDataModel != null)
                {
                    removeModelFromKommunikation(GroupDataModel);
                }
                GroupDataModel = new GroupDataModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);
                AddModelToKommunikation(GroupDataModel);
                
                AllChanged();
            }
        }
        
        /// <summary>
        /// Recomputes the grid marks first, so that all thirty raster properties raised afterwards
        /// read the updated positions and timestamps.
        /// </summary>
        private void ZeitrasterlinienChanged()
        {
            rasterAuffrischen();
            OnChanged("ZeitrasterLinie1");
            OnChanged("ZeitrasterLinie2");
            OnChanged("ZeitrasterLinie3");
            OnChanged("ZeitrasterLinie4");
            OnChanged("ZeitrasterLinie5");
            OnChanged("ZeitrasterLinie6");
            OnChanged("ZeitrasterLinie7");
            OnChanged("ZeitrasterLinie8");
            OnChanged("ZeitrasterLinie9");
            OnChanged("ZeitrasterLinie10");

            OnChanged("ZeitstempelRasterlinie1");
            OnChanged("ZeitstempelRasterlinie2");
            OnChanged("ZeitstempelRasterlinie3");
            OnChanged("ZeitstempelRasterlinie4");
            OnChanged("ZeitstempelRasterlinie5");
            OnChanged("ZeitstempelRasterlinie6");
            OnChanged("ZeitstempelRasterlinie7");
            OnChanged("ZeitstempelRasterlinie8");
            OnChanged("ZeitstempelRasterlinie9");
            OnChanged("ZeitstempelRasterlinie10");

            OnChanged("ZeitstempelPosition1");
            OnChanged("ZeitstempelPosition2");
            OnChanged("ZeitstempelPosition3");
            OnChanged("ZeitstempelPosition4");
            OnChanged("ZeitstempelPosition5");
            OnChanged("ZeitstempelPosition6");
            OnChanged("ZeitstempelPosition7");
            OnChanged("ZeitstempelPosition8");
            OnChanged("ZeitstempelPosition9");
            OnChanged("ZeitstempelPosition10");
        }

        /// <summary>
        /// Raises the properties that depend directly on which models are present; the raster
        /// properties are refreshed separately on content changes.
        /// </summary>
        private void AllChanged()
        {
            OnChanged("DiagramModel");
            OnChanged("GroupDataModel");
            OnChanged("TitelZeilenText");
            OnChanged("BinaerSpuren");
        }
        
        /// <summary>
        /// With no diagram model yet, the title consists of the group name only; otherwise it is
        /// "diagram text - group name".
        /// </summary>
        public string TitelZeilenText
        {
            get
            {
                String rueckgabe = "";
                if(DiagramModel != null)
                {
                    rueckgabe = rueckgabe + DiagramModel.DigitalDiagrammBildText.Wert + " - ";
                }
                rueckgabe = rueckgabe + GroupDataModel.GruppenBezeichnung.Wert;
                return rueckgabe;
            }
        }

        public TBetrArt GruppenBetriebsartEnum
        {
            get
            {
                return (TBetrArt) GroupDataModel.GruppenBetriebsart.iWert;
            }
        }

        /// <summary>
        /// Shows the text of the active operating mode and its storage rate, for example "mode text
        /// - 5s"; a mode value outside the three cases gives an empty string.
        /// </summary>
        public string GruppenStatus
        {
            get
            {
                string status = "";
                switch ((TBetrArt)GroupDataModel.GruppenBetriebsart.iWert)
                {
                    case TBetrArt._normalbtr:
                        status = GroupDataModel.NormalbetriebText.Wert+ " - " + convertSpeicherrateToString(GroupDataModel.GruppenSpeicherrateNormalbetrieb.iWert);
                        break;
                    case TBetrArt._zeitbtr:
                        status = GroupDataModel.ZeitbetriebText.Wert + " - " + convertSpeicherrateToString(GroupDataModel.GruppenSpeicherrateZeitbetrieb.iWert);
                        break;
                    case TBetrArt._ereignisbtr:
                        status = GroupDataModel.EreignisbetriebText.Wert + " - " + convertSpeicherrateToString(GroupDataModel.GruppenSpeicherrateEreignisbetrieb.iWert);
                        break;
                }
                return status;
            }
        }

        /// <summary>
        /// A rate of 0 is shown as "125ms"; any other value is shown as whole seconds, for example
        /// 10 gives "10s".
        /// </summary>
        private string convertSpeicherrateToString(int speicherrate)
        {
            if(speicherrate == 0)
            {
                return "125ms";
            }
            else
            {
                return speicherrate.ToString() + "s";
            }
        }

        /// <summary>
        /// Builds a new transparent Grid on every read, adding one path per active channel that has
        /// history; without a diagram model the grid stays empty.
        /// </summary>
        public Grid BinaerSpuren
        {
            get
            {
                Grid grd = new Grid { Background = new SolidColorBrush(Colors.Transparent) };
                if (DiagramModel != null)
                {
                    int index = 0;
                    for (int i = 0; i < 6; i++)
                    {
                        if (isBinaerKanalAktiv(i))
                        {
                            RenveniaBinaerSpur spur = DiagramModel.getBinaerSpurHistorie(i);
                            SolidColorBrush farbe = getBinaerKanalFarbe(i);

                            if (spur != null)
                            {
                                PointCollection punkte;
                                PathFigure pointsFigure;
                                // Vertical traces start at the origin and use spur.Points;
                                // horizontal traces use HorizontalPoints and start at their first
                                // point, or at PathFigure's default start point when there are
                                // none.
                                if (Ausrichtung == Diagrammausrichtung.vertikal)
                                {
                                    punkte = spur.Points;
                                    pointsFigure = new PathFigure { StartPoint = new Point(0, 0) };
                                }
                                else
                                {
                                    punkte = spur.HorizontalPoints;
                                    if (punkte.Count > 0)
                                    {
                                        pointsFigure = new PathFigure { StartPoint = punkte[0] };
                                    }
                                    else
                                    {
                                        pointsFigure = new PathFigure();
                                    }
                                }

                                // Each point becomes a straight LineSegment, so the trace is a
                                // polyline through the points in order.
                                foreach(Point pt in punkte)
                                {
                                    LineSegment segment = new LineSegment();
                                    segment.Point = pt;
                                    pointsFigure.Segments.Add(segment);
                                }

                                PathGeometry pathGeometry = new PathGeometry();
                                pathGeometry.Figures = new PathFigureCollection();
                                pathGeometry.Figures.Add(pointsFigure);

                                Path path = new Path()
                                {
                                    Stroke = farbe,
                                    StrokeThickness = 1,
                                    UseLayoutRounding = false,
                                    StrokeLineJoin = PenLineJoin.Bevel,
                                    HorizontalAlignment = HorizontalAlignment.Right,
                                    //Data beendet die Definiton des Paths und fügt den pathGeometry ein
                                    //Vorher können die Einstellung noch als Code in c# gemacht werden
                                    Data = pathGeometry
                                };

                                //Die Spurenbreite wird als Prozentwert der Breite (Dynamische Breite) eingestellt, die beim Parent Grid
                                //automatisch eingestellt wird in einer Reihe (horizontal)
                                if (Ausrichtung == Diagrammausrichtung.vertikal)
                                {
                                    // Each drawn trace adds one star-sized column, so all traces
                                    // share the width equally; with three drawn traces each gets a
                                    // third.
                                    ColumnDefinition cdf = new ColumnDefinition();
                                    cdf.Width = new GridLength(1, GridUnitType.Star);
                                    grd.ColumnDefinitions.Add(cdf);
                                    Grid.SetColumn(path, index);
                                    path.HorizontalAlignment = HorizontalAlignment.Center;
                                }
                                else
                                {
                                    // In horizontal mode each drawn trace adds one star-sized row
                                    // and is centred vertically, while the path keeps its right
                                    // alignment.
                                    RowDefinition rdf = new RowDefinition();
                                    rdf.Height = new GridLength(1, GridUnitType.Star);
                                    grd.RowDefinitions.Add(rdf);
                                    Grid.SetRow(path, index);
                                    path.VerticalAlignment = VerticalAlignment.Center;
                                }

                                grd.Children.Add(path);
                            }
                            // Advances for every active channel, including one without history,
                            // and gives the column or row the next path is placed in.
                            index++;
                        }
                    }
                }
                return grd;    
            }
        }
        
        /// <summary>
        /// One grid mark: the row position on the current screen content and the device timestamp
        /// found at that row.
        /// </summary>
        private class ZeitMarke
        {
            public int position = 0;
            public RenveniaDeviceDatumUhrzeit zeit = null;

            public void clear()
            {
                position = 0;
                zeit = null;
            }

            /// <summary>
            /// Uses the row position directly as the margin value: the right margin in horizontal
            /// mode, the top margin in vertical mode.
            /// </summary>
            public Thickness getThickness(Diagrammausrichtung ausrichtung)
            {
                if (ausrichtung == Diagrammausrichtung.horizontal)
                {
                    return new Thickness(0, 0, position, 0);
                }
                else
                {
                    return new Thickness(0, position, 0, 0);
                }
            }

            /// <summary>
            /// In horizontal mode the label's right margin is 46 smaller than the line's, so a mark
            /// at position 120 puts its label at margin 74; in vertical mode label and line share
            /// the same top margin.
            /// </summary>
            public Thickness getZeitstempelThickness(Diagrammausrichtung ausrichtung)
            {
                if (ausrichtung == Diagrammausrichtung.horizontal)
                {
                    return new Thickness(0, 0, position - 46, 0);
                }
                else
                {
                    return new Thickness(0, position, 0, 0);
                }
            }

            /// <summary>
            /// A mark without a timestamp shows an empty label.
            /// </summary>
            public String getTimestamp()
            {
                if (zeit != null)
                {
                    return zeit.TimeString;
                }
                else
                {
                    return "";
                }
            }
        
            public override string ToString()
            {
                return "[" + position + "] " + zeit;
            }
        }

        public Thickness ZeitrasterLinie1
        {
            get
            {
                // Each grid line property reads the mark at its own index; a missing mark yields a
                // zero Thickness.
                return getZeitmarke(0).getThickness(Ausrichtung);
            }
        }

        public Thickness ZeitrasterLinie2
        {
            get
            {
                return getZeitmarke(1).getThickness(Ausrichtung);
            }
        }
        public Thickness ZeitrasterLinie3
        {
            get
            {
                return getZeitmarke(2).getThickness(Ausrichtung);
            }
        }
        public Thickness ZeitrasterLinie4
        {
            get
            {
                return getZeitmarke(3).getThickness(Ausrichtung);
            }
        }
        public Thickness ZeitrasterLinie5
        {
            get
            {
                return getZeitmarke(4).getThickness(Ausrichtung);
            }
        }
        public Thickness ZeitrasterLinie6
        {
            get
            {
                return getZeitmarke(5).getThickness(Ausrichtung);
            }
        }
        public Thickness ZeitrasterLinie7
        {
            get
            {
                return getZeitmarke(6).getThickness(Ausrichtung);
            }
        }
        public Thickness ZeitrasterLinie8
        {
            get
            {
                return getZeitmarke(7).getThickness(Ausrichtung);
            }
        }
        public Thickness ZeitrasterLinie9
        {
            get
            {
                return getZeitmarke(8).getThickness(Ausrichtung);
            }
        }
        public Thickness ZeitrasterLinie10
        {
            get
            {
                return getZeitmarke(9).getThickness(Ausrichtung);
            }
        }

        public string ZeitstempelRasterlinie1
        {
            get
            {
                // Each timestamp property reads the mark at its own index; a missing mark yields
                // an empty string.
                return getZeitmarke(0).getTimestamp();
            }
        }

        public string ZeitstempelRasterlinie2
        {
            get
            {
                return getZeitmarke(1).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie3
        {
            get
            {
                return getZeitmarke(2).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie4
        {
            get
            {
                return getZeitmarke(3).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie5
        {
            get
            {
                return getZeitmarke(4).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie6
        {
            get
            {
                return getZeitmarke(5).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie7
        {
            get
            {
                return getZeitmarke(6).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie8
        {
            get
            {
                return getZeitmarke(7).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie9
        {
            get
            {
                return getZeitmarke(8).getTimestamp();
            }
        }
        public string ZeitstempelRasterlinie10
        {
            get
            {
                return getZeitmarke(9).getTimestamp();
            }
        }
        
        //============================Zeitstempel=============================
        
        public Thickness ZeitstempelPosition1
        {
            get
            {
                // Each label position property reads the mark at its own index and the current
                // orientation.
                return getZeitmarke(0).getZeitstempelThickness(Ausrichtung);
            }
        }

        public Thickness ZeitstempelPosition2
        {
            get
            {
                return getZeitmarke(1).getZeitstempelThickness(Ausrichtung);
            }
        }
        public Thickness ZeitstempelPosition3
        {
            get
            {
                return getZeitmarke(2).getZeitstempelThickness(Ausrichtung);
            }
        }
        public Thickness ZeitstempelPosition4
        {
            get
            {
                return getZeitmarke(3).getZeitstempelThickness(Ausrichtung);
            }
        }
        public Thickness ZeitstempelPosition5
        {
            get
            {
                return getZeitmarke(4).getZeitstempelThickness(Ausrichtung);
            }
        }
        public Thickness ZeitstempelPosition6
        {
            get
            {
                return getZeitmarke(5).getZeitstempelThickness(Ausrichtung);
            }
        }
        public Thickness ZeitstempelPosition7
        {
            get
            {
                return getZeitmarke(6).getZeitstempelThickness(Ausrichtung);
            }
        }
        public Thickness ZeitstempelPosition8
        {
            get
            {
                return getZeitmarke(7).getZeitstempelThickness(Ausrichtung);
            }
        }
        public Thickness ZeitstempelPosition9
        {
            get
            {
                return getZeitmarke(8).getZeitstempelThickness(Ausrichtung);
            }
        }
        public Thickness ZeitstempelPosition10
        {
            get
            {
                return getZeitmarke(9).getZeitstempelThickness(Ausrichtung);
            }
        }

        //gibt ZeitMarken in der Reihenfolge der Zeitauflösung zurück
        private ZeitMarke getZeitmarke(int index)
        {
            // Copies the list into an array so marks can be reached by index. An index outside the
            // list returns a blank mark, so with three marks the properties for indexes 3 to 9
            // give zero margins and empty labels.
            ZeitMarke[] zm = new ZeitMarke[m_ZeitmarkenList.Count];
            m_ZeitmarkenList.CopyTo(zm, 0);
            
            if (index >= 0 && index < zm.Length)
            {
                return zm[index];
            }
            else
            {
                return new ZeitMarke();
            }
        }

        /// <summary>
        /// Does nothing without a diagram model or screen content, which leaves the marks
        /// unchanged.
        /// </summary>
        private void rasterAuffrischen()
        {
            if (DiagramModel != null && DiagramModel.AktuellerBildschirminhalt != null)
            {
                // An empty list, either at start or after every mark has been dropped, is rebuilt
                // from scratch.
                if (m_ZeitmarkenList.Count == 0)
                {
                    rasterInitialisieren();
                }
                else
                {
                    ZeitMarke iMarke = null;
                    ZeitMarke zeitMarke;
                    // A mark cannot be removed while the foreach is enumerating the linked list,
                    // so the scan breaks at the first mark whose timestamp is no longer found,
                    // removes it at the top of the next pass and rescans. Each pass removes at
                    // most one mark.
                    do
                    {
                        if (iMarke != null) //Wenn eine ungültige Zeitmarke vorhanden ist, diese entfernen
                        {
                            m_ZeitmarkenList.Remove(iMarke);
                            iMarke = null;
                        }
                        foreach (ZeitMarke zm in m_ZeitmarkenList)  //jedem Knoten den neuen Index zuweisen
                        {
                            zeitMarke = zm;
                            //zum Zeitpunkt der vorhandenen zeitmarke gehen wir einmal wieder in den Lancom hoch. Hier wird dann
                            //die Ausgabeposition für die Zeitmarke erfasst.
                            int ausgabePosition = DiagramModel.AktuellerBildschirminhalt.GetZeilenNummerBeiZeitstempel(zeitMarke.zeit);
                            if (ausgabePosition >= 0)
                            {
                                zeitMarke.position = ausgabePosition;
                            }
                            else
                            {
                                //Es kann passieren, dass der gesuchte Zeitstempel im Lancom nicht mehr vorhanden ist:
                                //Startpunkt ist alter, als der Beginn des Lancom.
                                //Dann wird die der Knoten entfernt
                                iMarke = zeitMarke;
                                break;
                            }
                        }
                    } while (iMarke != null);

                    //einen neuen Wert vorhergehend einfügen
                    if (m_ZeitmarkenList.Count > 0)
                    {
                        // Fills the gap above the first mark in 60-row steps. If the first mark
                        // now sits at row 130, marks are added at rows 70 and then 10, and the
                        // loop stops because 10 is not above 60.
                        while (m_ZeitmarkenList.First.Value.position > 60)
                        {
                            ZeitMarke newZeitmarke = new ZeitMarke();
                            newZeitmarke.position = m_ZeitmarkenList.First.Value.position - 60;
                            newZeitmarke.zeit = new RenveniaDeviceDatumUhrzeit(DiagramModel.AktuellerBildschirminhalt.getZeile(newZeitmarke.position).Zeitstempel.DatumUhrzeit);
                            m_ZeitmarkenList.AddFirst(newZeitmarke);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places a mark every 60 rows from row 0, each holding the timestamp of its row; with 150
        /// rows the marks land at 0, 60 and 120.
        /// </summary>
        private void rasterInitialisieren()
        {
            m_ZeitmarkenList.Clear();
            if (DiagramModel != null && DiagramModel.AktuellerBildschirminhalt != null)
            {
                for (int i = 0; i < DiagramModel.AktuellerBildschirminhalt.Count; i += 60)
                {
                    if (i < DiagramModel.AktuellerBildschirminhalt.Count)
                    {
                        ZeitMarke zeitmarke = new ZeitMarke();
                        zeitmarke.position = i;
                        zeitmarke.zeit = new RenveniaDeviceDatumUhrzeit(DiagramModel.AktuellerBildschirminhalt.getZeile(i).Zeitstempel.DatumUhrzeit);
                        m_ZeitmarkenList.AddLast(zeitmarke);
                    }
                }
            }
        }

        /// <summary>
        /// Counts how many of the six channels pass isBinaerKanalAktiv.
        /// </summary>
        private int anzahlBinaerKanalAktiv
        {
            get
            {
                int rueckgabe = 0;
                for (int i = 0; i < 6; i++)
                {
                    if (isBinaerKanalAktiv(i))
                    {
                        rueckgabe++;
                    }
                }
                return rueckgabe;
            }
        }

        /// <summary>
        /// A channel is active when the selector built from its Binaerkontakte Id is not switched
        /// off; indexes 6 and above report inactive.
        /// </summary>
        private bool isBinaerKanalAktiv(int index)
        {   
            bool rueckgabe = false;
            if (index < 6)
            {

                // The array is rebuilt from the group model on each call, so it always reflects
                // the group model that is current at that moment.
                RenveniaIdentifier[]  ids = {   GroupDataModel.Binaerkontakte1.Id, 
                                            GroupDataModel.Binaerkontakte2.Id,
                                            GroupDataModel.Binaerkontakte3.Id,
                                            GroupDataModel.Binaerkontakte4.Id,
                                            GroupDataModel.Binaerkontakte5.Id,
                                            GroupDataModel.Binaerkontakte6.Id };
                rueckgabe = !new RenveniaSelektor(ids[index]).isAbgeschaltet;
            }
            return rueckgabe;
        }

        /// <summary>
        /// Reads the colour value configured for the channel and converts it through TRGBColor;
        /// indexes 6 and above use the value 0.
        /// </summary>
        private SolidColorBrush getBinaerKanalFarbe(int index)
        {
            int iFarbe = 0;
            if (index < 6)
            {
                int[] farbidxListe = { GroupDataModel.FarbeBinaerkontakt1.iWert, 
                                GroupDataModel.FarbeBinaerkontakt2.iWert,
                                GroupDataModel.FarbeBinaerkontakt3.iWert,
                                GroupDataModel.FarbeBinaerkontakt4.iWert,
                                GroupDataModel.FarbeBinaerkontakt5.iWert,
                                GroupDataModel.FarbeBinaerkontakt6.iWert };
                iFarbe = farbidxListe[index];   
            }
            TRGBColor farbe = new TRGBColor(iFarbe);
            return new SolidColorBrush(farbe.Color);
        }

        /// <summary>
        /// Asks the diagram model to scroll up one page; a NotSupportedException is logged and
        /// swallowed, while any other exception propagates to the caller, here the timer tick.
        /// </summary>
        private void HistoryHochExecuted(object parameter)
        {
            if (DiagramModel != null)
            {
                try
                {
                    DiagramModel.SeiteHochScrollen();
                }
                catch (NotSupportedException e)
                {
                    Logger.Error(e.Message);
                }
            }
        }

        /// <summary>
        /// Same as HistoryHochExecuted, but scrolls down one page.
        /// </summary>
        private void HistoryRunterExecuted(object parameter)
        {
            if (DiagramModel != null)
            {
                try
                {
                    DiagramModel.SeiteRunterScrollen();
                }
                catch (NotSupportedException e)
                {
                    Logger.Error(e.Message);
                }
            }
        }



    }
}
