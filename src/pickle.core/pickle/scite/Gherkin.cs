using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScintillaNET;

namespace pickle.scite
{
    public static class Gherkin
    {
        /// <summary>
        /// Sets up fonts, whitespace, margins, colours and fold markers for one editor. The steps
        /// run in a fixed order because later calls overwrite what earlier ones set.
        /// </summary>
        public static void initScite(EditorType syntaxType, Scintilla scite, sciteGherkinStyles ColorScheme)
        {
            // Configure the global default font for all styles
            scite.StyleResetDefault();
            // The font and size are put on the Default style before StyleClearAll. StyleClearAll
            // copies Default into every other style, so anything set on other styles before it
            // would be lost.
            scite.Styles[Style.Default].Font = "Consolas";
            scite.Styles[Style.Default].Size = 10;
            // The colour scheme is applied after this call. Otherwise StyleClearAll would wipe the
            // per-token colours back to the Default look.
            scite.StyleClearAll();

            // Color the whitespaces. Needs to happen after StyleViewWhitespace has been set
            scite.SetWhitespaceForeColor(true, System.Drawing.Color.Orange);
            // The whitespace marker size is in pixels.
            scite.WhitespaceSize = 5;

            // Configure style for line numbers margin
            scite.Margins[0].Type = MarginType.RightText;

            // The scheme runs before the symbol margin is configured. It also ends by copying the
            // background onto margins 0 to 4, so margin 2 gets its background here as well.
            sciteSetColorScheme(syntaxType, scite, ColorScheme);


            // Configure the symbols-margin
            scite.Margins[2].Type = MarginType.Symbol;
            // With this mask, margin 2 shows only the folder markers and no other marker numbers.
            scite.Margins[2].Mask = Marker.MaskFolders;
            // Sensitive lets clicks in this margin reach the control, so they can be used to
            // toggle folds.
            scite.Margins[2].Sensitive = true;
            scite.Margins[2].Width = 20;

            // Style the folder markers
            for (int i = Marker.FolderEnd; i <= Marker.FolderOpen; i++)
            {
                // This loop walks the marker numbers FolderEnd up to FolderOpen. It depends on
                // ScintillaNET keeping the seven folder markers contiguous in that range.
                scite.Markers[i].SetForeColor(System.Drawing.SystemColors.Control);
                scite.Markers[i].SetBackColor(System.Drawing.SystemColors.ControlDark);
            }

            // Each folder marker gets its own symbol. The box and connector shapes draw one joined
            // tree down the margin.
            scite.Markers[Marker.FolderEnd].Symbol = MarkerSymbol.BoxPlusConnected;
            scite.Markers[Marker.FolderOpenMid].Symbol = MarkerSymbol.BoxMinusConnected;
            scite.Markers[Marker.FolderMidTail].Symbol = MarkerSymbol.TCorner;
            scite.Markers[Marker.FolderTail].Symbol = MarkerSymbol.LCorner;
            scite.Markers[Marker.FolderSub].Symbol = MarkerSymbol.VLine;
            scite.Markers[Marker.Folder].Symbol = MarkerSymbol.BoxPlus;
            scite.Markers[Marker.FolderOpen].Symbol = MarkerSymbol.BoxMinus;



        }


        /// <summary>
        /// Writes 1-based line numbers into margin 0 as margin text. Margin 0 is of type RightText,
        /// so it shows no built-in line numbers. Lines before startingAtLine keep their old text.
        /// If startingAtLine is at or past the line count, nothing changes.
        /// </summary>
        public static void UpdateLineNumbers(Scintilla scite, int startingAtLine)
        {
            for (int i = startingAtLine; i < scite.Lines.Count; i++)
            {
                // The LineNumber style gives the margin text the colour that the active scheme set
                // for line numbers.
                scite.Lines[i].MarginStyle = Style.LineNumber;
                // The line index is 0-based, so line 0 shows "1".
                scite.Lines[i].MarginText = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Sizes margin 0 so that the widest line number fits.
        /// </summary>
        public static void CalcLineNumMarginWidth(Scintilla scite)
        {
            // This is the digit count of the line count. For example, 1234 lines gives 4.
            int maxLineNumberCharLength = scite.Lines.Count.ToString().Length;
            const int numPadding = 6;

            // The digit count is compared with the margin's current width. When they are equal,
            // the width is left as it is.
            if (maxLineNumberCharLength == scite.Margins[0].Width)
                return;

            // Calculate the width to display of the linecount including padding 
            // Increase by 1 character size to ensure there's some space between the number and the marker margin
            scite.Margins[0].Width = scite.TextWidth(Style.LineNumber, new string('9', maxLineNumberCharLength + 1)) + numPadding;

        }
        /// <summary>
        /// Applies one colour scheme. The scheme picks the colours, and syntaxType picks which
        /// style indices receive them, because each lexer numbers its token styles differently.
        /// After the branches, every style and margin takes the Default background.
        /// </summary>
        public static void sciteSetColorScheme(EditorType syntaxType, Scintilla scite, sciteGherkinStyles style)
        {
            // decide what color scheme we are using
            if (style == sciteGherkinStyles.Traditional)
            {
                scite.Styles[Style.BraceLight].ForeColor = System.Drawing.Color.Crimson;   // set top style 
                scite.Styles[Style.BraceLight].Italic = true;
                scite.Styles[Style.BraceLight].Bold = true;
                scite.Styles[Style.BraceBad].ForeColor = System.Drawing.Color.Chocolate;   // set top style 
                scite.Styles[Style.BraceBad].Italic = true;
                scite.Styles[Style.BraceBad].Bold = true;
                scite.Styles[Style.LineNumber].ForeColor = System.Drawing.Color.Black;
                scite.Styles[Style.Default].BackColor = System.Drawing.Color.White;

                // Gherkin and yml share indices 2, 4, 5, 6, 8, 9, 10, 13 and 14. Most of these
                // match the YMLLexer constants: 2 comment, 4 number, 5 keyword, 6 field, 8 string,
                // 9 tag, 10 identifier or table marker, 13 block, 14 block text. Changing a
                // constant there means changing these indices too.
                if (syntaxType == EditorType.gherkin || syntaxType==EditorType.yml)
                {
                    scite.Styles[0].ForeColor = System.Drawing.Color.Black; // set default style
                    scite.Styles[2].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[4].ForeColor = System.Drawing.Color.HotPink; // set tag style
                    scite.Styles[5].ForeColor = System.Drawing.Color.OrangeRed; // set Blocks style
                    scite.Styles[13].ForeColor = System.Drawing.Color.Brown; // set Test Step style
                    scite.Styles[13].Bold = true;
                    scite.Styles[13].Italic = true;
                    // Block text is drawn 2 points larger than Default. With the size of 10 set in
                    // initScite, it comes out at 12.
                    scite.Styles[13].Size = scite.Styles[Style.Default].Size + 2;


                    scite.Styles[14].ForeColor = System.Drawing.Color.DarkSlateBlue; // set Comment style
                    scite.Styles[15].ForeColor = System.Drawing.Color.DarkSlateBlue; // set Comment style
                    scite.Styles[6].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[20].ForeColor = System.Drawing.Color.Indigo;        // set table Marker style for |
                    scite.Styles[20].Italic = true;


                    scite.Styles[8].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[10].ForeColor = System.Drawing.Color.Silver; // set ColNumber
                    scite.Styles[9].ForeColor = System.Drawing.Color.Purple; // set keyword background
                }

                // PHP uses its own higher style numbers, so the 0-based entries above do not apply
                // to it.
                if (syntaxType == EditorType.php)
                {
                    scite.Styles[118].ForeColor = System.Drawing.Color.Black; // set default style
                    scite.Styles[125].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[124].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[122].ForeColor = System.Drawing.Color.HotPink; // set tag style
                    scite.Styles[121].ForeColor = System.Drawing.Color.OrangeRed; // set Blocks style
                    scite.Styles[123].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[104].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[119].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[120].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[126].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[127].ForeColor = System.Drawing.Color.Silver; // set ColNumber
                }

                if (syntaxType == EditorType.json)
                {
                    scite.Styles[0].ForeColor = System.Drawing.Color.Black; // set default style
                    scite.Styles[6].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[7].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[5].ForeColor = System.Drawing.Color.Brown; // set Test Step style

                    scite.Styles[11].ForeColor = System.Drawing.Color.OrangeRed; // set Comment style
                    scite.Styles[12].ForeColor = System.Drawing.Color.OrangeRed; // set Comment style
                    scite.Styles[4].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[1].ForeColor = System.Drawing.Color.HotPink;        // set table Marker style for |


                    scite.Styles[2].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[3].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[13].ForeColor = System.Drawing.Color.IndianRed; // set Operator style
                    scite.Styles[8].ForeColor = System.Drawing.Color.DarkGray; // set ColNumber
                }

                if (syntaxType == EditorType.javascript)
                {
                    scite.Styles[0].ForeColor = System.Drawing.Color.Black; // set default style
                    scite.Styles[1].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[2].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[27].ForeColor = System.Drawing.Color.Brown; // set Test Step style

                    scite.Styles[5].ForeColor = System.Drawing.Color.Blue; // set Comment style
                    scite.Styles[16].ForeColor = System.Drawing.Color.DarkBlue; // set Comment style
                    scite.Styles[11].ForeColor = System.Drawing.Color.Black; // set Comment style
                    scite.Styles[4].ForeColor = System.Drawing.Color.HotPink;        // set Field style
                    scite.Styles[14].ForeColor = System.Drawing.Color.IndianRed; // set Operator style


                    scite.Styles[6].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[12].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[10].ForeColor = System.Drawing.Color.DarkBlue; // set ColNumber

                }

                // The enum member is spelled hmtl, and this branch runs only for that value.
                if (syntaxType == EditorType.hmtl)
                {
                    scite.Styles[0].ForeColor = System.Drawing.Color.Black; // set default style
                    scite.Styles[8].ForeColor = System.Drawing.Color.Black; // set default style
                    scite.Styles[15].ForeColor = System.Drawing.Color.DarkBlue; // set Comment style
                    scite.Styles[16].ForeColor = System.Drawing.Color.DarkBlue; // set Comment style
                    scite.Styles[14].ForeColor = System.Drawing.Color.DarkBlue; // set Comment style

                    scite.Styles[9].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[20].ForeColor = System.Drawing.Color.Green; // set Feature style
                    scite.Styles[17].ForeColor = System.Drawing.Color.Brown; // set Test Step style

                    scite.Styles[1].ForeColor = System.Drawing.Color.OrangeRed; // set Comment style
                    scite.Styles[11].ForeColor = System.Drawing.Color.OrangeRed; // set Comment style
                    scite.Styles[2].ForeColor = System.Drawing.Color.OrangeRed; // set Comment style
                    scite.Styles[13].ForeColor = System.Drawing.Color.OrangeRed; // set Comment style
                    scite.Styles[12].ForeColor = System.Drawing.Color.OrangeRed; // set Comment style
                    scite.Styles[19].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[5].ForeColor = System.Drawing.Color.HotPink;        // set table Marker style for |


                    scite.Styles[6].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[7].ForeColor = System.Drawing.Color.Red; // set String style
                    scite.Styles[3].ForeColor = System.Drawing.Color.IndianRed; // set Operator style
                    scite.Styles[4].ForeColor = System.Drawing.Color.IndianRed; // set Operator style
                    scite.Styles[10].ForeColor = System.Drawing.Color.Silver; // set ColNumber
                    scite.Styles[18].ForeColor = System.Drawing.Color.Silver; // set AND back
                }
            }
            else if (style == sciteGherkinStyles.Dark)
            {
                scite.Styles[Style.BraceLight].ForeColor = System.Drawing.Color.PaleVioletRed;	// set top style 
                scite.Styles[Style.BraceLight].Italic = true;
                scite.Styles[Style.BraceLight].Bold = true;
                scite.Styles[Style.BraceBad].ForeColor = System.Drawing.Color.PeachPuff;   // set top style 
                scite.Styles[Style.BraceBad].Italic = true;
                scite.Styles[Style.BraceBad].Bold = true;
                scite.Styles[Style.LineNumber].ForeColor = System.Drawing.Color.Cyan;
                // The dark scheme sets a black background for every syntax type. The per-token
                // colours below are light to contrast with it.
                scite.Styles[Style.Default].BackColor = System.Drawing.Color.Black;

                if (syntaxType == EditorType.gherkin || syntaxType == EditorType.yml)
                {


                    scite.Styles[0].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[2].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[4].ForeColor = System.Drawing.Color.HotPink; // set tag style
                    scite.Styles[5].ForeColor = System.Drawing.Color.Orange; // set Blocks style
                    scite.Styles[13].ForeColor = System.Drawing.Color.LightSalmon; // set Test Step style
                    scite.Styles[13].Bold = true;
                    scite.Styles[13].Italic = true;
                    scite.Styles[13].Size = scite.Styles[Style.Default].Size + 2;

                    scite.Styles[14].ForeColor = System.Drawing.Color.Lavender; // set Comment style
                    scite.Styles[15].ForeColor = System.Drawing.Color.Lavender; // set Comment style
                    scite.Styles[6].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[20].ForeColor = System.Drawing.Color.LightPink;        // set table Marker style for |
                    scite.Styles[20].Italic = true;

                    scite.Styles[8].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[10].ForeColor = System.Drawing.Color.Silver; // set ColNumber
                    scite.Styles[9].ForeColor = System.Drawing.Color.MediumOrchid; // set keyword background
                }

                if (syntaxType == EditorType.php)
                {
                    scite.Styles[118].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[125].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[124].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[122].ForeColor = System.Drawing.Color.HotPink; // set tag style
                    scite.Styles[121].ForeColor = System.Drawing.Color.Orange; // set Blocks style
                    scite.Styles[123].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[104].ForeColor = System.Drawing.Color.Magenta;        // set Field style

                    scite.Styles[119].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[120].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[126].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[127].ForeColor = System.Drawing.Color.Silver; // set ColNumber
                }

                if (syntaxType == EditorType.javascript)
                {
                    scite.Styles[0].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[1].ForeColor = System.Drawing.Color.GreenYellow; // set Comment style
                    scite.Styles[2].ForeColor = System.Drawing.Color.GreenYellow; // set Comment style
                    scite.Styles[27].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[5].ForeColor = System.Drawing.Color.Orange; // set Blocks style
                    scite.Styles[16].ForeColor = System.Drawing.Color.Yellow; // set Comment style
                    scite.Styles[11].ForeColor = System.Drawing.Color.White; // set Comment style
                    scite.Styles[4].ForeColor = System.Drawing.Color.HotPink;        // set table Marker style for |

                    scite.Styles[14].ForeColor = System.Drawing.Color.AliceBlue; // set Operator style
                    scite.Styles[6].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[12].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[10].ForeColor = System.Drawing.Color.Silver; // set ColNumber

                }
                if (syntaxType == EditorType.json)
                {
                    scite.Styles[0].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[6].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[7].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[5].ForeColor = System.Drawing.Color.LightSalmon; // set Test Step style

                    scite.Styles[11].ForeColor = System.Drawing.Color.Orange; // set Comment style
                    scite.Styles[12].ForeColor = System.Drawing.Color.Orange; // set Comment style
                    scite.Styles[4].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[1].ForeColor = System.Drawing.Color.HotPink;        // set table Marker style for |

                    scite.Styles[2].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[3].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[13].ForeColor = System.Drawing.Color.IndianRed; // set Operator style
                    scite.Styles[8].ForeColor = System.Drawing.Color.Silver; // set ColNumber
                }
                if (syntaxType == EditorType.hmtl)
                {

                    scite.Styles[0].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[8].ForeColor = System.Drawing.Color.White; // set  AND back
                    scite.Styles[15].ForeColor = System.Drawing.Color.LightCyan; // set Comment style
                    scite.Styles[16].ForeColor = System.Drawing.Color.LightCyan; // set Comment style
                    scite.Styles[14].ForeColor = System.Drawing.Color.LightCyan; // set Comment style
                    scite.Styles[9].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[20].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[17].ForeColor = System.Drawing.Color.LightSalmon; // set Test Step style

                    scite.Styles[1].ForeColor = System.Drawing.Color.Orange; // set Comment style
                    scite.Styles[11].ForeColor = System.Drawing.Color.Orange; // set Comment style
                    scite.Styles[2].ForeColor = System.Drawing.Color.Orange; // set Comment style
                    scite.Styles[13].ForeColor = System.Drawing.Color.Orange; // set Comment style
                    scite.Styles[12].ForeColor = System.Drawing.Color.Orange; // set Comment style
                    scite.Styles[19].ForeColor = System.Drawing.Color.Magenta;        // set Field style
                    scite.Styles[5].ForeColor = System.Drawing.Color.HotPink;        // set table Marker style for |


                    scite.Styles[6].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[7].ForeColor = System.Drawing.Color.Coral; // set String style
                    scite.Styles[3].ForeColor = System.Drawing.Color.IndianRed; // set Operator style
                    scite.Styles[4].ForeColor = System.Drawing.Color.IndianRed; // set Operator style
                    scite.Styles[10].ForeColor = System.Drawing.Color.Silver; // set ColNumber
                    scite.Styles[18].ForeColor = System.Drawing.Color.Silver; // set AND back

                }
            }
            else if (style == sciteGherkinStyles.Blue)
            {
                scite.Styles[Style.BraceLight].ForeColor = System.Drawing.Color.LightSalmon; // set top style 
                scite.Styles[Style.BraceLight].Italic = true;
                scite.Styles[Style.BraceLight].Bold = true;
                scite.Styles[Style.BraceBad].ForeColor = System.Drawing.Color.SandyBrown; // set top style 
                scite.Styles[Style.BraceBad].Italic = true;
                scite.Styles[Style.BraceBad].Bold = true;
                // Unlike the other schemes, Blue sets the MidnightBlue background inside each
                // syntax branch. For a syntaxType not listed here, the Default background stays
                // whatever it was before.
                scite.Styles[Style.LineNumber].ForeColor = System.Drawing.Color.White;


                if (syntaxType == EditorType.gherkin || syntaxType == EditorType.yml)
                {

                    // This is set before the copy loop at the end, so every style inherits
                    // MidnightBlue.
                    scite.Styles[Style.Default].BackColor = System.Drawing.Color.MidnightBlue;
                    scite.Styles[0].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[2].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[4].ForeColor = System.Drawing.Color.LightPink; // set tag style
                    scite.Styles[5].ForeColor = System.Drawing.Color.LightSteelBlue; // set Blocks style
                    scite.Styles[13].ForeColor = System.Drawing.Color.Yellow; // set Test Step style
                    scite.Styles[13].Bold = true;
                    scite.Styles[13].Italic = true;
                    // As in the other schemes, this is Default size plus 2 points.
                    scite.Styles[13].Size = scite.Styles[Style.Default].Size + 2;


                    scite.Styles[14].ForeColor = System.Drawing.Color.Goldenrod; // set Comment style
                    scite.Styles[15].ForeColor = System.Drawing.Color.Goldenrod; // set Comment style
                    scite.Styles[6].ForeColor = System.Drawing.Color.Aquamarine;        // set Field style
                    scite.Styles[20].ForeColor = System.Drawing.Color.Thistle;        // set table Marker style for |
                    scite.Styles[20].Italic = true;

                    scite.Styles[8].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[10].ForeColor = System.Drawing.Color.Aqua; // set ColNumber
                    scite.Styles[9].ForeColor = System.Drawing.Color.PeachPuff; // set keyword background
                }
                if (syntaxType == EditorType.php)
                {
                    scite.Styles[Style.Default].BackColor = System.Drawing.Color.MidnightBlue;
                    scite.Styles[118].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[125].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[124].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[122].ForeColor = System.Drawing.Color.LightPink; // set tag style
                    scite.Styles[121].ForeColor = System.Drawing.Color.LightSteelBlue; // set Blocks style
                    scite.Styles[123].ForeColor = System.Drawing.Color.Aquamarine;        // set Field style
                    scite.Styles[104].ForeColor = System.Drawing.Color.Aquamarine;        // set Field style
                    scite.Styles[119].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[120].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[126].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[127].ForeColor = System.Drawing.Color.Aqua; // set ColNumber
                }

                if (syntaxType == EditorType.javascript)
                {
                    scite.Styles[Style.Default].BackColor = System.Drawing.Color.MidnightBlue;
                    scite.Styles[0].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[1].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[2].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[27].ForeColor = System.Drawing.Color.LightGreen; // set Test Step style

                    scite.Styles[5].ForeColor = System.Drawing.Color.LightSteelBlue; // set Comment style
                    scite.Styles[16].ForeColor = System.Drawing.Color.AliceBlue; // set Comment style
                    scite.Styles[11].ForeColor = System.Drawing.Color.White; // set Comment style
                    scite.Styles[4].ForeColor = System.Drawing.Color.LightPink;        // set Field style
                    scite.Styles[14].ForeColor = System.Drawing.Color.LightGoldenrodYellow; // set Operator style


                    scite.Styles[6].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[12].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[10].ForeColor = System.Drawing.Color.Aqua; // set ColNumber
                }

                if (syntaxType == EditorType.json)
                {
                    scite.Styles[Style.Default].BackColor = System.Drawing.Color.MidnightBlue;
                    scite.Styles[0].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[6].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[7].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[5].ForeColor = System.Drawing.Color.LightSalmon; // set Test Step style

                    scite.Styles[11].ForeColor = System.Drawing.Color.LightSteelBlue; // set Comment style
                    scite.Styles[12].ForeColor = System.Drawing.Color.LightSteelBlue; // set Comment style
                    scite.Styles[4].ForeColor = System.Drawing.Color.Aquamarine;        // set Field style
                    scite.Styles[1].ForeColor = System.Drawing.Color.LightPink;        // set table Marker style for |


                    scite.Styles[2].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[3].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[13].ForeColor = System.Drawing.Color.YellowGreen; // set Operator style
                    scite.Styles[8].ForeColor = System.Drawing.Color.Aqua; // set ColNumber
                }
                if (syntaxType == EditorType.hmtl)
                {
                    scite.Styles[Style.Default].BackColor = System.Drawing.Color.MidnightBlue;
                    scite.Styles[0].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[8].ForeColor = System.Drawing.Color.White; // set default style
                    scite.Styles[15].ForeColor = System.Drawing.Color.LightCyan; // set Comment style
                    scite.Styles[16].ForeColor = System.Drawing.Color.LightCyan; // set Comment style
                    scite.Styles[14].ForeColor = System.Drawing.Color.LightCyan; // set Comment style

                    scite.Styles[9].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[20].ForeColor = System.Drawing.Color.GreenYellow; // set Feature style
                    scite.Styles[17].ForeColor = System.Drawing.Color.LightSalmon; // set Test Step style

                    scite.Styles[1].ForeColor = System.Drawing.Color.LightSteelBlue; // set Comment style
                    scite.Styles[11].ForeColor = System.Drawing.Color.LightSteelBlue; // set Comment style
                    scite.Styles[2].ForeColor = System.Drawing.Color.LightSteelBlue; // set Comment style
                    scite.Styles[13].ForeColor = System.Drawing.Color.LightSteelBlue; // set Comment style
                    scite.Styles[12].ForeColor = System.Drawing.Color.LightSteelBlue; // set Comment style
                    scite.Styles[19].ForeColor = System.Drawing.Color.Aquamarine;        // set Field style
                    scite.Styles[5].ForeColor = System.Drawing.Color.LightPink;        // set table Marker style for |


                    scite.Styles[6].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[7].ForeColor = System.Drawing.Color.Yellow; // set String style
                    scite.Styles[3].ForeColor = System.Drawing.Color.YellowGreen; // set Operator style
                    scite.Styles[4].ForeColor = System.Drawing.Color.YellowGreen; // set Operator style
                    scite.Styles[10].ForeColor = System.Drawing.Color.Aqua; // set ColNumber
                    scite.Styles[18].ForeColor = System.Drawing.Color.Aqua; // set AND back

                }
            }
            else if (style == sciteGherkinStyles.ExecuteTest)
            {
                // ExecuteTest ignores syntaxType and always colours the yml/gherkin indices. It
                // also sets no brace or line-number colours, so those keep earlier values.
                scite.Styles[Style.Default].BackColor = System.Drawing.Color.Gainsboro;
                scite.Styles[0].ForeColor = System.Drawing.Color.Black; // set default style
                scite.Styles[2].ForeColor = System.Drawing.Color.Green; // set Feature style
                scite.Styles[4].ForeColor = System.Drawing.Color.HotPink; // set tag style
                scite.Styles[5].ForeColor = System.Drawing.Color.OrangeRed; // set Blocks style
                scite.Styles[13].ForeColor = System.Drawing.Color.Brown; // set Test Step style
                scite.Styles[13].Bold = true;
                scite.Styles[13].Italic = true;
                scite.Styles[13].Size = scite.Styles[Style.Default].Size + 2;


                scite.Styles[14].ForeColor = System.Drawing.Color.DarkSlateBlue; // set Comment style
                scite.Styles[15].ForeColor = System.Drawing.Color.DarkSlateBlue; // set Comment style
                scite.Styles[6].ForeColor = System.Drawing.Color.Magenta;        // set Field style

                scite.Styles[8].ForeColor = System.Drawing.Color.Red; // set String style
                scite.Styles[10].ForeColor = System.Drawing.Color.Silver; // set ColNumber
                scite.Styles[9].ForeColor = System.Drawing.Color.Purple; // set keyword background
                // Zoom adds 5 points to every displayed font size. With Default at 10, text shows
                // at 15 and block text at 17.
                scite.Zoom = 5;
            }

            // The Default background is copied onto all 256 styles, so token backgrounds match the
            // editor background. This has to run after the branches, because they decide the
            // Default background.
            for (int i = 0; i <= 255; i++) // set all background styles
                scite.Styles[i].BackColor = scite.Styles[Style.Default].BackColor;

            // Margins 0 to 4 take the same background so that the gutter blends with the text
            // area.
            scite.Margins[0].BackColor = scite.Styles[Style.Default].BackColor;  // set style for line numbers
            scite.Margins[1].BackColor = scite.Styles[Style.Default].BackColor;  // set style for bookmarks margin
            scite.Margins[2].BackColor = scite.Styles[Style.Default].BackColor;  // set style for breakpoints margin
            scite.Margins[3].BackColor = scite.Styles[Style.Default].BackColor;  // set style for code folding margin
            scite.Margins[4].BackColor = scite.Styles[Style.Default].BackColor;  // set style for update margin

        }
    }

    /// <summary>
    /// A hand-written lexer for yml/gherkin text. It walks characters one by one and emits style
    /// runs through SetStyling. The style constants below must match the indices coloured in
    /// sciteSetColorScheme.
    /// </summary>
    public class YMLLexer
    {

        public const int StyleDefault = 0;
        public const int StyleKeyword = 5;
        public const int StyleIdentifier = 10;
        public const int StyleNumber = 4;
        public const int StyleString = 8;
        public const int StyleComment = 2;
        public const int StyleBlock = 13;
        public const int StyleBlockText = 14;
        public const int StyleTag = 9;
        /// <summary>
        /// This has the same value as StyleIdentifier, so table markers and identifiers share one
        /// colour.
        /// </summary>
        public const int StyleTableMarker = 10;
        public const int StyleField = 6;
        private const int STATE_UNKNOWN = 0;
        private const int STATE_IDENTIFIER = 1;
        private const int STATE_NUMBER = 2;
        private const int STATE_STRING = 3;
        private const int STATE_COMMENT = 4;
        private const int STATE_TAG = 5;
        private const int STATE_BLOCKTEXT = 6;
        private const int STATE_FIELD = 7;

        /// <summary>
        /// Matching uses the default string comparer, so it is case-sensitive and exact: "Given"
        /// does not match "given".
        /// </summary>
        private HashSet<string> keywords;
        private HashSet<string> blocks;

        /// <summary>
        /// Styles the range without skipping fold structure.
        /// </summary>
        public void Style(Scintilla scintilla, int startPos, int endPos) {
            Style(scintilla, startPos, endPos, false);
        }

        /// <summary>
        /// SetStyling advances an internal cursor, so every character from the start must be styled
        /// exactly once and in order. A run given the wrong length shifts all later styling.
        /// </summary>
        public void Style(Scintilla scintilla, int startPos, int endPos, bool skipFolderStruc)
        {

            // Styling restarts from the start of the line holding startPos. The state machine
            // starts in STATE_UNKNOWN with no token open, and that assumption holds only at a line
            // start.
            var line = scintilla.LineFromPosition(startPos);
            startPos = scintilla.Lines[line].Position;

            var tokenLen = 0;
            var state = STATE_UNKNOWN;
            // This is set after a word from the blocks list. It makes the rest of that line styled
            // as a block header up to the first ':'.
            var codeblock = false;
            scintilla.StartStyling(startPos);
            // Every case either styles the current character or adds it to tokenLen. A goto case
            // re-handles the same character under the new state without advancing startPos.
            for (; startPos < endPos; startPos++)
            {
                // GetCharAt returns a single byte position. Each step therefore handles one byte,
                // and tokenLen counts bytes.
                var c = (char)scintilla.GetCharAt(startPos);
                switch (state)
                {
                    case STATE_UNKNOWN:
                        if (codeblock)
                        {
                            // The ':' itself gets style 0. The text after it, up to the line end,
                            // becomes block text.
                            if (c == ':')
                            {
                                scintilla.SetStyling(1, StyleDefault);
                                codeblock = false;
                                state = STATE_BLOCKTEXT;
                            }
                            else
                            {
                                // Each character after a block word is styled one at a time until
                                // ':' appears.
                                scintilla.SetStyling(1, StyleBlock);


                            }

                        }
                        else if (c == '\"')
                        {
                            // The opening quote is styled alone here. The string run is counted
                            // from the next character.
                            scintilla.SetStyling(1, StyleString);
                            state = STATE_STRING;
                        }
                        else if (c == '>')
                        {
                            // The markers '>', '|', ':' and '-' each take one character of
                            // StyleTableMarker and then start an identifier. If no letter or digit
                            // follows, that identifier has length 0, and the next character falls
                            // back to STATE_UNKNOWN.
                            scintilla.SetStyling(1, StyleTableMarker);
                            state = STATE_IDENTIFIER;
                        }
                        else if (c == '|')
                        {
                            scintilla.SetStyling(1, StyleTableMarker);
                            state = STATE_IDENTIFIER;
                        }
                        else if (c == ':')
                        {
                            scintilla.SetStyling(1, StyleTableMarker);
                            state = STATE_IDENTIFIER;
                        }
                        else if (c == '-')
                        {
                            scintilla.SetStyling(1, StyleTableMarker);
                            state = STATE_IDENTIFIER;
                        }
                        else if (Char.IsDigit(c))
                        {
                            state = STATE_NUMBER;
                            // The digit is not styled yet. STATE_NUMBER counts it as the first
                            // character of the number.
                            goto case STATE_NUMBER;
                        }
                        else if (c == '#')
                        {
                            state = STATE_COMMENT;
                            // The '#' is counted inside the comment run, so it gets StyleComment
                            // too.
                            goto case STATE_COMMENT;
                        }
                        else if (Char.IsLetter(c))
                        {
                            state = STATE_IDENTIFIER;
                            // The letter becomes the first character of the identifier run.
                            goto case STATE_IDENTIFIER;
                        }
                        else
                        {
                            // Spaces, tabs, line breaks and any other character take the default
                            // style one at a time. Any exception from this call is swallowed, and
                            // the loop carries on to the next character.
                            try
                            {
                                scintilla.SetStyling(1, StyleDefault);
                            }
                            catch (Exception)
                            { }

                        }
                        break;

                    case STATE_STRING:
                        if (c == '\"')
                        {
                            // The closing quote is included in the run. For example, the input
                            // "ab" gives one run of 1 for the opening quote and one run of 3 for
                            // ab plus the closing quote.
                            tokenLen++;
                            scintilla.SetStyling(tokenLen, StyleString);
                            tokenLen = 0;
                            state = STATE_UNKNOWN;
                        } else
                        {
                            tokenLen++;
                        }
                        break;
                    case STATE_FIELD:
                        // The ':' ends the field, but it is not part of the field run.
                        if (c == ':')
                        {
                            scintilla.SetStyling(tokenLen, StyleField);
                            tokenLen = 0;
                            state = STATE_UNKNOWN;
                        }
                        else
                        {
                            tokenLen++;
                        }
                        break;
                    case STATE_COMMENT:
                        // The line break is included in the comment run. With "\r\n", the '\n'
                        // then takes the default style from STATE_UNKNOWN.
                        if (c == '\r' || c == '\n')
                        {
                            tokenLen++;
                            scintilla.SetStyling(tokenLen, StyleComment);
                            tokenLen = 0;
                            state = STATE_UNKNOWN;
                        }
                        else
                        {
                            tokenLen++;
                        }
                        break;
                    case STATE_TAG:
                        // A space or line break ends the tag, and that character is styled as part
                        // of it.
                        if (c == '\r' || c == '\n' || c == ' ')
                        {
                            tokenLen++;
                            scintilla.SetStyling(tokenLen, StyleTag);
                            tokenLen = 0;
                            state = STATE_UNKNOWN;
                        }
                        else
                        {
                            tokenLen++;
                        }
                        break;
                    case STATE_BLOCKTEXT:
                        // Everything after the block ':' up to and including the first line-break
                        // character is one block-text run.
                        if (c == '\r' || c == '\n')
                        {
                            tokenLen++;
                            scintilla.SetStyling(tokenLen, StyleBlockText);
                            tokenLen = 0;
                            state = STATE_UNKNOWN;
                        }
                        else
                        {
                            tokenLen++;
                        }
                        break;
                    case STATE_NUMBER:
                        // Hex letters and 'x' continue a number. For example, "0x1F" is one
                        // 4-character number, and so is "12ab".
                        if (Char.IsDigit(c) || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F') || c == 'x')
                        {
                            tokenLen++;
                            // Continue moves to the next character without leaving this state.
                            continue;
                        }
                        scintilla.SetStyling(tokenLen, StyleNumber);
                        tokenLen = 0;
                        state = STATE_UNKNOWN;
                        // The character that ended the number has not been styled yet, so it is
                        // handed to STATE_UNKNOWN.
                        goto case STATE_UNKNOWN;

                    case STATE_IDENTIFIER:
                        // Only letters and digits continue an identifier. '_' or '-' ends it.
                        if (!Char.IsLetterOrDigit(c))
                        {
                            var style = StyleDefault;
                            // The word runs from startPos - tokenLen up to, but not including, the
                            // current character. For "Given " at position p, tokenLen is 5 when
                            // the space is reached, so the range is p to p+5.
                            string word = scintilla.GetTextRange(startPos - tokenLen, tokenLen);
                            if (keywords.Contains(word))
                            {
                                style = StyleKeyword;
                            }
                            // Blocks are checked after keywords. A word in both lists is styled as
                            // a block and turns on codeblock.
                            if (blocks.Contains(word))
                            {
                                style = StyleBlock;
                                codeblock = true;

                            }                            

                            state = STATE_UNKNOWN;
                            // The run is emitted after the state is reset. The current, non-word
                            // character is then styled by STATE_UNKNOWN through the goto.
                            scintilla.SetStyling(tokenLen, style);
                            tokenLen = 0;
                            goto case STATE_UNKNOWN;
                        }
                        else
                        {
                            tokenLen++;
                            continue;
                        }
                }

            }
        }

        /// <summary>
        /// Initializes highlighter for Gherkin language
        /// </summary>
        /// <param name="keywords">list of gherkin keywords</param>
        /// <param name="blocks">String of Blocks</param>
        public YMLLexer(string keywords, string blocks)
        {
            // Null and empty input become empty sets. The split is on any whitespace run, and
            // empty pieces from leading or trailing whitespace are dropped, so " a  b " gives {a,
            // b}. Duplicate words collapse into one entry.
            var words = Regex.Split(keywords ?? string.Empty, @"\s+")
                .Where(l => !string.IsNullOrEmpty(l));
            this.keywords = new HashSet<string>(words);
            // The blocks list uses the same splitting rules as the keywords.
            words = Regex.Split(blocks ?? string.Empty, @"\s+")
                .Where(l => !string.IsNullOrEmpty(l));
            this.blocks = new HashSet<string>(words);
        }
    }

    /// <summary>
    /// Lexes gherkin feature text: the yml/gherkin lexer above, with the keywords and block words
    /// it is given.
    /// </summary>
    public class CucumberLexer : YMLLexer
    {
        public CucumberLexer(string keywords, string blocks) : base(keywords, blocks)
        {
        }
    }

}
