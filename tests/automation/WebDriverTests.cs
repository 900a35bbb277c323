/*
 * Exercises the driver scan and the WebDriver wrapper against the TestSite pages. The scan tests
 * check which entries a driver folder yields, including custom JSON configs, and which driver a
 * target resolves to when no exact match exists. The long test drives a real Chromium session
 * through one WebDriver instance in a fixed order: page loads and status codes, element search by
 * each search kind, typing and clicking, nested searches, synthetic events, alerts, cookies,
 * JavaScript and tabs. Quit runs in a finally block so the browser is closed even when an
 * assertion fails.
 */
using System.IO;
using System.Linq;
using System.Threading;
using pickle.automation;
using Xunit;

namespace pickle.Tests.automation
{
    public class WebDriverTests
    {
        [Fact]
        public void GetAvailableDriversFindsTheChromeDriverByItsBackslashPath()
        {
            using (var site = new TestSite())
            {
                var drivers = driverUtils.GetAvailableDrivers(site.DriverFolder);
                // A single entry is expected, although the folder holds both chromedriver.exe and
                // chromedriver.
                var chrome = Assert.Single(drivers);
                Assert.Equal(SeleniumTarget.chrome, chrome.DriverType);
                Assert.Equal(AutomationType.Selenium, chrome.AutomationType);
                Assert.NotNull(chrome.Icon);
            }
        }

        [Fact]
        public void DriverScanListsCustomConfigsSkipsBrokenOnesAndFallsBackToTheFirstDriver()
        {
            using (var site = new TestSite())
            {
                // A readable config is expected to be listed by its name after the found driver,
                // with the custom type. The unreadable one must be skipped without failing the
                // scan.
                File.WriteAllText(Path.Combine(site.DriverFolder, "grid.json"), "{\"name\":\"Grid\"}");
                File.WriteAllText(Path.Combine(site.DriverFolder, "broken.json"), "{name:");
                var drivers = driverUtils.GetAvailableDrivers(site.DriverFolder);
                Assert.Equal(new[] { "Chrome", "Grid" }, drivers.Select(d => d.name));
                Assert.Equal(SeleniumTarget.custom, drivers[1].DriverType);
                Assert.Equal("Grid", driverUtils.GetDriverFromTarget(SeleniumTarget.custom, "Grid", site.DriverFolder).name);
                // No Firefox driver is present, so the lookup is expected to fall back to the
                // first driver found, which is Chrome.
                Assert.Equal("Chrome", driverUtils.GetDriverFromTarget(SeleniumTarget.firefox, "", site.DriverFolder).name);
                // A missing folder gives an empty list and a null lookup rather than an exception.
                Assert.Empty(driverUtils.GetAvailableDrivers(Path.Combine(site.DriverFolder, "missing")));
                Assert.Null(driverUtils.GetDriverFromTarget(SeleniumTarget.chrome, "", Path.Combine(site.DriverFolder, "missing")));
            }
        }

        [Fact]
        public void WebDriverWithAMissingDriverFolderOrACustomDriverRefusesToNavigate()
        {
            var drv = new driverUtils.automDriver() { DriverType = SeleniumTarget.chrome, AutomationType = AutomationType.Selenium };
            var web = new WebDriver(drv, Path.Combine(Path.GetTempPath(), "no-such-driver-folder"), "", false, false);
            Assert.False(web.isInit);
            Assert.Equal("Selenium not initialised.", web.NavigateTo("http://127.0.0.1/").message);
            // A default automDriver, with no driver type set, must not initialise either, even in
            // a folder that exists.
            Assert.False(new WebDriver(new driverUtils.automDriver(), Path.GetTempPath(), "", false, false).isInit);
        }

        [Fact]
        public void WebDriverDrivesChromiumThroughTheTestPages()
        {
            using (var site = new TestSite())
            {
                var drv = driverUtils.GetDriverFromTarget(SeleniumTarget.chrome, "", site.DriverFolder);
                var web = new WebDriver(drv, site.DriverFolder, "", 10, false, false);
                try
                {
                    Assert.True(web.isInit);
                    // Loading a 404 page still counts as a successful navigation; the status is
                    // checked separately through StatusCodeIs, as at the end of this test.
                    Assert.True(web.NavigateTo(site.Url + "missing.html").success);
                    Assert.True(web.NavigateTo(site.Url + "index.html").success);
                    var status = web.StatusCodeIs(200);
                    Assert.True(status.success, status.message);
                    Assert.Contains("Pickle Automation Unit Test", web.GetSource().data);

                    // The h1 has class 'title', so the ClassName search finds it, while the
                    // TagName search below finds the head's title element.
                    Assert.True(web.GetElement("title", elementSearchTarget.ClassName).success);
                    Assert.True(web.GetElement("title", elementSearchTarget.TagName).webElement.IsTag("title").success);
                    Assert.True(web.GetElement("#go", elementSearchTarget.CssSelector).success);
                    Assert.True(web.GetElement("Open second tab", elementSearchTarget.LinkText).success);
                    Assert.True(web.GetElement("second", elementSearchTarget.PartialLinkText).success);
                    Assert.True(web.GetElement("h1", elementSearchTarget.TagName).success);
                    Assert.True(web.GetElement("//div[@id='out']", elementSearchTarget.xPath).success);
                    // No element has this id, so the search must report failure rather than throw.
                    Assert.False(web.GetElement("nothing", elementSearchTarget.Id).success);

                    Assert.True(web.GetElement("who", elementSearchTarget.Name).webElement.SendKeys("Bob").success);
                    Assert.True(web.GetElement("go", elementSearchTarget.Id).webElement.Click().success);
                    Assert.Equal("Hello Bob", web.GetElement("out", elementSearchTarget.Id).webElement.getInnerText().data);
                    // Check on a text input is expected to fail with this message instead of
                    // clicking it.
                    Assert.Equal("element is not a checkbox.", web.GetElement("who", elementSearchTarget.Id).webElement.Check().message);

                    var body = web.GetElement("body", elementSearchTarget.TagName).webElement;
                    var box = web.GetElement("box", elementSearchTarget.Id).webElement;
                    // With "*", the search returns the first descendant in document order: h1
                    // inside body, and b inside box.
                    Assert.True(body.HasElement("*", elementSearchTarget.CssSelector).webElement.IsTag("h1").success);
                    Assert.True(box.HasElement("*", elementSearchTarget.CssSelector).webElement.IsTag("b").success);
                    box.HasElement("b", elementSearchTarget.TagName);
                    // A ClassName search for "b" finds the i element with class 'b', not the b
                    // tag, so the search kind decides the match.
                    Assert.True(box.HasElement("b", elementSearchTarget.ClassName).webElement.IsTag("i").success);
                    Assert.True(body.GetElement("*", elementSearchTarget.CssSelector).webElement.IsTag("h1").success);
                    Assert.True(box.GetElement("*", elementSearchTarget.CssSelector).webElement.IsTag("b").success);
                    Assert.True(web.GetElement("edge", elementSearchTarget.Id).webElement.IsVisible().success);
                    // The element has visibility hidden, so it must not count as visible even
                    // though it takes up space.
                    Assert.False(web.GetElement("hid", elementSearchTarget.Id).webElement.IsVisible().success);

                    var syn = web.GetElement("syn", elementSearchTarget.Id).webElement;
                    Assert.True(syn.SyntheticEvents.Click().success);
                    Assert.True(web.GetElement("syntype", elementSearchTarget.Id).webElement.SyntheticEvents.Type("dill").success);
                    Assert.True(syn.SyntheticEvents.DragDropTo(web.GetElement("out", elementSearchTarget.Id).webElement).success);
                    // The click's text change is read only after this pause, so the synthetic
                    // click must take effect within it.
                    Thread.Sleep(1000);
                    Assert.Equal("syn clicked", syn.getInnerText().data);
                    Assert.Equal("dill", web.RunJavaScript<string>("return document.getElementById('syntype').value;"));

                    Assert.True(web.GetElement("heading", elementSearchTarget.Id).webElement.IsOnScreen().success);
                    // The 5000px top margin puts this element below the first screen.
                    Assert.False(web.GetElement("far", elementSearchTarget.Id).webElement.IsOnScreen().success);

                    Assert.True(web.GetElement("alert", elementSearchTarget.Id).webElement.Click().success);
                    // The alert is still open here; it is accepted before any further browser
                    // command runs.
                    Assert.Equal("pickled", web.alertText);
                    Assert.True(web.alertAccept().success);

                    Assert.True(web.AddCookie("flavour", "dill").success);
                    Assert.True(web.CookieValueIs("flavour", "dill").success);
                    Assert.Equal(42, web.RunJavaScript<int>("return 6*7;"));

                    // The link has target _blank, so clicking it opens a second tab, and
                    // MoveToLastTab is expected to switch to it.
                    Assert.True(web.GetElement("tab", elementSearchTarget.Id).webElement.Click().success);
                    Assert.True(web.MoveToLastTab().success);
                    Assert.EndsWith("/second.html", web.URL);
                    Assert.True(web.MoveToFirstTab().success);

                    Assert.True(web.NavigateTo(site.Url + "missing.html").success);
                    status = web.StatusCodeIs(404);
                    Assert.True(status.success, status.message);
                }
                finally
                {
                    // Quit closes the browser and driver. Running it in finally keeps a failed
                    // assertion from leaving them running.
                    Assert.True(web.Quit().success);
                }
            }
        }
    }
}
