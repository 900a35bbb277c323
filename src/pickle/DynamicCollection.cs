/*
 * Lazily builds autocomplete suggestions from a stored list of entries, filtering them against the
 * editor's current line. Each enumeration calls BuildList, which reads the caret state at that
 * moment, so the items track what has just been typed.
 */
namespace pickle {
    using System;
    using AutocompleteMenuNS;
    using System.Collections;
    using System.Collections.Generic;
    using ScintillaNET;

    /// <summary>
    /// Example of 'dynamic' collection
    /// This collection produces items dynamically depending on text under caret
    /// </summary>
    internal class DynamicCollection: IEnumerable<AutocompleteItem> {
        
        private Scintilla editor;
        private List<autoIntelli> acItems;
        private AutocompleteMenu parentAC;

        public DynamicCollection(Scintilla scite, List<autoIntelli> autocomp, AutocompleteMenu acm) {
            editor = scite;
            acItems = autocomp;
            parentAC = acm;
        }

        public IEnumerator<AutocompleteItem> GetEnumerator() {
            return BuildList().GetEnumerator();
        }
       
        /// <summary>
        /// This is an iterator, so nothing is read from the editor until enumeration starts.
        /// </summary>
        IEnumerable<AutocompleteItem> BuildList() {

            // The whole trimmed, lowercased line is the prefix, not only the word under the caret.
            string currLine = editor.Lines[editor.CurrentLine].Text.ToLower().Trim();
            string currword = editor.GetWordFromPosition(editor.CurrentPosition);

            foreach(autoIntelli m in acItems) {
                // For example, a line of "pri" matches the entry "Print", and the inserted text
                // becomes the current word plus "nt".
                if (m.Text.ToLower().StartsWith(currLine))                
                    yield return new AutocompleteItem(currword + m.Text.Substring(currLine.Length),0,m.Text,m.ToolTipTitle,m.ToolTipText);                                              
          }                       
        }       

        IEnumerator IEnumerable.GetEnumerator() {
           return GetEnumerator();
        }
    }

}
