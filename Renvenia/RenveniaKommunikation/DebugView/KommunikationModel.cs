/*
 * Plain data holder for the communication debug view, with counts of communication jobs (total, in
 * progress, open), of models and of transfer units, plus averaged and peak throughput. The
 * properties raise no notifications; KommunikationViewModel writes through them and raises the
 * change events itself.
 */
namespace Renvenia.RenveniaKommunikation.DebugView
{
    public class KommunikationModel
    {
        public int AnzahlKommAuftraegeGesamt
        {
            get;
            set;
        }

        public int AnzahlKommAuftraegeInArbeit
        {
            get;
            set;
        }

        public int AnzahlKommAuftraegeOffen
        {
            get;
            set;
        }

        public int AnzahlModels
        {
            get;
            set;
        }

        public int AnzahlUebertragungseinheiten
        {
            get;
            set;
        }

        public double DatenDurchsatzGemittelt
        {
            get;
            set;
        }

        public double DatenDurchsatzMaximum
        {
            get;
            set;
        }

    }
}
