using Renvenia.RenveniaBasics;
using static Renvenia.RenveniaBasics.Bedienbild;

namespace Renvenia.Command
{
    /// <summary>
    /// Liefert zu einem Bedienbild den Command, der es öffnet. Ein Bild, zu dem es keine Ansicht gibt,
    /// öffnet den Hinweis "Fenster nicht vorhanden".
    /// </summary>
    public static class OpenViewCommandFactory
    {
        public static OpenViewCommand generate(Bedienbild bild)
        {
            return generate(bild.Typ, bild.Index);
        }

        public static OpenViewCommand generate(OvBedienBild bildTyp, int index)
        {
            switch (bildTyp)
            {
                case OvBedienBild.PasswortAbfragefenster: return new OpenAnmeldeViewCommand();
                case OvBedienBild.FirstPictureAfterReset: return new OpenFirstViewCommand();
                case OvBedienBild.ChargenPicture: return new OpenChargeViewCommand(index);
                default: return new OpenWarningViewCommand();
            }
        }
    }
}
