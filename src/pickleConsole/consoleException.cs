/*
 * Exception thrown by the console launcher when the title is empty or the launch fails, with the
 * three usual constructors.
 */
using System;

namespace pickleConsole
{
    public class consoleException : Exception
    {
        public consoleException()
        {
        }

        public consoleException(string message)
            : base(message)
        {
        }

        public consoleException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
