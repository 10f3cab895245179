// Stand-in for the host program's plug-in SDK: the page document that the host hands to a plug-in,
// and a plain implementation of it over an HTML page, made with HtmlAgilityPack.
using System.Collections.Generic;
using System.Linq;

namespace LpSdk
{
    public interface IDocument
    {
        List<string> GetElementsValue(string xpath, string attr);

        void SetElementValue(string xpath, string attr, string value);
    }

    public class HtmlPageDocument : IDocument
    {
        private readonly HtmlAgilityPack.HtmlDocument _page = new HtmlAgilityPack.HtmlDocument();

        public HtmlPageDocument(string html)
        {
            _page.LoadHtml(html);
        }

        public List<string> GetElementsValue(string xpath, string attr)
        {
            var nodes = _page.DocumentNode.SelectNodes(xpath);
            if (nodes == null) return new List<string>();
            return nodes.Select(u => u.GetAttributeValue(attr, "")).ToList();
        }

        public void SetElementValue(string xpath, string attr, string value)
        {
            var node = _page.DocumentNode.SelectSingleNode(xpath);
            if (node != null) node.SetAttributeValue(attr, value);
        }
    }
}
