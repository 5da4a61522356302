// Stand-in for the ArtOfTest.WebAii framework: the controls that page objects find.
using ArtOfTest.WebAii.Core;
using HtmlAgilityPack;

namespace ArtOfTest.WebAii.Controls
{
    /// <summary>An element that a find expression found, and the browser whose page holds it.</summary>
    public class Control
    {
        public HtmlNode Element { get; internal set; }

        public Browser OwnerBrowser { get; internal set; }
    }

    /// <summary>Base of the page objects: Get finds one element with the container's Find, or gives null.</summary>
    public class ElementContainer
    {
        private readonly Find _find;

        protected ElementContainer(Find find)
        {
            _find = find;
        }

        public T Get<T>(params string[] clauses) where T : Control, new()
        {
            HtmlNode element = _find.ByExpression(clauses);
            return element == null ? null : new T { Element = element, OwnerBrowser = _find.OwnerBrowser };
        }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlElementContainer : ElementContainer
    {
        public HtmlElementContainer(Find find) : base(find) { }
    }

    public class HtmlControl : Control { }
    public class HtmlInputText : HtmlControl { }
    public class HtmlInputPassword : HtmlControl { }
    public class HtmlTableCell : HtmlControl { }
}
