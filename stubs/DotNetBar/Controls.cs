// Stand-in for DevComponents DotNetBar: the form, ribbon, buttons, labels and the metro tile panel, built
// on plain Windows Forms controls. The tile panel shows one clickable tile per visible MetroTileItem.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace DevComponents.DotNetBar
{
    public class Office2007RibbonForm : Form
    {
        /// <summary>
        /// Only stored in this stub; DotNetBar's form uses it to draw its caption with the Windows
        /// glass effect.
        /// </summary>
        public bool EnableGlass { get; set; }
    }

    // A ribbon: a strip on top that names its tabs, over the panels added to it.
    public class RibbonControl : Control
    {
        public RibbonControl()
        {
            this.Caption = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, FlowDirection = FlowDirection.RightToLeft };
            this.Caption.Paint += this.PaintTabs;
            this.Items = new SubItemsCollection(this.Caption.Invalidate);
            this.Controls.Add(this.Caption);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public SubItemsCollection Items { get; }
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        /// <summary>
        /// This and the settings below are only stored here; none of them changes how this ribbon
        /// looks or acts, unlike in DotNetBar's ribbon.
        /// </summary>
        public bool AllowMerge { get; set; }
        public bool AutoExpand { get; set; }
        public bool AutoKeyboardExpand { get; set; }
        public bool CanCustomize { get; set; }
        public bool CaptionVisible { get; set; }
        public bool EnableQatPlacement { get; set; }
        public bool KeyTipsEnabled { get; set; }
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }
        public bool UseCustomizeDialog { get; set; }

        // The strip on top: it names the tabs, and holds the buttons that a derived ribbon adds, from the right.
        protected FlowLayoutPanel Caption { get; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            // Docked first, so that the panels fill what is below it
            this.Caption?.SendToBack();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.PerformLayout();
        }

        /// <summary>
        /// Tabs are only drawn as text and take no clicks, and the Checked and Panel of a
        /// RibbonTabItem are never read, so every panel added to the ribbon stays shown;
        /// DotNetBar's ribbon shows only the selected tab's panel.
        /// </summary>
        private void PaintTabs(object sender, PaintEventArgs e)
        {
            var x = 6;
            foreach (var tab in this.Items.OfType<RibbonTabItem>())
            {
                TextRenderer.DrawText(e.Graphics, tab.Text, this.Font, new Point(x, 6), this.ForeColor);
                x += TextRenderer.MeasureText(tab.Text, this.Font).Width + 12;
            }
        }
    }

    public class RibbonPanel : Control
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool StretchLastRibbonBar { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.PerformLayout();
        }
    }

    public class RibbonBar : Control
    {
        public RibbonBar()
        {
            this.Items = new SubItemsCollection(this.Invalidate);
        }

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.PerformLayout();
        }
    }

    public class ButtonX : Button
    {
        /// <summary>
        /// ColorTable, ImageFixedSize and Style are only stored here, so the button keeps the plain
        /// Windows Forms look and its image is not scaled to ImageFixedSize, unlike DotNetBar's
        /// ButtonX.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public Size ImageFixedSize { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public StringAlignment TextAlignment
        {
            get
            {
                return this.TextAlign == ContentAlignment.MiddleLeft ? StringAlignment.Near
                    : this.TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Center;
            }
            set
            {
                this.TextAlign = value == StringAlignment.Near ? ContentAlignment.MiddleLeft
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            }
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    // Shows, for each ItemContainer in Items, its TitleText and under it its visible tiles, in columns as
    // high as the largest tile.
    public class MetroTilePanel : Control
    {
        private const int Gap = 6;
        private readonly Dictionary<BaseItem, Control> views = new Dictionary<BaseItem, Control>();

        public MetroTilePanel()
        {
            this.Items = new SubItemsCollection(this.SyncTiles);
        }

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            this.SyncTiles();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var y = 0;
            foreach (var container in this.Items.OfType<ItemContainer>().Where(c => c.Visible))
            {
                var title = this.views[container];
                y += container.TitleStyle.MarginTop;
                title.SetBounds(0, y, this.ClientSize.Width, title.PreferredSize.Height);
                y += title.Height + container.TitleStyle.MarginBottom;

                var tiles = container.SubItems.OfType<MetroTileItem>().Where(t => t.Visible).ToList();
                var columnHeight = tiles.Select(t => t.TileSize.Height).DefaultIfEmpty(0).Max() + Gap;
                var columns = new List<List<MetroTileItem>>();
                var used = columnHeight;
                foreach (var tile in tiles)
                {
                    if (used + tile.TileSize.Height > columnHeight)
                    {
                        columns.Add(new List<MetroTileItem>());
                        used = 0;
                    }

                    columns.Last().Add(tile);
                    used += tile.TileSize.Height + Gap;
                }

                var x = (this.ClientSize.Width - columns.Sum(c => c.Max(t => t.TileSize.Width) + Gap) + Gap) / 2;
                foreach (var column in columns)
                {
                    var top = y;
                    foreach (var tile in column)
                    {
                        this.views[tile].SetBounds(x, top, tile.TileSize.Width, tile.TileSize.Height);
                        top += tile.TileSize.Height + Gap;
                    }

                    x += column.Max(t => t.TileSize.Width) + Gap;
                }

                y += columnHeight;
            }
        }

        private void SyncTiles()
        {
            foreach (var container in this.Items.OfType<ItemContainer>())
            {
                var title = this.View(container, () => new Label { TextAlign = ContentAlignment.MiddleCenter });
                title.Text = container.TitleText;
                title.Font = container.TitleStyle.Font ?? this.Font;
                title.ForeColor = container.TitleStyle.TextColor;
                title.Visible = container.Visible;
                foreach (var item in container.SubItems.OfType<MetroTileItem>())
                {
                    ((MetroTile)this.View(item, () => new MetroTile(item))).Sync();
                }
            }

            this.PerformLayout();
        }

        private Control View(BaseItem item, Func<Control> create)
        {
            Control view;
            if (!this.views.TryGetValue(item, out view))
            {
                view = create();
                this.views[item] = view;
                this.Controls.Add(view);
            }

            return view;
        }

        // One tile: its click and hover raise the item's events.
        private sealed class MetroTile : Button
        {
            private readonly MetroTileItem item;

            internal MetroTile(MetroTileItem item)
            {
                this.item = item;
                this.FlatStyle = FlatStyle.Flat;
                this.FlatAppearance.BorderSize = 0;
                this.ForeColor = Color.White;
                this.TabStop = false;
            }

            internal void Sync()
            {
                var style = this.item.TileStyle;
                this.Name = this.item.Name;
                this.Text = this.item.TitleText;
                this.Image = this.item.Image;
                this.Size = this.item.TileSize;
                this.Visible = this.item.Visible;
                this.ImageAlign = this.item.ImageTextAlignment;
                this.TextAlign = this.item.TitleTextAlignment;
                this.Font = style.Font ?? this.Font;
                // A set TileStyle.BackColor wins. Otherwise Default draws SteelBlue, and any other
                // TileColor draws the .NET named colour of the same name, for example Violet as
                // Color.Violet, where DotNetBar takes tile colours from its Metro colour table.
                this.BackColor = !style.BackColor.IsEmpty ? style.BackColor
                    : this.item.TileColor == eMetroTileColor.Default ? Color.SteelBlue : Color.FromName(this.item.TileColor.ToString());
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                this.item.RaiseClick();
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                this.item.RaiseMouseEnter();
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                this.item.RaiseMouseLeave();
            }
        }
    }
}
