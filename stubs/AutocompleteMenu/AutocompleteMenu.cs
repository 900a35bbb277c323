// Stand-in for the AutocompleteMenu completion popup (not served here): only the members the project
// uses. The fragment left of the caret is offered the items whose Compare accepts it, in a list
// shown at the caret; Up/Down move, Enter/Tab put the chosen item's Text in place of the fragment.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScintillaNET;

namespace AutocompleteMenuNS
{
    public enum CompareResult { Hidden, Visible, VisibleAndSelected }

    public class AutocompleteItem
    {
        public string Text { get; set; }
        public string MenuText { get; set; }
        public int ImageIndex { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipText { get; set; }

        public AutocompleteItem() { }

        public AutocompleteItem(string text, int imageIndex, string menuText, string toolTipTitle, string toolTipText)
        {
            Text = text;
            ImageIndex = imageIndex;
            MenuText = menuText;
            ToolTipTitle = toolTipTitle;
            ToolTipText = toolTipText;
        }

        public virtual CompareResult Compare(string fragmentText)
        {
            if (Text.StartsWith(fragmentText, StringComparison.InvariantCultureIgnoreCase) && !string.Equals(Text, fragmentText, StringComparison.InvariantCultureIgnoreCase))
                return CompareResult.VisibleAndSelected;
            return CompareResult.Hidden;
        }
    }

    public class AutocompleteMenu : Component
    {
        private ScintillaWrapper wrapper;
        private IEnumerable<AutocompleteItem> source = new AutocompleteItem[0];
        private List<AutocompleteItem> shownItems = new List<AutocompleteItem>();
        // The list is laid over the editor's form, so that the editor keeps the keyboard.
        private readonly ListBox list = new ListBox { IntegralHeight = false, Visible = false, TabStop = false };

        public int MinFragmentLength { get; set; } = 2;
        public Size MaximumSize { get; set; } = new Size(180, 200);
        public string SearchPattern { get; set; } = @"[\w\.]";

        public AutocompleteMenu()
        {
            list.MouseDoubleClick += (s, e) => Choose();
        }

        public ScintillaWrapper TargetControlWrapper
        {
            get { return wrapper; }
            set
            {
                wrapper = value;
                Scintilla t = wrapper.Target;
                t.KeyDown += TargetKeyDown;
                t.KeyPress += (s, e) => t.BeginInvoke((Action)UpdateMenu);
                t.MouseDown += (s, e) => Close();
                t.LostFocus += (s, e) => t.BeginInvoke((Action)(() => { if (!list.Focused) Close(); }));
                t.UpdateUI += (s, e) => { if ((e.Change & (UpdateChange.HScroll | UpdateChange.VScroll)) != 0) Close(); };
            }
        }

        public void SetAutocompleteItems(IEnumerable<AutocompleteItem> items)
        {
            source = items;
        }

        // The start of the run of SearchPattern characters that ends at the caret.
        private int FragmentStart()
        {
            Scintilla t = wrapper.Target;
            var pattern = new Regex(SearchPattern);
            int start = t.CurrentPosition;
            while (start > 0 && pattern.IsMatch(((char)t.GetCharAt(start - 1)).ToString())) start--;
            return start;
        }

        private void UpdateMenu()
        {
            Scintilla t = wrapper.Target;
            int pos = t.CurrentPosition;
            int start = FragmentStart();
            if (t.SelectedText != "" || pos - start < MinFragmentLength)
            {
                Close();
                return;
            }
            string fragment = t.GetTextRange(start, pos - start);
            var results = source.Select(i => new { Item = i, Result = i.Compare(fragment) }).Where(r => r.Result != CompareResult.Hidden).ToList();
            if (results.Count == 0)
            {
                Close();
                return;
            }
            shownItems = results.Select(r => r.Item).ToList();
            list.BeginUpdate();
            list.Items.Clear();
            // Only each item's MenuText, or its Text, is listed; unlike the AutocompleteMenu
            // library, this stub draws no image for ImageIndex and shows no tooltip with
            // ToolTipTitle or ToolTipText for the selected item.
            list.Items.AddRange(shownItems.Select(i => (object)(i.MenuText ?? i.Text)).ToArray());
            list.EndUpdate();
            list.SelectedIndex = Math.Max(0, results.FindIndex(r => r.Result == CompareResult.VisibleAndSelected));

            int width = Math.Min(MaximumSize.Width, shownItems.Max(i => TextRenderer.MeasureText(i.MenuText ?? i.Text, list.Font).Width) + 24);
            int height = Math.Min(MaximumSize.Height, shownItems.Count * list.ItemHeight + 4);
            list.Size = new Size(width, height);
            Form form = t.FindForm();
            Point caret = form.PointToClient(t.box.PointToScreen(t.box.GetPositionFromCharIndex(start)));
            int lineHeight = t.FontOf(Style.Default).Height;
            int y = caret.Y + lineHeight + 2;
            if (y + height > form.ClientSize.Height && caret.Y - height > 0) y = caret.Y - height - 2;
            list.Location = new Point(Math.Max(0, Math.Min(caret.X, form.ClientSize.Width - width)), y);
            if (list.Parent != form) form.Controls.Add(list);
            list.BringToFront();
            list.Visible = true;
        }

        private void Close()
        {
            list.Visible = false;
        }

        private void Choose()
        {
            Scintilla t = wrapper.Target;
            if (list.SelectedIndex < 0) return;
            AutocompleteItem item = shownItems[list.SelectedIndex];
            Close();
            int pos = t.CurrentPosition;
            t.SelectionStart = FragmentStart();
            t.SelectionEnd = pos;
            t.ReplaceSelection(item.Text);
            t.Focus();
        }

        private void TargetKeyDown(object sender, KeyEventArgs e)
        {
            if (!list.Visible) return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    list.SelectedIndex = Math.Max(0, list.SelectedIndex - 1);
                    break;
                case Keys.Down:
                    list.SelectedIndex = Math.Min(list.Items.Count - 1, list.SelectedIndex + 1);
                    break;
                case Keys.Enter:
                case Keys.Tab:
                    Choose();
                    break;
                case Keys.Escape:
                    Close();
                    break;
                default:
                    return;
            }
            e.SuppressKeyPress = true;
        }
    }
}
