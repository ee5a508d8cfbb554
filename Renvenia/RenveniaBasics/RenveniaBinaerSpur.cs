using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Renvenia.RenveniaBasics
{
	/// <summary>
	/// Klasse, welche die einzelnen Elemente einer Schreiberspur zusammenfasst. Überlagert die RenveniaSchreiberSpur-Klasse.
	/// Diese Klasse beinhaltet die Implementierung der Binärspurdarstellung.
	/// </summary>
	public class RenveniaBinaerSpur : RenveniaSchreiberSpur
	{
		/// <summary>
		/// X extent of a spike for a sample that is off (value 0 or below). Values above 0 use
		/// m_xBinaerEin instead.
		/// </summary>
		public const double m_xBinaerAus = 2;
		public const double m_xBinaerEin = 22;

		public RenveniaBinaerSpur()
			: base(SpurTyp.Binaer)
		{ }

		/// <summary>
		/// Gibt eine Punktkollektion, um eine vertikale Darstellung der Binärspur zu erzeugen.
		/// </summary>
		public PointCollection Points
		{
			// The points are rebuilt on every read. At most 640 samples are drawn, and the first
			// NaN ends the trace, so later samples are dropped.
			get
			{
				PointCollection BinaerPoints = new PointCollection();
				double wert = 0d;
				double y = 0d;
				int zaehler = 0;
				// zaehler auf minimum von darstellbarer Linienuntiefe bzw Koordinaten im Schreiber
				int max_zaehler = Math.Min(SpurKoordinaten.Count, 640);
				bool angreifend = false;
				// Maximale Koordinatenanzahl darstellen (640) und ggf. Koordinaten weglassen, wenn keine Messkurve mehr vorhanden ist.
				while (zaehler < max_zaehler)
				{
					wert = SpurKoordinaten[zaehler];

					if (Double.IsNaN(wert))
					{ break; }
					else
					{
						if (wert > 0)
						{ angreifend = true; }
						else
						{ angreifend = false; }

						try
						{ y = Convert.ToDouble(zaehler) + 0.5; }
						catch (FormatException) { break; }

            // Each sample adds a spike out and back on its own row. For example, sample 3 with
            // value 1.7 gives (0.5,3.5), (22,3.5), (0.5,3.5).
            BinaerPoints.Add(new Point(0.5, y));
            if (angreifend)
            {
              BinaerPoints.Add(new Point(m_xBinaerEin, y));
            }
            else
            {
              BinaerPoints.Add(new Point(m_xBinaerAus, y));
            }
            BinaerPoints.Add(new Point(0.5, y));
					}
					zaehler++;
				}
				return BinaerPoints;
			}
		}

		/// <summary>
    /// Gibt eine Punktkollektion, um eine horizontale Darstellung der Messkurve zu erzeugen.
		/// </summary>
		public PointCollection HorizontalPoints
		{
			get
			{
				PointCollection BinaerPoints = new PointCollection();
				double wert = 0d;
				double x = 0d;
				int anzahlkoordinaten = Math.Min(SpurKoordinaten.Count, 640);
				// Maximale Koordinatenanzahl darstellen (640) und ggf. Koordinaten weglassen, wenn keine Messkurve mehr vorhanden ist.
				for (int i = 0; i < anzahlkoordinaten; i++)
				{
					wert = SpurKoordinaten[i];

					if (Double.IsNaN(wert))
					{ break; }
					else
					{
						bool angreifend = wert > 0;
						// Samples are mirrored so the first one lies rightmost. With 640 samples,
						// index 0 gets x=640 and index 639 gets x=1.
						try
						{ x = Convert.ToDouble(anzahlkoordinaten - i); }
						catch (FormatException) { break; }

            // Spikes start at the baseline 16.5 and rise to 0.5 when on, but only to 16 when off.
            BinaerPoints.Add(new Point(x, 16.5));
            if (angreifend)
            {
              BinaerPoints.Add(new Point(x, 0.5));
            }
            else
            {
              BinaerPoints.Add(new Point(x, 16));
            }
            BinaerPoints.Add(new Point(x, 16.5));
					}
				}
				return BinaerPoints;
			}
		}

		/// <summary>
		/// Liefert die Koordinaten der Linie für den Binärkurvenverlauf bzw. füllt die Koordinaten in die Punktkollektion ein.
		/// </summary>
		public Polyline Line
		{
			get
			{
				// A new Polyline is built on every read, so later coordinate changes show only in
				// lines fetched afterwards.
				Polyline line = new Polyline();
				line.Points = Points;
        line.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
				line.StrokeLineJoin = PenLineJoin.Bevel;
				return line;
			}
		}
	}
}
