// Stand-in for the maker's localization library: a ribbon with one button per language; a click sets the
// UI culture to that language and raises LanguageButtonClick.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CysavexFormsLocalization.Controls
{
    public class LanguageEventArgs : EventArgs
    {
    }

    public class LanguagesRibbonControl : RibbonControl
    {
        private string[] languages = new string[0];

        public delegate void LanguageEventHandler(object sender, LanguageEventArgs e);

        public event LanguageEventHandler LanguageButtonClick;

        public string[] Languages
        {
            get
            {
                return this.languages;
            }

            set
            {
                this.languages = value;
                foreach (var language in value.Reverse())
                {
                    var button = new Button { Text = language, Name = language, Size = new Size(60, 22) };
                    button.Click += (sender, e) =>
                    {
                        Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
                        this.LanguageButtonClick?.Invoke(this, new LanguageEventArgs());
                    };
                    this.Caption.Controls.Add(button);
                }
            }
        }
    }
}
