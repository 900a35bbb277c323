// Stand-in for Microsoft.Edge.SeleniumTools (EdgeOptions, EdgeDriver): Chromium Edge driven through Selenium's Chrome driver classes.
using System.Collections.Generic;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Remote;

namespace Microsoft.Edge.SeleniumTools
{
    public class EdgeOptions : ChromeOptions
    {
        public EdgeOptions()
        {
            BrowserName = "MicrosoftEdge";
        }

        public bool UseChromium { get; set; }

        /// <summary>
        /// msedgedriver reads the Chromium options under its own key.
        /// </summary>
        public override ICapabilities ToCapabilities()
        {
            Dictionary<string, object> capabilities = ((ReadOnlyDesiredCapabilities)base.ToCapabilities()).ToDictionary();
            capabilities["ms:edgeOptions"] = capabilities[ChromeOptions.Capability];
            return new DesiredCapabilities(capabilities);
        }
    }

    public class EdgeDriver : ChromeDriver
    {
        public EdgeDriver(string edgeDriverDirectory, EdgeOptions options)
            : base(ChromeDriverService.CreateDefaultService(edgeDriverDirectory, Platform.CurrentPlatform.IsPlatformType(PlatformType.Windows) ? "msedgedriver.exe" : "msedgedriver"), options)
        {
        }
    }
}
