/*
 * Maps an operating picture to a new command that opens the matching view. Callers pass either a
 * whole Bedienbild or its Typ and Index separately, and the first overload only unpacks the
 * picture and forwards to the second. Every call builds a fresh command object, so no command is
 * shared between callers.
 */
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;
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

        /// <summary>
        /// The index is passed on only where the command's constructor takes one. For the password,
        /// first-picture, alarm, event and counter pictures it is dropped.
        /// </summary>
        public static OpenViewCommand generate(OvBedienBild bildTyp, int index)
        {
            switch (bildTyp)
            {
                case OvBedienBild.PasswortAbfragefenster: return new OpenAnmeldeViewCommand();
                case OvBedienBild.FirstPictureAfterReset: return new OpenFirstViewCommand();
                // Both diagram kinds open the same orientation selection and differ only in
                // DiagrammArt: AnalogDigital here, DigitalOnly in the next case.
                case OvBedienBild.DiagrammPicture: return new OpenDiagrammAusrichtungAuswahlViewCommand(index, DiagrammAusrichtungAuswahlViewModel.DiagrammArt.AnalogDigital);
                case OvBedienBild.DigitalDiagrammPicture: return new OpenDiagrammAusrichtungAuswahlViewCommand(index, DiagrammAusrichtungAuswahlViewModel.DiagrammArt.DigitalOnly);
                case OvBedienBild.AlarmList: return new OpenAlarmViewCommand();
                case OvBedienBild.EventList: return new OpenEventViewCommand();
                case OvBedienBild.BargraphPicture: return new OpenBargraphViewCommand(index);
                case OvBedienBild.TextPicture: return new OpenTextViewCommand(index);
                case OvBedienBild.ChargenPicture: return new OpenChargeViewCommand(index);
                case OvBedienBild.ChargenAbgeschlossenPicture: return new OpenChargeAbgeschlossenViewCommand(index);
                case OvBedienBild.ZaehlerPicture: return new OpenZaehlerViewCommand();
                case OvBedienBild.ProcessPicture: return new OpenProzessbildViewCommand(index);
                // Any picture type not listed above falls through to the warning view instead of
                // throwing.
                default: return new OpenWarningViewCommand();
            }
        }
    }
}
