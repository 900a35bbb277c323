/*
 * Hosts one ScintillaNET document in a form, with a hidden bottom tab strip that holds a console
 * text box and an error list. Public properties and methods wrap the editor for the host window,
 * and text, selection, zoom and activation changes call UpdateParentView so the MDI parent, cast
 * to frmPickle, refreshes. The type field decides the comment marker, the lexer, the icon and
 * whether autocomplete loads; after changing it, FileTypeChanged applies those again. Gherkin and
 * yml text gets its colours from the CucumberLexer and YMLLexer fields through StyleNeeded, while
 * the other types use built-in Scintilla lexers. Activated copies the view options from config and
 * compares the file's MD5 with the one stored earlier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using pickle.scite;

using AutocompleteMenuNS;
using System.Text.RegularExpressions;

namespace pickle
{
    public partial class frmGherkinEditor : Form
    {
        /// <summary>
        /// Set by every TextChanged. Cleared when the file is reloaded from disk or the file type
        /// changes. When true, closing the form asks whether to save.
        /// </summary>
        public bool dirty = false;
        /// <summary>
        /// Drives the comment marker, the lexer, the icon and autocomplete. Code that changes it
        /// should call FileTypeChanged so those follow.
        /// </summary>
        public pickle.scite.EditorType type = pickle.scite.EditorType.gherkin;
        private bool showLineNumbers = false;
        /// <summary>
        /// MD5 of the file on disk, used as the baseline in checkForFileChange; empty means no
        /// baseline has been taken yet.
        /// </summary>
        private string fileMD5 = "";
        /// <summary>
        /// Styles gherkin text from StyleNeeded, given one space-separated word list for step words
        /// and one for section words.
        /// </summary>
        private CucumberLexer cLexer = new CucumberLexer("Given When And Then But",
                                          "Background Scenario Scenarios Feature Outline Examples");
        private YMLLexer yLexer = new YMLLexer(" ",
                                          "default formatter paths extensions filters suites");
        public string fileName = "";
        public string statustext = "";
        public Color statusColor = Color.Black;
        public int lastLineGoto = 1;
        DynamicCollection AutocompleteLst;

        /// <summary>
        /// A single menu per form; ReloadAutoComplete refills it from acItems, which
        /// loadIntelisense builds.
        /// </summary>
        AutocompleteMenu autocomp = new AutocompleteMenu();
        List<autoIntelli> acItems = new List<autoIntelli>();


        #region "Main Pickle code editor commands"

        public bool CanCommentCode
        {
            get
            {
                // Only these three types have a marker in commentSelection and uncommentSelection;
                // for html, json and yml both do nothing.
                return this.type == EditorType.gherkin || this.type == EditorType.php || this.type == EditorType.javascript;
            }
        }



        public void commentSelection()
        {
            if(this.type == EditorType.gherkin) this.changeComment("#");
            if (this.type == EditorType.php) this.changeComment("//");
            if (this.type == EditorType.javascript) this.changeComment("//");
        }
        public void uncommentSelection()
        {
            if (this.type == EditorType.gherkin) this.changeComment("#", true);
            if (this.type == EditorType.php) this.changeComment("//", true);
            if (this.type == EditorType.javascript) this.changeComment("//", true);

        }


        /// <summary>
        /// Works on every line touched by the selection, from the line of SelectionStart through
        /// the line of SelectionEnd inclusive. The marker is checked and added only at column 0, so
        /// an indented "  # x" counts as uncommented and gets a second marker before its
        /// indentation. Example: lines "Given a" and "#When b" with "#" added become "#Given a" and
        /// "#When b".
        /// </summary>
        private void changeComment(string CommentMarker, bool remove = false)
        {

            int startline = this.scite.LineFromPosition(this.scite.SelectionStart);
            int endline = this.scite.LineFromPosition(this.scite.SelectionEnd);

            // Lines are addressed by index and each edit stays inside its own line, so the indexes
            // of later lines still hold after the text is rebuilt.
            for (var x = startline; x < endline + 1; x++)
            {


                if (!remove)
                {

                    if (this.scite.Lines[x].Text.StartsWith(CommentMarker) == false)
                    {
                        int Pos = this.scite.Lines[x].Position;
                        // Each edit replaces the whole Text, and each replacement raises
                        // TextChanged and marks the document dirty.
                        this.scite.Text = this.scite.Text.Substring(0, Pos) + CommentMarker + this.scite.Text.Substring(Pos);
                    }


                }
                else
                {
                    if (this.scite.Lines[x].Text.StartsWith(CommentMarker))
                    {
                        int Pos = this.scite.Lines[x].Position;
                        this.scite.Text = this.scite.Text.Substring(0, Pos) + this.scite.Text.Substring(Pos + CommentMarker.Length);
                    }
                } 

            }

            // Reselects the full first through last line, so calling the method again at once acts
            // on the same block.
            this.scite.SelectionStart = this.scite.Lines[startline].Position;
            this.scite.SelectionEnd = this.scite.Lines[endline].EndPosition;
            this.scite.ScrollCaret();

        }


        public ScintillaNET.LineCollection DocumentLines
        {
            get
            {
                return this.scite.Lines;
            }
        }

        public void LineNoToggle()
        {
            showLineNumbers = !showLineNumbers;
            if (showLineNumbers)
            {
                pickle.scite.Gherkin.CalcLineNumMarginWidth(this.scite);
                pickle.scite.Gherkin.UpdateLineNumbers(this.scite, 1);
            }
            else
            {
                this.scite.Margins[0].Width = 0;
            }
        }

        public bool LineNoVisible
        {
            get
            {
                return showLineNumbers;
            }
        }

        public void EOLToggle()
        {
            this.scite.ViewEol = !this.scite.ViewEol;
        }

        public bool EOLVisible
        {
            get
            {
                return this.scite.ViewEol;
            }
        }

        public void whiteSpaceToggle()
        {
            if (this.scite.ViewWhitespace != ScintillaNET.WhitespaceMode.VisibleAlways)
            {
                this.scite.ViewWhitespace = ScintillaNET.WhitespaceMode.VisibleAlways;
            }
            else
            {
                this.scite.ViewWhitespace = ScintillaNET.WhitespaceMode.Invisible;
            }
        }

        public bool whiteSpaceVisible
        {
            get
            {
                return this.scite.ViewWhitespace == ScintillaNET.WhitespaceMode.VisibleAlways;
            }
        }


        /// <summary>
        /// Clears both panes and sets the console colour back to green for a new run. The Errors
        /// tab stays hidden until outputErrorAdd shows it.
        /// </summary>
        public void outputReset()
        {
            txtConsole.Text = "";
            lvErrors.Items.Clear();
            txtConsole.ForeColor = Color.PaleGreen;
            this.tabsOutput.SelectedIndex = 0;
            this.tabBugs.TabVisible = true;
            this.tabsOutput.SelectedIndex = 0;
            this.tabBugs.TabVisible = false;
        }

        /// <summary>
        /// A line break goes only between messages, so the console text never ends with one.
        /// </summary>
        public void outputConsoleAddLine(string Message)
        {
            if (txtConsole.Text != "")
            {
                txtConsole.Text += "\r\n";
            }
            this.txtConsole.Text += Message;
        }


        public void outputErrorAdd(string Error, int line, pickle.core.gherkinValidatorEntryType type)
        {
            // The icon index picks from imlConsole: warnings get 1, errors 0, and any other entry
            // type gets 2.
            ListViewItem li = new ListViewItem(Error, (type == pickle.core.gherkinValidatorEntryType.Warning) ? 1 : (type == pickle.core.gherkinValidatorEntryType.Error) ? 0 : 2);
            // The zero-based line is shown one-based, as highlightLine takes it; a negative line
            // leaves the number column empty.
            li.SubItems.Add((line > -1) ? (line + 1).ToString() : "");
            this.lvErrors.Items.Add(li);
            // Any entry turns the console text red and brings the Errors tab forward.
            this.txtConsole.ForeColor = Color.Tomato;
            this.tabBugs.TabVisible = true;
            this.tabsOutput.SelectedIndex = 1;
        }

        public Boolean outputVisible
        {
            get
            {
                return this.tabsOutput.Visible;
            }
        }

        public void outputToggle()
        {
            this.tabsOutput.Visible = !this.tabsOutput.Visible;
        }

        public void OutputShow()
        {
            this.tabsOutput.Visible = true;
        }

        public string document
        {
            get
            {
                return this.scite.Text;
            }
            set
            {
                this.scite.Text = value;
            }
        }

        public int documentZoom
        {
            get
            {
                return this.scite.Zoom;
            }
            set
            {
                this.scite.Zoom = value;
            }
        }

        public void documentClearUndo()
        {
            this.scite.EmptyUndoBuffer();
        }
        public Boolean documentHasSelectedText
        {
            get
            {
                return (this.scite.SelectedText != "");
            }
        }

        public string documentSelectedText
        {
            get
            {
                return this.scite.SelectedText;
            }
        }

        public int documentSelectionStart
        {
            get
            {
                return this.scite.SelectionStart;
            }
            set
            {
                this.scite.SelectionStart = value;
            }
        }

        public int documentSelectionEnd
        {
            get
            {
                return this.scite.SelectionEnd;
            }
            set
            {
                this.scite.SelectionEnd = value;
            }
        }

        public void documentReplaceSelection(string text)
        {
            this.scite.ReplaceSelection(text);
        }

        public void documentDeleteSelection()
        {
            documentDeleteText(this.scite.SelectionStart, this.scite.SelectionEnd);
        }

        /// <summary>
        /// Takes an end position and passes DeleteRange a length of end minus start, so start 10
        /// and end 14 delete 4 characters.
        /// </summary>
        public void documentDeleteText(int start, int end)
        {
            this.scite.DeleteRange(start, (end - start));
        }

        public void documentDeleteTextByLength(int start, int length)
        {
            this.scite.DeleteRange(start, (length));
        }

        public Boolean documentCanUndo
        {
            get
            {
                return this.scite.CanUndo;
            }
        }

        public Boolean documentCanRedo
        {
            get
            {
                return this.scite.CanRedo;
            }
        }

        public Boolean documentCanPaste
        {
            get
            {
                return this.scite.CanPaste;
            }
        }

        public int documentCurrentLine
        {
            get
            {
                return this.scite.CurrentLine;
            }
        }
        public int documentCurrentPostion
        {
            get
            {
                return this.scite.CurrentPosition;
            }
        }
        public void documentClearAnnotations()
        {
            this.scite.AnnotationClearAll();
        }

        public int documentTotalLines
        {
            get
            {
                // Counted with LINQ over the editor's line collection.
                return this.scite.Lines.Count();
            }
        }

        /// <summary>
        /// Undoes what the add methods below do on this line: the annotation text and marker 0.
        /// </summary>
        public void documentAnotationResetLine(int line)
        {
            this.scite.Lines[line].AnnotationText = "";
            this.scite.Lines[line].MarkerDelete(0);
        }

        /// <summary>
        /// Marker 0 becomes a coral left bar, and boxed annotations show the messages that
        /// documentAnotationAddError and documentAnotationAddWarn write.
        /// </summary>
        public void documentAnotationSetup()
        {
            this.scite.AnnotationVisible = ScintillaNET.Annotation.Boxed;
            this.scite.Markers[0].Symbol = ScintillaNET.MarkerSymbol.LeftRect;
            this.scite.Markers[0].SetBackColor(Color.LightCoral);
            this.scite.Markers[0].SetForeColor(Color.DarkRed);
        }


        /// <summary>
        /// Several messages on one line are joined with "; " after a single "--&gt; " prefix. Style
        /// 254 marks the line as having an error.
        /// </summary>
        public void documentAnotationAddError(int line, string message)
        {
            this.scite.Lines[line].MarkerAdd(0);
            if (this.scite.Lines[line].AnnotationText == null || this.scite.Lines[line].AnnotationText == "")
            {
                this.scite.Lines[line].AnnotationText = "--> [error] " + message;
            }
            else
            {
                this.scite.Lines[line].AnnotationText = this.scite.Lines[line].AnnotationText + "; [error] " + message;
            }
            this.scite.Lines[line].AnnotationStyle = 254;
        }

        public void documentAnotationAddWarn(int line, string message)
        {
            this.scite.Lines[line].MarkerAdd(0);
            if (this.scite.Lines[line].AnnotationText == null || this.scite.Lines[line].AnnotationText == "")
            {
                this.scite.Lines[line].AnnotationText = "--> [warning] " + message;
            }
            else
            {
                this.scite.Lines[line].AnnotationText = this.scite.Lines[line].AnnotationText + "; [warning] " + message;
            }
            // Style 253 is set only when the line is not already 254, so an error annotation keeps
            // its error style when a warning is added later.
            if (this.scite.Lines[line].AnnotationStyle != 254)
            {
                this.scite.Lines[line].AnnotationStyle = 253;
            }
        }


        public int documentCurrentPosition
        {
            get
            {
                return this.scite.CurrentPosition;
            }
        }

        public int CurrentLine
        {
            get { return this.scite.LineFromPosition(this.scite.CurrentPosition); }
        }

        public string documentGetLine(int line)
        {
            return this.scite.Lines[line].Text;
        }

        public void documentInsertText(int pos,string text) {
            this.scite.InsertText(pos,text);
        }

        public void documentUndo()
        {
            this.scite.Undo();
        }

        public void documentRedo()
        {
            this.scite.Redo();
        }

        public void documentCopy()
        {
            this.scite.Copy();
        }

        public void documentCut()
        {
            this.scite.Cut();
        }

        public void documentPaste()
        {
            this.scite.Paste();
        }

        public void documentSelectAll()
        {
            this.scite.SelectAll();
        }


        /// <summary>
        /// The switch has only a default branch, so every style goes to sciteSetColorScheme along
        /// with the current type.
        /// </summary>
        public void documentSetTheme(sciteGherkinStyles style)
        {
            
            switch (style)
            {
                default:
                    pickle.scite.Gherkin.sciteSetColorScheme(this.type, this.scite, style);
                    break;
            }
            
        }


        #endregion


        public frmGherkinEditor()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Only gherkin editors read config.intelisense. For any other type the list stays empty
        /// and the method returns early, which also skips the custom statements below. Items are
        /// appended to acItems, so ReloadAutoComplete clears the list before calling this.
        /// </summary>
        public void loadIntelisense()
        {
            List<intelisenseItem> intel = new List<intelisenseItem>();


            if(this.type == EditorType.gherkin) intel = config.intelisense;

            if (intel.Count < 1) return;

            foreach (intelisenseItem ii in intel)
            {
                
                
                acItems.Add(new autoIntelli(ii));

                if (ii.isstatement && this.type == EditorType.gherkin)
                {
                    intelisenseItem ii2 = new intelisenseItem() { name = ii.name, usage = ii.usage, script = ii.script.Replace("Given ", "When ") };
                    acItems.Add(new autoIntelli(ii2));

                    intelisenseItem ii3 = new intelisenseItem() { name = ii.name, usage = ii.usage, script = ii.script.Replace("Given ", "Then ") };
                    acItems.Add(new autoIntelli(ii3));

                    intelisenseItem ii4 = new intelisenseItem() { name = ii.name, usage = ii.usage, script = ii.script.Replace("Given ", "And ") };
                    acItems.Add(new autoIntelli(ii4));

                    intelisenseItem ii5 = new intelisenseItem() { name = ii.name, usage = ii.usage, script = ii.script.Replace("Given ", "But ") };
                    acItems.Add(new autoIntelli(ii5));
                }
                           
            }


            // Only globally scoped custom statements are offered. Each becomes a statement item
            // named by its description, with its example as the inserted text, and is copied for
            // the other step words the same way.
            foreach (pickle.core.CustomGherkinStatement ii in pickle.core.CustomGherkinStatements.statements)
            {
                if (ii.scope == core.GherkinStatementScope.global)
                {
                    intelisenseItem iiDef = new intelisenseItem();
                    iiDef.name = ii.description;
                    iiDef.script = ii.example;
                    iiDef.isuser = false;
                    iiDef.isstatement = true;
                    acItems.Add(new autoIntelli(iiDef));
                    if (iiDef.isstatement && this.type == EditorType.gherkin)
                    {
                        intelisenseItem ii2 = new intelisenseItem() { name = iiDef.name, usage = iiDef.usage, script = iiDef.script.Replace("Given ", "When ") };
                        acItems.Add(new autoIntelli(ii2));

                        intelisenseItem ii3 = new intelisenseItem() { name = iiDef.name, usage = iiDef.usage, script = iiDef.script.Replace("Given ", "Then ") };
                        acItems.Add(new autoIntelli(ii3));

                        intelisenseItem ii4 = new intelisenseItem() { name = iiDef.name, usage = iiDef.usage, script = iiDef.script.Replace("Given ", "And ") };
                        acItems.Add(new autoIntelli(ii4));

                        intelisenseItem ii5 = new intelisenseItem() { name = iiDef.name, usage = iiDef.usage, script = iiDef.script.Replace("Given ", "But ") };
                        acItems.Add(new autoIntelli(ii5));
                    }
                }
            }


        }

        
        /// <summary>
        /// For non-gherkin types the list is emptied and the method returns before the menu's items
        /// or settings are touched.
        /// </summary>
        public void ReloadAutoComplete()
        {
            acItems.Clear();

            if (this.type != EditorType.gherkin) return;

            loadIntelisense();

            AutocompleteLst = new DynamicCollection(this.scite, acItems, autocomp);
            autocomp.SetAutocompleteItems(AutocompleteLst);

            autocomp.MinFragmentLength = 1;
            autocomp.MaximumSize = new System.Drawing.Size(400, 300);
            // A fragment is built from word characters, dots and hashes, and one such character is
            // enough to open the menu.
            autocomp.SearchPattern = @"[\w\.\#]";

        }
        /// <summary>
        /// Styling is set up first, then the menu is attached to the editor before its items are
        /// loaded. The icon and lexer are then chosen from type.
        /// </summary>
        private void frmGherkinEditor_Load(object sender, EventArgs e)
        {
            pickle.scite.Gherkin.initScite(this.type,this.scite, config.colorScheme);

            autocomp.TargetControlWrapper = new ScintillaWrapper(this.scite);
            

            ReloadAutoComplete();

            


            UpdateIcon();
            ChangeLexer();
        }


        private void scite_Click(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Only the container-lexer types, gherkin and yml, are styled here, from the last styled
        /// position up to the position Scintilla asks for.
        /// </summary>
        private void scite_StyleNeeded(object sender, ScintillaNET.StyleNeededEventArgs e)
        {
            if (this.type == EditorType.gherkin | this.type == EditorType.yml)
            {
                var scite = (ScintillaNET.Scintilla)sender;
                var startPos = scite.GetEndStyled();

                var endPos = e.Position;

                if (this.type == EditorType.gherkin)
                {
                    this.cLexer.Style(scite, startPos, endPos);
                }
                else
                {
                    this.yLexer.Style(scite, startPos, endPos);
                }                
            }
        }

        /// <summary>
        /// Does nothing when the form has no MDI parent. Otherwise it assumes that parent is a
        /// frmPickle.
        /// </summary>
        private void UpdateParentView()
        {
            if (this.MdiParent != null)
            {
                ((frmPickle)this.MdiParent).UpdateView();
            }
        }
        private void scite_TextChanged(object sender, EventArgs e)
        {

            this.dirty = true;
            UpdateParentView();
        }


        public void updateMD5()
        {
            if (fileName == "") return;
            fileMD5 = pickle.core.tools.utils.CalculateMD5(this.fileName); 
        }


        /// <summary>
        /// On the first call with a file name, this only records the hash. A changed hash asks once
        /// whether to reload. The new hash is stored whatever the answer, so choosing No does not
        /// ask again until the file changes once more.
        /// </summary>
        public void checkForFileChange()
        {
            if (fileName == "") return;

            if (fileMD5 == "")
            {
                fileMD5 = pickle.core.tools.utils.CalculateMD5(this.fileName); 
                return;
            }
            string currentMD5 = pickle.core.tools.utils.CalculateMD5(this.fileName); 
            // An empty hash from CalculateMD5 ends the check and keeps the stored baseline.
            if(currentMD5=="") return;
            if(currentMD5!=fileMD5){
                DialogResult d = MessageBox.Show(this, "This file seems to have been changed outside of Pickle.  Reload?", "File Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question); 
                if(d == DialogResult.Yes)
                {
                    try{
                        string fileContents = System.IO.File.ReadAllText(fileName);
                        this.scite.Text = fileContents;
                        // After a reload the undo history is cleared, so undo cannot step back to
                        // the text from before the reload. The document is also marked clean.
                        this.scite.EmptyUndoBuffer();
                        this.dirty = false;
                        UpdateParentView();
                    }catch(Exception ex){
                        MessageBox.Show(this, "Failed to reload file.\r\n\r\n" + ex.Message, "File Changed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                fileMD5 = currentMD5;
            }
        }
        /// <summary>
        /// The toggle methods flip state, so each is called only when the current view differs from
        /// config.
        /// </summary>
        private void frmGherkinEditor_Activated(object sender, EventArgs e)
        {
            pickle.core.tools.ErrHelper.source = this.document;
            if (this.EOLVisible != config.showEOL) this.EOLToggle();
            if (this.LineNoVisible != config.showLineNumbers) this.LineNoToggle();
            if (this.whiteSpaceVisible != config.showWhiteSpace) this.whiteSpaceToggle();
            
            // Zoom is shared through config, so the window brought forward takes the last zoom set
            // in any editor.
            this.scite.Zoom = config.zoom;
            checkForFileChange();
            UpdateParentView();
        }

        private void scite_UpdateUI(object sender, ScintillaNET.UpdateUIEventArgs e)
        {
            // Of the UI updates, only selection changes tell the parent, for example caret moves.
            if (e.Change == ScintillaNET.UpdateChange.Selection) this.UpdateParentView();

        }


        private void scite_ZoomChanged(object sender, EventArgs e)
        {
            // The zoom the user picks is stored, and every editor takes it when it comes to the front.
            config.zoom = this.scite.Zoom;
            UpdateParentView();
        }


        /// <summary>
        /// A click in any margin toggles the fold at the clicked line.
        /// </summary>
        private void scite_MarginClick(object sender, ScintillaNET.MarginClickEventArgs e)
        {
            int line = this.scite.LineFromPosition(e.Position);

            this.scite.Lines[line].ToggleFold();
            
        }




        /// <summary>
        /// Auto-indent: when the inserted text ends in a line break, the leading whitespace of the
        /// line where the insert happens is appended. Example: pressing Enter after "    Given x"
        /// inserts "\r\n    ". The pattern's \s can also match the line's own break on a blank
        /// line, so CR and LF are stripped from the match.
        /// </summary>
        private void scite_InsertCheck(object sender, ScintillaNET.InsertCheckEventArgs e)
        {
            if (e.Text.EndsWith("\r") || e.Text.EndsWith("\n"))
            {
                int line = this.scite.LineFromPosition(e.Position);
                string whitespaceText = Regex.Match(this.scite.Lines[line].Text, @"^[\s\t]*").Value.Replace("\r", "").Replace("\n", "");
                e.Text += whitespaceText;
            }
        }





        /// <summary>
        /// Task manager and Windows shutdown closes skip the prompt. Cancel keeps the form open, No
        /// closes without saving, and Yes asks the MDI parent to save this form.
        /// </summary>
        private void frmGherkinEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.dirty)
            {
                if(e.CloseReason != CloseReason.TaskManagerClosing && (e.CloseReason != CloseReason.WindowsShutDown)){
                    DialogResult d = MessageBox.Show(this, "Changes to \"" + this.Text + "\" have not been saved.  Save changes?", "Close Script", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (d == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if (d == DialogResult.No)
                        {
                        }
                        else
                        {
                            if (d == DialogResult.Yes) ((frmPickle)(this.MdiParent)).emulateSaveClick(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets to the Null lexer and then picks by type. Container, used for gherkin and yml,
        /// makes Scintilla raise StyleNeeded so the form's own lexers colour the text. Types
        /// without a branch stay on Null.
        /// </summary>
        public void ChangeLexer()
        {
            this.scite.Lexer = ScintillaNET.Lexer.Null;

            if (type == EditorType.gherkin) this.scite.Lexer = ScintillaNET.Lexer.Container;

            if (type == EditorType.php) this.scite.Lexer = ScintillaNET.Lexer.PhpScript;
            if (type == EditorType.hmtl) this.scite.Lexer = ScintillaNET.Lexer.Html;
            if (type == EditorType.json) this.scite.Lexer = ScintillaNET.Lexer.Json;

            if (type == EditorType.javascript) this.scite.Lexer = ScintillaNET.Lexer.Cpp;

            if (type == EditorType.yml) this.scite.Lexer = ScintillaNET.Lexer.Container;

            // The keyword lists are set only for javascript, on the Cpp lexer chosen above.
            if (type == EditorType.javascript)
            {
                this.scite.SetKeywords(0, "break case catch continue debugger default delete do else finally for function if in instanceof new return switch throw try typeof var void while with class const enum export extends import super implements interface let package private protected public static yield");
                this.scite.SetKeywords(1, "this null true false");
            }

        }


        /// <summary>
        /// Call after changing type. Setting the text to empty and back makes the editor take the
        /// content again. Both assignments raise TextChanged, so the undo history and dirty flag
        /// are reset afterwards.
        /// </summary>
        public void FileTypeChanged()
        {
            
            ReloadAutoComplete();

            string content = this.scite.Text;
            this.scite.Text = "";
            this.scite.Text = content;
            this.scite.EmptyUndoBuffer();
            this.dirty = false;

            UpdateIcon();
            ChangeLexer();

        }


        /// <summary>
        /// GetHicon makes a native icon handle from the image list bitmap each time the type
        /// changes.
        /// </summary>
        private void UpdateIcon()
        {
            // Index into imlIcons; any type without a branch, javascript included, keeps image 5.
            int index = 5;

            if (this.type == EditorType.gherkin) index = 0;
            if (this.type == EditorType.php) index = 1;
            if (this.type == EditorType.hmtl) index = 2;
            if (this.type == EditorType.json) index = 3;
            if (this.type == EditorType.yml) index = 4;

            this.Icon = System.Drawing.Icon.FromHandle(((Bitmap)this.imlIcons.Images[index]).GetHicon());
        }

        public void highlightLine(int line)
        {
            
            if (line > this.scite.Lines.Count) line = this.scite.Lines.Count;
            if (line < 1) line = 1;

            this.scite.Lines[line-1].Expanded = true;
            this.scite.SelectionStart = this.scite.Lines[line-1].Position;
            this.scite.SelectionEnd = this.scite.Lines[line - 1].Position + (this.scite.Lines[line - 1].Length - 1);
            this.scite.ScrollCaret();
        }

        private void lvErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            int line;
            // The "#" column holds the one-based number from outputErrorAdd. An empty column fails
            // to parse, so entries without a line do nothing.
            if (this.lvErrors.SelectedItems.Count == 1 && int.TryParse(this.lvErrors.SelectedItems[0].SubItems[1].Text, out line))
            {
                this.highlightLine(line);
            }
        }

        private void scite_Insert(object sender, ScintillaNET.ModificationEventArgs e)
        {
            // Renumbers from the changed line whenever lines were added.
            if (e.LinesAdded != 0) pickle.scite.Gherkin.UpdateLineNumbers(this.scite, this.scite.LineFromPosition(e.Position));
        }

        private void scite_Delete(object sender, ScintillaNET.ModificationEventArgs e)
        {
            // For deletes LinesAdded is negative, so any removed line break also triggers
            // renumbering.
            if (e.LinesAdded != 0) pickle.scite.Gherkin.UpdateLineNumbers(this.scite, this.scite.LineFromPosition(e.Position));
        }
        

    }

}
