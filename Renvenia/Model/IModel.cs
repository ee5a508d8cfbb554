using System.ComponentModel;

namespace Renvenia.Model
{
    /// <summary>
    /// Ein Model, das die ModelVerwaltung zyklisch arbeiten lässt und das seine Änderungen meldet
    /// </summary>
    public interface IModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Called cyclically on ModelVerwaltung's background thread, and once from addModel.
        /// </summary>
        void work();
    }
}
