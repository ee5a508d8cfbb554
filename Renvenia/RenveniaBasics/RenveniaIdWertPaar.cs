/*
 * Pairs an identifier with a value stored as text, plus a timestamp and a validity flag. The Wert
 * getter filters the raw text. The typed views iWert, dWert, bWert and the bit indexer all read
 * through Wert and write back as text, so every typed write replaces the stored string. Whether
 * the value is a process or configuration value is decided by the identifier.
 */
using System;
using System.Windows;
using System.ComponentModel;


namespace Renvenia.RenveniaBasics
{
	public class RenveniaIdWertPaar
	{
		private const string SystemStringFuerTrue  = "TRUE";
		private const string SystemStringFuerFalse = "FALSE";

		public static readonly TimeSpan WertVeraltetZeitspanne = TimeSpan.FromSeconds(10);

		protected string m_Wert;
		private RenveniaZeitstempel m_Stempel;

		//------------ Eigenschaften -------------
		public RenveniaIdentifier Id { get; set; }

		public RenveniaZeitstempel Stempel
		{
			get
			{
				// A missing stamp is never stored; each read returns a new stamp in the Ungueltig
				// state, so callers never receive null.
				if( m_Stempel != null )
				{
					return m_Stempel;
				}
				else
				{
					return new RenveniaZeitstempel( RenveniaZeitstempel.Status.Ungueltig );
				}
			}
			set
			{
				m_Stempel = value;
			}
		}

		public bool WertIstGueltig { get; set; }

		//------------- Konstruktoren -------------
		public RenveniaIdWertPaar( RenveniaIdentifier id, string wert, RenveniaZeitstempel stempel, bool wertGueltig )
		{
			this.Id             = id;
			this.m_Wert          = wert;
			this.Stempel        = stempel;  //setzen des Stempels (über set)
			this.WertIstGueltig = wertGueltig;
		}

		public RenveniaIdWertPaar( RenveniaIdentifier id, string wert )
			: this( id, wert, null, true )
        {
        }

		public RenveniaIdWertPaar( RenveniaIdentifier id )
            : this(id, "")
        {
        }

		public RenveniaIdWertPaar( int modulAdr, int fId, int fInst, int oId, int oInst )
            : this(new RenveniaIdentifier(modulAdr, fId, fInst, oId, oInst), "")
        {
        }

		public RenveniaIdWertPaar()
            : this(new RenveniaIdentifier(), "")
        {
        }
				
		public RenveniaIdWertPaar( RenveniaIdWertPaar idWert )
		{
			// Copies through the Wert and Stempel getters, so the copy holds the filtered text and
			// a non-null stamp. Id refers to the same identifier object, not a copy of it.
			this.Id             = idWert.Id;
			this.m_Wert          = idWert.Wert;
			this.Stempel        = idWert.Stempel;
			this.WertIstGueltig = idWert.WertIstGueltig;
		}
				
		//----- Eigenschaften
		public string Wert
		{
			get
			{
				//Fileter für Selector_Modultabelle...... "NULL" kommt vom GW immer noch in der GWI-Kommunikation vor
				if( m_Wert == "NULL" )
				{
					return "";
				}
				else
				{
					return RenveniaStringWandlungen.HtmlCodierungWandeln( m_Wert );
				}
			}
			set
			{
				m_Wert = value;
			}
		}

		public int iWert
		{
			get
			{
				string parseString = Wert;
				int iReturn = 0;
				string tmpDigitString;

				//ist bei Topline-Fehler (Value == "") immer der Fall!
				if( Wert.Length != 0 )
				{
					try
					{
						// A "0x" prefix is parsed as hex after the x is turned into 0, so "0x1F"
						// becomes "001F", which is 31. Non-numeric text yields 0, and a value too
						// large yields Int32.MaxValue.
						if( parseString.StartsWith( "0x" ) )
						{
							tmpDigitString = Wert.Replace( 'x', '0' );
							iReturn = int.Parse( tmpDigitString, System.Globalization.NumberStyles.HexNumber );
						}
						else
						{
							iReturn = Convert.ToInt32( Wert );
						}
					}
					catch( OverflowException )
					{
						iReturn = Int32.MaxValue;
					}
					catch( FormatException )
					{
						iReturn = 0;
					}
				}

				return iReturn;
			}
			set
			{
				Wert = Convert.ToString( value );
			}
		}

		public double dWert
		{
			get
			{
				return RenveniaStringWandlungen.ConvertStringToDouble( Wert );
			}
			set
			{
				Wert = Convert.ToString( value );
			}
		}

		public bool bWert
		{
			get
			{
				// The checks run in order. Exact, case-sensitive "TRUE" or "FALSE" come first.
				// After that, an empty process value, a false validity flag, an invalid identifier
				// or the design tool each give false, and anything else throws.
				if( Wert == SystemStringFuerTrue )  { return true; }
				if( Wert == SystemStringFuerFalse ) { return false; }

				//wert ist nicht im Server verfügbar! ist es ein Prozesswert
				if( ( Id.IsProzesswert() == true   )
				&&  ( string.IsNullOrEmpty( Wert )          ) )
				{
					return false;
				}

				if( WertIstGueltig == false ) 		{ return false; }
				if( Id.IsInvalid()           ) 		{ return false; }
				if( DesignerProperties.IsInDesignTool    ) 	{ return false; }
				throw new NotSupportedException( "Der Wert '" + Wert + "' zu der ID " + Id.ToString() + " ist kein Boolean!" );
			}
			set
			{
				if( value == true )
				{
					Wert = SystemStringFuerTrue;
				}
				else
				{
					Wert = SystemStringFuerFalse;
				}
			}
		}

		public bool this [int Index]
		{
			get
			{
				// Positions are 1-based as in RenveniaBitfeld, so for value 5, this[1] and this[3]
				// are true. A negative value sign-extends into the upper bits when cast to ulong.
				RenveniaBitfeld bitset = new RenveniaBitfeld( (ulong)(this.iWert) );
				return bitset[Index];
			}
			set
			{
				RenveniaBitfeld bitset = new RenveniaBitfeld( (ulong)(this.iWert) );
				bitset.SetBit( Index, value );
				// Setting this[2] on 5 stores "7". The field is cast back to int, so positions 1
				// to 32 are the ones that map onto the stored value.
				this.iWert = (int)bitset.Dezimalwert;
			}
		}

		public bool IdIstKonfigwert
		{
			get
			{
				return this.Id.IsKonfigwert();
			}
		}

		public bool IdIstProzesswert
		{
			get
			{
				return this.Id.IsProzesswert();
			}
		}

		//----- Überschreibungen
        public override string ToString()
        {
            string dbgMsg = "";
            // Uses the raw stored text, so it shows the value as it was before the filtering done
            // by Wert.
            dbgMsg += this.Id.ToString() + "=" + this.m_Wert;

			if( WertIstGueltig == true )
			{
                dbgMsg += " [valid]";
			}
			else
			{
                dbgMsg += " [fail]";
            }
            return dbgMsg;
		}
	}
}
