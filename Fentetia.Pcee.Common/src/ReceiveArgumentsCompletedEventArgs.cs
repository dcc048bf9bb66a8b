/*
 * Carries the argument array one process sent to another through the pipe, as the payload of
 * ReceiveArgumentsCompleted.
 */
using System;

namespace Fentetia.Pcee.Common
{
    public class ReceiveArgumentsCompletedEventArgs : EventArgs
    {
        private string[] arguments;

        public ReceiveArgumentsCompletedEventArgs(string[] arguments)
        {
            this.arguments = arguments;
        }

        public string[] Arguments
        {
            get { return arguments; }
        }
    }
}
