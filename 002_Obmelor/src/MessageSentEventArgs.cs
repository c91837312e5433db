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
        /// The text argument is stored as MessageCommand.
        /// </summary>
        public MessageSentEventArgs(string text, string arg)
        {
            MessageCommand = text;
            Argument = arg;
        }
    }
}
