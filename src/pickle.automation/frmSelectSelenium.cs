/*
 * Modal picker that lists the Selenium drivers found in DriverPath. The caller sets DriverPath and
 * driver before showing it. On load the list is filled and the row matching the incoming driver is
 * selected. Each selection change stores the chosen record in driver, which the caller reads after
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace pickle.automation
{
    internal partial class frmSelectSelenium : Form
    {
        public driverUtils.automDriver driver;
        public string DriverPath = "";
        public frmSelectSelenium()
        {
            InitializeComponent();
        }
        private void FrmSelectSelenium_Load(object sender, EventArgs e)
        {
            System.Collections.Generic.List<driverUtils.automDriver> drvs = driverUtils.GetAvailableDrivers(DriverPath);
            
            int idx = 0;

            // Each icon is appended just before its row, so Count - 1 is that row's image index.
            foreach (driverUtils.automDriver drv in drvs)
            {
                if (drv.AutomationType == AutomationType.Selenium)
                {
                    imlIcons.Images.Add(drv.Icon);
                    var item = new ListViewItem(drv.name, imlIcons.Images.Count - 1);
                    item.SubItems.Add(drv.Version);
                    item.Tag = drv;
                    lstBrowsers.Items.Add(item);
                    // Built-in drivers match on DriverType and custom ones on the incoming config
                    // name. The last matching row wins, and row 0 is selected when nothing
                    // matches.
                    if (drv.DriverType != SeleniumTarget.custom)
                    {
                        if (drv.DriverType == this.driver.DriverType) idx = lstBrowsers.Items.Count - 1;
                    }
                    else
                    {
                        if (drv.name == ((this.driver.config==null)?null : this.driver.config.name)) idx = lstBrowsers.Items.Count - 1;
                    }
                }
            }

            // The placeholder row has no Tag, so the selection handler keeps the Select button
            // disabled.
            if (lstBrowsers.Items.Count == 0)
            {
                lstBrowsers.Items.Add(new ListViewItem("No drivers found."));
                cmdOK.Enabled = false;
            }
            else lstBrowsers.Items[idx].Selected = true;
        }
        /// <summary>
        /// Enables Select only for a single row that carries a driver record, which keeps the "No
        /// drivers found." row from being chosen.
        /// </summary>
        private void LstBrowsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstBrowsers.SelectedItems.Count == 1 && lstBrowsers.SelectedItems[0].Tag != null)
            {
                driver = (driverUtils.automDriver)lstBrowsers.SelectedItems[0].Tag;
                cmdOK.Enabled = true;
            }
            else
            {
                cmdOK.Enabled = false;
            }
        }
    }
}
