namespace Renvenia.SoltaLor
{
        /// <summary>
        /// Implemented by elements that can be frozen; each implementation decides what being
        /// frozen means for it.
        /// </summary>
        public interface IElementEinfrieren
        {
                /// <summary>
                /// Methode gibt true wieder, wenn das Element eingefroren ist
                /// </summary>
                /// <returns></returns>
              bool IstElementEingefroren();

                /// <summary>
                /// Methode nimmt einen bool entgegen, ob das Element eingefroren (true) ist oder nicht (false)
                /// </summary>
                /// <param name="einfrieren"></param>
              void ElementEinfrieren(bool einfrieren);

        }
}
