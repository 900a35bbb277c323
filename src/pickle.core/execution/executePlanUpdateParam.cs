/*
 * Holds one execution progress update: a progress value, a message, and any error with its
 * exception.
 */
using System;

namespace pickle.core.execution
{
    public class executePlanUpdateParam
    {
        public int progress;
        public string message = "";
        public bool error = false;
        public Exception exception;
    }
}
