/*
 * Builds one process picture on a canvas and keeps its objects current. The constructor binds
 * XMLGeladen to the view model's bXMLGeladen, and when that turns true the picture numbered by the
 * view model's BildIndex is started. StartProzessbild places the canvas, and for an active picture
 * it reads the picture, builds its objects through AddObjects and starts a timer whose ticks run
 * DataRefresh. AddObjects needs a laid-out size, so with zero width or height it waits for the
 * first SizeChanged. Unloading the control stops the timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Data;

using Renvenia.ProzessbildObjekte;
using Renvenia.ViewModel;
using Renvenia.RenveniaBasics;
using static Extern.KonfigSystemIO.SystemIO;
using Extern.Zugriffsfunktionen;


namespace Renvenia.View
{
    public partial class ProzessbildView : UserControl, IFensterTyp
    {
        /// <summary>
        /// Number of the picture being shown, set by StartProzessbild.
        /// </summary>
        private int m_ProzessbildNr;
        /// <summary>
        /// Created once and reused; it holds the background colour, the background image and every
        /// picture object.
        /// </summary>
        private Canvas m_ProzessbildCanvas;
        /// <summary>
        /// Stays null until an active picture starts, which lets StopProzessbildRefresh return
        /// early.
        /// </summary>
        private RenveniaTimerObjekt m_RefreshTimer;
        private RenveniaProzessbildObjekt m_Prozessbild;
        /// <summary>
        /// Filled by AddObjects in slot order and walked by DataRefresh on each timer tick.
        /// </summary>
        private List<IProzessbildObjekt> m_ObjektListe;
        /// <summary>
        /// The same delegate instance is kept so that StopProzessbildRefresh can detach exactly
        /// what was attached.
        /// </summary>
        private EventHandler m_EventHandler;

        public ProzessbildView()
        {
            m_ProzessbildNr = 0;
            m_ProzessbildCanvas = new Canvas();
            m_ObjektListe = new List<IProzessbildObjekt>();

            InitializeComponent();

            // XMLGeladen follows the model's bXMLGeladen one way, so the model alone decides when
            // the picture starts.
            Binding readyBinding = new Binding("bXMLGeladen");
            ProzessbildViewModel model = this.Resources["ProzessbildViewModelDataSource"] as ProzessbildViewModel;
            readyBinding.Source = model;
            readyBinding.Mode = BindingMode.OneWay;
            BindingOperations.SetBinding(this, XMLGeladenProperty, readyBinding);


            // The Unloaded handler is attached only once the control has been loaded, and it stops
            // the refresh timer.
            Loaded += (sender, e) =>
            {
                //Beim Entladen den Refresh stoppen
                Unloaded += (senderUl, eUl) =>
                    {
                        StopProzessbildRefresh();
                    };
            };
        }
        

        /// ############################################## Properties ############################################### ///

        public Bedienbild Bild
        {
            // Describes this view as a ProcessPicture with the current Index.
            get { return new Bedienbild(Bedienbild.OvBedienBild.ProcessPicture, Index); }
        }
        public int Index
        {
            // Falls back to 0 when the view model resource is missing or has another type.
            get
            {
                ProzessbildViewModel model = this.Resources["ProzessbildViewModelDataSource"] as ProzessbildViewModel;
                return model != null ? model.BildIndex : 0;
            }
            set
            {
                // Without a view model the value is dropped.
                ProzessbildViewModel model = this.Resources["ProzessbildViewModelDataSource"] as ProzessbildViewModel;
                if (model != null)
                    model.BildIndex = value;
            }
        }
        public bool XMLGeladen
        {
            get { return (bool)GetValue(XMLGeladenProperty); }
            set { SetValue(XMLGeladenProperty, value); }
        }
        /// <summary>
        /// The default false means XMLGeladenChanged runs only once a change to true arrives.
        /// </summary>
        public static readonly DependencyProperty XMLGeladenProperty =
             DependencyProperty.Register("XMLGeladen", typeof(bool), typeof(ProzessbildView), new PropertyMetadata(false, XMLGeladenChanged));


        /// ############################################## Methods ############################################### ///
        
        private static void XMLGeladenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ProzessbildView usc = sender as ProzessbildView;
            // Only true starts the picture; a change back to false does not stop a running timer.
            bool value = (bool)e.NewValue;
            if (value)
                usc.StartProzessbild(usc.Index);
        }

        public void StartProzessbild(int ProzessBildnummer)
        {
            m_ProzessbildNr = ProzessBildnummer;

            // The canvas is added even for an inactive picture, which then shows an empty area
            // with no objects and no timer.
            ProzessbildInhalt.Children.Add(m_ProzessbildCanvas);
            // For an inactive picture there are no objects and no timer.
            if (HandleProzessbild.GetProzessbildAktiv(ProzessBildnummer))
            {
                // The picture is read before AddObjects runs, because AddObjects takes its colour,
                // its image and its objects from it.
                m_Prozessbild = new RenveniaProzessbildObjekt(m_ProzessbildNr); //Prozessbild einlesen.
                AddObjects(); //Alle häufig benutzen Objekte hinzufügen

                // This runs even when AddObjects has deferred itself, so ticks can arrive while
                // m_ObjektListe is still empty, and DataRefresh then does nothing.
                m_RefreshTimer = new RenveniaTimerObjekt();
                m_EventHandler = new EventHandler(DataRefresh);
                m_RefreshTimer.TimerTick += m_EventHandler;
                m_RefreshTimer.StartTimer(RenveniaTimerObjekt.BilderRefreshRate, true);
            }
        }

        public void StopProzessbildRefresh()
        {
            // Returns early when no timer was created, as for an inactive picture.
            if (m_RefreshTimer == null)
                return;
            m_RefreshTimer.StoppTimer();
            // Detaches the stored delegate, so later ticks no longer reach DataRefresh.
            m_RefreshTimer.TimerTick -= m_EventHandler;
            m_EventHandler = null;
        }
        
        private void AddObjects()
        {
            //Objekte alle neu hinzufügen in der Reihenfolge wie im Projektierungs-Tool
            double prozessbildHeight = ProzessbildInhalt.ActualHeight;
            double prozessbildWidth = ProzessbildInhalt.ActualWidth;

            // A zero size means layout has not run yet, and the clip and positions below would be
            // wrong, so the work is put off.
            if (prozessbildHeight != 0 && prozessbildWidth != 0)
            {
                //Clipping auf den Bereich des Prozessbildes, wegen Hintergrundbild, welches groesser ist
                RectangleGeometry rg = new RectangleGeometry();
                // Insets 2 px left and right and 2 px at the bottom; at 800x600 this gives Rect(2,
                // 0, 796, 598).
                rg.Rect = new Rect(2, 0, prozessbildWidth - 4, prozessbildHeight - 2);
                m_ProzessbildCanvas.Clip = rg;

                //Hintergrundfarbe ersetzen
                int hgColor = m_Prozessbild.ProzessbildBackgroundColor;
                // The `as` cast leaves the background null if the converter returns something
                // other than a SolidColorBrush.
                m_ProzessbildCanvas.Background = new Converter.DeviceColor2SolidColorBrushConverter().Convert(hgColor, null, null, null) as SolidColorBrush;

                //Hintergrundbild hinzufügen, falls vorhanden
                if (m_Prozessbild.ProzessbildHintergrundBildSichtbar)
                {
                    int bildIndex = m_Prozessbild.ProzessbildBackgroundBildIndex;
                    Renvenia.SoltaLor.RenveniaBitmapElementPngOrBmp jmBitmap = new Renvenia.SoltaLor.RenveniaBitmapElementPngOrBmp();
                    // The image URI is built from the stored index with the png extension.
                    jmBitmap.BildQuelle(RenveniaProzessbildObjektIcon.GetBitmapUri(bildIndex, "png"));
                    //Falls zentriert, dann über einen Grid zentrieren und in den Canvas hinzufügen
                    if (m_Prozessbild.ProzessbildHintergrundBildZentriert)
                    {
                        // The grid is 200 px larger in each direction and placed at (-100, -101),
                        // so its centre falls on the picture centre moved up 1 px; at 800x600 the
                        // grid is 1000x800 and its centre is (400, 299), and the clip hides
                        // whatever overhangs.
                        Grid gridCenter = new Grid();
                        gridCenter.Width = prozessbildWidth + 200;
                        gridCenter.Height = prozessbildHeight + 200;

                        gridCenter.HorizontalAlignment = HorizontalAlignment.Center;
                        gridCenter.VerticalAlignment = VerticalAlignment.Center;

                        Canvas.SetLeft(gridCenter, (-100));
                        Canvas.SetTop(gridCenter, (-100-1));
                        gridCenter.Children.Add(jmBitmap);
                        m_ProzessbildCanvas.Children.Add(gridCenter);
                    }
                    //Sonst normal anzeigen und Position einstellen falls vorhanden
                    else
                    {
                        // The 2 px shift lines the image up with the clip's 2 px left inset.
                        double posX = m_Prozessbild.ProzessbildHintergrundBildPositionX+2;
                        double posY = m_Prozessbild.ProzessbildHintergrundBildPositionY;

                        Canvas.SetLeft(jmBitmap, posX);
                        Canvas.SetTop(jmBitmap, posY);
                        m_ProzessbildCanvas.Children.Add(jmBitmap);  
                    }
                    
                }

                //Prozessbildobjekte hinzufügen
                for (int i = 0; i < 100; i++)
                {
                    if (m_Prozessbild.ObjektExistiert(i))
                    {
                        IProzessbildObjekt neuesObjekt = null;

                        // The object kind picks the class; a kind not listed throws
                        // NotSupportedException, and AddObjects stops before it adds anything to
                        // the canvas.
                        switch (m_Prozessbild.ObjektArt(i))
                        {
                            case TObjektArt.OBJEKT_ART_ICON:
                                neuesObjekt = new RenveniaProzessbildObjektIcon(m_Prozessbild, i); 
                                break;
                            case TObjektArt.OBJEKT_ART_ANALOGSIGNAL:
                            case TObjektArt.OBJEKT_ART_FLOATEINGABE:
                                neuesObjekt = new RenveniaProzessbildObjektAnalog(m_Prozessbild, i);  
                                break;
                            // A binary input in picture display mode is drawn as an icon; in any
                            // other mode it becomes a binary signal.
                            case TObjektArt.OBJEKT_ART_BINAEREINGABE:
                                //Bei Binäreingabe bei Anzeigemodus Bild ein Icon anzeigen, ansonsten ein Binärsignal (anzeigen & ändern)
                                if (m_Prozessbild.AnzeigeModus(i) == TAnzeigeModus.ANZEIGEMODUS_BILD)
                                    neuesObjekt = new RenveniaProzessbildObjektIcon(m_Prozessbild, i); 
                                else
                                    neuesObjekt = new RenveniaProzessbildObjektBinaersignal(m_Prozessbild, i);  
                                break;
                            case TObjektArt.OBJEKT_ART_BINAERSIGNAL:
                                neuesObjekt = new RenveniaProzessbildObjektBinaersignal(m_Prozessbild, i); 
                                break;
                            case TObjektArt.OBJEKT_ART_TEXT:
                            case TObjektArt.OBJEKT_ART_TEXTEINGABE:
                            case TObjektArt.OBJEKT_ART_TEXTAUSWAHL_AUS_LISTE:
                            case TObjektArt.OBJEKT_ART_TEXTAUSWAHL_UEBER_WERT:
                                neuesObjekt = new RenveniaProzessbildObjektText(m_Prozessbild, i);  
                                break;
                            case TObjektArt.OBJEKT_ART_RAHMEN:
                                neuesObjekt = new RenveniaProzessbildObjektRahmen(m_Prozessbild, i);  
                                break;
                            case TObjektArt.OBJEKT_ART_RECHTECK:
                                neuesObjekt = new RenveniaProzessbildObjektRechteck(m_Prozessbild, i);  
                                break;
                            case TObjektArt.OBJEKT_ART_BARGRAPH:
                                //Bei Bargraph je nach Alarmmarkierung und Orientierung etwas anderes laden
                                if (m_Prozessbild.Orientierung(i) == TObjektTyp.OBJEKTTYP_VERTIKAL)
                                {
                                    if (m_Prozessbild.BargraphMitAlarmmarkierungen(i))
                                        neuesObjekt = new RenveniaProzessbildObjektBargraphAlarmgrenzen(m_Prozessbild, i);  
                                    else
                                        neuesObjekt = new RenveniaProzessbildObjektBargraph(m_Prozessbild, i);  
                                }
                                else
                                    neuesObjekt = new RenveniaProzessbildObjektBargraph(m_Prozessbild, i);  
                                break;
                            case TObjektArt.OBJEKT_ART_UNIVERSELLE_ANZEIGE:
                                {
                                    neuesObjekt = new RenveniaProzessbildObjektUniversalanzeige(m_Prozessbild, i); 
                                    break;
                                }
                            default:
                                throw new NotSupportedException("Ein unbekanntes Prozessbildobjekt wurde nicht behandelt!");
                        }

                        if (neuesObjekt != null)
                            m_ObjektListe.Add(neuesObjekt);
                    }
                }


                //Erst Rahmen & Rechtecke anzeigen, diese dann im Hintergrund
                foreach (IProzessbildObjekt objekt in m_ObjektListe)
                {
                    if (objekt.GetType() == typeof(RenveniaProzessbildObjektRahmen) || objekt.GetType() == typeof(RenveniaProzessbildObjektRechteck))
                        m_ProzessbildCanvas.Children.Add(objekt.Graphics);
                }
                //Jetzt alle weiteren Objekte anzeigen
                foreach (IProzessbildObjekt objekt in m_ObjektListe)
                {
                    if (objekt.GetType() != typeof(RenveniaProzessbildObjektRahmen) && objekt.GetType() != typeof(RenveniaProzessbildObjektRechteck))
                        m_ProzessbildCanvas.Children.Add(objekt.Graphics);
                }
            }
            else
            {
                //Noch ohne Layout: die Objekte nach der ersten Größenänderung hinzufügen
                ProzessbildInhalt.SizeChanged += ProzessbildInhaltErstesLayout;
            }
        }

        private void ProzessbildInhaltErstesLayout(object sender, SizeChangedEventArgs e)
        {
            // It unsubscribes first so that it runs once; if the size is still zero, AddObjects
            // subscribes itself again.
            ProzessbildInhalt.SizeChanged -= ProzessbildInhaltErstesLayout;
            AddObjects();
        }

        
        /// <summary>
        /// Called on every timer tick, and each object reads its values again from its own source.
        /// </summary>
        private void DataRefresh(object sender, EventArgs e)
        {
            //Alle Properties der einzelnen Items im Prozessbild neu von der Datenquelle befüllen
            foreach (var item in m_ObjektListe)
            {
                item.Refresh();
            }

        }

        /// <summary>
        /// Attaches the same stop on unload as the handler set up in the constructor; extra calls
        /// to StopProzessbildRefresh call StoppTimer again and detach the now null handler.
        /// </summary>
        private void ProzessbildView_Loaded(object sender, RoutedEventArgs e)
        {
            //Beim verlassen des Controls den Loop abfahren
            this.Unloaded += (senderUl, eUl) =>
                {
                    StopProzessbildRefresh();
                };    
        }
        
    }
}
