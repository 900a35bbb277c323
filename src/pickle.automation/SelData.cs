/*
 * Declares the enums that name the browser targets for Selenium, the kinds of automation, and the
 * strategies for locating page elements.
 */
using System;
using pickle;
using OpenQA.Selenium;
using System.Windows.Forms;
using System.Collections.Concurrent;
using pickleConsole;
using System.Runtime.CompilerServices;
using OpenQA.Selenium.Edge;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Remote;
using Newtonsoft.Json;
using pickle.automation;

namespace pickle.automation
{
    /// <summary>
    /// Marked Serializable so SeleniumTarget values can be stored with serialized data.
    /// </summary>
    [Serializable]
    public enum SeleniumTarget
    {
        chrome,
        custom,
        ie,
        edge,
        firefox,
        edge_chromium
    }
    public enum AutomationType
    {
        Selenium,
        Desktop,
        Undefined
    }
    /// <summary>
    /// One member for each element lookup strategy, such as id, CSS selector or XPath.
    /// </summary>
    public enum elementSearchTarget
    {
        ClassName,
        CssSelector,
        Id,
        LinkText,
        Name,
        PartialLinkText,
        TagName,
        xPath
    }
}
