/*
 * Maps the page elements used by the tests onto typed WebAii locators, from the browser page down
 * into a hosted Silverlight application. Pages holds a Manager and turns its active browser's Find
 * into a SilverlightControlsPage. That page finds the Silverlight host object and exposes the
 * application's visual tree as a SilverlightAppElement. Each property there runs a fresh search
 * when it is read, so a missing element is only found missing at that moment.
 */
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;

namespace TestProject14
{
    public class Pages
    {
        /// <summary>
        /// Read on every access to SilverlightControls, so a change of active browser takes effect
        /// on the next read.
        /// </summary>
        private Manager _manager;

        public Pages(Manager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Nothing is cached: each read wraps the current ActiveBrowser's Find in a new page
        /// object.
        /// </summary>
        public SilverlightControlsPage SilverlightControls { get { return new SilverlightControlsPage(_manager.ActiveBrowser.Find); } }

        public class SilverlightControlsPage : HtmlElementContainer
        {
            public SilverlightControlsPage(ArtOfTest.WebAii.Core.Find find) : base(find) { }

            /// <summary>
            /// Takes the first object tag inside the silverlightControlHost element, asks
            /// SilverlightAppFinder where that plugin sits among the browser's Silverlight apps,
            /// and wraps that app's VisualFind. The whole lookup repeats on every read.
            /// </summary>
            public SilverlightAppElement SilverlightApp { get { HtmlControl html = Get<HtmlControl>("id=silverlightControlHost", "|", "tagIndex=object:0"); int appindex = SilverlightAppFinder.GetSilverlightAppIndex(html.OwnerBrowser, html); return new SilverlightAppElement(SilverlightAppFinder.SilverlightApps(html.OwnerBrowser)[appindex].Find); } }
            public class SilverlightAppElement : XamlElementContainer
            {
                public SilverlightAppElement(VisualFind find) : base(find) { }

                /// <summary>
                /// Expressions before the "|" locate the lbMenu list box, and the XamlPath after it
                /// is resolved beneath that element.
                /// </summary>
                public ListBoxItem Item14Listboxitem { get { return Get<ListBoxItem>("XamlTag=listbox", "automationid=lbMenu", "|", "XamlPath=/itemspresenter[0]/stackpanel[0]/listboxitem[14]"); } }

                public RepeatButton VerticalSmallIncreaseRepeatbutton { get { return Get<RepeatButton>("XamlTag=grid", "name=demoGrid", "|", "XamlPath=/listboxsample[0]/grid[0]/listbox[2]/grid[0]/border[0]/scrollviewer[automationid=ScrollViewer]/border[0]/grid[0]/scrollbar[automationid=VerticalScrollBar]/grid[name=Root]/grid[name=VerticalRoot]/repeatbutton[automationid=VerticalSmallIncrease]"); } }

                /// <summary>
                /// Resolves listboxitem[24] of the third list box under demoGrid, the same item
                /// that Item25Datepicker descends into.
                /// </summary>
                public ListBoxItem Item85Listboxitem { get { return Get<ListBoxItem>("XamlTag=grid", "name=demoGrid", "|", "XamlPath=/listboxsample[0]/grid[0]/listbox[2]/grid[0]/border[0]/scrollviewer[automationid=ScrollViewer]/border[0]/grid[0]/scrollcontentpresenter[name=ScrollContentPresenter]/itemspresenter[0]/stackpanel[0]/listboxitem[24]"); } }

                public DatePicker Item25Datepicker { get { return Get<DatePicker>("XamlTag=grid", "name=demoGrid", "|", "XamlPath=/listboxsample[0]/grid[0]/listbox[2]/grid[0]/border[0]/scrollviewer[automationid=ScrollViewer]/border[0]/grid[0]/scrollcontentpresenter[name=ScrollContentPresenter]/itemspresenter[0]/stackpanel[0]/listboxitem[24]/grid[0]/contentpresenter[name=contentPresenter]/stackpanel[0]/stackpanel[1]/datepicker[0]"); } }

                /// <summary>
                /// Matches on AutomationId and tag alone, with no path, so it returns the first
                /// such repeat button anywhere in the app rather than the one in a particular
                /// scroll viewer.
                /// </summary>
                public RepeatButton VerticalSmallIncreaseRepeatbutton_0 { get { return Get<RepeatButton>("AutomationId=VerticalSmallIncrease", "XamlTag=repeatbutton"); } }

                public ListBoxItem Item6Listboxitem { get { return Get<ListBoxItem>("XamlTag=listbox", "automationid=lbMenu", "|", "XamlPath=/itemspresenter[0]/stackpanel[0]/listboxitem[6]"); } }

                public ComboBox Item3Combobox { get { return Get<ComboBox>("XamlTag=grid", "name=demoGrid", "|", "XamlPath=/comboboxsample[0]/stackpanel[0]/combobox[3]"); } }

                /// <summary>
                /// The path runs through the Popup of combobox[3] to the popup's own vertical
                /// scroll bar, not a scroll bar on the page.
                /// </summary>
                public RepeatButton VerticalSmallIncreaseRepeatbutton_1 { get { return Get<RepeatButton>("XamlTag=grid", "name=demoGrid", "|", "XamlPath=/comboboxsample[0]/stackpanel[0]/combobox[3]/grid[0]/popup[automationid=Popup]/canvas[0]/border[name=PopupBorder]/scrollviewer[automationid=ScrollViewer]/border[0]/grid[0]/scrollbar[automationid=VerticalScrollBar]/grid[name=Root]/grid[name=VerticalRoot]/repeatbutton[automationid=VerticalSmallIncrease]"); } }

                /// <summary>
                /// Goes through comboboxitem[24]'s date picker into its watermark text box and
                /// returns the innermost textboxview as a plain FrameworkElement.
                /// </summary>
                public FrameworkElement Item24Textboxview { get { return Get<FrameworkElement>("XamlTag=grid", "name=demoGrid", "|", "XamlPath=/comboboxsample[0]/stackpanel[0]/combobox[3]/grid[0]/popup[automationid=Popup]/canvas[0]/border[name=PopupBorder]/scrollviewer[automationid=ScrollViewer]/border[0]/grid[0]/scrollcontentpresenter[name=ScrollContentPresenter]/itemspresenter[0]/stackpanel[0]/comboboxitem[24]/grid[0]/contentpresenter[name=contentPresenter]/stackpanel[0]/stackpanel[1]/datepicker[0]/grid[name=Root]/datepickertextbox[automationid=TextBox]/grid[name=Root]/border[name=Border]/grid[name=WatermarkContent]/border[name=ContentElement]/textboxview[0]"); } }

                /// <summary>
                /// Same prefix as Item24Textboxview, stopping at the date picker itself.
                /// </summary>
                public DatePicker Item24Datepicker { get { return Get<DatePicker>("XamlTag=grid", "name=demoGrid", "|", "XamlPath=/comboboxsample[0]/stackpanel[0]/combobox[3]/grid[0]/popup[automationid=Popup]/canvas[0]/border[name=PopupBorder]/scrollviewer[automationid=ScrollViewer]/border[0]/grid[0]/scrollcontentpresenter[name=ScrollContentPresenter]/itemspresenter[0]/stackpanel[0]/comboboxitem[24]/grid[0]/contentpresenter[name=contentPresenter]/stackpanel[0]/stackpanel[1]/datepicker[0]"); } }
            }
        }
    }
}
