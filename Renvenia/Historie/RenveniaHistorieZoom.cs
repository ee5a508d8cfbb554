namespace Renvenia.Historie
{
    /// <summary>
    /// Zoomfaktor der Historie: eine angezeigte Zeile fasst 1 bis 100 aufgezeichnete Zeilen zusammen.
    /// </summary>
    public class RenveniaHistorieZoom
    {
        /// <summary>
        /// Die Zoomstufen in der Reihenfolge der Auswahl
        /// </summary>
        public enum RenveniaZoomFaktor
        {
            Zoom_1_1,
            Zoom_1_2,
            Zoom_1_5,
            Zoom_1_10,
            Zoom_1_20,
            Zoom_1_50,
            Zoom_1_100
        }

        /// <summary>
        /// Indexed by the enum's ordinal, so it must list the factors in the same order as
        /// RenveniaZoomFaktor. A new enum member without a matching entry throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static readonly int[] m_Faktoren = { 1, 2, 5, 10, 20, 50, 100 };

        /// <summary>
        /// Eingestellte Zoomstufe
        /// </summary>
        public RenveniaZoomFaktor Faktor { get; private set; }

        /// <summary>
        /// Standardkonstruktor: 1:1
        /// </summary>
        public RenveniaHistorieZoom() : this(RenveniaZoomFaktor.Zoom_1_1) { }

        /// <summary>
        /// Konstruktor mit Zoomstufe
        /// </summary>
        public RenveniaHistorieZoom(RenveniaZoomFaktor faktor)
        {
            Faktor = faktor;
        }

        /// <summary>
        /// Der Faktor, wie ihn das Gerät in der Anfrage erwartet (Anzahl zusammengefasster Zeilen)
        /// </summary>
        public int GetRenveniaFaktor()
        {
            // For example, Zoom_1_10 has ordinal 3, so the result is 10.
            return m_Faktoren[(int)Faktor];
        }

        /// <summary>
        /// Anzeigetext, z.B. "1:10"
        /// </summary>
        public override string ToString()
        {
            // For example, Zoom_1_50 gives "1:50".
            return "1:" + GetRenveniaFaktor();
        }
    }
}
