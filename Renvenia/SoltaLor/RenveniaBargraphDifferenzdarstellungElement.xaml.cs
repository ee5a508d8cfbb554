/*
 * Draws a bar that grows away from a centre line in either direction, so that negative and
 * positive values fall on opposite sides of zero. It reuses the dependency properties, change
 * callbacks and resize hook of RenveniaBargraphElement and overrides three of its steps. Those
 * steps turn Istwert into a signed percentage measured from zero, clamp it to -100..100, and place
 * the fill with a margin measured from the middle of m_Content. A one-pixel black line at the
 * horizontal centre marks the zero position.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Renvenia.SoltaLor
{
  public class RenveniaBargraphDifferenzdarstellungElement : RenveniaBargraphElement, IElementEinfrieren
  {
    public RenveniaBargraphDifferenzdarstellungElement()
    {
      AddObjects();
    }

    /// <summary>
    /// The switch handles no message types, so every message goes to the base class and its return
    /// value is passed back unchanged.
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

    #region Elemente in Zeichnung eintragen 

    /// <summary>
    /// The line is centred and stretched over the full height, so in Vertical orientation it sits
    /// where the fill starts for both signs.
    /// </summary>
    private void AddObjects()
    { Rectangle strichIndexRechteck = new Rectangle();

      strichIndexRechteck.Fill = new SolidColorBrush(Colors.Black);
      strichIndexRechteck.Width = 1.0;
      strichIndexRechteck.HorizontalAlignment = HorizontalAlignment.Center;
      strichIndexRechteck.VerticalAlignment = VerticalAlignment.Stretch;

      Add(strichIndexRechteck);
    }

    /// <summary>
    /// Each sign is scaled against its own half of the scale. With SkalierungsAnfang -50 and
    /// SkalierungsEnde 200, Istwert 100 gives 100*100/200 = 50 and Istwert -25 gives -25*100/50 =
    /// -50. A NaN or infinite Istwert gives 0.
    /// </summary>
    protected override void prozentwertAusIstwertBerechnen()
    {
      double skalaDifferenz = 0.0;
      if ((Double.IsNaN(Istwert) == false) &&
          (Double.IsNegativeInfinity(Istwert) == false) &&
          (Double.IsPositiveInfinity(Istwert) == false))
      {
        // Only a scale that strictly spans zero is handled. A scale such as 0..100 or -20..-5
        // always yields 0 percent here.
        if ((SkalierungsAnfang < 0.0) && (SkalierungsEnde > 0.0))
        {
          if (Istwert > 0.0)
          {
            skalaDifferenz = SkalierungsEnde - 0.0;
            if (skalaDifferenz != 0)
            {
              Prozentwert = (Istwert * 100.0) / skalaDifferenz;
            }
            else
            {
              Prozentwert = 0.0;
            }
          }
          else if (Istwert < 0.0)
          {
            skalaDifferenz = 0.0 - SkalierungsAnfang;
            if (skalaDifferenz != 0)
            {
              Prozentwert = (Istwert * 100.0) / skalaDifferenz;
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
    /// The range is -100..100 here, where the base class uses 0..100. NaN becomes 0, and the
    /// infinities are already caught by the first two comparisons.
    /// </summary>
    protected override void prozentwertAenderung(double neuerProzentwert)
    {
      double gueltigerProzentwert = 0.0;

      if (neuerProzentwert < -100.0)
      {
        gueltigerProzentwert = -100.0;
      }
      else if (neuerProzentwert > 100.0)
      {
        gueltigerProzentwert = 100.0;
      }
      else if (Double.IsNaN(neuerProzentwert))
      {
        gueltigerProzentwert = 0.0;
      }
      else if (Double.IsPositiveInfinity(neuerProzentwert))
      {
        gueltigerProzentwert = 100.0;
      }
      else if (Double.IsNegativeInfinity(neuerProzentwert))
      {
        gueltigerProzentwert = -100.0;
      }
      else
      {
        gueltigerProzentwert = neuerProzentwert;
      }

      // Writing the clamped value back fires the Prozentwert callback again, which re-enters this
      // method with an in-range value. NaN also takes this path, because 0 != NaN is true.
      if (gueltigerProzentwert != neuerProzentwert)
      {
        Prozentwert = gueltigerProzentwert;
      }

      changeAbmasseFuellung(null, null);
    }

    /// <summary>
    /// Die Fuellung muessen wir hier anders machen
    /// </summary>
    protected override void changeAbmasseFuellung(object sender, SizeChangedEventArgs e)
    {

      // The bar length is |Prozentwert|/200 of the size, so 100 percent fills one half. With
      // height 200, Prozentwert 50 gives a 50-high bar with a bottom margin of 100, spanning
      // 100..150 from the bottom. Prozentwert -50 gives a bottom margin of 50, so the bar spans
      // 50..100 and ends at the centre. Unlike the base version, this rounds nothing, sets no
      // clipping rectangle and sets no percentage text.
      double balkenHoehe = 0.0;
      double balkenBreite = 0.0;

      if (m_Orientierung == Orientation.Horizontal)
      {
        balkenBreite = m_Content.ActualWidth;
        balkenHoehe = ((m_Content.ActualHeight * Math.Abs(Prozentwert)) / 200.0);
        if (Prozentwert > 0)
        {
          m_BargraphFuellung.Margin = new Thickness(0.0, 0.0, 0.0, m_Content.ActualHeight / 2.0);
        }
        else
        {
          m_BargraphFuellung.Margin = new Thickness(0.0, 0.0, 0.0, (m_Content.ActualHeight / 2.0) - balkenHoehe);
        }
      }
      else if (m_Orientierung == Orientation.Vertical)
      {
        balkenHoehe = m_Content.ActualHeight;
        balkenBreite = ((m_Content.ActualWidth * Math.Abs(Prozentwert)) / 200.0);
        if (Prozentwert > 0)
        {
          m_BargraphFuellung.Margin = new Thickness(m_Content.ActualWidth / 2.0, 0.0, 0.0, 0.0);
        }
        else
        {
          m_BargraphFuellung.Margin = new Thickness((m_Content.ActualWidth / 2.0) - balkenBreite, 0.0, 0.0, 0.0);
        }
      }
      // Justage der Fuellungs groesse

      m_BargraphFuellung.Width = balkenBreite;
      m_BargraphFuellung.Height = balkenHoehe;

    }

    #endregion

  }
}
