using System;

namespace pickle.core.execution
{
    public class executePlanFailedParams
    {
        /// <summary>
        /// The step that failed and the note it failed with.
        /// </summary>
        public testStep step;
        public string message = "";
    }
}
