/*
 * Singleton that queues commands and runs them later on the dispatcher. Each addCommand enqueues
 * one command and schedules one work call, which dequeues a single command and executes it only if
 * CanExecute(null) returns true, logging either outcome.
 */
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows;
using Renvenia.FenroLix;

namespace Renvenia.Command
{
    public class CommandProzessor:DependencyObject
    {
        public static readonly CommandProzessor Instance = new CommandProzessor();

        Queue<ICommand> CommandQueue { get; set; }
        private CommandProzessor()
        {
            CommandQueue = new Queue<ICommand>();
        }

        public void addCommand(ICommand command)
        {
            CommandQueue.Enqueue(command);
            triggerWork();
        }

        private void work()
        {
            lock (CommandQueue)
            {
                if (CommandQueue.Count > 0)
                {
                    ICommand command = CommandQueue.Dequeue();

                    // A command whose CanExecute returns false is dropped, not requeued.
                    if (command.CanExecute(null))
                    {
                        command.Execute(null);

                        Renvenia.FenroLix.Logger.Debug(command.GetType().Name + " executed");
                    } 
                    else
                    {
                        Renvenia.FenroLix.Logger.Warn(command.GetType().Name +  " insn't executeable");
                    }
                }
            }
        }

        private void triggerWork()
        {
            // Dispatcher belongs to the thread that created Instance, so queued commands run on
            // that thread.
            Dispatcher.BeginInvoke(() => work());
        }
    }
}
