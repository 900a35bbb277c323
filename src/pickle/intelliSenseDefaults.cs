/*
 * Wraps each intelisenseItem as an autocomplete menu entry. The item's script is the text that
 * gets inserted, shown and matched, and its name and usage become the tooltip.
 */
using System;
using pickle.core;
using AutocompleteMenuNS;

namespace pickle
{
    class autoIntelli : AutocompleteItem
    {
        public autoIntelli(intelisenseItem iti)
        {
            this.ImageIndex = 0;
            this.ToolTipTitle = iti.name;
            this.Text = this.MenuText = iti.script;
            this.ToolTipText = iti.usage;
        }
        public override CompareResult Compare(string fragmentText)
        {
            // Leading whitespace is dropped and case is ignored, so "  ab" shows an item "Abc",
            // and an exact match is also selected.
            string s1 = fragmentText.TrimStart(new char[] { ' ', '\t', '\r', '\n' }).ToLower();
            if (s1 == Text.ToLower()) return CompareResult.VisibleAndSelected;
            else if (Text.ToLower().StartsWith(s1)) return CompareResult.Visible;
            else return CompareResult.Hidden;
        }

    }
    class intelliSenseDefaults
    {
        public intelliSenseDefaults()
        {

        }
    }
}
