// Stand-in for Syncfusion.Windows.Forms.Tools.TabbedMDIManager and TabbedMDITabControlEventArgs (Syncfusion
// Essential Studio for WinForms): a WinForms TabControl strip above the MDI area with a tab for each MDI child,
// which it keeps maximised.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TabbedMDITabControlEventArgs : EventArgs
    {
    }

    public delegate void TabbedMDITabControlEventHandler(object sender, TabbedMDITabControlEventArgs args);

    public class TabbedMDIManager : Component
    {
        private Form container;
        private TabControl tabs;
        private bool syncing;

        public TabbedMDIManager()
        {
        }

        public TabbedMDIManager(IContainer components)
        {
            components.Add(this);
        }

        /// <summary>Raised when a closed child's tab is taken away.</summary>
        public event TabbedMDITabControlEventHandler TabControlRemoved;

        public Form[] MdiChildren
        {
            get { return container.MdiChildren; }
        }

        /// <summary>Shows the children of the MDI container as tabs.</summary>
        public void AttachToMdiContainer(Form form)
        {
            container = form;
            form.IsMdiContainer = true;
            tabs = new TabControl();
            tabs.Dock = DockStyle.Top;
            tabs.Height = 22;
            tabs.TabStop = false;
            tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
            form.Controls.Add(tabs);
            // Docking runs from the back of the z-order, and the MDI area takes what is left: at the front,
            // the strip takes the top of the space the other docked bars leave to the MDI area.
            form.Controls.SetChildIndex(tabs, 0);
            form.MdiChildActivate += Form_MdiChildActivate;
        }

        private TabPage TabOf(Form child)
        {
            foreach (TabPage page in tabs.TabPages)
            {
                if (page.Tag == child)
                {
                    return page;
                }
            }
            return null;
        }

        private void Form_MdiChildActivate(object sender, EventArgs e)
        {
            Form child = container.ActiveMdiChild;
            if (child == null || syncing)
            {
                return;
            }
            TabPage page = TabOf(child);
            if (page == null)
            {
                page = new TabPage(child.Text);
                page.Tag = child;
                child.TextChanged += Child_TextChanged;
                child.FormClosed += Child_FormClosed;
                tabs.TabPages.Add(page);
            }
            syncing = true;
            child.WindowState = FormWindowState.Maximized;
            tabs.SelectedTab = page;
            syncing = false;
        }

        private void Child_TextChanged(object sender, EventArgs e)
        {
            TabPage page = TabOf((Form)sender);
            if (page != null)
            {
                page.Text = ((Form)sender).Text;
            }
        }

        private void Child_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form child = (Form)sender;
            child.TextChanged -= Child_TextChanged;
            child.FormClosed -= Child_FormClosed;
            TabPage page = TabOf(child);
            if (page == null)
            {
                return;
            }
            syncing = true;
            tabs.TabPages.Remove(page);
            syncing = false;
            TabControlRemoved?.Invoke(this, new TabbedMDITabControlEventArgs());
        }

        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (syncing || tabs.SelectedTab == null)
            {
                return;
            }
            Form child = (Form)tabs.SelectedTab.Tag;
            syncing = true;
            child.Activate();
            child.WindowState = FormWindowState.Maximized;
            syncing = false;
        }
    }
}
