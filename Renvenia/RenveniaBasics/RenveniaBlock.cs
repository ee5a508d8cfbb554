namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Funktionsblöcke des LS600, die über ihren Namen statt über ihre Funktions-Id angesprochen werden
    /// </summary>
    public static class RenveniaBlock
    {
        /// <summary>
        /// Farbblock der Grenzwertmeldungen: Objekt 5 = Farbe Alarm 1, Objekt 6 = Farbe Alarm 2
        /// (dieselbe Funktion wie die Kanalfarben, Objekt 0)
        /// </summary>
        public const int LIM1 = 28;
    }
}
