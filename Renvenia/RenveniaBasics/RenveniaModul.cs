/*
 * Describes a module by its address, product code, name, network address and reference module. It
 * also holds a connection counter and a delegate that decides, for a given identifier, whether
 * that identifier is a process value. Every property is set only by the constructor; after that,
 * only the counter changes.
 */
using System;

namespace Renvenia.RenveniaBasics
{
	public class RenveniaModul
	{
		public delegate bool isProzesswertDelegate( RenveniaIdentifier id );

		public int    ModulAdresse { get; private set; }
		public int    ProduktCode { get; private set; }
		public string Name { get; private set; }
		public Uri    IpAdresse { get; private set; }
		public int    BezugsModulAdresse { get; private set; }
		public int    maximalanzahlGleichzeitigeVerbindungen { get; private set; }
		public int    anzahlMoeglicheVerbindungen { get; private set; }

		public void erhoeheVerbindungsanzahl()
		{
			if( anzahlMoeglicheVerbindungen < maximalanzahlGleichzeitigeVerbindungen )
			{
				anzahlMoeglicheVerbindungen += 1;
			}
		}

		public void reduziereVerbindungsanzahl()
		{
			// The counter starts at the maximum and stays between 1 and that maximum: with a
			// maximum of 3, reducing three times gives 2, 1, 1.
			if( anzahlMoeglicheVerbindungen > 1 )
			{
				anzahlMoeglicheVerbindungen -= 1;
			}
		}
        //=============================
		public isProzesswertDelegate DelegateProzesswertbestimmung { get; private set; }

		public bool isProzessert( RenveniaIdentifier id )
		{
			// Without a delegate this throws ArgumentNullException rather than returning a result.
			if( DelegateProzesswertbestimmung != null )
			{
				return DelegateProzesswertbestimmung( id );
			}
			else
			{
				throw new ArgumentNullException( "Modul " + ModulAdresse + " besitzt keine Delegate zur Überprüfung auf Prozesswert" );
			}
		}


		//------- Konstruktoren ---------
		public RenveniaModul( int iGeraeteAdresse, int iProduktcode, string strModulname, Uri ipAdresse, int iBezugsModulAdresse, int iAnzahlVerbindungen, isProzesswertDelegate dlgIsProzesswert )
		{
			this.ModulAdresse        = iGeraeteAdresse;
			this.ProduktCode         = iProduktcode;
			this.Name                = strModulname;
			this.IpAdresse           = ipAdresse;
			this.BezugsModulAdresse  = iBezugsModulAdresse;
			this.maximalanzahlGleichzeitigeVerbindungen = iAnzahlVerbindungen;
			this.anzahlMoeglicheVerbindungen            = iAnzahlVerbindungen;
			this.DelegateProzesswertbestimmung = dlgIsProzesswert;
		}

		//---- Überschreiben
		public override string ToString()
		{
			string ausgabe = "";
			// Produces text such as "[5] 100 'Name' " followed by the URI.
			ausgabe = "[" + this.ModulAdresse + "] " + this.ProduktCode + " '" + this.Name + "' " + this.IpAdresse;
			return ausgabe;
		}
	}
}
