/*
 * These xUnit tests load pages from the pages folder into stub browsers and check which element
 * each page-object property resolves to, by id, inner text or XPath. xUnit constructs the class
 * once per test, so silverlight.html is loaded into _app before every test, including those that
 * never use it.
 */
using System.IO;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Core;
using Xunit;
using SilverlightApp = TestProject14.Pages.SilverlightControlsPage.SilverlightAppElement;

namespace Pages.Tests
{
    public class PagesTests
    {
        /// <summary>
        /// When an existing manager is passed in, a further browser is launched on it and becomes
        /// its ActiveBrowser. Page objects already built on that manager then search the newly
        /// opened page.
        /// </summary>
        private static Manager Open(string page, Manager manager = null)
        {
            manager = manager ?? new Manager();
            manager.LaunchNewBrowser().NavigateTo(Path.Combine("pages", page));
            return manager;
        }

        /// <summary>
        /// The app is reached through the Silverlight page object. Its properties search the app's
        /// own tree, not the host HTML page.
        /// </summary>
        private readonly SilverlightApp _app = new TestProject14.Pages(Open("silverlight.html")).SilverlightControls.SilverlightApp;

        /// <summary>
        /// HtmlAgilityPack XPaths use 1-based indexes, so "/listbox[3]/" means the third listbox
        /// sibling is an ancestor, and the end is the element's own step.
        /// </summary>
        private static void AssertAt(Control found, string inside, string end)
        {
            Assert.Contains(inside, found.Element.XPath);
            Assert.EndsWith(end, found.Element.XPath);
        }

        [Fact]
        public void LoginInputs()
        {
            var page = new TestProject10.Pages(Open("login.html")).ProfessTimeManager;
            Assert.Equal("txtUser", page.TxtUserText.Element.Id);
            Assert.Equal("txtPassword", page.TxtPasswordPassword.Element.Id);
        }

        [Fact]
        public void ArgentinaIsTheFirstCellInsideTheRowNotOnThePage()
        {
            Assert.Equal("Argentina", new TestProject10.Pages(Open("grid.html")).ASPNETToolTipDemo.ArgentinaTableCell.Element.InnerText);
        }

        [Fact]
        public void PropertyReadAfterASecondBrowserSearchesTheNewPage()
        {
            Manager manager = Open("login.html");
            var pages = new TestProject10.Pages(manager);
            Open("grid.html", manager);
            // The login page's property reads as null because the active browser now shows
            // grid.html, which has no txtUser input.
            Assert.Null(pages.ProfessTimeManager.TxtUserText);
            Assert.NotNull(pages.ASPNETToolTipDemo.ArgentinaTableCell);
        }

        [Fact]
        public void AnElementWithTheIdButAnotherTagIsNotFound()
        {
            // Path.Combine returns a rooted second argument unchanged, so Open's "pages" prefix is
            // dropped and this temporary file is loaded directly.
            string page = Path.Combine(Path.GetTempPath(), "span.html");
            File.WriteAllText(page, "<span id=\"txtUser\"></span>");
            // The span carries the id but fails the tag part of the expression, so the lookup
            // yields null rather than the span.
            Assert.Null(new TestProject10.Pages(Open(page)).ProfessTimeManager.TxtUserText);
        }

        [Fact]
        public void MenuItemsComeFromTheAppInTheHostNotTheFirstApp()
        {
            Assert.Equal("Item14", _app.Item14Listboxitem.Element.InnerText);
            Assert.Equal("Item6", _app.Item6Listboxitem.Element.InnerText);
        }

        [Fact]
        public void ListBoxSample()
        {
            AssertAt(_app.VerticalSmallIncreaseRepeatbutton, "/listbox[3]/", "/repeatbutton[1]");
            AssertAt(_app.Item85Listboxitem, "/listboxsample[1]/", "/listboxitem[25]");
            AssertAt(_app.Item25Datepicker, "/listboxitem[25]/", "/datepicker[1]");
        }

        [Fact]
        public void ComboBoxSample()
        {
            AssertAt(_app.Item3Combobox, "/comboboxsample[1]/", "/combobox[4]");
            // The _1 suffix selects the repeat button inside the combo box's popup, not the one in
            // the list box sample.
            AssertAt(_app.VerticalSmallIncreaseRepeatbutton_1, "/popup[1]/", "/repeatbutton[1]");
            AssertAt(_app.Item24Textboxview, "/comboboxitem[25]/", "/textboxview[1]");
            AssertAt(_app.Item24Datepicker, "/comboboxitem[25]/", "/datepicker[1]");
        }

        [Fact]
        public void RepeatButtonByAutomationIdIsTheFirstInDocumentOrder()
        {
            // Both properties resolve to the same node, because a lookup by automation id returns
            // the first match in document order.
            Assert.Equal(_app.VerticalSmallIncreaseRepeatbutton.Element, _app.VerticalSmallIncreaseRepeatbutton_0.Element);
        }
    }
}
