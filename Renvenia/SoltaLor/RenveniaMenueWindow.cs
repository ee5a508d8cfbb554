/*
 * An abstract window that stacks menu entries vertically in a StackPanel and turns their clicks
 * into one OnRenveniaMenueClicked event. The event's arguments say which kind of action happened.
 * The stack is created and added to the window in the constructor, and entries appear in the order
 * they are added. Message intercepts an Entfernen message whose reason is the close button,
 * reports it as MenueClose and does not pass it to the base class; every other message goes to the
 * base class.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.SoltaLor
{
    /// <summary>
    /// Carries which kind of menu action occurred; it is set once in the constructor and is
    /// read-only afterwards.
    /// </summary>
    public class RenveniaMenueClickedEventArgs : EventArgs
    {
        //**
        // Enums
        //**
        public enum KlickElement
        {
            MenueClose,
            MenueExit,
            MenueEintrag
        }
 
        //#########################
        //|     öffentliche Felder |
        //#########################
 
        //**
        // Abhängigkeitseigenschaften
        //**

        //**
        // normale Eigenschaften
        //**
        public KlickElement BenutzerEingabe { get; private set; }

        //#########################
        //|     Konstruktoren     |
        //#########################
        public RenveniaMenueClickedEventArgs(KlickElement Klick)
        {
            BenutzerEingabe = Klick;
        }
 
        //#########################
        //|       Felder          | 
        //#########################
 
        //#########################
        //|       Methoden        |
        //#########################
 
    }
 
    public abstract class RenveniaMenueWindow : RenveniaWindow
    {
        //#########################
        //|     öffentliche Felder |
        //#########################
 
        //**
        // Events
        //**
        public delegate void RenveniaMenueClicked(RenveniaMenueWindow sender, RenveniaMenueClickedEventArgs e, RenveniaMenueEintrag Eintrag);
        /// <summary>
        /// Raised with MenueEintrag for ordinary rows, MenueExit for the exit row and MenueClose
        /// for the close button; the entry argument is null only for MenueClose.
        /// </summary>
        public event RenveniaMenueClicked OnRenveniaMenueClicked;
 
        //**
        // Abhängigkeitseigenschaften
        //**
 
        //**
        // normale Eigenschaften
        //**
 
        //#########################
        //|     Konstruktoren     |
        //#########################
        public RenveniaMenueWindow()
        {
            // The field initializer has already created the StackPanel, so it can be configured
            // and added here before any entry is added.
            AddObjects();
        }
        //#########################
        //|       Felder          | 
        //#########################
        StackPanel m_MenueEintraegeStack = new StackPanel();
 
        //#########################
        //|       Methoden        |
        //#########################
        
        public override int Message(RenveniaMessage NeueMessage)
        {
            int iProceed = 0;

            switch (NeueMessage.Type)
            {
                case RenveniaMessage.MessageType.Entfernen:
                    {
                        // For Entfernen messages, iData carries the close reason as an integer and
                        // is cast back to the enum here.
                        RenveniaWindow.GrundFuerSchliessen reason = (RenveniaWindow.GrundFuerSchliessen)NeueMessage.iData;
                        if (reason == GrundFuerSchliessen.CloseButton)
                        {
                            RenveniaMenueClickedEventArgs eventargs = new RenveniaMenueClickedEventArgs(RenveniaMenueClickedEventArgs.KlickElement.MenueClose);
                            if (OnRenveniaMenueClicked != null)
                            {
                                OnRenveniaMenueClicked(this, eventargs, null);
                            }
                            // Returns 0 without calling base.Message, so the base class never sees
                            // a close-button Entfernen; any other reason breaks out of the switch
                            // and reaches the base class.
                            return iProceed;
                        }
                    }
                    break;


                default:
                    break;
            }
            iProceed = base.Message(NeueMessage);

            return iProceed;
        }
        void AddObjects()
        {
            // m_MenueEintraegeStack
            m_MenueEintraegeStack.Orientation = Orientation.Vertical;
            m_MenueEintraegeStack.Margin = new Thickness(10);
            m_MenueEintraegeStack.Background = null;
            this.Add(m_MenueEintraegeStack);
        }

        /// <summary>
        /// The entry is appended at the end of the stack and its clicks are reported as
        /// MenueEintrag, with the entry itself as the third event argument.
        /// </summary>
        public virtual void AddMenueEintrag(RenveniaMenueEintrag NeuerMenueEintrag)
        {
            m_MenueEintraegeStack.Children.Add(NeuerMenueEintrag);

            NeuerMenueEintrag.OnRenveniaButtonClicked += new RenveniaButtonElement.RenveniaButtonClicked(MenueEintrag_OnRenveniaButtonClicked);
        }

        /// <summary>
        /// Builds a left-aligned entry with ButtonIndex 0 and appends it at the current end of the
        /// stack, so it sits below only the entries added before this call.
        /// </summary>
        public virtual void AddExitMenueEintrag(string exitText)
        {
            RenveniaMenueEintrag ExitEntry = new RenveniaMenueEintrag();

            ExitEntry.Text = exitText;
            ExitEntry.ButtonIndex = 0;
            ExitEntry.HorizontalAlignment = HorizontalAlignment.Left;
            ExitEntry.OnRenveniaButtonClicked += new RenveniaButtonElement.RenveniaButtonClicked(MenueEintragExit_OnRenveniaButtonClicked);

            m_MenueEintraegeStack.Children.Add(ExitEntry);
        }

        /// <summary>
        /// The sender is cast to RenveniaMenueEintrag, so this handler expects to be attached only
        /// to menu entries.
        /// </summary>
        protected void MenueEintragExit_OnRenveniaButtonClicked(object sender, RenveniaButtonClickedEventArgs e)
        {
            RenveniaMenueEintrag MenueEintrag = (RenveniaMenueEintrag)sender;

            RenveniaMenueClickedEventArgs eventArgs = new RenveniaMenueClickedEventArgs(RenveniaMenueClickedEventArgs.KlickElement.MenueExit);
            if (OnRenveniaMenueClicked != null)
            {
                OnRenveniaMenueClicked(this, eventArgs, MenueEintrag);
            }
        }
        /// <summary>
        /// Subscribers tell ordinary rows apart by the entry object passed in, because the event
        /// arguments carry only the kind of click.
        /// </summary>
        protected void MenueEintrag_OnRenveniaButtonClicked(object sender, RenveniaButtonClickedEventArgs e)
        {
            RenveniaMenueEintrag MenueEintrag = (RenveniaMenueEintrag)sender;

            RenveniaMenueClickedEventArgs eventArgs = new RenveniaMenueClickedEventArgs(RenveniaMenueClickedEventArgs.KlickElement.MenueEintrag);
            if (OnRenveniaMenueClicked != null)
            {
                OnRenveniaMenueClicked(this, eventArgs, MenueEintrag);
            }
        }

        //#########################
        //|  statische Methoden   |
        //#########################
    }
}
