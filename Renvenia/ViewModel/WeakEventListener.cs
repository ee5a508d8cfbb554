using System;

namespace Renvenia.ViewModel
{
    /// <summary>
    /// Hört auf ein Ereignis einer langlebigen Quelle, ohne die kurzlebige Instanz (das ViewModel) am Leben
    /// zu halten. Ist die Instanz eingesammelt, meldet sich der Listener beim nächsten Ereignis ab.
    /// </summary>
    public class WeakEventListener<TInstance, TSource, TEventArgs> where TInstance : class
    {
        private readonly WeakReference m_WeakInstance;
        private TSource m_Source;

        public Action<TInstance, object, TEventArgs> OnEventAction { get; set; }

        /// <summary>
        /// Runs at most once, because it is cleared after the first call and repeated Detach calls
        /// then do nothing. It has to unhook OnEvent from the source, since this class never does
        /// so itself.
        /// </summary>
        public Action<WeakEventListener<TInstance, TSource, TEventArgs>, TSource> OnDetachAction { get; set; }

        public WeakEventListener(TInstance instance, TSource source)
        {
            m_WeakInstance = new WeakReference(instance);
            m_Source = source;
        }

        public void OnEvent(object source, TEventArgs eventArgs)
        {
            // Target becomes null once the instance has been collected. The next event then
            // detaches instead of forwarding.
            TInstance target = (TInstance)m_WeakInstance.Target;
            if (target != null)
            {
                if (OnEventAction != null)
                {
                    OnEventAction(target, source, eventArgs);
                }
            }
            else
            {
                Detach();
            }
        }

        public void Detach()
        {
            if (OnDetachAction != null)
            {
                OnDetachAction(this, m_Source);
                OnDetachAction = null;
            }
        }
    }
}
