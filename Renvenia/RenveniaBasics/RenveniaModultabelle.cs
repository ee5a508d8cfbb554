using System.Collections.Generic;

namespace Renvenia.RenveniaBasics
{
	/// <summary>
	/// Tabelle der Module, mit denen das Programm kommuniziert (Gerät und virtuelle Module).
	/// Threadsicher: die Kommunikationsthreads lesen sie, der Start baut sie auf.
	/// </summary>
	public class RenveniaModultabelle
	{
		/// <summary>
		/// The single shared table; the private constructor prevents any second instance.
		/// </summary>
		public static readonly RenveniaModultabelle Instance = new RenveniaModultabelle();

		private LinkedList<RenveniaModul> m_Module = new LinkedList<RenveniaModul>();

		private RenveniaModultabelle()
		{
		}

		public void addModul( RenveniaModul modul )
		{
			lock( this )
			{
				m_Module.AddLast( modul );
			}
		}

		/// <summary>
		/// Ersetzt die gesamte Tabelle durch die übergebenen Module
		/// </summary>
		public void rebuildList( LinkedList<RenveniaModul> module )
		{
			lock( this )
			{
				// Copies the caller's list, so later changes to it do not reach the table. The
				// whole list is swapped under the lock, so readers see either the old table or the
				// new one.
				m_Module = new LinkedList<RenveniaModul>( module );
			}
		}

		/// <summary>
		/// Liefert das Modul mit der Adresse oder null, wenn es nicht eingetragen ist
		/// </summary>
		public RenveniaModul getModul( int modulAdresse )
		{
			lock( this )
			{
				foreach( RenveniaModul modul in m_Module )
				{
					// The first entry with the address wins. A duplicate address added later is
					// never returned.
					if( modul.ModulAdresse == modulAdresse ) { return modul; }
				}
			}
			return null;
		}

		/// <summary>
		/// Liefert alle Module mit dem Produktcode
		/// </summary>
		public LinkedList<RenveniaModul> getModule( int produktCode )
		{
			// Returns a new list, so callers can iterate it without the lock. It is empty when no
			// module has the code.
			LinkedList<RenveniaModul> gefunden = new LinkedList<RenveniaModul>();
			lock( this )
			{
				foreach( RenveniaModul modul in m_Module )
				{
					if( modul.ProduktCode == produktCode ) { gefunden.AddLast( modul ); }
				}
			}
			return gefunden;
		}

		/// <summary>
		/// Fragt das Modul des Identifiers, ob er ein Prozesswert ist; unbekannte Module liefern false
		/// </summary>
		public bool isProzesswert( RenveniaIdentifier id )
		{
			RenveniaModul modul = getModul( id.ModulAdresse );
			return ( modul != null ) && modul.isProzessert( id );
		}
	}
}
