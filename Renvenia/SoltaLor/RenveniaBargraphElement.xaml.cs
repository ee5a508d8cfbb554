/*
 * Provides a bar graph whose fill rectangle m_BargraphFuellung is sized from a percentage. Setting
 * Istwert, SkalierungsAnfang or SkalierungsEnde recomputes Prozentwert. Prozentwert's change
 * callback clamps the value and then calls changeAbmasseFuellung, which also runs whenever
 * m_Content is resized or the orientation changes. Two overlaid percentage labels are drawn: a
 * white one, and a black one clipped to the unfilled area, so the label can be read over both the
 * fill and the background. Freezing swaps the fill, background and text brushes for grey and
 * restores them afterwards. While the element is frozen, Foreground changes are stored rather than
 * applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Renvenia.SoltaLor
{
  public class RenveniaBargraphElement : RenveniaRechteckElement, IElementEinfrieren
  {
    #region DPs

    /// <summary>
    /// Every change to Prozentwert, including writes made by prozentwertAusIstwertBerechnen, runs
    /// the clamp and redraw in prozentwertAenderung.
    /// </summary>
    public static readonly DependencyProperty ProzentwertProperty =
        DependencyProperty.Register("Prozentwert", typeof(double), typeof(RenveniaBargraphElement), new PropertyMetadata(0.0, RenveniaBargraphElementProzentwertChanged));

    virtual public double Prozentwert
    {
      get { return (double)GetValue(ProzentwertProperty); }
      set { SetValue(ProzentwertProperty, value); }
    }

    static void RenveniaBargraphElementProzentwertChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      RenveniaBargraphElement TargetObject = (RenveniaBargraphElement)sender;
      TargetObject.prozentwertAenderung((double)e.NewValue);
    }

    /// <summary>
    /// The trailing if/else chain is what decides the stored value: below 0 becomes 0, above 100
    /// (including positive infinity) becomes 100, and anything else is kept. The method then
    /// redraws the fill.
    /// </summary>
    protected virtual void prozentwertAenderung(double neuerProzentwert)
    {
      double gueltigerProzentwert = 0.0;

      if (Double.IsPositiveInfinity(neuerProzentwert))
      {
        gueltigerProzentwert = 100.0;
      }
      if (Double.IsNegativeInfinity(neuerProzentwert))
      {
        gueltigerProzentwert = 0.0;
      }
      if (Double.IsNaN(neuerProzentwert))
      {
        gueltigerProzentwert = 0.0;
      }
      if (neuerProzentwert < 0.0)
      {
        gueltigerProzentwert = 0.0;
      }
      else if (neuerProzentwert > 100.0)
      {
        gueltigerProzentwert = 100.0;
      }
      else
      {
        gueltigerProzentwert = neuerProzentwert;
      }

      // Writing back fires the change callback again with the clamped value, which redraws. The
      // outer call then redraws once more.
      if (gueltigerProzentwert != neuerProzentwert)
      {
        Prozentwert = gueltigerProzentwert;
      }

      changeAbmasseFuellung(null, null);
    }

    public static readonly DependencyProperty SkalierungsAnfangProperty =
        DependencyProperty.Register("SkalierungsAnfang", typeof(double), typeof(RenveniaBargraphElement), new PropertyMetadata(0.0, RenveniaBargraphElementSkalierungsAnfangChanged));

    virtual public double SkalierungsAnfang
    {
      get { return (double)GetValue(SkalierungsAnfangProperty); }
      set { SetValue(SkalierungsAnfangProperty, value); }
    }

    /// <summary>
    /// Any change to the scale ends or to Istwert recomputes Prozentwert from all three current
    /// values.
    /// </summary>
    static void RenveniaBargraphElementSkalierungsAnfangChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      RenveniaBargraphElement TargetObject = (RenveniaBargraphElement)sender;
      TargetObject.prozentwertAusIstwertBerechnen();
    }

    public static readonly DependencyProperty SkalierungsEndeProperty =
        DependencyProperty.Register("SkalierungsEnde", typeof(double), typeof(RenveniaBargraphElement), new PropertyMetadata(0.0, RenveniaBargraphElementSkalierungsEndeChanged));

    virtual public double SkalierungsEnde
    {
      get { return (double)GetValue(SkalierungsEndeProperty); }
      set { SetValue(SkalierungsEndeProperty, value); }
    }

    static void RenveniaBargraphElementSkalierungsEndeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      RenveniaBargraphElement TargetObject = (RenveniaBargraphElement)sender;
      TargetObject.prozentwertAusIstwertBerechnen();
    }

    public static readonly DependencyProperty IstwertProperty =
        DependencyProperty.Register("Istwert", typeof(double), typeof(RenveniaBargraphElement), new PropertyMetadata(0.0, RenveniaBargraphElementIstwertChanged));

    virtual public double Istwert
    {
      get { return (double)GetValue(IstwertProperty); }
      set { SetValue(IstwertProperty, value); }
    }

    static void RenveniaBargraphElementIstwertChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      RenveniaBargraphElement TargetObject = (RenveniaBargraphElement)sender;
      TargetObject.prozentwertAusIstwertBerechnen();
    }

    /// <summary>
    /// Maps Istwert linearly from SkalierungsAnfang..SkalierungsEnde onto 0..100. With start 20 and
    /// end 120, Istwert 70 gives (70-20)*100/100 = 50. Istwert 150 gives 130, which
    /// prozentwertAenderung then clamps to 100. When both ends are equal, as with both defaults of
    /// 0, the result is 0. A non-finite Istwert also gives 0.
    /// </summary>
    protected virtual void prozentwertAusIstwertBerechnen()
    {
      double skalaDifferenz = 0.0;
      double skalaVersatz = 0.0;
      if ((Double.IsNaN(Istwert) == false) &&
          (Double.IsNegativeInfinity(Istwert) == false) &&
          (Double.IsPositiveInfinity(Istwert) == false))
      {
        skalaDifferenz = SkalierungsEnde - SkalierungsAnfang;
        skalaVersatz = -1.0 * SkalierungsAnfang;
        if (skalaDifferenz != 0)
        {
          Prozentwert = ((Istwert + skalaVersatz) * 100.0) / skalaDifferenz;
        }
        else
        {
          Prozentwert = 0.0;
        }
      }
      else
      {
        Prozentwert = 0.0;
      }
    }

    /// <summary>
    /// The public counterpart of m_ObjektEingefroren. Setting it routes through ElementEinfrieren.
    /// </summary>
    public static readonly DependencyProperty ObjektEingefrorenProperty =
        DependencyProperty.Register("ObjektEingefroren", typeof(bool), typeof(RenveniaBargraphElement), new PropertyMetadata(false, RenveniaBargraphElementObjektEingefrorenChanged));
    public static readonly SolidColorBrush BargraphHintergrundEingefroren = RenveniaRahmenElement.Hellgrau;
    public static readonly SolidColorBrush BargraphVordergrundEingefroren = RenveniaRahmenElement.Hellgrau;

    public bool ObjektEingefroren
    {
      get { return (bool)GetValue(ObjektEingefrorenProperty); }
      set { SetValue(ObjektEingefrorenProperty, value); }
    }

    static void RenveniaBargraphElementObjektEingefrorenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      RenveniaBargraphElement Absender = (RenveniaBargraphElement)sender;
      bool neuerWert = (bool)e.NewValue;
      bool objektEingefroren = Absender.IstElementEingefroren();
      // Calls ElementEinfrieren only when the requested state differs from the current internal
      // state.
      if ((objektEingefroren != neuerWert))
      {
        Absender.ElementEinfrieren(neuerWert);
      }
    }

    #endregion

    #region TextElemente

    /// <summary>
    /// Shows its text over the whole area. Only this label's Visibility and font size are exposed,
    /// and the black label is bound to follow both.
    /// </summary>
    RenveniaTextElement m_TextProzentWeiss = new RenveniaTextElement();
    /// <summary>
    /// Clipped by m_ProzentwertClippingRect to the unfilled area, so black text shows over the
    /// background and the white label shows over the fill.
    /// </summary>
    RenveniaTextElement m_TextProzentSchwarz = new RenveniaTextElement();
    /// <summary>
    /// Both labels start Collapsed, and setting this to Visible reveals both through the binding.
    /// </summary>
    public Visibility AnzeigeProzent { get { return m_TextProzentWeiss.Visibility; }
                                       set { m_TextProzentWeiss.Visibility = value; }
                                     }
    public RenveniaTextElement.RenveniaFontSize RenveniaSchriftGroesse { get { return m_TextProzentWeiss.RenveniaSchriftGroesse; }
                                                           set { m_TextProzentWeiss.RenveniaSchriftGroesse = value; }
                                                        }
    
    #endregion

    #region Orientierung der FüllBalkens

    /// <summary>
    /// Vertical makes the fill grow in width from the left edge. Horizontal makes it grow in height
    /// from the bottom.
    /// </summary>
    protected Orientation m_Orientierung = Orientation.Vertical;

    /// <summary>
    /// Sets the fill's alignment to match the axis that changeAbmasseFuellung sizes, then redraws
    /// with the new orientation.
    /// </summary>
    override public Orientation Orientierung
    { get { return m_Orientierung; }
      set
      {
        m_Orientierung = value;
        if (m_Orientierung == Orientation.Vertical)
        {
          m_BargraphFuellung.HorizontalAlignment = HorizontalAlignment.Left;
          m_BargraphFuellung.VerticalAlignment = VerticalAlignment.Stretch;
        }
        else
        {
          m_BargraphFuellung.HorizontalAlignment = HorizontalAlignment.Stretch;
          m_BargraphFuellung.VerticalAlignment = VerticalAlignment.Bottom;
        }
        changeAbmasseFuellung(null, null);
      }
    }

    #endregion

    /// <summary>
    /// The internal freeze state. IstElementEingefroren reads it, and the Foreground callback
    /// checks it.
    /// </summary>
    bool m_ObjektEingefroren = false;

    /// <summary>
    /// Its width or height is rewritten on every redraw, and its Fill follows Foreground while the
    /// element is not frozen.
    /// </summary>
    protected RenveniaRechteckElement m_BargraphFuellung = new RenveniaRechteckElement();

    public RenveniaBargraphElement()
    {
      RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.RECESSED;
      Orientierung = Orientation.Vertical;
      // The Foreground registration is queued on the dispatcher instead of running here in the
      // constructor.
      base.Dispatcher.BeginInvoke(() =>
      {
        RegisterForNotification("Foreground", this, new PropertyChangedCallback(ForegroundPropertyChanged));
      }
      );
      AddObjects();
    }

    /// <summary>
    /// No message types are handled here, so everything is forwarded to the base class.
    /// </summary>
    public override int Message(RenveniaMessage NeueMessage)
    {
      int ret = 0;
      switch (NeueMessage.Type)
      {
      }
      ret = base.Message(NeueMessage);
      return ret;
    }

    #region Elemente in Draw eintragen
    
    /// <summary>
    /// This one geometry instance stays assigned as the black label's Clip, and
    /// changeAbmasseFuellung only updates its Rect.
    /// </summary>
    private RectangleGeometry m_ProzentwertClippingRect = new RectangleGeometry();

    private void AddObjects()
    {
      m_BargraphFuellung.RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.RAISED;
      this.Add(m_BargraphFuellung);
      
      m_TextProzentWeiss.Visibility = Visibility.Collapsed;
      m_TextProzentWeiss.Foreground = new SolidColorBrush(Colors.White);
      m_TextProzentWeiss.HorizontaleTextAusrichtung = HorizontalAlignment.Center;
      m_TextProzentWeiss.VertikaleTextAusrichtung = VerticalAlignment.Center;
      m_TextProzentWeiss.Fill = null;
      m_TextProzentWeiss.Margin = new Thickness(0.0);
      this.Add(m_TextProzentWeiss);

      m_TextProzentSchwarz.Visibility = Visibility.Collapsed;
      m_TextProzentSchwarz.Foreground = new SolidColorBrush(Colors.Black);
      m_TextProzentSchwarz.HorizontaleTextAusrichtung = HorizontalAlignment.Center;
      m_TextProzentSchwarz.VertikaleTextAusrichtung = VerticalAlignment.Center;
      m_TextProzentSchwarz.Fill = null;
      m_TextProzentSchwarz.Margin = new Thickness(0.0);
      this.Add(m_TextProzentSchwarz);
      m_TextProzentSchwarz.Clip = m_ProzentwertClippingRect;

      // Das schwarze Textelement folgt dem weissen Textelement ...
      System.Windows.Data.Binding b2sVisibility = new System.Windows.Data.Binding("Visibility");
      b2sVisibility.Source = m_TextProzentWeiss;
      b2sVisibility.Mode = System.Windows.Data.BindingMode.OneWay;
      // OneWay bindings make the black label follow the white label, so changes should be made on
      // the white label.
      m_TextProzentSchwarz.SetBinding( RenveniaBargraphElement.VisibilityProperty, b2sVisibility);

      System.Windows.Data.Binding b2s = new System.Windows.Data.Binding("RenveniaSchriftGroesse");
      b2s.Source = m_TextProzentWeiss;
      b2s.Mode = System.Windows.Data.BindingMode.OneWay;

      m_TextProzentSchwarz.SetBinding(RenveniaTextElement.RenveniaSchriftGroesseProperty, b2s);

      // Subscribing here makes the fill, clip and text recompute whenever m_Content changes size.
      m_Content.SizeChanged += changeAbmasseFuellung;
    }
    
    #endregion

    #region Fuellmenge ändern

    /// <summary>
    /// In Vertical orientation with width 200 and Prozentwert 37.5, the fill is 75 wide and the
    /// clip spans x 75..200. In Horizontal orientation with height 100 and 62.5, Math.Round rounds
    /// half to even, giving 62, and the clip covers the top 38, the part above the bottom-aligned
    /// fill.
    /// </summary>
    protected virtual void changeAbmasseFuellung(object sender, SizeChangedEventArgs e)
    {
      double balkenBreite = 0.0;
      double balkenHoehe = 0.0;
      Rect clippingRect = new Rect();

      if (m_Orientierung == Orientation.Horizontal)
      {
        balkenBreite = m_Content.ActualWidth;
        balkenHoehe = Math.Round((m_Content.ActualHeight * Prozentwert) / 100.0);
        clippingRect = new Rect(0.0, 0.0, balkenBreite, m_Content.ActualHeight - balkenHoehe);
      }
      else if (m_Orientierung == Orientation.Vertical)
      {
        balkenHoehe = m_Content.ActualHeight;
        balkenBreite = Math.Round((m_Content.ActualWidth * Prozentwert) / 100.0);
        clippingRect = new Rect(balkenBreite, 0.0, m_Content.ActualWidth - balkenBreite, balkenHoehe);
      }

      m_BargraphFuellung.Width = balkenBreite;
      m_BargraphFuellung.Height = balkenHoehe;
      m_ProzentwertClippingRect.Rect = clippingRect;

      // Floor keeps the label from reaching 100% before the value does, so 99.9 shows as 99%.
      double wertAbgerundet = Math.Floor(Prozentwert);
      m_TextProzentWeiss.Text = wertAbgerundet.ToString() + "%";
      m_TextProzentSchwarz.Text = m_TextProzentWeiss.Text;
    }

    #endregion

    #region IElementEinfrieren
    
    /// <summary>
    /// The brushes saved when freezing and put back when unfreezing. m_AlteVordergrundFarbe is also
    /// updated by Foreground changes made while frozen.
    /// </summary>
    private Brush m_AlteVordergrundFarbe;
    private Brush m_AlteHintergrundFarbe;
    private Brush m_AlteTextFarbe;

    public bool IstElementEingefroren()
    {
      return m_ObjektEingefroren;
    }

    /// <summary>
    /// Does nothing when the state already matches. Freezing stores the current brushes before
    /// applying the grey ones, and unfreezing writes the stored brushes back.
    /// </summary>
    public void ElementEinfrieren(Boolean einfrieren)
    {
      if (m_ObjektEingefroren != einfrieren)
      {
        m_ObjektEingefroren = einfrieren;
        if (m_ObjektEingefroren == true)
        {
          // Foreground is saved rather than the fill brush, because outside the frozen state the
          // fill always receives the Foreground brush.
          m_AlteVordergrundFarbe = Foreground;
          m_AlteHintergrundFarbe = Fill;
          m_AlteTextFarbe = m_TextProzentWeiss.Foreground;

          m_BargraphFuellung.Fill = BargraphVordergrundEingefroren;
          m_TextProzentWeiss.Foreground = RenveniaTextElement.TextFarbeEingefroren;
          SolidColorBrush altePinselfarbe = Fill as SolidColorBrush;
          // The background is turned grey only when it is set and is not a transparent solid
          // colour, so a see-through background stays see-through.
          if ((Fill != null) && ((altePinselfarbe == null) || (altePinselfarbe.Color != Colors.Transparent)))
          {
            Fill = BargraphHintergrundEingefroren;
          }
        }
        else
        {
          m_BargraphFuellung.Fill = m_AlteVordergrundFarbe;
          Fill = m_AlteHintergrundFarbe;
          m_TextProzentWeiss.Foreground = m_AlteTextFarbe;
        }
      }
    }

    #endregion
    #region Drawing Portion

    /// <summary>
    /// Links the Foreground to the Fill of the bar
    /// </summary>
    static private void ForegroundPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
      // While frozen, the new brush replaces the saved one, so unfreezing shows the latest
      // Foreground instead of the value that was current when freezing.
      RenveniaBargraphElement TargetObject = sender as RenveniaBargraphElement;
      Brush newBrushFarbe = args.NewValue as Brush;

      if (TargetObject.m_ObjektEingefroren == false)
      {
        TargetObject.m_BargraphFuellung.Fill = newBrushFarbe;
      }
      else
      {
        TargetObject.m_AlteVordergrundFarbe = newBrushFarbe;
      }
    }

    #endregion

  }
}
