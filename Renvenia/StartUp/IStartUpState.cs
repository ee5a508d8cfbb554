using System;

namespace Renvenia.StartUp
{
    /// <summary>
    /// Zustand der Start-Zustandsmaschine (StartUpContext)
    /// </summary>
    public interface IStartUpState
    {
        /// <summary>
        /// Arbeitet den Zustand ab und liefert den nächsten Zustand (sich selbst, um zu bleiben; null am Ende)
        /// </summary>
        IStartUpState operate();

        /// <summary>
        /// Auszugebender Text des Zustandes
        /// </summary>
        String output { get; }
    }
}
