using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Renvenia.RenveniaBasics
{
  /// <summary>
  /// Hilfsklasse, die sszialisiertes Device-Modul finden kann und in diesem Kontext die IP-Adresse und die Modul-Adresse liefert.
  /// </summary>
  public static class RenveniaDeviceModultabelle
  {
    /// <summary>
    /// Erstellt ein RenveniaDeviceModul-Element, das sich einer angegebenen Moduladresse zuordnen lässt.
    /// </summary>
    /// <param name="iModulAdresse">Moduladresse des LS600</param>
    /// <returns>Das RenveniaDeviceModul</returns>
    public static RenveniaModul getModul(int iModulAdresse)
    {
      // Any module at this address is wrapped, whatever its product code. A new wrapper is made on
      // each call, and a null from the table gives null here.
      RenveniaModul modul = RenveniaModultabelle.Instance.getModul(iModulAdresse);
      if (null != modul)
        return new RenveniaDeviceModul(modul);
      else
        return null;
    }

    /// <summary>
    /// Liefert die Moduladresse des LS600, falls genau ein LS600 vorhanden ist, ansonsten wird eine Exception geworfen.
    /// </summary>
    public static int ModulAdresseLs600
    {
      get
      {
        // The table is queried on every read. In the designer 0 is returned instead of throwing.
        // At runtime, zero or several matching modules throw NotSupportedException.
        LinkedList<RenveniaModul> devices = RenveniaModultabelle.Instance.getModule(RenveniaDeviceModul.DeviceProduktcode);
        if (devices.Count == 1)
          return devices.First.Value.ModulAdresse;
        else if (DesignerProperties.IsInDesignTool)
          return 0;
        else
          throw new NotSupportedException("Es wurde kein oder mehrere LS600 gefunden");
      }
      
    }

    /// <summary>
    /// Liefert die IP-Adresse des LS600, falls genau ein LS600 vorhanden ist, ansonsten wird eine Exception geworfen.
    /// </summary>
    public static Uri IpAdresseDevice
    {
      get
      {
        LinkedList<RenveniaModul> devices = RenveniaModultabelle.Instance.getModule(RenveniaDeviceModul.DeviceProduktcode);
        if (devices.Count == 1)
          return devices.First.Value.IpAdresse;
        else if (DesignerProperties.IsInDesignTool)
          return new Uri("http://0.0.0.0");
        else
          throw new NotSupportedException("Es wurde kein oder mehrere LS600 gefunden");
      }
    }
  }
}
