namespace Renvenia.Historie
{
    /// <summary>
    /// Position einer Zeile im Bildschirm der Historie (0 = jüngste, 639 = älteste Zeile).
    /// </summary>
    public class RenveniaHistorieCursorposition
    {
        /// <summary>
        /// Zeilenposition 0..639
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Konstruktor mit Zeilenposition
        /// </summary>
        public RenveniaHistorieCursorposition(int position)
        {
            // Not range-checked; values outside 0..639 are stored as given.
            Position = position;
        }

        public override string ToString()
        {
            return "Cursor " + Position;
        }
    }
}
