using System;
using System.Globalization;
using System.Net;

namespace Renvenia.RenveniaBasics
{
	/// <summary>
	/// Wandlungen der Texte, die das Gerät liefert
	/// </summary>
	public static class RenveniaStringWandlungen
	{
		/// <summary>
		/// Ersetzt HTML-Codierungen (&amp;amp; &amp;#176; ...) durch ihre Zeichen
		/// </summary>
		public static string HtmlCodierungWandeln( string text )
		{
			return WebUtility.HtmlDecode( text );
		}

		/// <summary>
		/// Wandelt eine Zahl des Gerätes (Punkt oder Komma als Dezimaltrenner) in einen double; ungültig ergibt 0
		/// </summary>
		public static double ConvertStringToDouble( string text )
		{
			double wert;
			// Commas become points before invariant parsing, so "3,5" and "3.5" both give 3.5.
			// Text with a group separator, such as "1,234.5", becomes "1.234.5", fails and gives
			// 0. Null throws in Replace.
			if( !double.TryParse( text.Replace( ',', '.' ), NumberStyles.Float, CultureInfo.InvariantCulture, out wert ) )
			{
				wert = 0.0;
			}
			return wert;
		}
	}
}
