using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Renvenia.SoltaLor
{
    /// <summary>
    /// Basis aller Renvenia-Elemente: ein Grid LayoutRoot als Inhalt, darin der Inhaltsbereich m_Content,
    /// auf den abgeleitete Elemente ihre Überlagerungen (Rahmen, Canvas) legen. Nachrichten werden über Message verteilt.
    /// </summary>
    public class RenveniaObjektElement : UserControl
    {
        #region Objektdeklarationen

        protected Grid LayoutRoot = new Grid();
        protected Grid m_Content = new Grid();

        #endregion

        #region Methoden

        public RenveniaObjektElement()
        {
            LayoutRoot.Children.Add(m_Content);
            Content = LayoutRoot;
        }

        /// <summary>
        /// Bearbeiten einer neuen Nachricht; beim Entfernen wird der Inhaltsbereich abgebaut
        /// </summary>
        public virtual int Message(RenveniaMessage NeueMessage)
        {
            // Other message types are ignored, and the result is always 0.
            if (NeueMessage.Type == RenveniaMessage.MessageType.Entfernen)
            {
                LayoutRoot.Children.Remove(m_Content);
            }
            return 0;
        }

        /// <summary>
        /// Fügt ein darzustellendes Element in den Inhaltsbereich ein
        /// </summary>
        public virtual void Add(UIElement Element)
        {
            m_Content.Children.Add(Element);
        }

        /// <summary>
        /// Entfernt ein Element aus dem Panel, in das es eingefügt wurde (auch aus dem Inhalt abgeleiteter Elemente)
        /// </summary>
        public void Remove(UIElement Element)
        {
            // Works for any element whose visual parent is a Panel, whichever element added it.
            // Otherwise nothing happens.
            Panel parent = VisualTreeHelper.GetParent(Element) as Panel;
            if (parent != null)
            {
                parent.Children.Remove(Element);
            }
        }

        /// <summary>
        /// Ruft callback auf, sobald sich das Property des Elementes ändert, und einmal sofort mit dem aktuellen Wert.
        /// </summary>
        /// <param name="propertyName">Überwachtes Property.</param>
        /// <param name="element">Element der Property.</param>
        /// <param name="callback">Methode, die den Trigger empfängt.</param>
        public static void RegisterForNotification(string propertyName, FrameworkElement element, PropertyChangedCallback callback)
        {
            // propertyName must name a dependency property of the element's type or a base type.
            // Otherwise FromName returns null and the next call throws.
            DependencyPropertyDescriptor descriptor = DependencyPropertyDescriptor.FromName(propertyName, element.GetType(), element.GetType());
            EventHandler melden = (sender, e) =>
                callback(element, new DependencyPropertyChangedEventArgs(descriptor.DependencyProperty, null, descriptor.GetValue(element)));
            descriptor.AddValueChanged(element, melden);
            // The immediate call lets the callback see the current value without waiting for a
            // change.
            melden(element, EventArgs.Empty);
        }

        #endregion
    }
}
