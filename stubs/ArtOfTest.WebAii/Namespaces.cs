// Stand-in for the ArtOfTest.WebAii framework: one empty type for each namespace only imported.
namespace ArtOfTest.Common.UnitTesting { class Placeholder { } }
namespace ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts { class Placeholder { } }
namespace ArtOfTest.WebAii.ExecutionContexts { class Placeholder { } }
namespace ArtOfTest.WebAii.Win32 { class Placeholder { } }
namespace ArtOfTest.WebAii.Win32.Dialogs { class Placeholder { } }
namespace ArtOfTest.WebAii.ObjectModel { class Placeholder { } }
namespace ArtOfTest.WebAii.Popups { class Placeholder { } }
namespace ArtOfTest.WebAii.TestTemplates { class Placeholder { } }
namespace ArtOfTest.WebAii.SilverlightControls { class Placeholder { } }
