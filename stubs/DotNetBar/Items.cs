// Stand-in for DevComponents DotNetBar: the items that ribbons and tile panels hold. An item tells its
// owner when something it shows changes, so that the tile panel can follow.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Action changed;

        internal SubItemsCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (var item in items)
            {
                this.Add(item);
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Changed = this.changed;
            this.changed();
        }
    }

    public class BaseItem
    {
        private bool visible = true;

        public BaseItem()
        {
            this.SubItems = new SubItemsCollection(this.OnChanged);
        }

        /// <summary>
        /// In this stub, Click is raised only from a tile in a MetroTilePanel. A RibbonBar here
        /// shows none of its items, and the ribbon shows none of the controls of its
        /// ControlContainerItems, so those never raise Click, unlike in DotNetBar, where any shown
        /// item can be clicked.
        /// </summary>
        public event EventHandler Click;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;

        public string Name { get; set; }
        public bool CanCustomize { get; set; }
        public SubItemsCollection SubItems { get; }

        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; this.OnChanged(); }
        }

        // Set by the collection that holds this item.
        internal Action Changed { get; set; }

        internal void RaiseClick()
        {
            this.Click?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseMouseEnter()
        {
            this.MouseEnter?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseMouseLeave()
        {
            this.MouseLeave?.Invoke(this, EventArgs.Empty);
        }

        protected void OnChanged()
        {
            this.Changed?.Invoke();
        }
    }

    public class ItemContainer : BaseItem
    {
        private string titleText;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public eOrientation LayoutOrientation { get; set; }
        public bool MultiLine { get; set; }

        public string TitleText
        {
            get { return this.titleText; }
            set { this.titleText = value; this.OnChanged(); }
        }
    }

    public class ControlContainerItem : BaseItem
    {
        public bool AllowItemResize { get; set; }
        public Control Control { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
    }

    public class RibbonTabItem : BaseItem
    {
        public bool AccessKeyEnabled { get; set; }
        public bool Checked { get; set; }
        public RibbonPanel Panel { get; set; }
        public bool StopPulseOnMouseOver { get; set; }
        public string Text { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public enum eMetroTileColor { Default, Brown, Blue, Violet }

    public class MetroTileItem : BaseItem
    {
        private string titleText;
        private Image image;
        private Size tileSize = new Size(180, 90);

        public Point ImageIndent { get; set; }
        public ContentAlignment ImageTextAlignment { get; set; }
        public ContentAlignment TitleTextAlignment { get; set; }
        public Color SymbolColor { get; set; }
        public eMetroTileColor TileColor { get; set; }
        public ElementStyle TileStyle { get; } = new ElementStyle();

        public string TitleText
        {
            get { return this.titleText; }
            set { this.titleText = value; this.OnChanged(); }
        }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.OnChanged(); }
        }

        public Size TileSize
        {
            get { return this.tileSize; }
            set { this.tileSize = value; this.OnChanged(); }
        }
    }
}
