/*
 * Keeps an ordered list of check log entries and renders it two ways: Html builds an HTML page
 * with colored font tags, and Text builds a plain string. Both walk the entries in list order. An
 * info-only entry prints just its text. Any other entry prints a module prefix, its text, then a
 * status: Running, or Failed with an optional error line, or Passed. An empty list renders as
 * "Inactive.".
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace pickle.automation
{
    class SelChecklogEntries : List<SelChecklogEntry>
    {
        /// <summary>
        /// Cyan is used for info-only text, the "Inactive." notice and the "[Running...]" status.
        /// </summary>
        private Color colNotice = Color.Cyan;
        private Color colError = Color.Red;
        private Color colNormal = Color.White;
        private Color colPass = Color.Green;
        private Color colErrMess = Color.Orange;
        /// <summary>
        /// Yellow is used for both the top-level "&gt; [module]" prompt and the sub-item dash
        /// indent.
        /// </summary>
        private Color colPrompt = Color.Yellow;
        private string Header
        {
            // Only rule in the header: it styles anchor links powderblue against the page.
            get { return "<head><style>\r\n a {color: powderblue;}\r\n </style></head>"; }
        }
        public string Html
        {
            get
            {
                string text = this.Header + "\r\n<body>";
                // When the list is empty the page shows an empty prompt "> [] " followed by
                // "Inactive." in cyan.
                if (Count < 1)
                    text += cmdPrompt("") + ColorText("Inactive.", colNotice);
                else
                    foreach (SelChecklogEntry entry in this)
                    {
                        if (entry.InfoOnly)
                            text += ColorText(entry.Text, colNotice);
                        else
                        {
                            if (entry.SubItem)
                                text += cmdIndent(entry.module);
                            else
                                text += cmdPrompt(entry.module);
                            text += ColorText(entry.Text, colNormal);
                            // Busy is checked before success, so a busy entry shows "[Running...]"
                            // whatever its success flag holds.
                            if (entry.Busy)
                                text += ColorText("[Running...]", colNotice);
                            else
                                if (entry.success == false)
                            {
                                text += ColorText("[Failed]", colError);
                                // The error line is added only for failed entries whose error text
                                // is not empty; it goes on its own line, indented with a dash.
                                if (entry.error != "")
                                    text += "<br>\r\n&nbsp;-&nbsp;" + ColorText(entry.error, colErrMess);
                            }
                            else
                                    text += ColorText("[Passed]", colPass);
                        }
                        text += "<br>\r\n";
                    }
                // Every page ends with a blank line and a pre element with id DocEnd holding the
                // end-of-log marker.
                return text + "<br>\r\n<pre id='DocEnd'>--- End of log---</pre>\r\n</body>";
            }
        }
        public string Text
        {
            get
            {
                string text = "";
                if (Count < 1)
                    text += "Inactive.";
                else
                    foreach (SelChecklogEntry entry in this)
                    {
                        // Info-only entries skip the module prefix, the status and the error line.
                        if (entry.InfoOnly) // no prompt, no result to display
                            text += entry.Text;
                        else
                        {
                            // cmdIndent returns HTML even here, so sub-items in the plain text
                            // contain font tags and &nbsp; entities.
                            if (entry.SubItem)
                                text += cmdIndent(entry.module);
                            else
                                text += " - [" + entry.module + "]";
                            text += entry.Text;
                            if (entry.Busy)
                                text += "[Running...]";
                            else
                                if (entry.success == false)
                            {
                                // Same status order as the HTML form: Running first, then Failed
                                // with an optional error line, otherwise Passed.
                                text += "[Failed]";
                                if (entry.error != "")
                                    text += "\r\n - " + entry.error;
                            }
                            else
                                    text += "[Passed]";
                        }
                        text += "\r\n";
                    }
                return text;
            }
        }

        private string ColorText(string text, Color color)
        {
            // ColorTranslator.ToHtml yields a color name for named colors, for example Color.Red
            // gives "Red", so the tag becomes <font color='Red'>.
            return "<font color='" + ColorTranslator.ToHtml(color) + "'>" + text + "</font>";
        }
        private string cmdPrompt(string text)
        {
            return "<font color='" + ColorTranslator.ToHtml(colPrompt) + "'>&gt;&nbsp;[" + text + "]&nbsp;</font>";
        }
        private string cmdIndent(string text)
        {
            // The output is the same yellow dash indent whatever module text is passed in.
            return "<font color='" + ColorTranslator.ToHtml(colPrompt) + "'>&nbsp;&nbsp;-&nbsp;</font>";
        }
    }
    class SelChecklogEntry
    {
        /// <summary>
        /// Success defaults to false, so an entry whose Busy flag is cleared shows "[Failed]"
        /// unless success was set to true.
        /// </summary>
        public bool success;
        public string module = "";
        public bool InfoOnly;
        public string Text = "";
        /// <summary>
        /// New entries start busy and show "[Running...]" until Busy is set to false.
        /// </summary>
        public bool Busy = true;
        public bool SubItem;
        public string error = "";
    }
}
