// Stand-in for NetSpell's spell checker (NetSpell.SpellChecker.Spelling): only the members the project calls.
// Words are checked and corrections suggested by WeCantSpell.Hunspell with the system's en_US Hunspell dictionary.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeCantSpell.Hunspell;

namespace NetSpell.SpellChecker
{
    public class SpellingEventArgs : EventArgs
    {
    }

    public class Spelling : Component
    {
        public delegate void MisspelledWordEventHandler(object sender, SpellingEventArgs e);
        public delegate void DoubledWordEventHandler(object sender, SpellingEventArgs e);
        public delegate void EndOfTextEventHandler(object sender, EventArgs e);

        public event MisspelledWordEventHandler MisspelledWord;
        public event DoubledWordEventHandler DoubledWord;
        public event EndOfTextEventHandler EndOfText;

        private static readonly Lazy<WordList> dictionary = new Lazy<WordList>(() => WordList.CreateFromFiles("/usr/share/hunspell/en_US.dic"));

        public string Text { get; set; } = "";

        /// <summary>When set, markup tags are not checked.</summary>
        public bool IgnoreHtml { get; set; }

        /// <summary>
        /// Goes through Text word by word. Each misspelt or doubled word raises its event and is shown in a
        /// dialog to be replaced or ignored; a replacement changes Text. EndOfText is raised at the end.
        /// </summary>
        public void SpellCheck()
        {
            var words = new Regex(IgnoreHtml ? @"<[^>]*>|(\p{L}+(?:'\p{L}+)*)" : @"(\p{L}+(?:'\p{L}+)*)");
            string previous = null;
            int previousEnd = 0;
            int position = 0;
            Match match;
            while ((match = words.Match(Text, position)).Success)
            {
                position = match.Index + match.Length;
                if (!match.Groups[1].Success) { previous = null; continue; }
                string word = match.Value;
                string replacement = null;
                if (previous != null && string.Equals(previous, word, StringComparison.OrdinalIgnoreCase) && Text.Substring(previousEnd, match.Index - previousEnd).Trim().Length == 0)
                {
                    DoubledWord?.Invoke(this, new SpellingEventArgs());
                    replacement = Ask("Doubled word:", word, new string[0]);
                    // An empty replacement removes the second word and the space before it.
                    if (replacement == "")
                    {
                        Text = Text.Remove(previousEnd, position - previousEnd);
                        position = previousEnd;
                        continue;
                    }
                }
                else if (!dictionary.Value.Check(word))
                {
                    MisspelledWord?.Invoke(this, new SpellingEventArgs());
                    replacement = Ask("Not in dictionary:", word, dictionary.Value.Suggest(word));
                }
                if (replacement != null && replacement != word)
                {
                    Text = Text.Substring(0, match.Index) + replacement + Text.Substring(position);
                    position = match.Index + replacement.Length;
                }
                previous = Text.Substring(match.Index, position - match.Index);
                previousEnd = position;
            }
            EndOfText?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the word with its suggestions; gives the replacement, or null when it is ignored.</summary>
        private static string Ask(string reason, string word, System.Collections.Generic.IEnumerable<string> suggestions)
        {
            using (var dialog = new Form { Text = "Spell Check", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(360, 220), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var label = new Label { Name = "lblWord", Text = reason + " " + word, Location = new Point(10, 10), Size = new Size(340, 20) };
                var replaceWith = new TextBox { Name = "txtReplace", Location = new Point(10, 35), Size = new Size(250, 20) };
                var list = new ListBox { Name = "lstSuggestions", Location = new Point(10, 60), Size = new Size(250, 150) };
                var replace = new Button { Name = "btnReplace", Text = "Replace", Location = new Point(270, 33), DialogResult = DialogResult.OK };
                var ignore = new Button { Name = "btnIgnore", Text = "Ignore", Location = new Point(270, 63), DialogResult = DialogResult.Cancel };
                foreach (string suggestion in suggestions) { list.Items.Add(suggestion); }
                list.SelectedIndexChanged += (s, e) => replaceWith.Text = (string)list.SelectedItem;
                if (list.Items.Count > 0) { list.SelectedIndex = 0; }
                dialog.Controls.AddRange(new Control[] { label, replaceWith, list, replace, ignore });
                dialog.AcceptButton = replace;
                dialog.CancelButton = ignore;
                return dialog.ShowDialog() == DialogResult.OK ? replaceWith.Text : null;
            }
        }
    }
}
