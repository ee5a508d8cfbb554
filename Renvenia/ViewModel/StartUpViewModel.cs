/*
 * Exposes the latest text line reported by a StartUpContext as a bindable property. Outside the
 * designer, the constructor creates the context and subscribes to its TextOutput event, so each
 * reported line replaces the previous one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Renvenia.StartUp;
using System.ComponentModel;

namespace Renvenia.ViewModel
{
    public class StartUpViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts empty so a binding shows nothing until the first text arrives.
        /// </summary>
        private string m_StartupOutput = "";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public StartUpViewModel()
        {
            //Im Designer auch nicht zuhören -> StartUp wird im designer nicht gestartet!
            if (DesignerProperties.IsInDesignTool == false)
            {
                StartUpContext context = new StartUpContext();
                context.TextOutput += new EventHandler<TextOutputEventArgs>(startUpContext_TextOutput);
            }
        }

        void startUpContext_TextOutput(object sender, TextOutputEventArgs e)
        {
            // Only the newest text is kept; earlier lines are overwritten.
            StartupOutput = e.Text;
        }

        public string StartupOutput
        {
            get { return m_StartupOutput; }
            set
            {
                // Notifies only on a real change, so a repeated identical line raises no
                // PropertyChanged.
                if (m_StartupOutput != value)
                {
                    m_StartupOutput = value;
                    OnChanged("StartupOutput");
                }
            }


        }
    }
}
