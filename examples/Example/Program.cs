/*
 * Loads three demo pages from a folder (the first argument, or examples/pages by default) and
 * prints what each page object's properties resolve to. Each page is opened in a new browser on
 * one Manager, and the matching page object is printed straight after, so its properties search
 * that page. Print reads every public property by reflection and recurses into properties that are
 * themselves element containers.
 */
using System;
using System.IO;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Core;
using HtmlAgilityPack;

namespace Example
{
    /// <summary>Opens each demo page in a new browser and prints what every page property finds on it.</summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : "examples/pages";
            var manager = new Manager();
            var pages = new TestProject10.Pages(manager);
            manager.LaunchNewBrowser().NavigateTo(Path.Combine(folder, "login.html"));
            // The properties must be read now, while login.html is the active browser, because the
            // next launch makes grid.html the page they would search.
            Print(pages.ProfessTimeManager);
            manager.LaunchNewBrowser().NavigateTo(Path.Combine(folder, "grid.html"));
            Print(pages.ASPNETToolTipDemo);
            manager.LaunchNewBrowser().NavigateTo(Path.Combine(folder, "silverlight.html"));
            Print(new TestProject14.Pages(manager).SilverlightControls);
        }

        private static void Print(object page)
        {
            // This lists public properties only, so anything else a page object holds is not
            // printed.
            foreach (var property in page.GetType().GetProperties())
            {
                object found = property.GetValue(page);
                HtmlNode element = (found as Control)?.Element;
                // The label is the id, or else the automationid, or else the name, or else the
                // trimmed inner text. All three fallbacks are evaluated before the outer call
                // runs.
                string label = element?.GetAttributeValue("id", element.GetAttributeValue("automationid", element.GetAttributeValue("name", element.InnerText.Trim())));
                // Gives "not found" for a null result and the type name for a result with no
                // element. Otherwise it gives the tag, the XPath and the label, for example "input
                // at /html[1]/body[1]/input[1] txtUser".
                Console.WriteLine(property.Name + ": " + (found == null ? "not found" : element == null ? found.GetType().Name : $"{element.OriginalName} at {element.XPath} {label}"));
                // Lines for a nested container follow its own line with no indentation, so the
                // output is flat.
                if (found is ElementContainer)
                {
                    Print(found);
                }
            }
        }
    }
}
