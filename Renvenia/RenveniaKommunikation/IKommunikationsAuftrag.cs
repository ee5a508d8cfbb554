/*
 * Contract for jobs that store their data and create transfer units.
 */
namespace Renvenia.RenveniaKommunikation
{
    public interface IKommunikationsAuftrag
    {
        void SchreibeDatenInDatenbank();
        RenveniaUebertragungsEinheit ErzeugeUebertragungseinheit();
    }
}
