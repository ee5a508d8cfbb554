/*
 * Exception for a configuration value whose identifier has no entry in the database; the
 * identifier constructor builds a German message.
 */
using System;

namespace Renvenia.RenveniaBasics
{
	public class KonfigWertFehltInDatenbankException : NotSupportedException
	{
		public KonfigWertFehltInDatenbankException( RenveniaIdentifier Id )
			: base( "Der Wert zu der ID " + Id.ToString() + " gehört zur Konfiguration, fehlt aber in der Datenbank!" )
		{ }

		public KonfigWertFehltInDatenbankException( String message )
			: base( message )
		{ }
	}
}
