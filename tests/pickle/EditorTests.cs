/*
 * Each fact drives the Gherkin editor through the main window's menus and toolbars, with a
 * temporary feature file opened inside PickleUi.Run, then checks the document text, the selection,
 * the config values and the dialog captions. A dialog is answered by queueing an answer with
 * ui.Answer before the click that opens it, and queued answers are used in the order the modal
 * forms appear. Controls, fields and private handlers are reached by their field or method names
 * through reflection, so renaming one of them breaks these tests even when the behaviour is
 * unchanged.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace pickle.Tests.pickle
{
    public class EditorTests
    {
        /// <summary>
        /// Three CRLF-terminated lines; the character offsets below are counted in this text, for
        /// example "Edit" at offsets 9 to 12 after the nine characters of "Feature: ".
        /// </summary>
        private const string Script = "Feature: Edit\r\n  Scenario: One\r\n    Given a step\r\n";

        /// <summary>
        /// Gives the editor's private "scite" field, the Scintilla control that holds the document.
        /// </summary>
        private static ScintillaNET.Scintilla Scite(frmGherkinEditor editor)
        {
            return PickleUi.Get<ScintillaNET.Scintilla>(editor, "scite");
        }

        [Fact]
        public void UndoRedoCutCopyPasteSelectAllCommentAndGoToLine()
        {
            string path = PickleUi.TempFile("edit.feature", Script);
            PickleUi.Run(ui =>
            {
                var editor = ui.Open(path);
                // Offsets 9 to 13 select "Edit" in "Feature: Edit".
                editor.documentSelectionStart = 9;
                editor.documentSelectionEnd = 13;
                ui.Click("mnuCopy");
                // The selection is collapsed to offset 0 so that Paste inserts at the start
                // instead of replacing the copied word.
                editor.documentSelectionStart = editor.documentSelectionEnd = 0;
                ui.Click("mnuPaste");
                Assert.Equal("Edit" + Script, editor.document);
                ui.Click("mnuUndo");
                Assert.Equal(Script, editor.document);
                ui.Click("mnuRedo");
                Assert.Equal("Edit" + Script, editor.document);
                // After the paste the text starts "EditFeature: Edit"; 4 + 9 = 13, so offsets 13
                // to 17 hold the second "Edit" and cutting it leaves "EditFeature: ".
                editor.documentSelectionStart = 13;
                editor.documentSelectionEnd = 17;
                ui.Click("mnuCut");
                Assert.Equal("EditFeature: \r\n  Scenario: One\r\n    Given a step\r\n", editor.document);

                ui.Click("mnuSelectAll");
                Assert.Equal(editor.document, editor.documentSelectedText);

                editor.documentSelectionStart = editor.documentSelectionEnd = editor.DocumentLines[1].Position + 3;
                ui.Click("mnuEditComment");
                Assert.Equal("#  Scenario: One\r\n", editor.documentGetLine(1));
                ui.Click("mnuEditUncomment");
                Assert.Equal("  Scenario: One\r\n", editor.documentGetLine(1));

                // Go To Line is modal, so its answer must be queued before the click: the timer
                // sets udLine to 3 and presses cmdGoto.
                ui.Answer(f => { PickleUi.Get<NumericUpDown>(f, "udLine").Value = 3; PickleUi.Get<Button>(f, "cmdGoto").PerformClick(); });
                ui.Click("mnuEditGotoLine");
                Assert.Equal("    Given a step", editor.documentSelectedText.TrimEnd('\r'));
                Assert.Equal(3, editor.lastLineGoto);
            });
        }

        [Fact]
        public void GherkinIsColouredAndCompletedFromTheStatements()
        {
            string path = PickleUi.TempFile("colour.feature", Script);
            PickleUi.Run(ui =>
            {
                var editor = ui.Open(path);
                // Colours are read back through the first RichTextBox among the Scintilla
                // control's child controls.
                var box = Scite(editor).Controls.OfType<RichTextBox>().First();
                // Twenty passes of the message loop let pending messages be handled before any
                // colour is sampled.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                }
                // Each character is selected in turn and its colour recorded; more than two
                // distinct colours shows that styling did more than colour plain text, and the
                // failure message lists the colours found.
                var colours = Enumerable.Range(0, Script.Length).Select(i => { box.Select(i, 1); return box.SelectionColor; }).Distinct().ToList();
                Assert.True(colours.Count > 2, string.Join(", ", colours));

                // Typing the start of a keyword on a new line offers the built-in statement.
                editor.documentInsertText(editor.document.Length, "Scen");
                // "Scen" was added after the final CRLF, so it starts a new line; the caret is
                // moved behind it, where completion reads the word.
                editor.documentSelectionStart = editor.documentSelectionEnd = editor.document.Length;
                var menu = PickleUi.Get<AutocompleteMenuNS.AutocompleteMenu>(editor, "autocomp");
                // The menu's UpdateMenu is invoked by reflection so the list is built at once from
                // the current text and caret.
                PickleUi.Call(menu, "UpdateMenu");
                var list = PickleUi.Get<ListBox>(menu, "list");
                Assert.True(list.Visible);
                Assert.Contains("Scenario: ", list.Items.Cast<string>());
            });
        }

        [Fact]
        public void ViewSchemesZoomPanesAndMarksAreKeptInTheRegistry()
        {
            string path = PickleUi.TempFile("view.feature", Script);
            PickleUi.Run(ui =>
            {
                var editor = ui.Open(path);
                var control = Scite(editor);
                // Each colour-scheme item stores its scheme in config.colorScheme; the dark
                // background is kept to show that Standard really changes the style.
                ui.Click("mnuViewCSDark");
                Assert.Equal(scite.sciteGherkinStyles.Dark, config.colorScheme);
                Color dark = control.Styles[ScintillaNET.Style.Default].BackColor;
                ui.Click("mnuViewCSBlue");
                Assert.Equal(scite.sciteGherkinStyles.Blue, config.colorScheme);
                ui.Click("mnuViewCSStandard");
                // The Standard item maps to the Traditional scheme.
                Assert.Equal(scite.sciteGherkinStyles.Traditional, config.colorScheme);
                Assert.True(PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuViewCSStandard").Checked);
                Assert.NotEqual(dark, control.Styles[ScintillaNET.Style.Default].BackColor);

                // Item names such as "mnuZoon200" are used as they stand; 200% pairs with an
                // editor zoom of 10, while 100% pairs with 0.
                ui.Click("mnuZoon200");
                Assert.Equal(10, editor.documentZoom);
                // UpdateView refreshes the status bar before its zoom text is read.
                ui.Main.UpdateView();
                Assert.Equal("200%", PickleUi.Get<ToolStripSplitButton>(ui.Main, "statusZoom").Text);
                Assert.Equal(10, config.zoom);
                ui.Click("mnuZoon100");
                Assert.Equal(0, editor.documentZoom);

                // Only a change from the starting state is checked, so the fact passes whichever
                // way the pane was shown before.
                bool output = editor.outputVisible;
                ui.Click("mnuViewOutput");
                Assert.NotEqual(output, editor.outputVisible);

                // The starting flags are read from config, and each toggle is expected to invert
                // them in the menu, the editor and config alike.
                bool whiteSpace = config.showWhiteSpace, eol = config.showEOL, lineNumbers = config.showLineNumbers;
                ui.Click("mnuViewWhiteSpace");
                ui.Click("mnuViewEOL");
                ui.Click("mnuViewLineNumbers");
                Assert.Equal(!lineNumbers, PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuViewLineNumbers").Checked);
                Assert.Equal(!whiteSpace, editor.whiteSpaceVisible);
                Assert.Equal(!eol, editor.EOLVisible);
                Assert.Equal(!lineNumbers, editor.LineNoVisible);
                Assert.Equal(!whiteSpace, config.showWhiteSpace);
                Assert.Equal(!eol, config.showEOL);
                Assert.Equal(!lineNumbers, config.showLineNumbers);
                // A second click on each item flips it back, so a later run starts from the same
                // settings.
                ui.Click("mnuViewWhiteSpace");
                ui.Click("mnuViewEOL");
                ui.Click("mnuViewLineNumbers");
                Assert.Equal(whiteSpace, config.showWhiteSpace);

                // The window list names the open windows and brings one to the front.
                var windows = PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuViewWindows").DropDownItems.Cast<ToolStripItem>().ToList();
                // Each window entry ends with ": " and the window's caption, and the active
                // editor's entry is checked.
                Assert.Contains(windows, w => w.Text.EndsWith(": view.feature") && ((ToolStripMenuItem)w).Checked);
                // The News window is a browser child opened at start; clicking its entry makes it
                // the active MDI child.
                windows.First(w => w.Text.EndsWith(": News")).PerformClick();
                Assert.IsType<frmBrowse>(ui.Main.ActiveMdiChild);
            });
        }

        [Fact]
        public void FindAndReplaceWithTheExtendedAndIgnoreCaseOptionsKeepTheirHistory()
        {
            string path = PickleUi.TempFile("find.feature", "Feature: Find\r\n  Scenario: STEP\r\n    Given a step\r\n    Then a step\r\n");
            PickleUi.Run(ui =>
            {
                var editor = ui.Open(path);
                var find = PickleUi.Get<ToolStripComboBox>(ui.Main, "txtFind");
                // "txtxReplace" is the field name exactly as written in the main window.
                var replace = PickleUi.Get<ToolStripComboBox>(ui.Main, "txtxReplace");
                var ignoreCase = PickleUi.Get<ToolStripButton>(ui.Main, "chkFindIgnoreCase");
                var extended = PickleUi.Get<ToolStripButton>(ui.Main, "chkFindExtended");
                ui.Click("mnuEditFind");
                Assert.True(PickleUi.Get<ToolStrip>(ui.Main, "tsFindReplace").Visible);

                editor.documentSelectionStart = editor.documentSelectionEnd = 0;
                // Case-sensitive from offset 0, the first match is the lowercase "step" in "Given
                // a step".
                find.Text = "step";
                ui.Click("cmdFind");
                Assert.Equal(editor.document.IndexOf("step"), editor.documentSelectionStart);
                editor.documentSelectionStart = editor.documentSelectionEnd = 0;
                ignoreCase.Checked = true;
                ui.Click("cmdFind");
                Assert.Equal(editor.document.IndexOf("STEP"), editor.documentSelectionStart);

                editor.documentSelectionStart = editor.documentSelectionEnd = 0;
                ignoreCase.Checked = false;
                // Extended mode turns the typed "\r\n" into CR LF, so this search spans the line
                // break between "Given a step" and "Then".
                extended.Checked = true;
                find.Text = "step\\r\\n    Then";
                ui.Click("cmdFind");
                Assert.Equal("step\r\n    Then", editor.documentSelectedText);

                // Extended mode is switched off so the replace texts are taken literally.
                extended.Checked = false;
                ui.Click("mnuEditReplace");
                // A single match is counted too.
                find.Text = "Find";
                replace.Text = "Found";
                string message = null;
                // The message box text is read from its private msgbox_text field; a single
                // replacement still reports its count.
                ui.Answer(f => { message = PickleUi.Get<string>(f, "msgbox_text"); f.DialogResult = DialogResult.OK; });
                ui.Click("cmdReplaceAll");
                Assert.Equal("1 items replaced.", message);
                find.Text = "a step";
                replace.Text = "one step";
                // The second count message only needs OK.
                ui.Answer(DialogResult.OK);
                ui.Click("cmdReplaceAll");
                // Both "a step" occurrences are replaced, while "STEP" stays because case is
                // matched again.
                Assert.Equal("Feature: Found\r\n  Scenario: STEP\r\n    Given one step\r\n    Then one step\r\n", editor.document);

                // The newest find text is first in the combo and config.recentFinds, and the older
                // "step" remains in the history.
                Assert.Equal("a step", find.Items[0]);
                Assert.Contains("step", find.Items.Cast<string>());
                Assert.Equal("one step", replace.Items[0]);
                Assert.Equal("a step", config.recentFinds[0]);
            });
        }

        [Fact]
        public void SnippetsAreInsertedAtTheCaretAndAddedRenamedAndDeletedInTheManager()
        {
            // The file ends on a line of four spaces; with the caret at the end, the snippet
            // starts there and takes that indentation.
            string path = PickleUi.TempFile("snip.feature", "Feature: Snip\r\n  Scenario: One\r\n    ");
            PickleUi.Run(ui =>
            {
                var editor = ui.Open(path);
                editor.documentSelectionStart = editor.documentSelectionEnd = editor.document.Length;
                // The "Table" entry of the snippet drop-down is clicked directly.
                PickleUi.Get<ToolStripDropDownButton>(ui.Main, "cboSnip").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Table").PerformClick();
                Assert.EndsWith("    | column1 | column2 |\r\n    | value1  | value2  |", editor.document);
                // Enter at the end of a table row carries its indentation, not its pipes.
                editor.documentInsertText(editor.document.Length, "\r\n");
                // The new line gets the row's four-space indentation and no pipes.
                Assert.EndsWith("| value2  |\r\n    ", editor.document);

                // A GUID keeps the snippet text unique, so it can be found among user snippets
                // saved by earlier runs.
                string snippet = "Given a snippet " + Guid.NewGuid();
                editor.documentInsertText(editor.document.Length, "\r\n" + snippet);
                // The selected text is what the manager's Add button takes as the new snippet's
                // script.
                editor.documentSelectionStart = editor.document.Length - snippet.Length;
                editor.documentSelectionEnd = editor.document.Length;
                ui.Answer(f =>
                {
                    var list = PickleUi.Get<ListView>(f, "lviSnips");
                    PickleUi.Get<Button>(f, "cmdAdd").PerformClick();
                    // List items keep the snippet's script in Tag, which is how the new one is
                    // found.
                    int index = list.Items.Cast<ListViewItem>().First(i => (string)i.Tag == snippet).Index;
                    // The label-edit handler is called by reflection to rename the item without
                    // in-place editing.
                    PickleUi.Call(f, "lviSnips_AfterLabelEdit", list, new LabelEditEventArgs(index, "My snippet"));
                    f.DialogResult = DialogResult.OK;
                });
                ui.Click("mnuSnipManage");
                // isuser marks it as a user snippet; the drop-down is rebuilt with the new name.
                Assert.Contains(config.snippets, s => s.name == "My snippet" && s.script == snippet && s.isuser);
                Assert.Contains("My snippet", PickleUi.Get<ToolStripDropDownButton>(ui.Main, "cboSnip").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                // Renamed, then deleted in the same window.
                ui.Answer(f =>
                {
                    var list = PickleUi.Get<ListView>(f, "lviSnips");
                    var item = list.Items.Cast<ListViewItem>().First(i => (string)i.Tag == snippet);
                    // The item is renamed and then deleted in the same manager session; afterwards
                    // config holds no snippet with that script.
                    PickleUi.Call(f, "lviSnips_AfterLabelEdit", list, new LabelEditEventArgs(item.Index, "Renamed snippet"));
                    item.Selected = true;
                    PickleUi.Get<Button>(f, "cmdDelete").PerformClick();
                    f.DialogResult = DialogResult.OK;
                });
                ui.Click("mnuSnipManage");
                Assert.DoesNotContain(config.snippets, s => s.script == snippet);

                // A profile file that can't be read is not written over by the next change.
                string profile = config.profilePath;
                // profilePath is pointed at a fresh temporary folder whose config.json holds text
                // that is not valid JSON.
                config.profilePath = System.IO.Path.GetDirectoryName(PickleUi.TempFile("config.json", "{ not json"));
                try
                {
                    // Once loading fails to parse it, AddSnippet must leave the file's text
                    // exactly as it was.
                    config.LoadScriptConfig();
                    config.AddSnippet("Kept", snippet);
                    Assert.Equal("{ not json", System.IO.File.ReadAllText(config.profilePath + "\\config.json"));
                }
                finally
                {
                    // The real profile path is restored and reloaded even if an assertion fails,
                    // so later tests see the usual configuration.
                    config.profilePath = profile;
                    config.LoadScriptConfig();
                }
            });
        }

        [Fact]
        public void ValidateShowsErrorsAsAnnotationsAndInTheOutputListWhichGoesToTheLine()
        {
            // The fourth line is not Gherkin, so validation must fail there.
            string path = PickleUi.TempFile("bad.feature", "Feature: Bad\r\n  Scenario: One\r\n    Given a step\r\n  Oops this is not gherkin\r\n");
            PickleUi.Run(ui =>
            {
                var editor = ui.Open(path);
                // OK is queued for the message box; its caption "Compile Error" is recorded in
                // ui.Dialogs.
                ui.Answer(DialogResult.OK);
                ui.Click("mnuValidate");
                Assert.Equal("Compile Error", ui.Dialogs.Last());
                var errors = PickleUi.Get<ListView>(editor, "lvErrors");
                Assert.NotEmpty(errors.Items);
                // Rows whose second column, the line number, is empty are skipped.
                var error = errors.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text != "");
                int line = int.Parse(error.SubItems[1].Text);
                Assert.Equal(4, line);
                // The reported line counts from one and DocumentLines from zero, hence line - 1.
                Assert.StartsWith("--> [error] ", editor.DocumentLines[line - 1].AnnotationText);
                Assert.StartsWith("Compile Error", editor.statustext);

                // Selecting the row moves the editor's selection to that line; DoEvents lets the
                // selection handler run first.
                error.Selected = true;
                Application.DoEvents();
                Assert.Equal("  Oops this is not gherkin", editor.documentSelectedText.TrimEnd('\r'));
            });
        }

        [Fact]
        public void SpellCheckAsksAboutEachUnknownWordAndPutsTheCorrectionInTheEditor()
        {
            string path = PickleUi.TempFile("spell.feature", "Feature: Helo world\r\n");
            PickleUi.Run(ui =>
            {
                var editor = ui.Open(path);
                // The dialog names the unknown word in lblWord; the correction is typed into
                // txtReplace and the accept button pressed.
                ui.Answer(f =>
                {
                    Assert.Contains("Helo", f.Controls["lblWord"].Text);
                    f.Controls["txtReplace"].Text = "Hello";
                    f.AcceptButton.PerformClick();
                });
                ui.Click("mnuToolsSpell");
                // Only one answer is queued, for "Helo"; any further prompt would get PickleUi's
                // default Cancel.
                Assert.Equal("Feature: Hello world\r\n", editor.document);
            });
        }
    }
}
