using OpenQA.Selenium;

namespace pickle.automation
{
    /// <summary>
    /// Mutable result of one step; fields are public and unvalidated. message starts empty, not
    /// null, while data and webElement stay null until a step assigns them.
    /// </summary>
    public class automationStatus
    {
        /// <summary>
        /// if true, the step succeeded.
        /// </summary>
        public bool success;
        /// <summary>
        /// if the step failed, this is the failure message
        /// </summary>
        public string message = "";
        /// <summary>
        /// data from the step. used for debugging
        /// </summary>
        public string data;
        /// <summary>
        /// The element object is used for capturing and storing elements into text block variables 
        /// and other functions that require the webdriver to remember and reuse elements
        /// </summary>
        public WebElement webElement;
    }
}
