// Stand-in for the maker's template library: the ribbon that the maker's programs share.
using CysavexFormsLocalization.Controls;

namespace CysavexIdTemplate.Controls
{
    public class CysavexIdRibbonControl : LanguagesRibbonControl
    {
        public bool ShowLogo { get; set; }
    }
}
