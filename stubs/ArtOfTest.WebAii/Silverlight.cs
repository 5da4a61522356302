// Stand-in for the framework's Silverlight support; an app's visual tree is read from its source file.
using System;
using System.Collections.Generic;
using System.Linq;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Core;
using HtmlAgilityPack;

namespace ArtOfTest.WebAii.Silverlight
{
    public class VisualFind : Find
    {
        public VisualFind(Browser ownerBrowser, HtmlNode root) : base(ownerBrowser, root) { }
    }

    public class XamlElementContainer : ElementContainer
    {
        public XamlElementContainer(VisualFind find) : base(find) { }
    }

    public class FrameworkElement : Control { }

    public class SilverlightApp
    {
        internal SilverlightApp(Browser browser, HtmlNode hostObject)
        {
            HtmlNode source = hostObject.Elements("param").First(p => p.GetAttributeValue("name", null) == "source");
            Find = new VisualFind(browser, Browser.Load(new Uri(browser.Url, source.GetAttributeValue("value", null))));
        }

        public VisualFind Find { get; }
    }

    public static class SilverlightAppFinder
    {
        /// <summary>One app for each Silverlight object on the browser's page, in document order.</summary>
        public static List<SilverlightApp> SilverlightApps(Browser browser)
        {
            return HostObjects(browser).Select(o => new SilverlightApp(browser, o)).ToList();
        }

        public static int GetSilverlightAppIndex(Browser browser, Control control)
        {
            return HostObjects(browser).IndexOf(control.Element);
        }

        private static List<HtmlNode> HostObjects(Browser browser)
        {
            return browser.Find.Root.Descendants("object")
                .Where(o => o.GetAttributeValue("type", "").Contains("application/x-silverlight")).ToList();
        }
    }
}

namespace ArtOfTest.WebAii.Silverlight.UI
{
    public class ListBoxItem : FrameworkElement { }
    public class RepeatButton : FrameworkElement { }
    public class DatePicker : FrameworkElement { }
    public class ComboBox : FrameworkElement { }
}
