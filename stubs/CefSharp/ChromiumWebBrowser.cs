// Stand-in for CefSharp's ChromiumWebBrowser control (a bundled Chromium engine, not served here):
// only what the project uses. Load fetches the address over HTTP and shows the page's text, or why
// it could not be fetched.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Panel
    {
        private readonly TextBox page = new TextBox();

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
                    // Each piece of text on a line of its own, as the page's layout is not drawn.
                    List<string> lines = new List<string>();
                    foreach (HtmlNode node in doc.DocumentNode.SelectNodes("//text()[not(ancestor::script) and not(ancestor::style)]") ?? new HtmlNodeCollection(null))
                    {
                        string text = HtmlEntity.DeEntitize(node.InnerText).Trim();
                        if (text != "") lines.Add(text);
                    }
                    return string.Join("\r\n", lines);
                }
            }
            catch (Exception ex)
            {
                return "The page " + url + " could not be loaded.\r\n\r\n" + ex.GetBaseException().Message;
            }
        }
    }
}
