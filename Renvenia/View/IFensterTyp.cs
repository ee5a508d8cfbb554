using Renvenia.RenveniaBasics;

namespace Renvenia.View
{
    /// <summary>
    /// Ein Fenster: ersetzt beim Öffnen alle anderen Ansichten und merkt sich, welches Bedienbild es zeigt
    /// </summary>
    public interface IFensterTyp
    {
        /// <summary>
        /// The Bedienbild this window shows.
        /// </summary>
        Bedienbild Bild { get; }
    }
}
