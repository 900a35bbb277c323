/*
 * Serializable result holding a success flag and message, defaulting to failure with empty text.
 */
using System;

namespace pickle.core.GherkinStatements
{
    [Serializable]
    public class CutomJSStatementResponse
    {
        public bool success = false;
        public string message = "";
    }
}
