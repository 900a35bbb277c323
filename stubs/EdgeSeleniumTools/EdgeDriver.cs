// Stand-in for Microsoft.Edge.SeleniumTools (EdgeOptions, EdgeDriver): Chromium Edge driven through Selenium's Chrome driver classes.
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace Microsoft.Edge.SeleniumTools
{
    public class EdgeOptions : ChromeOptions
    {
        public EdgeOptions()
        {
            BrowserName = "MicrosoftEdge";
        }

        public bool UseChromium { get; set; }
    }

    public class EdgeDriver : ChromeDriver
    {
        public EdgeDriver(string edgeDriverDirectory, EdgeOptions options)
            : base(ChromeDriverService.CreateDefaultService(edgeDriverDirectory, Platform.CurrentPlatform.IsPlatformType(PlatformType.Windows) ? "msedgedriver.exe" : "msedgedriver"), options)
        {
        }
    }
}
