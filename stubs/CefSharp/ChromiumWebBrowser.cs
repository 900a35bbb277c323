// Stand-in for CefSharp's ChromiumWebBrowser control (a bundled Chromium engine, not served here):
// only what the project uses. Load fetches the address over HTTP and shows the page's text, or why
// it could not be fetched.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : UserControl
    {
        private readonly TextBox page = new TextBox();

        public string Address { get; private set; }

        public ChromiumWebBrowser()
        {
            page.Multiline = true;
            page.ReadOnly = true;
            page.ScrollBars = ScrollBars.Both;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }

        public async void Load(string url)
        {
            Address = url;
            page.Text = "Loading " + url + " ...";
            page.Text = await Task.Run(() => Fetch(url));
        }

        private static string Fetch(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(client.GetStringAsync(url).Result);
                    HtmlNodeCollection hidden = doc.DocumentNode.SelectNodes("//script|//style");
                    if (hidden != null)
                    {
                        foreach (HtmlNode node in hidden) node.Remove();
                    }
                    return HtmlEntity.DeEntitize(doc.DocumentNode.InnerText).Trim().Replace("\r\n", "\n").Replace("\n", "\r\n");
                }
            }
            catch (Exception ex)
            {
                return "The page " + url + " could not be loaded.\r\n\r\n" + ex.GetBaseException().Message;
            }
        }
    }
}
