using System.Windows;
using Renvenia.View;
using Renvenia.RenveniaBasics;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Wartesicht, die zum nächsten Bild derselben Art wechselt
    /// </summary>
    public class OpenNextViewCommand : OpenViewCommand
    {
        private Bedienbild m_AktuellesBild;

        public OpenNextViewCommand(Bedienbild aktuellesBild) : base()
        {
            m_AktuellesBild = aktuellesBild;
        }

        protected override FrameworkElement createNewView()
        {
            // The current picture is handed to the waiting view, which switches from it to the
            // next picture of the same kind.
            return new SwitchToNextView(m_AktuellesBild);
        }
    }
}
