/*
 * Turns the stored track values into a stepped polyline for an analog recorder track. GetPoints
 * walks the values inherited from RenveniaSchreiberSpur in order. It maps each one to a pixel
 * offset across the display width and places it along rows (horizontal) or along columns counted
 * back from the end (vertical). Where neighbouring values differ, an extra point makes the line
 * jump sideways, giving stairs instead of diagonals.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Renvenia.RenveniaBasics
{
  /// <summary>
  /// Klasse, die die einzelnen Elemente einer Schreiberspur zusammenfassen. Überlagert die RenveniaSchreiberSpur-Klasse.
  /// </summary>
  public class RenveniaAnalogSpur : RenveniaSchreiberSpur
  {
    public RenveniaAnalogSpur()
      : base(SpurTyp.Analog)
    {
    }

    /// <summary>
    /// Gibt die Messkurvenpunkte im ungerunden Zustand (polylinienartig) zurück.
    /// </summary>
    public PointCollection GetPoints(double anzeigenBreite, double minSkalierung, double maxSkalierung, Orientation orientation)
    {
      PointCollection analogPoints = new PointCollection();
      int anzahlWerte = SpurKoordinaten.Count;
      Point coords;
      double y;
      double yNext;
      double x;
      double position;

      for (int wertIndex = 0; wertIndex < anzahlWerte; wertIndex++)
      {
        try
        {
          // NaN and negative infinity become minSkalierung and positive infinity becomes
          // maxSkalierung, so the pixel mapping receives a finite value whenever both bounds are
          // finite.
          y = convertFehlerfaelle(SpurKoordinaten[wertIndex], minSkalierung, maxSkalierung);
          x = this.messwert2Pixelposition(y, minSkalierung, maxSkalierung, anzeigenBreite);

          if (orientation == Orientation.Horizontal)
          {
            position = Convert.ToDouble(wertIndex);
            coords = new Point(x, position);
          }
          else
          {
            // In vertical layout the first value sits at column anzahlWerte and the last at column
            // 1, and the offset is measured from the bottom: with width 100, a pixel of 20 lands
            // at y 80.
            position = Convert.ToDouble(anzahlWerte - wertIndex);
            coords = new Point(position, anzeigenBreite - x);
          }

          analogPoints.Add(coords);

          // Eintragen eines weiteren Punktes an gleicher Y-Koordinate, um die Messkurve
          // nicht abzurunden, sondern als Treppenstufenansicht (Polylinie) zu erzeugen
          if (wertIndex + 1 < anzahlWerte)
          {
            yNext = convertFehlerfaelle(SpurKoordinaten[wertIndex + 1], minSkalierung, maxSkalierung);
            // The second point keeps the same row or column but uses the next value's pixel. With
            // min 0, max 10, width 100 and values 2 then 5, horizontal layout yields (20,0),
            // (50,0), then (50,1).
            if (y != yNext)
            {
              x = this.messwert2Pixelposition(yNext, minSkalierung, maxSkalierung, anzeigenBreite);
              if (orientation == Orientation.Horizontal)
              {
                coords = new Point(x, position);
              }
              else
              {
                coords = new Point(position, anzeigenBreite - x);
              }
              analogPoints.Add(coords);
            }
          }
          
        }
        catch (FormatException)
        {
          // A FormatException ends the loop, and the points gathered so far are returned.
          break;
        }
      }
      return analogPoints;
    }

    /// <summary>
    /// Rechnet einen Messwert in die Pixelposition um
    /// </summary>
    protected virtual double messwert2Pixelposition(double messwert, double minSkalierung, double maxSkalierung, double anzeigeBreite)
    {
      double pixelPosition = 0;

      if (!(double.IsNaN(messwert) || double.IsNegativeInfinity(messwert) || double.IsPositiveInfinity(messwert)))
      {
        double MessbereichSkalierung = maxSkalierung - minSkalierung;
        double NegativesMessbereichEnde = -1 * (minSkalierung);

        // A zero scale range would divide by zero, so the position stays 0.
        if (!(MessbereichSkalierung == 0))    // Dm nicht Null
        {
          // The mapping is linear and unclamped: with min -5, max 5 and width 200, the value 0
          // gives (0+5)*200/10 = 100, and values outside the range land outside 0..width.
          pixelPosition = (messwert + NegativesMessbereichEnde) * anzeigeBreite / MessbereichSkalierung;
        }
      }
      else
      {
        pixelPosition = 0d;
      }

      return pixelPosition;
    }

    #region Fehlerbehandlungsroutinen
    /// <summary>
    /// Routine, die folgende Problemsituationen auffängt:
    ///  - wert == NaN
    ///  - wert == PositiveInfinity
    ///  - wert == NegativeInfinity
    /// </summary>
    /// <param name="wert">Messwert, der durch die Routine laufen soll</param>
    private double convertFehlerfaelle(double wert, double minSkalierung, double maxSkalierung)
    {
      double rueckgabeWert = 0d;

      if (Double.IsNaN(wert))
      {
        rueckgabeWert = minSkalierung;
      }
      else if (Double.IsNegativeInfinity(wert))
      {
        rueckgabeWert = minSkalierung;
      }
      else if (Double.IsPositiveInfinity(wert))
      {
        rueckgabeWert = maxSkalierung;
      }
      else
      {
        rueckgabeWert = wert;
      }
      return rueckgabeWert;
    }
    #endregion //Fehlerbehandlungsroutinen
  }
}
