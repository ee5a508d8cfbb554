/*
 * Treats a 64-bit unsigned integer as a set of flags addressed by 1-based positions 1 to 64.
 * GetBit, SetBit and the indexer subtract one from the position and turn it into a power of two,
 * so position 1 is the value 1 and position 64 is the top bit. Positions outside that range throw
 * IndexOutOfRangeException. Dezimalwert reads or replaces the whole integer at once.
 */
using System;
using System.Windows;

namespace Renvenia.RenveniaBasics
{
	public class RenveniaBitfeld
	{
		//----- Register/Member
		private ulong m_Bitfeld = 0;
		
		//----- Konstruktoren
		public RenveniaBitfeld()
		{ 		}

		public RenveniaBitfeld( ulong bitfeld )
		{
			m_Bitfeld = bitfeld;
		}
		
		//----- Methoden
		private bool IndexGueltig( int Index )
		{
			if( (Index >= 0) && ( Index < 64 ) ) return true;
			else                                   return false;
		}

		private ulong IndexToBinaerWert( int Index )
		{
			return (ulong)Math.Pow( 2, Index );
		}

		private int BinaerWertToIndex( ulong Wert )
		{
			return (int)(Math.Log( Wert, 2 ));
		}

		/// <summary>
		/// Maps a single flag value back to its position. For example, 8 gives log2 3, plus one is
		/// position 4, which GetBit turns back into bit value 8. A value with several bits, such as
		/// 12, is truncated to the position of its highest bit.
		/// </summary>
		public bool GetBitAtDezimalwert( ulong Wert )
		{
			int Index = BinaerWertToIndex( Wert );
			Index++;
			return GetBit( Index );
		}

		public bool GetBit( int Index )
		{
			bool Zustand = false;
			Index--;

			if( IndexGueltig( Index ) == true )
			{
				ulong binWert = IndexToBinaerWert( Index );
				ulong zwischenwert = m_Bitfeld & binWert;

				if( zwischenwert > 0 ) { 	Zustand = true;	}
			}
			else
			{
				throw new IndexOutOfRangeException( "Index '" + Index + "' außerhalb des Bitfeld Bereichs!" );
			}

			return Zustand;
		}

		public void SetBit( int Index, bool Zustand )
		{
			Index--;
			if( IndexGueltig( Index ) == true )
			{
				ulong binWert = IndexToBinaerWert( Index );

				if( Zustand == true )   {	m_Bitfeld = m_Bitfeld | binWert; }
				else                    {	m_Bitfeld = m_Bitfeld & (~binWert); }
			}
			else
			{
				throw new IndexOutOfRangeException( "Index '" + Index + "' außerhalb des Bitfeld Bereichs!" );
			}
		}

		//----- Eigenschaften
		public bool this [int Index]
		{
			get
			{
				return GetBit( Index );
			}
			set
			{
				SetBit( Index, value );
			}
		}

		public UInt64 Dezimalwert
		{
			get
			{
				return m_Bitfeld;
			}
			set
			{
				m_Bitfeld = value;
			}
		}
	}
}
