// Stand-in for Syncfusion.Windows.Forms.Tools.TabControlAdv, TabPageAdv, TabPageAdvClosingEventArgs and
// TabRendererBlendDark (Syncfusion Essential Studio for WinForms): a WinForms TabControl whose pages can be
// hidden and shown again at their place, and whose pages with ShowCloseButton get a close button.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>A tab look; the stand-in draws every tab the same way.</summary>
    public class TabRendererBlendDark
    {
    }

    public class TabPageAdvClosingEventArgs : CancelEventArgs
    {
    }

    public delegate void TabPageAdvClosingEventHandler(object sender, TabPageAdvClosingEventArgs args);

    public class TabControlAdv : TabControl, ISupportInitialize
    {
        private const int CloseSize = 10;

        /// <summary>Every page ever added, in order, so a page shown again goes back to its place.</summary>
        private readonly List<TabPageAdv> pages = new List<TabPageAdv>();

        public TabControlAdv()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            Padding = new Point(6 + CloseSize, 3);
        }

        public Font ActiveTabFont { get; set; }

        /// <summary>
        /// ActiveTabForeColor, InActiveTabForeColor and the three close button colours are only
        /// stored: OnDrawItem paints every tab text and cross in ControlText, while Syncfusion's
        /// TabControlAdv colours tabs and close buttons with them.
        /// </summary>
        public Color ActiveTabForeColor { get; set; }

        public Size BeforeTouchSize { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public Color CloseButtonForeColor { get; set; }

        public Color CloseButtonHoverForeColor { get; set; }

        public Color CloseButtonPressedForeColor { get; set; }

        public bool FocusOnTabClick { get; set; }

        public Color InActiveTabForeColor { get; set; }

        public Color SeparatorColor { get; set; }

        public bool ShowSeparator { get; set; }

        /// <summary>
        /// Stored but never read, so a renderer type such as TabRendererBlendDark changes nothing
        /// here; in Syncfusion's control it picks how tabs are drawn.
        /// </summary>
        public Type TabStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            TabPageAdv page = e.Control as TabPageAdv;
            if (page != null && !pages.Contains(page))
            {
                pages.Add(page);
                page.owner = this;
            }
        }

        internal void HidePage(TabPageAdv page)
        {
            TabPages.Remove(page);
        }

        internal void ShowPage(TabPageAdv page)
        {
            int index = 0;
            foreach (TabPageAdv p in pages)
            {
                if (p == page)
                {
                    break;
                }
                if (TabPages.Contains(p))
                {
                    index++;
                }
            }
            TabPages.Insert(index, page);
        }

        private Rectangle CloseButtonRect(int index)
        {
            Rectangle tab = GetTabRect(index);
            return new Rectangle(tab.Right - CloseSize - 5, tab.Top + (tab.Height - CloseSize) / 2, CloseSize, CloseSize);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabPage page = TabPages[e.Index];
            bool selected = e.Index == SelectedIndex;
            Rectangle tab = GetTabRect(e.Index);
            using (SolidBrush back = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
            {
                e.Graphics.FillRectangle(back, tab);
            }
            Font font = selected && ActiveTabFont != null ? ActiveTabFont : Font;
            TabPageAdv adv = page as TabPageAdv;
            Rectangle text = tab;
            if (adv != null && adv.ShowCloseButton)
            {
                text.Width -= CloseSize + 5;
                Rectangle x = CloseButtonRect(e.Index);
                e.Graphics.DrawLine(SystemPens.ControlText, x.Left, x.Top, x.Right, x.Bottom);
                e.Graphics.DrawLine(SystemPens.ControlText, x.Left, x.Bottom, x.Right, x.Top);
            }
            TextRenderer.DrawText(e.Graphics, page.Text, font, text, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            for (int i = 0; i < TabCount; i++)
            {
                TabPageAdv page = TabPages[i] as TabPageAdv;
                if (page != null && page.ShowCloseButton && CloseButtonRect(i).Contains(e.Location))
                {
                    if (!page.OnClosing())
                    {
                        page.TabVisible = false;
                    }
                    return;
                }
            }
        }
    }

    public class TabPageAdv : TabPage
    {
        internal TabControlAdv owner;
        private bool tabVisible = true;

        /// <summary>
        /// Image and ImageSize are only stored, so tabs show text alone; Syncfusion's TabPageAdv
        /// draws the image on its tab.
        /// </summary>
        public Image Image { get; set; }

        public Size ImageSize { get; set; }

        public bool ShowCloseButton { get; set; }

        public Font TabFont { get; set; }

        public bool ThemesEnabled { get; set; }

        public event TabPageAdvClosingEventHandler Closing;

        /// <summary>Hides the tab, or shows it again at its place among the other pages.</summary>
        public bool TabVisible
        {
            get { return tabVisible; }
            set
            {
                if (value == tabVisible)
                {
                    return;
                }
                tabVisible = value;
                if (owner == null)
                {
                    return;
                }
                if (value)
                {
                    owner.ShowPage(this);
                }
                else
                {
                    owner.HidePage(this);
                }
            }
        }

        /// <summary>Raises Closing and tells whether a handler cancelled it.</summary>
        internal bool OnClosing()
        {
            TabPageAdvClosingEventArgs args = new TabPageAdvClosingEventArgs();
            Closing?.Invoke(this, args);
            return args.Cancel;
        }
    }
}
