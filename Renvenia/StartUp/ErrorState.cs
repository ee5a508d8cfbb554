/*
 * Holds an error message as a start-up state; operate returns the same instance, so the sequence
 * stays in this state.
 */
using System;
using Renvenia.FenroLix;

namespace Renvenia.StartUp
{
    public class ErrorState : IStartUpState
    {
        String output_;

        public ErrorState(String text)
        {
            output = text;
        }

        public IStartUpState operate()
        {
            return this;
        }

        public String output { get { return output_; } private set { output_ = value; } }
    }
}
