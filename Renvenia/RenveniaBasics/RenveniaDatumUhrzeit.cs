/*
 * Wraps a DateTime and converts it to and from two forms: a count of seconds since the 1984
 * origin, and text holding a time and a date separated by a space. The DateTime default and the
 * origin both count as "no value": isValid is false for them, and the seconds conversion maps both
 * to 0. Parse and range failures do not throw; they fall back to DateTime.MinValue or 0. The
 * operators compare the wrapped DateTime values, and Compare puts later times first.
 */
using System;
using System.Windows;

namespace Renvenia.RenveniaBasics
{
	public class RenveniaDatumUhrzeit
	{
		/// <summary>
		/// Zero point of the seconds count, and also one of the two values treated as unset.
		/// </summary>
		protected static readonly DateTime m_DatumUhrzeitRenveniaUrsprung = new DateTime( 1984, 1, 1, 0, 0, 0 );

		//hier wird intern immer ein DateTime Object benutzt, um die entsprechenden Werte zuhalten
		public DateTime DatumUhrzeit { get; set; }

		//----- Konstruktoren
		public RenveniaDatumUhrzeit()
		{
			DatumUhrzeit = new DateTime();
		}

		public RenveniaDatumUhrzeit( DateTime sDatumUhrzeit )
		{
			DatumUhrzeit = sDatumUhrzeit;
		}

		public RenveniaDatumUhrzeit( string strRenveniaDatumUhrzeit )
		{
			DatumUhrzeit = ConvertFromRenveniaStringTime( strRenveniaDatumUhrzeit );
		}
	
		public RenveniaDatumUhrzeit( int iRenveniaSekundenZeit, bool bSekundenSeitRenveniaZeitbasis )
		{
			DatumUhrzeit = ConvertFromRenveniaSekundenWert( iRenveniaSekundenZeit, bSekundenSeitRenveniaZeitbasis );
		}
        
        public bool isValid
        {
            get
            {
                if (DatumUhrzeit == m_DatumUhrzeitRenveniaUrsprung ||
                    DatumUhrzeit == DateTime.MinValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

		//----- Methoden
		public void SetDateTime( DateTime sDatumUhrzeit )
		{
			DatumUhrzeit = sDatumUhrzeit;
		}

		public void PushRenveniaDateTimeString( string strRenveniaDatumUhrzeit )
		{
			//als String
			DatumUhrzeit = ConvertFromRenveniaStringTime( strRenveniaDatumUhrzeit );
		}

		public string getRenveniaTimeString()
		{
			return ConvertToRenveniaStringTime( DatumUhrzeit );
		}
		//----- statische Methoden
		public static string ConvertToRenveniaStringTime( DateTime DatumUhrzeitObjekt )
		{
			string renveniaString = "";
			// The text is the decimal seconds count, e.g. "60" for one minute after the origin,
			// not the time-and-date text that ConvertFromRenveniaStringTime reads.
			renveniaString = ConvertToRenveniaSekundenWertTime( DatumUhrzeitObjekt ).ToString();
			return renveniaString;
		}

		/// <summary>
		/// Accepts "hh:mm:ss dd.MM.yyyy" with the two parts in either order. It returns
		/// DateTime.MinValue when there are fewer than two tokens, a component is missing or not
		/// numeric, or the numbers form no valid date.
		/// </summary>
		public static DateTime ConvertFromRenveniaStringTime( string strRenveniaZeit )
		{
			DateTime timeObject;
			timeObject = new DateTime( );

			//mindestens 2 Stellen
			try
			{
				char[] trennzeich = { ' ' };
				string[] tmpZeit = strRenveniaZeit.Split( trennzeich, StringSplitOptions.RemoveEmptyEntries );


				//13:53:41 22.04.2010
				string zeitZeit = "";
				string zeitDatum = "";
				//evtl vertauscht?
				if( tmpZeit.Length >= 2 )
				{
					// The longer token is taken as the date. In "13:53:41 22.04.2010" the time has
					// 8 characters and the date 10, so index 1 becomes the date; equal lengths put
					// the first token in the time slot.
					if( tmpZeit[0].Length > tmpZeit[1].Length ) { zeitDatum = tmpZeit[0]; zeitZeit = tmpZeit[1]; }
					else                            { zeitZeit = tmpZeit[0]; zeitDatum = tmpZeit[1]; }

					trennzeich = new char[1] { ':' };
					string[] tmpZeitZeit = zeitZeit.Split( trennzeich, StringSplitOptions.RemoveEmptyEntries );
					// A missing component raises IndexOutOfRangeException and a non-number raises
					// FormatException; the outer catches swallow both and leave timeObject at
					// MinValue.
					int iStunden	= Convert.ToInt32( tmpZeitZeit[0] );
					int iMinuten	= Convert.ToInt32( tmpZeitZeit[1] );
					int iSekunden	= Convert.ToInt32( tmpZeitZeit[2] );

					trennzeich = new char[1] { '.' };
					string[] tmpZeitDatum = zeitDatum.Split( trennzeich, StringSplitOptions.RemoveEmptyEntries );
					int iTag	= Convert.ToInt32( tmpZeitDatum[0] );
					int iMonat	= Convert.ToInt32( tmpZeitDatum[1] );
					int iJahr	= Convert.ToInt32( tmpZeitDatum[2] );

					try
					{
						// Numbers that parse but are out of range, such as month 13, throw here,
						// and the inner catch maps that to MinValue.
						timeObject = new DateTime( iJahr, iMonat, iTag, iStunden, iMinuten, iSekunden );
					}
					catch( Exception )
					{
						timeObject = new DateTime( );
					}
				}
			}
			catch( FormatException )
			{
			}
			catch( IndexOutOfRangeException )
			{
			}
			catch( OverflowException )
			{
			}
			return timeObject;
		}

		public static DateTime ConvertFromRenveniaSekundenWert( int iRenveniaSekundenZeit, bool bSekundenSeitRenveniaZeitbasis )
		{
			DateTime erfasstUm;

			// With the flag set, the seconds count from the 1984 origin, so 3600 gives one o'clock
			// on its first day; without the flag they count from DateTime.MinValue.
			if( bSekundenSeitRenveniaZeitbasis )
			{
				erfasstUm = m_DatumUhrzeitRenveniaUrsprung;
			}
			else
			{
				erfasstUm = new DateTime();
			}

			TimeSpan sekunden = new TimeSpan( 0, 0, iRenveniaSekundenZeit );
			erfasstUm = erfasstUm + sekunden;

			return erfasstUm;
		}
		
		public static int ConvertToRenveniaSekundenWertTime( DateTime DatumUhrzeitObjekt )
		{
			int iSeitRenveniaUrsprung = 0;

			//Es sind 2 Fälle getrennt zubehandeln: entweder es handelt sich um einen DateTime()-Sonderwert; oder es handelt sich um einen "wirkluchen" Wert
			try
			{
				if( DatumUhrzeitObjekt == DateTime.MinValue || DatumUhrzeitObjekt == m_DatumUhrzeitRenveniaUrsprung )
				{
					//entweder es handelt sich noch um den MinValue (0001.01.01  00:00); oder um den "renvenia-ursprung" 01.01.1984; Da der Wert im Ersten Fall noch nicht gesetzt wurde und dies Standardmässig der Fall ist; Im zweiten Fall beseteht ohnehin keine Info; daher beide mit den selben eindeutigen Wert versehen
					iSeitRenveniaUrsprung = 0;
				}
				else
				{
					// The difference of the tick counts becomes whole seconds, rounded by
					// Convert.ToInt32; one minute after the origin gives 60. Dates more than about
					// 68 years from the origin exceed the int range, and the OverflowException
					// turns into 0, the same result as an unset value.
					TimeSpan renveniaTimeZone = new TimeSpan( m_DatumUhrzeitRenveniaUrsprung.Ticks );
					TimeSpan InputTimeZone = new TimeSpan( DatumUhrzeitObjekt.Ticks );
					InputTimeZone = InputTimeZone - renveniaTimeZone;
					iSeitRenveniaUrsprung = Convert.ToInt32( InputTimeZone.TotalSeconds );
				}
			}
			catch( FormatException )
			{
				iSeitRenveniaUrsprung = 0;
			}
			catch( OverflowException )
			{
				iSeitRenveniaUrsprung = 0;
			}

			return iSeitRenveniaUrsprung;
		}
		
		//----- Überschreibungen
		public static bool operator <( RenveniaDatumUhrzeit uhrzeitA, RenveniaDatumUhrzeit uhrzeitB )
		{
			// If either side is null, every ordering operator returns false, so neither a < b nor
			// a >= b holds.
			if( (uhrzeitA != null) && (uhrzeitB != null) ) { return (uhrzeitA.DatumUhrzeit < uhrzeitB.DatumUhrzeit); }
			else                                    { return false; }
		}

		public static bool operator <=( RenveniaDatumUhrzeit uhrzeitA, RenveniaDatumUhrzeit uhrzeitB )
		{
			if( (uhrzeitA != null) && (uhrzeitB != null) ) { return (uhrzeitA.DatumUhrzeit <= uhrzeitB.DatumUhrzeit); }
			else                                    { return false; }
		}

		public static bool operator >( RenveniaDatumUhrzeit uhrzeitA, RenveniaDatumUhrzeit uhrzeitB )
		{
			if( (uhrzeitA != null) && (uhrzeitB != null) ) { return (uhrzeitA.DatumUhrzeit > uhrzeitB.DatumUhrzeit); }
			else                                    { return false; }
		}

		public static bool operator >=( RenveniaDatumUhrzeit uhrzeitA, RenveniaDatumUhrzeit uhrzeitB )
		{
			if( (uhrzeitA != null) && (uhrzeitB != null) ) { return (uhrzeitA.DatumUhrzeit >= uhrzeitB.DatumUhrzeit); }
			else                                    { return false; }
		}

		public static bool operator ==( RenveniaDatumUhrzeit datumUhrzeit1, RenveniaDatumUhrzeit datumUhrzeit2 )
		{
			// ReferenceEquals and the object casts avoid calling this operator recursively; two
			// nulls are equal, and one null is unequal to any instance.
			if( Object.ReferenceEquals( datumUhrzeit1, datumUhrzeit2 ) ) { return true; }
			if( ((object)datumUhrzeit1 == null) || ((object)datumUhrzeit2 == null) ) { return false; }

			return( datumUhrzeit1.DatumUhrzeit == datumUhrzeit2.DatumUhrzeit );
		}

		public static bool operator !=( RenveniaDatumUhrzeit datumUhrzeit1, RenveniaDatumUhrzeit datumUhrzeit2 )
		{
			return !( datumUhrzeit1 == datumUhrzeit2 );
		}

		/// <summary>
		/// Orders later times first: A earlier than B returns 1, and A later returns -1. A null A
		/// against a non-null B returns 1, so nulls sort after all values.
		/// </summary>
		public static int Compare( RenveniaDatumUhrzeit uhrzeitA, RenveniaDatumUhrzeit uhrzeitB )
		{
			if( uhrzeitA == null )
			{
				if( uhrzeitB == null )
				{
					//--- a==null; b==null
					return 0;
				}
				else
				{
					//--- hier B ist "größer"
					return 1;
				}
			}
			else
			{
				if( uhrzeitB == null )
				{
					//--- a!=null; b==null
					return -1;
				}
				else
				{
					//--- auf zu den vollen :D
					if( uhrzeitA.DatumUhrzeit < uhrzeitB.DatumUhrzeit )
					{
						return 1;
					}
					else if( uhrzeitA.DatumUhrzeit > uhrzeitB.DatumUhrzeit )
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}
			}
		}

		public override int GetHashCode()
		{
			return DatumUhrzeit.GetHashCode();
		}

		public override bool Equals( Object obj )
		{
			// Equals keeps the reference comparison of object, so it can disagree with ==, which
			// compares the DateTime values.
			return base.Equals( obj );
		}

		public override string ToString()
		{
			string ausgabe = "";
			ausgabe = DatumUhrzeit.ToString();
			// Appends the isValid state, so the default value prints as the culture-formatted
			// MinValue followed by "[invalid]".
			ausgabe = ausgabe + "[" + (this.isValid ? "valid" : "invalid") + "]";
			return ausgabe;
		}
	}
}
