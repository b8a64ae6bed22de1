// Stand-in for the DevComponents DotNetBar controls that GraphUI's forms use (ButtonX, LabelX,
// TextBoxX and the ribbon). It is not DotNetBar: plain WinForms controls carrying only the
// members GraphUI sets; the styling members are kept and ignored. Ribbon bars show their
// ButtonItems as buttons with image and text.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { BlueOrb, OrangeWithBackground }
    public enum eDotNetBarStyle { Office2010, StyleManagerControlled }
    public enum eCornerType { Square }
    public enum eButtonStyle { ImageAndText }
    public enum eImagePosition { Top }
    public enum eSymbolSet { Material }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public string Class { get; set; }
    }

    public class ButtonX : Button
    {
        /// <summary>
        /// In this stub ColorTable and Style are only stored and never read, and the button is
        /// drawn as a plain WinForms Button. DotNetBar's ButtonX paints itself with them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>
        /// Mono closes a modal form as soon as its DialogResult is set, which a Button does before
        /// raising Click; this raises Click first, so the form closes after the handler, as on .NET.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            var result = DialogResult;
            DialogResult = DialogResult.None;
            try {
                base.OnClick(e);
            }
            finally {
                DialogResult = result;
            }
            var form = FindForm();
            if (form != null && result != DialogResult.None) form.DialogResult = result;
        }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class BaseItem
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public object Tag { get; set; }
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        internal Action<BaseItem> Added;

        public void AddRange(BaseItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }
    }

    /// <summary>A ribbon command, shown by its RibbonBar as a Button.</summary>
    public class ButtonItem : BaseItem
    {
        internal readonly Button Button = new Button { TextImageRelation = TextImageRelation.ImageAboveText, FlatStyle = FlatStyle.Flat };

        public ButtonItem()
        {
            Button.FlatAppearance.BorderSize = 0;
            Button.Click += (s, e) => Click?.Invoke(this, e);
        }

        public event EventHandler Click;
        public eButtonStyle ButtonStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int SubItemsExpandWidth { get; set; }
        /// <summary>
        /// In this stub Symbol and SymbolSet are kept but never drawn, so only Image shows.
        /// DotNetBar's ButtonItem can render the symbol as its picture.
        /// </summary>
        public string Symbol { get; set; }
        public eSymbolSet SymbolSet { get; set; }
        public Image Image { get { return Button.Image; } set { Button.Image = value; } }
        public override string Text { get { return Button.Text; } set { Button.Text = value; } }
        public bool Enabled { get { return Button.Enabled; } set { Button.Enabled = value; } }
    }

    public class RibbonTabItem : BaseItem
    {
        public bool Checked { get; set; }
        public RibbonPanel Panel { get; set; }
        public Color SymbolColor { get; set; }
    }

    public class QatCustomizeItem : BaseItem
    {
    }

    public class RibbonBar : Control
    {
        public RibbonBar()
        {
            Items.Added = item => {
                // In this stub every item added to a RibbonBar is cast to ButtonItem, so any other
                // kind of item throws InvalidCastException. DotNetBar's RibbonBar also hosts other
                // kinds of items.
                var button = ((ButtonItem)item).Button;
                Controls.Add(button);
                LayoutButtons();
            };
        }

        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutButtons();
        }

        /// <summary>The buttons share the bar's width, left to right, in the order added.</summary>
        void LayoutButtons()
        {
            if (Items.Count == 0) return;
            // In this stub each button gets an equal share of the bar's width, and
            // AutoOverflowEnabled is ignored. DotNetBar sizes ribbon items by their content.
            int w = Width / Items.Count;
            for (int i = 0; i < Items.Count; i++) {
                ((ButtonItem)Items[i]).Button.SetBounds(i * w, 0, w, Height);
            }
        }
    }

    public class RibbonPanel : Panel
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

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

    /// <summary>
    /// Holds the ribbon's panel below a tab strip of 26 pixels, which GraphUI places out of view.
    /// </summary>
    public class RibbonControl : Control
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// In this stub items added here are never shown, so no tab strip is drawn. DotNetBar's
        /// RibbonControl shows its RibbonTabItems as tabs.
        /// </summary>
        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public SubItemsCollection QuickToolbarItems { get; } = new SubItemsCollection();
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public int TabGroupHeight { get; set; }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + 26, r.Width, Math.Max(0, r.Height - 26 - Padding.Bottom));
            }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public bool PreventEnterBeep { get; set; }
    }
}
