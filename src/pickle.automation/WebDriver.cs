/*
 * Wraps one Selenium RemoteWebDriver session and turns each browser action or check into an
 * automationStatus result, so exceptions do not reach the caller. init picks and starts a driver
 * from the SeleniumTarget and records any failure in pInitDriverFailed. Most public operations
 * check isInit and isClosed before they run. Navigation drains the performance log, forgets the
 * remembered element and runs DefaultScript through PageChanged; when forced loading is on, later
 * script and lookup calls reinstall that script whenever the page has lost its loader flag.
 * Element lookups try a "[by...]" prefix or a chain of strategies, and Quit plus
 * KillSeleniumDrivers end the session and its driver server processes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.IE;
using OpenQA.Selenium.Firefox;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Microsoft.Edge.SeleniumTools;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium.Remote;

namespace pickle.automation
{
    public class WebDriver
    {
        /// <summary>
        /// Browser kind chosen at construction; both browser and target return it.
        /// </summary>
        private SeleniumTarget pTarget;
        /// <summary>
        /// Folder holding the driver server executable; init fails early if the folder does not
        /// exist.
        /// </summary>
        private string pDriverPath;
        /// <summary>
        /// Underlying Selenium session. It stays null when construction fails, so the members that
        /// use it rely on the isInit check or on their own catch blocks.
        /// </summary>
        private RemoteWebDriver pdriver;

        /// <summary>
        /// Set by every failing branch of init. isInit reports its negation, and Quit skips the
        /// driver call when it is set.
        /// </summary>
        private bool pInitDriverFailed;
        /// <summary>
        /// Set by a successful Quit or by BrowserClose. After that, navigation, source and element
        /// checks refuse to run.
        /// </summary>
        private bool pDriverClosed;

        /// <summary>
        /// Element kept for reuse. isLastElement compares its FoundByMatching with a lookup string,
        /// and each navigation clears it so an element from an old page is never returned for a
        /// string.
        /// </summary>
        internal WebElement lastelement;
        /// <summary>
        /// Backs forceLoadScript. When false, checkIfDefaultScriptLoaded returns at once and no
        /// script call probes the loader flag.
        /// </summary>
        internal bool pForceScriptLoad;

        internal bool maximiseBrowsers;

        /// <summary>
        /// Script that PageChanged runs after each navigation; when it is null or empty, only the
        /// loader flag is set.
        /// </summary>
        public string  DefaultScript;
        /// <summary>
        /// Re-entrancy guard. Probing the flag goes through RunJavaScript, which calls
        /// checkIfDefaultScriptLoaded again; without this flag the two would recurse.
        /// </summary>
        private bool isChecking;
        /// <summary>
        /// Performance log read once by getPerfLogEntry and kept until ResetLogs clears it.
        /// </summary>
        ReadOnlyCollection<LogEntry> perfLogs = null;
        /// <summary>
        /// The params object of the first matching performance event. Once it is non-null,
        /// getPerfLogEntry skips its search, whatever method name it is asked for.
        /// </summary>
        dynamic responseParams = null;

        /// <summary>
        /// Public view of pForceScriptLoad, which gates the loader-flag probe before scripts and
        /// element lookups.
        /// </summary>
        public bool forceLoadScript
        {
            get{
                return pForceScriptLoad;
            }
            set{
                pForceScriptLoad = value;
            }
        }

        /// <summary>
        /// Read-only here; the rest of the assembly sets it through the internal field.
        /// </summary>
        public WebElement LastElement
        {
            get { return lastelement; }
        }


        public SeleniumTarget browser
        {
            get { return pTarget; }
        }

    
        /// <summary>
        /// Gives the assembly access to the session. The tab, alert and cookie members below go
        /// through it and catch everything it throws.
        /// </summary>
        internal RemoteWebDriver rawSeleniumDriver
        {
            get { return pdriver; }
        }


        /// <summary>
        /// Any exception, including one from a null session or from a driver without location
        /// support, reads as false.
        /// </summary>
        public bool hasGeoLocation
        {
            get
            {
                try
                {
                    return pdriver.HasLocationContext;
                }
                catch(Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Null when there is no location context or reading it throws, so callers need only a null
        /// check.
        /// </summary>
        public OpenQA.Selenium.Html5.ILocationContext GeoLocation
        {
            get{
                if (hasGeoLocation)
                {
                    try
                    {
                       return pdriver.LocationContext;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }else{
                    return null;
                } 
            }
        }

        /// <summary>
        /// Null instead of an exception when the session is missing or the driver call fails.
        /// </summary>
        public string URL
        {
            get {
                try
                {
                    return pdriver.Url;
                }
                catch(Exception)
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Also null when the current URL cannot be parsed as an absolute Uri.
        /// </summary>
        public Uri URI
        {
            get {
                try
                {
                    return new Uri(pdriver.Url);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Shorthand that uses a two-second implicit wait and page-load timeout.
        /// </summary>
        public WebDriver(driverUtils.automDriver driver, string DriverFolder,string StartURL,bool ByPassCrossIFrameSecurity,bool Maximise)
        {
            init(driver, DriverFolder, StartURL, 2, ByPassCrossIFrameSecurity, Maximise);
        }

        /// <summary>
        /// WaitTimout is in whole seconds and is applied to both the implicit wait and the
        /// page-load timeout.
        /// </summary>
        public WebDriver(driverUtils.automDriver driver, string DriverFolder, string StartURL, int WaitTimout, bool ByPassCrossIFrameSecurity, bool Maximise)
        {
            init(driver, DriverFolder, StartURL, WaitTimout, ByPassCrossIFrameSecurity, Maximise);
        }

        /// <summary>
        /// Starts the browser named by driver.DriverType. Failures never throw out of here: they
        /// set pInitDriverFailed and return with pdriver left null. pTarget holds a single value,
        /// so at most one of the browser branches below runs.
        /// </summary>
        private void init(driverUtils.automDriver driver, string DriverFolder, string StartURL, int WaitTimout, bool ByPassCrossIFrameSecurity, bool Maximise)
        {
            // A null driver returns before any field is set.
            if (driver == null) { return; }

            pTarget = driver.DriverType;
            pDriverPath = DriverFolder;
            maximiseBrowsers = Maximise;


            // Checked before any driver is built, so a wrong folder fails here and not inside a
            // driver constructor.
            if(!Directory.Exists(pDriverPath))
            {
                pInitDriverFailed = true;
                return;
            }

            // target reads pTarget, so pTarget must be assigned before these branches.
            if (target == SeleniumTarget.chrome)
            {
                try
                {
                    var options = new ChromeOptions();

                    // Chrome writes tracing and network events to the "performance" log;
                    // getStatusCode later reads Network.responseReceived from it.
                    var perfLogPrefs = new ChromePerformanceLoggingPreferences();
                    string cats = "toplevel,disabled-by-default-devtools.timeline.frame,blink.console,disabled-by-default-devtools.timeline,benchmark";
                    // The categories are passed as one comma-separated string element, not as an
                    // array of separate names.
                    perfLogPrefs.AddTracingCategories(new string[] { cats });
                    options.PerformanceLoggingPreferences = perfLogPrefs;
                    options.SetLoggingPreference("performance", OpenQA.Selenium.LogLevel.All);

                    //unfotunately because of newtonsoft library conflicts on Loading from dlls it requires us to access a private field... see, https://github.com/PowerShell/PowerShell/issues/3168
                    var loggingPreferencesField = typeof(CapabilityType).GetField("LoggingPreferences", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                    // This writes a static field of Selenium's CapabilityType. It changes the
                    // capability name for every driver created afterwards in the process, not only
                    // this one.
                    loggingPreferencesField.SetValue(null, "goog:loggingPrefs");

                    if (ByPassCrossIFrameSecurity)
                    {
                        // Lets scripts reach into frames from other origins. The same switch is
                        // applied for Chromium Edge below.
                        options.AddArgument("--disable-web-security");
                    }
                    pdriver = new ChromeDriver(pDriverPath, options);
                    // Selenium 3 maps no log command for W3C sessions; chromedriver serves the performance log here.
                    ((OpenQA.Selenium.Remote.ICommandExecutor)typeof(RemoteWebDriver).GetProperty("CommandExecutor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(pdriver)).CommandInfoRepository.TryAddCommand(DriverCommand.GetLog, new CommandInfo(CommandInfo.PostCommand, "/session/{sessionId}/se/log"));
                }
                catch (Exception)
                {
                    pInitDriverFailed = true;
                    return;
                }
            }

            if (target == SeleniumTarget.ie)
            {
                try
                {
                    // IE gets no options and no performance log, and getStatusCode refuses it.
                    pdriver = new InternetExplorerDriver(pDriverPath);
                }
                catch (Exception)
                {
                    pInitDriverFailed = true;
                    return;
                }
            }

            if (target == SeleniumTarget.firefox)
            {
                try
                {
                    var options = new FirefoxOptions();

                    options.SetLoggingPreference("performance", OpenQA.Selenium.LogLevel.All);

                    // The 20-second value is the timeout for each command sent to geckodriver. It
                    // is separate from the waits set at the end of init.
                    pdriver = new FirefoxDriver(pDriverPath, options, TimeSpan.FromSeconds(20));
                }
                catch (Exception)
                {
                    pInitDriverFailed = true;
                    return;
                }
            }

            if (target == SeleniumTarget.edge)
            {
                try
                {
                    // Fully qualified to pick Selenium's own legacy Edge driver. The unqualified
                    // EdgeDriver below resolves to Microsoft.Edge.SeleniumTools.
                    pdriver = new OpenQA.Selenium.Edge.EdgeDriver(pDriverPath);
                }
                catch (Exception)
                {
                    pInitDriverFailed = true;
                    return;
                }
            }

            if (target == SeleniumTarget.edge_chromium)
            {
                try
                {
                    var options = new EdgeOptions();
                    // Makes the Microsoft.Edge.SeleniumTools driver start Chromium-based Edge.
                    options.UseChromium = true;

                    if (ByPassCrossIFrameSecurity)
                    {
                        options.AddArgument("--disable-web-security");
                    }
                    pdriver = new EdgeDriver(pDriverPath, options);
                }
                catch (Exception)
                {
                    pInitDriverFailed = true;
                    return;
                }
            }

            // No branch above starts a custom driver, which leaves pdriver unset.
            if (pdriver == null)
            {
                pInitDriverFailed = true;
                return;
            }

            // The implicit wait applies to every single-element lookup, so a miss in HasElement's
            // fallback chain can cost up to WaitTimout seconds per strategy. With the default of 2
            // and six strategies, that is about 12 seconds.
            pdriver.Manage().Timeouts().ImplicitWait = new TimeSpan(0, 0, WaitTimout);
            pdriver.Manage().Timeouts().PageLoad = new TimeSpan(0, 0, WaitTimout);

            // The start page is loaded by assigning Url, not through NavigateTo, so the logs are
            // not reset and DefaultScript is not run for it.
            if (StartURL != null && StartURL != "")
            {
                pdriver.Url = StartURL;
            }

            if (maximiseBrowsers)
            {
                pdriver.Manage().Window.Maximize();
            }
        }

        private class PerformanceLoggingPreferences
        {
            public PerformanceLoggingPreferences() { }
        }

        /// <summary>
        /// Ends the session once. KillSeleniumDrivers runs on every path, including repeat calls
        /// and failed starts, so leftover driver servers are ended even with no session to quit.
        /// After BrowserClose, pDriverClosed is already set and only the kill step runs.
        /// </summary>
        public automationStatus Quit()
        {
            automationStatus nStatus;

            if (!pDriverClosed && !pInitDriverFailed)
            {
                try
                {
                    pdriver.Quit();
                    // The instance is marked closed only after Quit returns, so a Quit that throws
                    // leaves the flag clear and a later call tries again.
                    pDriverClosed = true;
                    KillSeleniumDrivers();
                    nStatus = new automationStatus() { success = true, message = "Quit." };
                }
                catch (Exception e)
                {
                    KillSeleniumDrivers();
                    nStatus = new automationStatus() { message = "Quit failed." + e.Message };
                }

            }
            else
            {
                 KillSeleniumDrivers();
                 return new automationStatus() {success=true, message = "Already Quit." };
            }

            return nStatus;
        }

        /// <summary>
        /// Kills every process on the machine with these four names, not only the server started by
        /// this instance, so one call also ends sessions of other WebDriver objects. A process that
        /// exits or resists between listing and Kill is skipped silently.
        /// </summary>
        public static void KillSeleniumDrivers()
        {
            foreach (var process in System.Diagnostics.Process.GetProcessesByName("chromedriver"))
            {
                try
                {
                    process.Kill();
                }
                catch (Exception)
                {
                }
            }

            foreach (var process in System.Diagnostics.Process.GetProcessesByName("geckodriver"))
            {
                try
                {
                    process.Kill();
                }
                catch (Exception)
                {
                }
            }

            foreach (var process in System.Diagnostics.Process.GetProcessesByName("iedriverserver"))
            {
                try
                {
                    process.Kill();
                }
                catch (Exception)
                {
                }
            }

            foreach (var process in System.Diagnostics.Process.GetProcessesByName("MicrosoftWebDriver"))
            {
                try
                {
                    process.Kill();
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Blocks the calling thread; WaitForSecs 3 sleeps 3000 ms. A negative value gives a
        /// negative sleep time, which Thread.Sleep rejects with an exception that is not caught
        /// here.
        /// </summary>
        public automationStatus Wait(int WaitForSecs)
        {

            Thread.Sleep(WaitForSecs * 1000);
            return new automationStatus() { success = true, message = "Waited for " + WaitForSecs.ToString() + " seconds." };
        }



        /// <summary>
        /// Null when the session is missing or the capture fails.
        /// </summary>
        public Screenshot TakeScreenShot()
        {
            try
            {
                return pdriver.GetScreenshot();
            }
            catch(Exception et)
            {
                    return null;
            }
        }

        /// <summary>
        /// Script errors are swallowed, and nothing tells the caller whether the script ran.
        /// </summary>
        public void RunJavaScript(string script)
        {
            // May run DefaultScript first, when forced loading is on and the page has lost the
            // loader flag.
            checkIfDefaultScriptLoaded();
            try
            {
               pdriver.ExecuteScript(script);
            }
            catch (Exception)
            {
                return;
            }
            return ;
        }

        /// <summary>
        /// Convert.ChangeType runs after the try block, so a conversion failure throws to the
        /// caller. A script error gives default(T), which for the bool probe in
        /// checkIfDefaultScriptLoaded means false.
        /// </summary>
        public T RunJavaScript<T>(string script)
        {
            checkIfDefaultScriptLoaded();
            object resp;
            try
            {
                resp = pdriver.ExecuteScript(script);
            }
            catch (Exception)
            {
                return default(T);
            }
            return (T)Convert.ChangeType(resp, typeof(T));
        }

        /// <summary>
        /// Unlike the overload above, conversion happens inside the try, so any failure yields
        /// default(T). Selenium returns JavaScript numbers as long, so with T int a result of 5L
        /// goes through ChangeType and comes back as 5.
        /// </summary>
        public T RunJavaScript<T>(string script, params object[] args)
        {
            checkIfDefaultScriptLoaded();
            try
            {
                object resp = pdriver.ExecuteScript(script, args);
                // A null script result gives default(T): null for reference types, 0 or false for
                // value types.
                if (resp == null)
                {
                    return default(T);
                }
                else
                {
                    if (typeof(T) == resp.GetType())
                    {
                        return (T)resp;
                    }

                    // T object returns the raw driver value, such as a collection or an element,
                    // without conversion.
                    if (typeof(T) == typeof(object))
                    {
                        return (T)resp;
                    }
                    return (T)Convert.ChangeType(resp, typeof(T));
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }


        /// <summary>
        /// Closes only the current window but marks the whole instance closed, so navigation and
        /// element checks then refuse to run even if other tabs remain open.
        /// </summary>
        public automationStatus  BrowserClose()
        {
            try
            {
                pdriver.Close();
                pDriverClosed = true;
                return new automationStatus(){success = true,  message = "Closed."};
            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Close falied." + e.Message };
            }
        }

        /// <summary>
        /// When forced loading is on, asks the page for $pickle_loader_executed. Any answer but
        /// true triggers PageChanged to reinstall the script; this includes the default false that
        /// comes back when the variable is undefined on a fresh page.
        /// </summary>
        internal void checkIfDefaultScriptLoaded()
        {
            if (!pForceScriptLoad) { return; }

            if (isChecking) { return; }
            isChecking = true;
            if (!RunJavaScript<bool>("return $pickle_loader_executed;")) //Only run once
            {
                PageChanged();
            }
            isChecking = false;
        }

        /// <summary>
        /// Runs DefaultScript, then sets the page-global flag that checkIfDefaultScriptLoaded
        /// tests, so the flag is never set before the script has run. Each RunJavaScript call here
        /// also passes through checkIfDefaultScriptLoaded.
        /// </summary>
        internal void PageChanged()
        {
            if (DefaultScript != null && DefaultScript != "")
            {
                RunJavaScript(DefaultScript);
            }
                
            RunJavaScript("$pickle_loader_executed=true;");
        }

        /// <summary>
        /// Order: drain the logs, check state, forget the remembered element, navigate, then run
        /// DefaultScript. On a navigation error it returns before PageChanged, so the script is not
        /// run.
        /// </summary>
        public automationStatus NavigateTo(string URL)
        {
            // Runs before the isInit check; with no session, the log call fails inside ResetLogs'
            // own catch.
            ResetLogs();

            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            // Cleared before navigating so that a lookup afterwards cannot be answered with an
            // element from the previous page.
            lastelement = null;
            
            try
            {
                pdriver.Navigate().GoToUrl(URL);
            }catch(Exception ne) { return new automationStatus() { message = "Navigation Failed." +ne.Message}; }
            
            PageChanged();
            return new automationStatus() { success = true, message = "Navigated." };
        }

        /// <summary>
        /// Same sequence as NavigateTo, using the browser history's Back instead of a URL.
        /// </summary>
        public automationStatus NavigateBack()
        {
            ResetLogs();
            
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            lastelement = null;

            
            try
            {
              pdriver.Navigate().Back();
            }catch(Exception ne) { return new automationStatus() { message = "Navigation Back Failed." + ne.Message}; }
            

            PageChanged();

            return new automationStatus() { success = true, message = "Navigated Back." };
        }

        /// <summary>
        /// Same sequence as NavigateTo, moving forward in the browser history.
        /// </summary>
        public automationStatus NavigateForward()
        {
            ResetLogs();

            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            lastelement = null;

            
            try
            {
              pdriver.Navigate().Forward();
            }catch(Exception ne) { return new automationStatus() { message = "Navigation Forward Failed." + ne.Message}; }
            

            PageChanged();

            return new automationStatus() { success = true, message = "Navigated Forward."};
        }

        /// <summary>
        /// Same sequence as NavigateTo, reloading the current page; because the log was drained, a
        /// status check then reads the reload's responses.
        /// </summary>
        public automationStatus Reload()
        {
            ResetLogs();

            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            lastelement = null;

            
            try
            {
              pdriver.Navigate().Refresh();
            }catch(Exception ne) { return new automationStatus() { message = "Reload Failed." + ne.Message}; }
            

            PageChanged();

            return new automationStatus() { success = true, message = "Page Reloaded." };
        }

        /// <summary>
        /// Clears both the raw log and the parsed response, and drains the browser's performance
        /// log of the events it still holds, so that a status check after navigation reads the new
        /// page's events, not the previous one's.
        /// </summary>
        private void ResetLogs()
        {
            perfLogs = null;
            responseParams = null;
            // The result is thrown away, because reading the log is what empties the driver's
            // buffered entries. The bare catch covers drivers without a performance log and a null
            // session.
            try
            {
                pdriver.Manage().Logs.GetLog("performance");
            }
            catch
            {
            }
        }


        /// <summary>
        /// Maps the sentinels from getStatusCode to messages: -2 unsupported browser, -3 no
        /// response event found, -1 status unreadable. Otherwise, for example, code 200 against a
        /// logged 404 fails with "Found '404'".
        /// </summary>
        public automationStatus StatusCodeIs(int code)
        {
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }


            int status = getStatusCode();

            if(status == -2)
            {
                return new automationStatus() { message = "Only supported in chrome and firefox."};
            }
            else if (status == -1)
            {
                return new automationStatus() { message = "Unexpected error." };
            }
            else if (status == -3)
            {
                return new automationStatus() { message = "Could not extract from Logs." };
            }
            else
            {
                if (code == status)
                {
                    return new automationStatus() { success = true, message = "Status is '" + status.ToString() + "'." };
                }
                else
                {
                    return new automationStatus() { success = false, message = "Status Code did not match.  Found '" + status.ToString() + "'." };
                }
            }
        }

        /// <summary>
        /// Same sentinel handling as StatusCodeIs with the comparison inverted, so code 200 against
        /// a logged 404 succeeds.
        /// </summary>
        public automationStatus StatusCodeIsNot(int code)
        {
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            int status = getStatusCode();

            if (status == -2)
            {
                return new automationStatus() { message = "Only supported in chrome and firefox." };
            }
            else if (status == -1)
            {
                return new automationStatus() { message = "Unexpected error." };
            }
            else if (status == -3)
            {
                return new automationStatus() { message = "Could not extract from Logs." };
            }
            else
            {
                if (code != status)
                {
                    return new automationStatus() { success = true, message = "Status is '" + status.ToString() + "'." };
                }
                else
                {
                    return new automationStatus() { success = false, message = "Status matched.  Found '" + status.ToString() + "'." };
                }
            }
        }


        /// <summary>
        /// Returns the HTTP status from the first Network.responseReceived event logged since the
        /// last ResetLogs, or a negative sentinel. Chromium Edge is not excluded here, so it
        /// reaches the log lookup just as chrome and firefox do.
        /// </summary>
        private int getStatusCode()
        {
            if(browser == SeleniumTarget.edge || browser == SeleniumTarget.ie || browser == SeleniumTarget.custom)
            {
                return -2;
            }

            //Network.responseReceived
            bool found = getPerfLogEntry("Network.responseReceived");
            if (!found) { return  -3; }

            try
            { 
                // responseParams is a Json.NET object accessed dynamically. A missing response or
                // status, or a value that will not convert to int, ends in the catch as -1.
                return (int)responseParams.response.status;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }


        /// <summary>
        /// Fetches the performance log once, then scans the entries in order and stores the params
        /// of the first whose message.method equals method. The stored result answers every later
        /// call until ResetLogs clears it.
        /// </summary>
        private bool getPerfLogEntry(string method)
        {
            if (responseParams != null) { return true; } //already opulated

            try
            {
                if (perfLogs == null)
                {
                    // Read once per page. Later calls rescan this snapshot instead of asking the
                    // driver, which would return only the entries logged since the last read.
                    perfLogs = pdriver.Manage().Logs.GetLog("performance");
                }
            }
            catch
            {
                return false;
            }

            // An empty log returns false, which getStatusCode reports as -3.
            if (perfLogs.Count < 1)
            {
                return false;
            }

            foreach (var eValue in perfLogs)
            {
                // Each entry's Message is a JSON string, and Chrome nests the event under
                // "message" with "method" and "params" keys.
                dynamic logParsed = JsonConvert.DeserializeObject(eValue.Message);
                if (logParsed.message.method.Value == method)
                {
                    // Indexed by string because params is a C# keyword and cannot be written as a
                    // dynamic member name.
                    responseParams = logParsed.message["params"];
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// The page source comes back in data, with success set to true.
        /// </summary>
        public automationStatus GetSource()
        {
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                return new automationStatus() { success = true, message = "Source Fetched.", data = pdriver.PageSource };
            }
            catch (Exception e)
            {
                return new automationStatus() {  message = "Pagesource could not be fetched." + e.Message  };
            }
        }

        /// <summary>
        /// Case-insensitive matching lowers both strings with the current culture before Contains.
        /// Each PageSource read is a separate call to the browser.
        /// </summary>
        public automationStatus SourceContains(string match, bool caseSensitive)
        {
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                var found = caseSensitive ? pdriver.PageSource.Contains(match) : pdriver.PageSource.ToLower().Contains(match.ToLower());


                if (pdriver.PageSource.Contains("pdriver.PageSource"))
                {
                    return new automationStatus() { success = false, message = "Could not get source." + pdriver.PageSource };
                }

                return new automationStatus() { success = found, message = found ? "Source contains '" + match + "'." : "Source does not contain '" + match + "'." };
            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Pagesource could not be fetched." + e.Message };
            }
        }

        /// <summary>
        /// A null or whitespace-only source counts as empty. In both outcomes the source comes back
        /// in data.
        /// </summary>
        public automationStatus HasSource()
        {
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                if (pdriver.PageSource == null || pdriver.PageSource.Trim() == "")
                {
                    return new automationStatus() { success = false, message = "Source Empty.", data = pdriver.PageSource };
                }
                else
                {
                    return new automationStatus() { success = true, message = "Source Exists.", data = pdriver.PageSource };
                }
            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Pagesource could not be fetched." + e.Message };
            }
        }

        /// <summary>
        /// The last element is reused only when the lookup string matches exactly what it was found
        /// by, including any target and "-Index[n]" suffix added by the indexed GetElement.
        /// </summary>
        internal bool isLastElement(string match)
        {
            if (lastelement == null) { return false; }
            if (lastelement.FoundByMatching == match) { return true; }

            return false;
        }

        /// <summary>
        /// Case-insensitive prefix test for the nine lookup statements. Any other text, including
        /// an unknown bracketed prefix, counts as a plain match.
        /// </summary>
        private  bool pMatchHasStatement(string match)
        {
            return match.ToLower().StartsWith("[byclass]") || match.ToLower().StartsWith("[bycss]") || match.ToLower().StartsWith("[byid]") || match.ToLower().StartsWith("[bylinktext]") || match.ToLower().StartsWith("[bypartlinktext]") ||
                   match.ToLower().StartsWith("[byname]") || match.ToLower().StartsWith("[bytag]") || match.ToLower().StartsWith("[byxpath]") ||  match.ToLower().StartsWith("[last]");
        }

        /// <summary>
        /// Strips the recognised prefix by its length and searches with the matching strategy,
        /// keeping the rest as written, so "[ById]Login" looks up the Id "Login". "[last]" ignores
        /// any text after it and returns the remembered element's raw Selenium element, or null.
        /// </summary>
        private IWebElement pGetElementByStatement(string match)
        {
            if (!pMatchHasStatement(match)) { return null; }

            //last
            if( match.ToLower().StartsWith("[last]") )
            {
                if(lastelement != null)
                {
                    return lastelement.rawSeleniumElement;
                }
                return null;
            }

            //byclass
            if (match.ToLower().StartsWith("[byclass]"))
            {
                return pGetElement(match.Substring("[byclass]".Length), elementSearchTarget.ClassName);
            }

            //bycss
            if (match.ToLower().StartsWith("[bycss]"))
            {
                return pGetElement(match.Substring("[bycss]".Length), elementSearchTarget.CssSelector);
            }

            //byid
            if (match.ToLower().StartsWith("[byid]"))
            {
                return pGetElement(match.Substring("[byid]".Length), elementSearchTarget.Id);
            }

            //bylinktext
            if (match.ToLower().StartsWith("[bylinktext]"))
            {
                return pGetElement(match.Substring("[bylinktext]".Length), elementSearchTarget.LinkText);
            }

            //bypartlinktext
            if (match.ToLower().StartsWith("[bypartlinktext]"))
            {
                return pGetElement(match.Substring("[bypartlinktext]".Length), elementSearchTarget.PartialLinkText);
            }

            //byname
            if (match.ToLower().StartsWith("[byname]"))
            {
                return pGetElement(match.Substring("[byname]".Length), elementSearchTarget.Name);
            }

            //bytag
            if (match.ToLower().StartsWith("[bytag]"))
            {
                return pGetElement(match.Substring("[bytag]".Length), elementSearchTarget.TagName);
            }

            //byxpath
            if (match.ToLower().StartsWith("[byxpath]"))
            {
                return pGetElement(match.Substring("[byxpath]".Length), elementSearchTarget.xPath);
            }

            return null;
        }

        /// <summary>
        /// Only the branch for the given target assigns a result. A missing element, which
        /// FindElement reports by throwing after the implicit wait, comes back as null, and so does
        /// an invalid selector.
        /// </summary>
        private IWebElement pGetElement(string match, elementSearchTarget target)
        {
            checkIfDefaultScriptLoaded();
            IWebElement result = null;
            try
            {
                if (target == elementSearchTarget.ClassName)
                {
                    result = pdriver.FindElementByClassName(match);
                }
                if (target == elementSearchTarget.CssSelector)
                {
                    result = pdriver.FindElementByCssSelector(match);
                }
                if (target == elementSearchTarget.Id)
                {
                    result = pdriver.FindElementById(match);
                }
                if (target == elementSearchTarget.LinkText)
                {
                    result = pdriver.FindElementByLinkText(match);
                }
                if (target == elementSearchTarget.Name)
                {
                    result = pdriver.FindElementByName(match);
                }
                if (target == elementSearchTarget.PartialLinkText)
                {
                    result = pdriver.FindElementByPartialLinkText(match);
                }
                if (target == elementSearchTarget.TagName)
                {
                    result = pdriver.FindElementByTagName(match);
                }
                if (target == elementSearchTarget.xPath)
                {
                    result = pdriver.FindElementByXPath(match);
                }
                return result;

            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// FindElements returns an empty collection instead of throwing when nothing matches, so
        /// callers see a count of 0. Null comes only from an exception.
        /// </summary>
        private ReadOnlyCollection<IWebElement> pGetElements(string match, elementSearchTarget target)
        {
            checkIfDefaultScriptLoaded();
            ReadOnlyCollection<IWebElement> result = null;
            try
            {
                if (target == elementSearchTarget.ClassName)
                {
                    result = pdriver.FindElementsByClassName(match);
                }
                if (target == elementSearchTarget.CssSelector)
                {
                    result = pdriver.FindElementsByCssSelector(match);
                }
                if (target == elementSearchTarget.Id)
                {
                    result = pdriver.FindElementsById(match);
                }
                if (target == elementSearchTarget.LinkText)
                {
                    result = pdriver.FindElementsByLinkText(match);
                }
                if (target == elementSearchTarget.Name)
                {
                    result = pdriver.FindElementsByName(match);
                }
                if (target == elementSearchTarget.PartialLinkText)
                {
                    result = pdriver.FindElementsByPartialLinkText(match);
                }
                if (target == elementSearchTarget.TagName)
                {
                    result = pdriver.FindElementsByTagName(match);
                }
                if (target == elementSearchTarget.xPath)
                {
                    result = pdriver.FindElementsByXPath(match);
                }
                return result;

            }
            catch (Exception e)
            {
                return null;
            }
        }

    
        /// <summary>
        /// Answers from the remembered element when its FoundByMatching equals match, even before
        /// isInit is checked. Otherwise a "[by...]" statement is used on its own, and plain text is
        /// tried as Id, Name, LinkText, PartialLinkText, CssSelector and XPath in that order, the
        /// first hit winning. The message shows the browser target, and the returned WebElement is
        /// given match as the string it was found by.
        /// </summary>
        public automationStatus HasElement(string match)
        {
            if (isLastElement(match))
            {
                return new automationStatus() { success = true, message = "found '" + match + "' - matches last element used  -" + target.ToString(), webElement = lastelement };
            }

            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                IWebElement result = null;
                result = pGetElementByStatement(match);
                // When match carries a statement, a null result is final and the fallback chain is
                // skipped, so a missing "[ById]x" is not retried by name or CSS.
                if (result == null && !pMatchHasStatement(match))
                {
                    result = pGetElement(match, elementSearchTarget.Id);
                    if (result == null)
                    {
                        result = pGetElement(match, elementSearchTarget.Name);
                        if (result == null)
                        {
                            result = pGetElement(match, elementSearchTarget.LinkText);
                            if (result == null)
                            {
                                result = pGetElement(match, elementSearchTarget.PartialLinkText);
                                if (result == null)
                                {
                                    result = pGetElement(match, elementSearchTarget.CssSelector);
                                    if (result == null)
                                    {
                                        result = pGetElement(match, elementSearchTarget.xPath);
                                    }
                                }
                            }
                        }
                    }
                }

                if (result == null) { return new automationStatus() { message = "Could not find '" + match  +"' - " + target.ToString() }; }
                return new automationStatus() { success = true, message = "found '" + match + "' - " + target.ToString(), webElement = new WebElement(result,this,match) };

            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Could not find element." + e.Message};
            }
        }

        /// <summary>
        /// Same lookup and the same result as the string-only HasElement.
        /// </summary>
        public automationStatus GetElement(string match)
        {

            if (isLastElement(match))
            {
                return new automationStatus() { success = true, message = "found '" + match + "' - matches last element used  -" + target.ToString(), webElement = lastelement };
            }


            if (isLastElement(match))
            {
                return new automationStatus() { success = true, message = "found '" + match + "' - matches last element used  -" + target.ToString(), webElement = lastelement };
            }

            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                IWebElement result = null;

                result = pGetElementByStatement(match);
                if (result == null && !pMatchHasStatement(match))
                {
                    result = pGetElement(match, elementSearchTarget.Id);
                    if (result == null && !pMatchHasStatement(match))
                    {
                        result = pGetElement(match, elementSearchTarget.Name);
                        if (result == null)
                        {
                            result = pGetElement(match, elementSearchTarget.LinkText);
                            if (result == null)
                            {
                                result = pGetElement(match, elementSearchTarget.PartialLinkText);
                                if (result == null)
                                {
                                    result = pGetElement(match, elementSearchTarget.CssSelector);
                                    if (result == null)
                                    {
                                        result = pGetElement(match, elementSearchTarget.xPath);
                                    }
                                }
                            }
                        }
                    }
                }

                if (result == null) { return new automationStatus() { message = "Could not find '" + match  + "' - " + target.ToString() }; }
                return new automationStatus() { success = true, message = "found '" + match + "' - " + target.ToString(), webElement = new WebElement(result,this,match) };

            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Could not find element." + e.Message };
            }

        }

        /// <summary>
        /// Uses only the given strategy, with no statement parsing and no reuse of the remembered
        /// element. Here target in the messages is the search strategy, not the browser.
        /// </summary>
        public automationStatus HasElement(string match, elementSearchTarget target)
        {

            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                var result = pGetElement(match, target);
                if (result == null) { return new automationStatus() { message = "Could not find '" + match  + "' - " + target.ToString()}; }

                return new automationStatus() { success = true, message = "found '" + match + "' - " + target.ToString(), webElement = new WebElement(result,this,match) };
            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Could not find element." + e.Message };
            }
        }

        /// <summary>
        /// Passes only on an exact count. Zero matches with count 0 succeeds, since pGetElements
        /// gives an empty collection rather than null.
        /// </summary>
        public automationStatus HasElementCount(string match,int count, elementSearchTarget target)
        {
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                var result = pGetElements(match, target);
                if (result == null) { return new automationStatus() { message = "Failed to find '" + match + "' - " + target.ToString() }; }

                if (result.Count != count)
                {
                    return new automationStatus() { message = "Element count did not match '" + match + "' - " + target.ToString() + " - Expected " + count.ToString() + " but got " + result.Count.ToString() };
                }

                return new automationStatus() { success = true, message = "found '" + match + "' - " + target.ToString() + " - Has " + count.ToString() + " elements"};
            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Could not find element." + e.Message };
            }
        }

        public automationStatus HasElementCountLessThan(string match, int count, elementSearchTarget target)
        {
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                var result = pGetElements(match, target);
                if (result == null) { return new automationStatus() { message = "Failed to find '" + match + "' - " + target.ToString() }; }

                // Fails once Count reaches count, so count 3 accepts 0, 1 or 2 elements.
                if (result.Count > count - 1)
                {
                    return new automationStatus() { message = "Element count did not match '" + match + "' - " + target.ToString() + " - Expected less than " + count.ToString() + " but got " + result.Count.ToString() };
                }

                return new automationStatus() { success = true, message = "found '" + match + "' - " + target.ToString() + " - Has less than " + count.ToString() + " elements" };
            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Could not find element." + e.Message };
            }
        }

        public automationStatus HasElementCountMoreThan(string match, int count, elementSearchTarget target)
        {
            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            try
            {
                var result = pGetElements(match, target);
                if (result == null) { return new automationStatus() { message = "Failed to find '" + match + "' - " + target.ToString() }; }

                // Fails below count plus one, so count 3 needs at least 4 elements.
                if (result.Count < count +1)
                {
                    return new automationStatus() { message = "Element count did not match '" + match + "' - " + target.ToString() + " - Expected more than " + count.ToString() + " but got " + result.Count.ToString() };
                }

                return new automationStatus() { success = true, message = "found '" + match + "' - " + target.ToString() + " - Has more than " + count.ToString() + " elements" };

            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Could not find element." + e.Message };
            }
        }

        /// <summary>
        /// Index is zero-based. The found element is keyed as match plus its target and "-Index[n]",
        /// so "a" by Id at index 2 is stored as "a-Id-Index[2]" and reused on the same lookup.
        /// </summary>
        public automationStatus GetElement(string match, int index, elementSearchTarget target)
        {

            if (!isInit) { return new automationStatus() { message = "Selenium not initialised." }; }
            if (isClosed) { return new automationStatus() { message = "Selenium instance is closed." }; }

            // Here the remembered element is checked after the state checks, unlike in the
            // string-only lookups.
            if (isLastElement(match + "-" + target.ToString() + "-Index[" + index.ToString() + "]"))
            {
                return new automationStatus() { success = true, message = "found '" + match + "' - matches last element used  -" + target.ToString(), webElement = lastelement };
            }

            try
            {
                var result = pGetElements(match, target);
                if (result == null) { return new automationStatus() { message = "Failed to find '" + match + "' - " + target.ToString() }; }

                // Index 2 needs at least three elements; with only two, the call reports that the
                // index does not exist.
                if (result.Count < index + 1)
                {
                    return new automationStatus() { message = "Element at index does not exist '" + match + "' - " + target.ToString() + " - Index " + index.ToString() };
                }

                return new automationStatus() { success = true, message = "found '" + match + "' - " + target.ToString() + " - Got element " + index.ToString() + " elements" , webElement = new WebElement(result[index], this, match + "-" + target.ToString() + "-Index[" + index.ToString() + "]") };

            }
            catch (Exception e)
            {
                return new automationStatus() { message = "Could not find element." + e.Message + "-Index[" + index.ToString() + "]" };
            }
        }

        /// <summary>
        /// Uses the first match, so its key ends in "-Index[0]" and does not share the
        /// last-element cache with the string-only GetElement.
        /// </summary>
        public automationStatus GetElement(string match, elementSearchTarget target)
        {
            return GetElement(match,0, target);
        }


        /// <summary>
        /// Same value as browser. HasElement and the tab, alert and cookie methods print it in
        /// their messages.
        /// </summary>
        public SeleniumTarget target
        {
            get
            {
                return pTarget;
            }
        }

        /// <summary>
        /// True unless init recorded a failure.
        /// </summary>
        public bool isInit
        {
            get { return !pInitDriverFailed; }
        }

        public bool isClosed
        {
            get { return pDriverClosed; }
        }

        /// <summary>
        /// The index is zero-based over the handles in the order the driver lists them; index 1
        /// with three handles switches to the second. An index past the end returns a failure, and
        /// a negative index fails on the indexer and lands in the catch.
        /// </summary>
        public automationStatus MoveToTab(int index)
        {
            try
            {
                ReadOnlyCollection<string> handles = rawSeleniumDriver.WindowHandles;
                if (index >= handles.Count)
                {
                    return new automationStatus() { success = false, message = "Tab #" + index.ToString() + " does not exist.", webElement = lastelement };
                }

                rawSeleniumDriver.SwitchTo().Window(handles[index]);
                return new automationStatus() { success = true, message = "Switched to Tab #" + index.ToString() + ".", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Tab action failed -" + target.ToString(), webElement = lastelement };
            }
        }

        /// <summary>
        /// First() on an empty handle list throws, and the catch reports it as a failed tab action.
        /// </summary>
        public automationStatus MoveToFirstTab()
        {
            try
            {
                var windowHandle = rawSeleniumDriver.WindowHandles.First();
                rawSeleniumDriver.SwitchTo().Window(windowHandle);
                return new automationStatus() { success = true, message = "Switched to first tab.", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Tab action failed -" + target.ToString(), webElement = lastelement };
            }
        }

        public automationStatus MoveToLastTab()
        {
            try
            {
                var windowHandle = rawSeleniumDriver.WindowHandles.Last();
                rawSeleniumDriver.SwitchTo().Window(windowHandle);
                return new automationStatus() { success = true, message = "Switched to last tab.", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Tab action failed -" + target.ToString(), webElement = lastelement };
            }
        }


        /// <summary>
        /// Leaves any frame and returns to the top-level document of the current window.
        /// </summary>
        public automationStatus MoveToDefaultContent()
        {
            try
            {
                rawSeleniumDriver.SwitchTo().DefaultContent();
                return new automationStatus() { success = true, message = "Switched to default content.", webElement=lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "switch action failed -" + target.ToString(), webElement = lastelement };
            }
        }

        /// <summary>
        /// Switching to an alert throws when none is open, so a missing alert reads as false
        /// instead of an error.
        /// </summary>
        public bool alertExists
        {
            get{
                try
                {
                    if (rawSeleniumDriver.SwitchTo().Alert() != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Null when no alert is open or its text cannot be read.
        /// </summary>
        public string alertText
        {
            get
            {
                try
                {
                    var a = rawSeleniumDriver.SwitchTo().Alert();
                    if (a != null)
                    {
                        return a.Text;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
            }

        }

        public automationStatus alertAccept()
        {
            try
            {
                rawSeleniumDriver.SwitchTo().Alert().Accept();
                return new automationStatus() { success = true, message = "Dialog accepted.", webElement = lastelement };
            }
            catch 
            {
                return new automationStatus() { success = false, message = "Dialog action failed -" + target.ToString(), webElement = lastelement };
            }
        }

        public automationStatus alertDismiss()
        {
            try
            {
                rawSeleniumDriver.SwitchTo().Alert().Dismiss();
                return new automationStatus() { success = true, message = "Dialog dismissed.", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Dialog action failed -" + target.ToString(), webElement = lastelement };
            }
        }

        /// <summary>
        /// The only alert action that waits: up to 10 seconds for an alert to appear before typing.
        /// The others fail at once if no alert is present.
        /// </summary>
        public automationStatus alertSendKeys(string keys)
        {
            try
            {
                new WebDriverWait(rawSeleniumDriver, new TimeSpan(0, 0, 10)).Until(ExpectedConditions.AlertIsPresent()).SendKeys(keys);
                return new automationStatus() { success = true, message = "Keys Typed.", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Dialog action failed -" + target.ToString(), webElement = lastelement };
            }
        }

        /// <summary>
        /// Passes the credentials to an authentication dialog through Selenium's alert interface.
        /// </summary>
        public automationStatus alertLogin(string userName, string password)
        {
            try
            {
                rawSeleniumDriver.SwitchTo().Alert().SetAuthenticationCredentials(userName, password);
                return new automationStatus() { success = true, message = "Authentication details set.", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Dialog action failed -" + target.ToString(), webElement = lastelement };
            }
        }


        public automationStatus DeleteAllCookies()
        {
            try
            {
                rawSeleniumDriver.Manage().Cookies.DeleteAllCookies();
                return new automationStatus() { success = true, message = "All Cookies Deleted.", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Cookie deletion failed -" + target.ToString(), webElement = lastelement };
            }
        }

        public automationStatus DeleteCookie(string name)
        {
            try
            {
                rawSeleniumDriver.Manage().Cookies.DeleteCookieNamed(name);
                return new automationStatus() { success = true, message = "Cookie Deleted.", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Cookie deletion failed -" + target.ToString(), webElement = lastelement };
            }
        }

        /// <summary>
        /// Selenium adds the cookie for the page currently loaded, so a page of the target domain
        /// has to be open first.
        /// </summary>
        public automationStatus AddCookie(string name, string value)
        {
            try
            {

                rawSeleniumDriver.Manage().Cookies.AddCookie(new OpenQA.Selenium.Cookie(name, value));
                return new automationStatus() { success = true, message = "Cookie Added.", webElement = lastelement };

            }
            catch
            {
                return new automationStatus() { success = false, message = "Cookie create failed -" + target.ToString(), webElement = lastelement };
            }
        }

        /// <summary>
        /// Succeeds when any cookie has both the exact name and the exact value, compared
        /// case-sensitively. A cookie with the right name but another value counts as a failure.
        /// </summary>
        public automationStatus CookieValueIs(string name, string value)
        {
            try
            {
                foreach (OpenQA.Selenium.Cookie c in rawSeleniumDriver.Manage().Cookies.AllCookies)
                {
                    if (c.Name == name && c.Value == value)
                    {
                        return new automationStatus() { success = true, message = "Cookie has correct value.", webElement = lastelement };
                    }
                }

                return new automationStatus() { success = false, message = "Cookievalue did not match.", webElement = lastelement };
            }
            catch
            {
                return new automationStatus() { success = false, message = "Cookie create failed -" + target.ToString(), webElement = lastelement };
            }
        }

        /// <summary>
        /// Returns the value of the first cookie with that name. It returns null both when no such
        /// cookie exists and when reading fails, so callers cannot tell the two apart.
        /// </summary>
        public String GetCookieValue(string name)
        {
            try
            {
                foreach (OpenQA.Selenium.Cookie c in rawSeleniumDriver.Manage().Cookies.AllCookies)
                {
                    if (c.Name == name)
                    {
                        return c.Value;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }



    }
}
