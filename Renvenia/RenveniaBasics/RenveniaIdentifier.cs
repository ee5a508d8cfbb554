/*
 * Identifies a value by five integers (module address, function ID and instance, object ID and
 * instance), written as dot-separated text such as "1.2.3.4.5". ConvertFromString parses that text
 * field by field and puts sentinel constants in place of unusable parts; the default constructor
 * sets all five fields to those sentinels. Equality compares all five fields, while validity
 * ignores the module address. Whether an identifier is a process or a configuration value is
 * answered by the module table singleton.
 */
using System;

namespace Renvenia.RenveniaBasics
{
	public class RenveniaIdentifier
	{
		public const int MaximalStringLaengeEinerID = 19;

		public enum IdentifierInhalt { Zero, Ungueltig, Einzelwert, Struktur, Modul, Selektor };

		/// <summary>
		/// Sentinels for an unusable identifier: the instance parts use 0 and the other parts use
		/// 65535.
		/// </summary>
		protected const int InvalidModulAdresse			= 65535;
		protected const int InvalidFunktionsId			= 65535;
		protected const int InvalidFunktionsInstanz		= 0;
		protected const int InvalidObjektId				= 65535;
		protected const int InvalidObjektInstanz		= 0;

		protected class IdentifierAufbau
		{
			public int    ModulAdresse;
			public int    FunktionsId;
			public int    FunktionsInstanz;
			public int    ObjektId;
			public int    ObjektInstanz;
		}

		//----- Register/Member
		protected IdentifierAufbau m_Identifier = new IdentifierAufbau();

		//----- Konstruktoren
		public RenveniaIdentifier()
		{
			SetInvalid();
		}

		public RenveniaIdentifier( int modulAdr, int fId, int fInst, int oId, int oInst )
		{
			m_Identifier.ModulAdresse    = modulAdr;
			m_Identifier.FunktionsId     = fId;
			m_Identifier.FunktionsInstanz = fInst;
			m_Identifier.ObjektId        = oId;
			m_Identifier.ObjektInstanz   = oInst;
		}
		
		public RenveniaIdentifier( string strIdentifier )
		{
			// Parsing goes through ConvertFromString, so malformed text gives sentinel fields
			// rather than an exception.
			RenveniaIdentifier neueId = ConvertFromString( strIdentifier );
			m_Identifier.ModulAdresse    = neueId.ModulAdresse;
			m_Identifier.FunktionsId     = neueId.FunktionsId;
			m_Identifier.FunktionsInstanz = neueId.FunktionsInstanz;
			m_Identifier.ObjektId        = neueId.ObjektId;
			m_Identifier.ObjektInstanz   = neueId.ObjektInstanz;
		}

		public RenveniaIdentifier( RenveniaIdentifier id )
		{
			m_Identifier.ModulAdresse     = id.ModulAdresse;
			m_Identifier.FunktionsId      = id.FunktionsId;
			m_Identifier.FunktionsInstanz = id.FunktionsInstanz;
			m_Identifier.ObjektId         = id.ObjektId;
			m_Identifier.ObjektInstanz    = id.ObjektInstanz;
		}

		//----- statische Methoden
		public static RenveniaIdentifier ConvertFromString( string strId )
		{
			IdentifierAufbau neueId = new IdentifierAufbau();

			bool parseOK = false;

			char[] teiler = { '.' };
			string[] idTeile = strId.Split( teiler, StringSplitOptions.None );
			if( idTeile.Length == 5 )
			{
				parseOK = Int32.TryParse( idTeile[0], out neueId.ModulAdresse );
				if( parseOK == false )   { neueId.ModulAdresse     = InvalidModulAdresse; }

				parseOK = Int32.TryParse( idTeile[1], out neueId.FunktionsId );
				if( parseOK == false )   { neueId.FunktionsId      = InvalidFunktionsId; }

				parseOK = Int32.TryParse( idTeile[2], out neueId.FunktionsInstanz );
				if( parseOK == false )   { neueId.FunktionsInstanz = InvalidFunktionsInstanz; }

				parseOK = Int32.TryParse( idTeile[3], out neueId.ObjektId );
				if( parseOK == false )   { neueId.ObjektId         = InvalidObjektId; }

				parseOK = Int32.TryParse( idTeile[4], out neueId.ObjektInstanz );
				if( parseOK == false )   { neueId.ObjektInstanz    = InvalidObjektInstanz; }
			}
			else
			{
				neueId.ModulAdresse     = InvalidModulAdresse;
				neueId.FunktionsId      = InvalidFunktionsId;
				neueId.FunktionsInstanz = InvalidFunktionsInstanz;
				neueId.ObjektId         = InvalidObjektId;
				neueId.ObjektInstanz    = InvalidObjektInstanz;
			}

			return new RenveniaIdentifier( neueId.ModulAdresse, neueId.FunktionsId, neueId.FunktionsInstanz, neueId.ObjektId, neueId.ObjektInstanz );
		}

		public override string ToString()
		{
			string ausgabe = "";
			ausgabe = m_Identifier.ModulAdresse + "."
						+ m_Identifier.FunktionsId + "."
						+ m_Identifier.FunktionsInstanz + "."
						+ m_Identifier.ObjektId + "."
						+ m_Identifier.ObjektInstanz;
			return ausgabe;
		}

		public string ToStringOhneModuladresse()
		{
			string ausgabe = "";

			ausgabe = m_Identifier.FunktionsId + "."
						+ m_Identifier.FunktionsInstanz + "."
						+ m_Identifier.ObjektId + "."
						+ m_Identifier.ObjektInstanz;

			return ausgabe;
		}

		//----- Methoden
		public int Length
		{
			get
			{
				// Length of the text form, e.g. 9 for "1.2.3.4.5", so it grows with the digit
				// counts.
				return this.ToString().Length;
			}
		}

		protected void SetInvalid()
		{
			m_Identifier.ModulAdresse     = InvalidModulAdresse;
			m_Identifier.FunktionsId      = InvalidFunktionsId;
			m_Identifier.FunktionsInstanz = InvalidFunktionsInstanz;
			m_Identifier.ObjektId         = InvalidObjektId;
			m_Identifier.ObjektInstanz    = InvalidObjektInstanz;
		}

		public bool IsInvalid()
		{
			// The module address is not checked, so "7.65535.0.65535.0" counts as invalid even
			// though its module is set.
			if( (m_Identifier.FunktionsId        == InvalidFunktionsId)
			&&  (m_Identifier.FunktionsInstanz   == InvalidFunktionsInstanz)
			&&  (m_Identifier.ObjektId			 == InvalidObjektId)
			&&  (m_Identifier.ObjektInstanz	     == InvalidObjektInstanz) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool IsValid()
		{
			return !IsInvalid();
		}

		//----- Eigenschaften
		public int ModulAdresse
		{
			get
			{
				return m_Identifier.ModulAdresse;
			}
			set
			{
				m_Identifier.ModulAdresse = value;
			}
		}

		public int FunktionsId
		{
			get
			{
				return m_Identifier.FunktionsId;
			}
			set
			{
				m_Identifier.FunktionsId = value;
			}
		}

		public int FunktionsInstanz
		{
			get
			{
				return m_Identifier.FunktionsInstanz;
			}
			set
			{
				m_Identifier.FunktionsInstanz = value;
			}
		}

		public int ObjektId
		{
			get
			{
				return m_Identifier.ObjektId;
			}
			set
			{
				m_Identifier.ObjektId = value;
			}
		}

		public int ObjektInstanz
		{
			get
			{
				return m_Identifier.ObjektInstanz;
			}
			set
			{
				m_Identifier.ObjektInstanz = value;
			}
		}

		public bool IsKonfigwert()
		{
			// Defined as the negation, so every identifier, including an invalid one, is either a
			// process value or a configuration value.
			return !IsProzesswert();
		}
		
		public bool IsProzesswert()
		{
			return (RenveniaModultabelle.Instance.isProzesswert( this ));
		}


		//----- Überschreibungen
		public static bool operator ==( RenveniaIdentifier Id1, RenveniaIdentifier Id2 )
		{
			// ReferenceEquals and the object casts avoid calling this operator recursively. Unlike
			// IsInvalid, the module address is compared, so two invalid identifiers with different
			// modules are unequal.
			if( Object.ReferenceEquals( Id1, Id2 ) ) { return true; }
			if( ((object)Id1 == null) || ((object)Id2 == null) ) { return false; }

			return( ( Id1.m_Identifier.ModulAdresse == Id2.m_Identifier.ModulAdresse )
				 && ( Id1.m_Identifier.FunktionsInstanz == Id2.m_Identifier.FunktionsInstanz )
				 && ( Id1.m_Identifier.FunktionsId == Id2.m_Identifier.FunktionsId )
				 && ( Id1.m_Identifier.ObjektInstanz == Id2.m_Identifier.ObjektInstanz )
				 && ( Id1.m_Identifier.ObjektId == Id2.m_Identifier.ObjektId ) );
		}

		public static bool operator !=( RenveniaIdentifier Id1, RenveniaIdentifier Id2 )
		{
			return !( Id1 == Id2 );
		}

		public override int GetHashCode()
		{
			// Sum of the five parts: equal identifiers get equal hashes, but permutations collide,
			// e.g. 1.2.3.4.5 and 5.4.3.2.1 both give 15.
			return ( m_Identifier.ModulAdresse
						 + m_Identifier.FunktionsId
						 + m_Identifier.FunktionsInstanz
						 + m_Identifier.ObjektId
						 + m_Identifier.ObjektInstanz);
		}

		public override bool Equals( Object obj )
		{
			// A null argument, or one that is not an identifier, becomes null via as and compares
			// unequal.
			return ( this == ( obj as RenveniaIdentifier ) );
		}
	}
}
