/*
 * Gives tests typed access to elements on two web pages through the Manager. Each Pages property
 * builds a new page container over the active browser's Find, and each page class looks up its
 * elements with Get and find expressions when a property is read. Nothing is cached, so every read
 * searches the current page again.
 */
using System.Windows.Forms;
using ArtOfTest.Common.UnitTesting;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ExecutionContexts;
using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Popups;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.SilverlightControls;

namespace TestProject10
{
    #region Class Pages

    public class Pages
    {
        
        /// <summary>
        /// Used only to reach ActiveBrowser when a page property is read, so it must hold an active
        /// browser by then.
        /// </summary>
        private Manager _manager;
        
        public Pages(Manager manager)
        {
            _manager = manager;
        }
        
        public ProfessTimeManagerPage ProfessTimeManager
        {
            get
            {
                // A new wrapper on each read binds to whichever browser is active at that moment,
                // not the one active when Pages was built.
                return new ProfessTimeManagerPage(_manager.ActiveBrowser.Find);

            }
        }

        public ASPNETToolTipDemoPage ASPNETToolTipDemo
        {
            get
            {
                return new ASPNETToolTipDemoPage(_manager.ActiveBrowser.Find);

            }
        }

        #region ProfessTimeManagerPage Class

        public class ProfessTimeManagerPage: HtmlElementContainer
        {
            
            public ProfessTimeManagerPage(Find find) : base (find)
            {
            }
            
            public HtmlInputText TxtUserText
            {
                get
                {
                    // Both the id and the tag name must match for the element to be found.
                    return Get<HtmlInputText>("id=txtUser", "tagname=input");
                }
            }
            
            public HtmlInputPassword TxtPasswordPassword
            {
                get
                {
                    return Get<HtmlInputPassword>("id=txtPassword", "tagname=input");

                }
            }
        }
        #endregion

        #region ASPNETToolTipDemoPage Class

        public class ASPNETToolTipDemoPage: HtmlElementContainer
        {
            
            public ASPNETToolTipDemoPage(Find find) : base (find)
            {
            }
            
            public HtmlTableCell ArgentinaTableCell
            {
                get
                {
                    // The tagIndex condition td:0 selects by position among td tags, counting from
                    // zero.
                    return Get<HtmlTableCell>("id=Grid1_ctl02", "|", "tagIndex=td:0");
                }
            }
        }
        #endregion
    }
    #endregion
}
