// Stand-in for DevComponents DotNetBar: the style objects, enums, StyleManager and MessageBoxEx that the
// toolbox's form names. Styling properties are only stored; MessageBoxEx hands on to MessageBox.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Each enum holds only the members the toolbox names, while DotNetBar's enums have many more,
    /// so code naming any other member does not compile against this stub.
    /// </summary>
    public enum eCornerType { Square }
    public enum eDotNetBarStyle { StyleManagerControlled, Windows7 }
    public enum eStyle { Metro }
    public enum eMenuVisibility { VisibleAlways }
    public enum eOrientation { Vertical }
    public enum eStyleTextAlignment { Center, Far }
    public enum eStyleBorderType { Solid }
    public enum eStyleBackgroundImage { BottomLeft }
    public enum eButtonColor { Magenta }

    // The look of an element: background, border, margins, font and text.
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public string Class { get; set; }
        public Font Font { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public Color TextColor { get; set; }
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public Color BorderColor { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
    }

    // Texts of the ribbon's own menus and dialogs.
    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only stored here, whereas DotNetBar's StyleManager restyles its controls from
        /// ManagerStyle and MetroColorParameters.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        // The colours only style the real controls; the stand-in draws with its own.
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
        }
    }
}
