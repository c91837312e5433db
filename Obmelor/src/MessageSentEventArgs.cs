/*
 * Event data holding a message command string and its argument; the constructor sets both, and
 * either can be reassigned afterward.
 */
using System;

namespace Obmelor
{
    public class MessageSentEventArgs : EventArgs
    {
        public string MessageCommand
        {
            get;
            set;
        }

        public string Argument
        {
            get;
            set;
        }

        /// <summary>
        /// Stores both values as given without checks, so null or empty strings pass through
        /// unchanged.
        /// </summary>
        public MessageSentEventArgs(string messageCommand, string argument)
        {
            MessageCommand = messageCommand;
            Argument = argument;
        }
    }
}
