/*
 * Sends synthetic user events to one page element through the syn JavaScript library. Every action
 * first calls initSynJS, which checks whether syn exists in the current page and injects the
 * embedded script when it does not. Because that check runs before each action, a page that lost
 * the script after navigating gets it injected again. The action then runs a syn call with the
 * element as arguments[0] and maps the result to an automationStatus.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace pickle.automation
{
    public class synJS
    {
        IWebElement pEle;
        WebDriver pDriver;
        internal synJS(IWebElement ele, WebDriver drv)
        {
            pDriver = drv;
            pEle = ele;
        }

        /// <summary>
        /// Returns true at once when syn is already defined. Otherwise it runs the embedded script
        /// and checks again, so it reports success only if the script actually defined a syn
        /// function; an exception while loading or running the script returns false.
        /// </summary>
        private bool initSynJS()
        {
            if (!isAvailable)
            {
                try
                {
                    string js = driverUtils.getTextResource("pickle.automation.syn.syn.js", false);
                    //embed syn.js into the page
                    pDriver.rawSeleniumDriver.ExecuteScript(js);
                    return isAvailable;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else { return true; }
        }

        /// <summary>
        /// Each read is a round trip to the browser that evaluates typeof in the page.
        /// </summary>
        public bool isAvailable
        {
            get
            { return pDriver.RunJavaScript<bool>("return typeof(syn)=='function'"); }
        }

        /// <summary>
        /// The text goes in as arguments[1] rather than being spliced into the script, so quotes or
        /// backslashes in it need no escaping.
        /// </summary>
        public automationStatus Type(string SynTypeText)
        {
            if (initSynJS())
            {
                // The script returns a boolean, so a null return means it did not run: that is
                // reported as failure.
                if (pDriver.RunJavaScript<object>("return !!syn.type(arguments[0],arguments[1]);", new object[] { pEle, SynTypeText }) != null)
                    return new automationStatus()
                    {
                        success = true,
                        message = "Key(s) pressed."
                    };
                return new automationStatus()
                {
                    success = false,
                    message = "Failed to press keys."
                };
            }
            else return new automationStatus()
            {
                success = false,
                message = "SyncJS could not be intialised."
            };
        }

        public automationStatus Click()
        {
            if (initSynJS())
            {
                if (pDriver.RunJavaScript<object>("return !!syn.click(arguments[0]);", new object[] { pEle }) != null)
                    return new automationStatus()
                    {
                        success = true,
                        message = "Syn Clicked element."
                    };
                return new automationStatus()
                {
                    success = false,
                    message = "Syn failed to click element."
                };
            }
            else return new automationStatus()
            {
                success = false,
                message = "SyncJS could not be intialised."
            };

        }

        public automationStatus DblClick()
        {
            if (initSynJS())
            {
                if (pDriver.RunJavaScript<object>("return !!syn.dblclick(arguments[0]);", new object[] { pEle }) != null)
                    return new automationStatus()
                    {
                        success = true,
                        message = "Syn DblClicked element."
                    };
                return new automationStatus()
                {
                    success = false,
                    message = "Syn failed to DblClick element."
                };
            }
            else return new automationStatus()
            {
                success = false,
                message = "SyncJS could not be intialised."
            };

        }


        /// <summary>
        /// Drags from the centre of this element to the centre of weTarget, computed as Location
        /// plus half the size rounded down. For example, X 100 with width 51 gives 100 + 25 = 125.
        /// Selenium's Location is measured from the page's top-left corner, which matches the
        /// pageX/pageY the drag script expects.
        /// </summary>
        public automationStatus DragDropTo(WebElement weTarget)
        {

            int startX = pEle.Location.X + (int)Math.Floor((decimal)pEle.Size.Width / 2);
            int startY = pEle.Location.Y + (int)Math.Floor((decimal)pEle.Size.Height / 2);
            int dropX = weTarget.rawSeleniumElement.Location.X + (int)Math.Floor((decimal)weTarget.rawSeleniumElement.Size.Width / 2);
            int dropY = weTarget.rawSeleniumElement.Location.Y + (int)Math.Floor((decimal)weTarget.rawSeleniumElement.Size.Height / 2);
            return DragDropLocations(startX, startY, dropX, dropY);
        }

        /// <summary>
        /// The coordinates are written into the script text as integers, and pEle is passed as
        /// arguments[0], the element syn drags.
        /// </summary>
        public automationStatus DragDropLocations(int startX, int startY, int dropX, int dropY)
        {
           
            // The script is built before initialisation so the failure message can include the
            // exact command for diagnosis.
            string com = "return !!syn.drag(arguments[0],{from:{pageX:" + startX.ToString() + " , pageY:" + startY.ToString() + "},to:{pageX:" + dropX.ToString() + " , pageY:" + dropY.ToString() + "}});";
            if (initSynJS())
            {
                if (pDriver.RunJavaScript<object>(com, new object[] { pEle }) != null)
                {
                    return new automationStatus()
                    {
                        success = true,
                        message = "Syn DblClicked element."
                    };
                }
                return new automationStatus()
                {
                    success = false,
                    message = "Syn failed to DblClick element. Command: "+ com
                };
            }
            else return new automationStatus()
            {
                success = false,
                message = "SyncJS could not be intialised."
            };

        }

    }
}
