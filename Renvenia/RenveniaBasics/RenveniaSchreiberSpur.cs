using System.Windows;
using System.Windows.Controls;

namespace Renvenia.RenveniaBasics
{
  public abstract class RenveniaSchreiberSpur
  {
    /// <summary>
    /// Definition der erlaubten Spurtypen
    /// </summary>
    protected enum SpurTyp
    {
      Analog,
      Binaer
    }

    /// <summary>
    /// Member: Koordinaten, die eine Spur am Schreiberbildschirm ausmachen
    /// </summary>
    private System.Collections.ObjectModel.Collection<double> m_SpurKoordinaten = new System.Collections.ObjectModel.Collection<double>();

    /// <summary>
    /// Member: komplexer Objekt-Typ, der die Spur ausmacht
    /// </summary>
    private readonly SpurTyp m_ObjectType;

    /// <summary>
    /// Filled only through PushLine. Derived classes read it to build their points.
    /// </summary>
    protected System.Collections.ObjectModel.Collection<double> SpurKoordinaten
    {
      get { return m_SpurKoordinaten; }
      private set { m_SpurKoordinaten = value; }
    }

    /// <summary>
    /// Erzeugt die Memberkollektion der Spurkoordinaten
    /// </summary>
    /// <param name="sType">festgelegter Typ für den Messkurvenverlauf, z.B. Analog oder Binär</param>
    protected RenveniaSchreiberSpur(SpurTyp sType)
    {
      this.m_ObjectType = sType;
    }

    /// <summary>
    /// Darstellen einer Spur mittels mitgelieferter Koordinaten
    /// </summary>
    /// <param name="dSpur">Spurinhalt (Koordinaten für Messkurvendarstellung)</param>
    public void PushLine(double[] dSpur)
    {
      // Clearing first keeps a shorter array from leaving old samples behind that would still be
      // drawn. A null array throws after the clear, leaving the trace empty.
      this.SpurKoordinaten.Clear();
      for (int iMessung = 0; iMessung < dSpur.Length; iMessung++)
      {
        this.SpurKoordinaten.Add(dSpur[iMessung]);
      }
    }
  }
}
