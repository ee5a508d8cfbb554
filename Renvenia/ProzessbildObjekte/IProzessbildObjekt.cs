using System.Windows;

namespace Renvenia.ProzessbildObjekte
{
    /// <summary>
    /// Ein Objekt eines Prozessbildes: seine Grafik wird ins Prozessbild eingefügt und zyklisch aufgefrischt
    /// </summary>
    public interface IProzessbildObjekt
    {
        /// <summary>
        /// Liest Sichtbarkeit, Farben und aktuellen Wert des Objektes neu
        /// </summary>
        void Refresh();

        /// <summary>
        /// Die Grafik, die ins Prozessbild eingefügt wird
        /// </summary>
        UIElement Graphics { get; }
    }
}
