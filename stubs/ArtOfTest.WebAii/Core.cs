// Stand-in for the ArtOfTest.WebAii framework: the browser only loads a page's markup to search it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using HtmlAgilityPack;

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        public Browser ActiveBrowser { get; private set; }

        public Browser LaunchNewBrowser()
        {
            return ActiveBrowser = new Browser();
        }
    }

    public class Browser
    {
        public Uri Url { get; private set; }

        public Find Find { get; private set; }

        /// <summary>Loads the page at an address or a file path, relative to the working folder.</summary>
        public void NavigateTo(string url)
        {
            Url = new Uri(new Uri(Environment.CurrentDirectory + "/"), url);
            Find = new Find(this, Load(Url));
        }

        internal static HtmlNode Load(Uri address)
        {
            using (var client = new WebClient())
            {
                var document = new HtmlDocument();
                // Unlike a browser that the framework drives, no scripts run here, so elements
                // that a page only adds at run time are never found.
                document.LoadHtml(client.DownloadString(address));
                return document.DocumentNode;
            }
        }
    }

    /// <summary>Runs find expressions over a page or a Silverlight app's visual tree.</summary>
    public class Find
    {
        public Find(Browser ownerBrowser, HtmlNode root)
        {
            OwnerBrowser = ownerBrowser;
            Root = root;
        }

        public Browser OwnerBrowser { get; }

        internal HtmlNode Root { get; }

        /// <summary>Each run of clauses between "|" finds, inside what the run before found, the first element meeting them all.</summary>
        internal HtmlNode ByExpression(string[] clauses)
        {
            HtmlNode scope = Root;
            var run = new List<Func<HtmlNode, bool>>();
            foreach (string clause in clauses.Concat(new[] { "|" }))
            {
                if (clause != "|")
                {
                    run.Add(Matcher(scope, clause));
                    continue;
                }
                scope = scope.Descendants().FirstOrDefault(n => run.All(matches => matches(n)));
                if (scope == null)
                {
                    return null;
                }
                run.Clear();
            }
            return scope;
        }

        private static Func<HtmlNode, bool> Matcher(HtmlNode scope, string clause)
        {
            int equals = clause.IndexOf('=');
            string key = clause.Substring(0, equals).ToLowerInvariant();
            string value = clause.Substring(equals + 1);
            switch (key)
            {
                case "tagname":
                case "xamltag":
                    return n => IsTag(n, value);
                case "tagindex":
                    string[] tagAndIndex = value.Split(':');
                    HtmlNode nth = scope.Descendants().Where(n => IsTag(n, tagAndIndex[0])).ElementAtOrDefault(int.Parse(tagAndIndex[1]));
                    return n => n == nth;
                case "xamlpath":
                    HtmlNode end = Walk(scope, value);
                    return n => n == end;
                default:
                    return n => n.GetAttributeValue(key, null) == value;
            }
        }

        /// <summary>Walks direct children: [N] is the N-th with that tag, [key=value] the first with that value.</summary>
        private static HtmlNode Walk(HtmlNode node, string path)
        {
            foreach (string step in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] tagAndPick = step.TrimEnd(']').Split('[');
                IEnumerable<HtmlNode> children = node.ChildNodes.Where(c => IsTag(c, tagAndPick[0]));
                node = tagAndPick[1].Contains("=")
                    ? children.FirstOrDefault(Matcher(node, tagAndPick[1]))
                    : children.ElementAtOrDefault(int.Parse(tagAndPick[1]));
                if (node == null)
                {
                    return null;
                }
            }
            return node;
        }

        private static bool IsTag(HtmlNode node, string tag)
        {
            return string.Equals(node.Name, tag, StringComparison.OrdinalIgnoreCase);
        }
    }
}
