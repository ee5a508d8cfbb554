using System;

namespace Renvenia.RenveniaBasics
{
  /// <summary>
  /// Hilfsklasse zum Abfassen der Modulinformation des Device-Moduls.
  /// </summary>
  public class RenveniaDeviceModul : RenveniaModul
  {
    /// <summary>
    /// Product code that RenveniaDeviceModultabelle uses to find the device modules in the module
    /// table.
    /// </summary>
    public const int DeviceProduktcode = 706520; //LS600

    #region Konstruktoren/Destruktoren

    /// <summary>
    /// Konstruktor, der ein RenveniaModul instanziert.
    /// </summary>
    /// <param name="iGeraeteAdresse">Modul-Adresse des Device-Moduls</param>
    /// <param name="iProduktcode">Produktcode des Device-Moduls</param>
    /// <param name="strModulname">Modulname des Device-Moduls</param>
    /// <param name="ipAdresse">IP-Adresse des Device-Moduls (Socket-Kommunikation)</param>
    /// <param name="iBezugsAdresse">die Modul-Adresse des überordneten Moduls (=Device-Modul)</param>
    public RenveniaDeviceModul(int iGeraeteAdresse, int iProduktcode, string strModulname, Uri ipAdresse, int iBezugsAdresse, int iAnzahlVerbindungen,
      isProzesswertDelegate dlgIsProzesswert)
      : base(iGeraeteAdresse, iProduktcode, strModulname, ipAdresse, iBezugsAdresse, iAnzahlVerbindungen, dlgIsProzesswert)
    {
    }

    /// <summary>
    /// Copies the data of an existing module into a device module. A null module throws
    /// NullReferenceException.
    /// </summary>
    public RenveniaDeviceModul(RenveniaModul modul)
      : base(modul.ModulAdresse, modul.ProduktCode, modul.Name, modul.IpAdresse, modul.BezugsModulAdresse
      , modul.maximalanzahlGleichzeitigeVerbindungen, modul.DelegateProzesswertbestimmung)
    {
      
    }

    #endregion //Konstruktoren/Destruktoren

    public override string ToString()
    {
      string strModulInfos = "";

      // The format is "[address] 'name' " followed by the IP address. For example, address 3 and
      // name Geraet start with "[3] 'Geraet' ".
      strModulInfos = "[" + ModulAdresse
                 + "] '" + Name + "' " + IpAdresse;

      return strModulInfos;
    }
  }
}
