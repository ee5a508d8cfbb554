namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet eine Liste oder einen Dialog über dem Fenster: das Fenster und seine Models bleiben,
    /// geschlossen wird die Ansicht mit CloseViewCommand.
    /// </summary>
    public abstract class OpenOverlayViewCommand : OpenViewCommand
    {
        /// <summary>
        /// closeAllWindows is skipped, so the windows below and the model queue stay.
        /// </summary>
        public override void Execute(object parameter)
        {
            openWindow();
        }
    }
}
