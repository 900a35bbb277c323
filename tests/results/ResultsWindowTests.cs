/*
 * Checks the frmResults window against the fixed two-script plan from Results. Open saves that
 * plan to a report file with testPlanFileMgr and opens it through the main window, and the facts
 * then read back the tree, chart, HTML source, defect text and rich-text report, partly through
 * reflection on inner members. Further facts save the report in each format, copy it to the
 * clipboard in every Copy Report As format, and spell-check the defect description. Each fact runs
 * inside PickleUi.Run and opens its own report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using Xunit;

namespace pickle.Tests.results
{
    using core = global::pickle.core;
    using PickleUi = global::pickle.Tests.pickle.PickleUi;

    public class ResultsWindowTests
    {
        /// <summary>
        /// Reads Text by reflection, since nodes are handled here as plain objects.
        /// </summary>
        static string Text(object node)
        {
            return (string)Results.Inner(node, "Text");
        }

        /// <summary>Saves the results as a report file and opens it in the main window.</summary>
        static frmResults Open(PickleUi ui)
        {
            // An empty temp file named counter.PickleRep, which the save overwrites; the window
            // title takes counter from this name.
            string report = PickleUi.TempFile("counter.PickleRep", "");
            Assert.True(core.testPlanFileMgr.Save(report, Results.Plan()));
            // Opened like any file through the main window's openFile, called by name.
            PickleUi.Call(ui.Main, "openFile", report);
            return ui.Child<frmResults>();
        }

        [Fact]
        public void TheWindowShowsTheTreeTheChartTheHtmlTheDefectAndTheReportOfThePickedScript()
        {
            PickleUi.Run(ui =>
            {
                var results = Open(ui);
                Assert.Equal("Report: counter", results.Text);

                var tree = PickleUi.Get<MultiColumnTreeView>(results, "tvResults");
                var scripts = Results.Items(tree.Nodes);
                // One root node per script, in plan order.
                Assert.Equal(new[] { "Serve", "Close" }, scripts.Select(Text));
                var scenario = Results.Items(((TreeNodeAdv)scripts[0]).Nodes).Single();
                Assert.Equal("Serve a customer", Text(scenario));
                // The scenario's sub-items: its status, an empty column and the tally P:1, F:1,
                // Sk:1 from Plan.
                Assert.Equal(new[] { "Failed", "", "  P:1, F:1, Sk:1" }, Results.Items(((TreeNodeAdv)scenario).SubItems).Select(Text));
                var failed = (TreeNodeAdv)Results.Items(((TreeNodeAdv)scenario).Nodes)[1];
                Assert.Equal("When the customer asks for a form", Text(failed));
                // The failed step's sub-items: its status, its Manual method and the note after
                // two spaces.
                Assert.Equal(new[] { "Failed", "Manual", "  " + Results.Note }, Results.Items(failed.SubItems).Select(Text));

                var chart = PickleUi.Get<ChartControl>(results, "chartSummary");
                var series = Results.Items(chart.Series).Cast<ChartSeries>();
                Assert.Equal(new[] { "Passed", "Skipped", "Failed" }, series.Select(s => s.Text));
                // One series per status with one value per script: Passed is 1 for Serve and 1 for
                // Close, Skipped and Failed 1 for Serve and 0 for Close.
                Assert.Equal(new[] { 1.0, 1, 1, 0, 1, 0 }, series.SelectMany(s => (System.Collections.Generic.List<double>)Results.Inner(s.Points, "values")));

                Assert.Contains(Results.Note, results.source);
                // The defect description names the current user as executor.
                Assert.Contains("Executed by : " + Environment.UserName, PickleUi.Get<TextBox>(results, "txtDefectDesc").Text);
                var report = PickleUi.Get<RichTextBox>(results, "rtfText");
                // counter comes from the report file name and Counter service from the feature;
                // the bracketed number is 0 for the first script and 1 for the second.
                Assert.Contains("Test Report for Test Plan/Cycle:: counter/Counter service [0]", report.Text);
                Assert.Contains("When the customer asks for a form ## [Failed]", report.Text);
                Assert.Contains("## Notes: " + Results.Note, report.Text);
                Assert.Contains("Then the clerk stamps the form ## [Skipped]", report.Text);

                PickleUi.Get<TabControl>(results, "Report").SelectedIndex = 1;
                // Picking the second script in cboScripts rebuilds the report for Close.
                PickleUi.Get<ToolStripComboBox>(results, "cboScripts").SelectedIndex = 1;
                Assert.Contains("Test Report for Test Plan/Cycle:: counter/Closing time [1]", report.Text);

                PickleUi.Get<TextBox>(results, "txtDefectDesc").Text = "The form tray is empty.";
                // Apply puts the defect text into the report.
                PickleUi.Get<Button>(results, "cmdApply").PerformClick();
                Assert.Contains("The form tray is empty.", report.Text);

                // Shown on its own and built twice, the window keeps one node per script and switches tabs.
                using (var alone = new frmResults { testplan = Results.Plan() })
                {
                    // GenerateReport is called twice before Show, yet the tree ends with two
                    // nodes, not four.
                    alone.GenerateReport();
                    alone.GenerateReport();
                    alone.Show();
                    Assert.Equal(2, Results.Items(PickleUi.Get<MultiColumnTreeView>(alone, "tvResults").Nodes).Length);
                    PickleUi.Get<TabControl>(alone, "Report").SelectedIndex = 1;
                }
            });
        }
    
        /// <summary>The text of every part of a zipped document.</summary>
        static string Unzip(string path)
        {
            using (var zip = ZipFile.OpenRead(path))
            {
                // Each entry of the archive is read as text and joined, so the note can be found
                // in the parts of docx and spreadsheet files.
                return string.Concat(zip.Entries.Select(e => new StreamReader(e.Open()).ReadToEnd()));
            }
        }

        [Fact]
        public void SaveAndSaveAsWriteTheReportInEachFormat()
        {
            // The folder of PickleUi's temp files, found through a throwaway file named x.
            string dir = Path.GetDirectoryName(PickleUi.TempFile("x", ""));
            // The dialog starts on the desktop folder, which must exist for it to save.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            PickleUi.Run(ui =>
            {
                var results = Open(ui);
                var report = PickleUi.Get<RichTextBox>(results, "rtfText");
                // Answers the save dialog with counter plus the extension in that folder and
                // clicks Save for PickleRep, Save As otherwise; the extension chooses the format.
                string Save(string ext)
                {
                    string path = Path.Combine(dir, "counter." + ext);
                    // The same save dialog comes back each time; it is to be answered afresh.
                    PickleUi.Get<Dictionary<Form, int>>(ui, "sightings").Clear();
                    ui.AnswerFile(path);
                    ui.Click(ext == "PickleRep" ? "mnuSave" : "mnuSaveAs");
                    Assert.Equal("Save Report", ui.Dialogs.Last());
                    return path;
                }

                // The HTML file equals the window's source and the RTF file equals the report's
                // Rtf.
                Assert.Equal(results.source, File.ReadAllText(Save("html")));
                Assert.Equal(report.Rtf, File.ReadAllText(Save("rtf")));
                Assert.Contains(Results.Note, Unzip(Save("docx")));
                // The PDF is checked only by its %PDF header.
                Assert.StartsWith("%PDF", File.ReadAllText(Save("pdf")));
                foreach (string sheet in new[] { "xlsx", "xls" })
                {
                    Assert.Contains(Results.Note, Unzip(Save(sheet)));
                }
                Assert.Contains(Results.Note, File.ReadAllText(Save("xml")));
                // CSV saving writes two files named from the chosen name with -cases and -steps
                // appended.
                Save("csv");
                Assert.Contains("Serve a customer", File.ReadAllText(Path.Combine(dir, "counter-cases.csv")));
                Assert.Contains(Results.Note, File.ReadAllText(Path.Combine(dir, "counter-steps.csv")));

                // The report file opens again to the same results.
                PickleUi.Call(ui.Main, "openFile", Save("PickleRep"));
                var again = ui.Child<frmResults>();
                // Reopening gives a new window whose report text matches the first.
                Assert.NotSame(results, again);
                Assert.Equal(report.Text, PickleUi.Get<RichTextBox>(again, "rtfText").Text);
                // Apart from the save dialogs, no dialog appeared in the whole fact.
                Assert.Empty(ui.Dialogs.Where(d => d != "Save Report"));
            });
        }
    
        [Fact]
        public void CopyAndCopyReportAsPutTheReportOnTheClipboardInEachFormat()
        {
            PickleUi.Run(ui =>
            {
                var results = Open(ui);
                var report = PickleUi.Get<RichTextBox>(results, "rtfText");

                // Edit > Copy on the summary tab gives the HTML report, with its text beside it.
                ui.Click("mnuCopy");
                // The plain text is sourceAsText, and the HTML format holds a Version: 0.9 header
                // followed by the source.
                Assert.Equal(results.sourceAsText, Clipboard.GetText());
                Assert.StartsWith("Version: 0.9", (string)Clipboard.GetData(DataFormats.Html));
                Assert.EndsWith(results.source, (string)Clipboard.GetData(DataFormats.Html));
                // On the report tab it gives the selected part of the report.
                PickleUi.Get<TabControl>(results, "Report").SelectedIndex = 1;
                // Selects only the word Summary, so the copied RTF holds it but not the Defect
                // section.
                report.Select(report.Text.IndexOf("Summary"), "Summary".Length);
                ui.Click("mnuCopy");
                Assert.Contains("Summary", (string)Clipboard.GetData(DataFormats.Rtf));
                Assert.DoesNotContain("Defect", (string)Clipboard.GetData(DataFormats.Rtf));

                ui.Click("mnuEditCopyReportRTF");
                // The RTF item copies the whole report's Rtf.
                Assert.Equal(report.Rtf, Clipboard.GetData(DataFormats.Rtf));
                ui.Click("mnuEditCopyReportJIRA");
                Assert.Contains("When the customer asks for a form ## [Failed]", Clipboard.GetText());
                // The JIRA format wraps the failed count in red color tags.
                Assert.Contains("{color:red}1{color}", Clipboard.GetText());
                ui.Click("mnuEditCopyReportJIRAClassic");
                Assert.Contains("When the customer asks for a form{color: red} ## Failed{color}", Clipboard.GetText());
                ui.Click("mnuEditCopyReportJIRATable");
                // JIRA table rows hold the step, its status in red and the note in purple, between
                // pipes.
                Assert.Contains("|When the customer asks for a form|{color: red}Failed{color}|{color: purple}" + Results.Note + "{color}|", Clipboard.GetText());
                ui.Click("mnuEditCopyReportGIT");
                Assert.Contains("<span style=\"color: red\">When the customer asks for a form ## [Failed]</span>", Clipboard.GetText());
                ui.Click("mnuEditCopyReportMDown");
                Assert.Contains("**Status:**", Clipboard.GetText());
                ui.Click("mnuEditCopyReportTFS");
                // The TFS item copies the same text as the Text item.
                Assert.Equal(results.sourceAsText, Clipboard.GetText());
                // Clearing first shows that the Text item itself puts the text back.
                Clipboard.Clear();
                ui.Click("mnuEditCopyReportText");
                Assert.Equal(results.sourceAsText, Clipboard.GetText());
                ui.Click("mnuEditCopyReportHTML");
                Assert.StartsWith("Version: 0.9\nStartHTML: 000000000000124", (string)Clipboard.GetData(DataFormats.Html));
                Assert.EndsWith(results.source, (string)Clipboard.GetData(DataFormats.Html));

                // Once every window is closed, the Copy Report As items, still enabled in their disabled menu, do nothing.
                foreach (Form f in ui.Main.MdiChildren) f.Close();
                // Cleared so any text found afterwards could only come from the items clicked
                // below.
                Clipboard.Clear();
                // Each Copy Report As item is clicked with PerformClick, though no results window
                // is left to copy from.
                foreach (ToolStripItem item in PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuEditCopyReport").DropDownItems)
                {
                    item.PerformClick();
                }
                Assert.False(Clipboard.ContainsText());
            });
        }
    
        [Fact]
        public void SpellCheckPutsTheCorrectionInTheDefectDescription()
        {
            PickleUi.Run(ui =>
            {
                var results = Open(ui);
                // The spell check is run from the report tab.
                PickleUi.Get<TabControl>(results, "Report").SelectedIndex = 1;
                var defect = PickleUi.Get<TextBox>(results, "txtDefectDesc");
                defect.Text = "The form tray is emty.";
                // The answer checks that the dialog shows the misspelt word, types the replacement
                // and presses its accept button.
                ui.Answer(f =>
                {
                    Assert.Contains("emty", f.Controls["lblWord"].Text);
                    f.Controls["txtReplace"].Text = "empty";
                    f.AcceptButton.PerformClick();
                });
                PickleUi.Get<Button>(results, "cmdSpellCheck").PerformClick();
                // Spell Check is the only dialog shown in this fact.
                Assert.Equal(new[] { "Spell Check" }, ui.Dialogs);
                Assert.Equal("The form tray is empty.", defect.Text);
            });
        }
    }
}
