/*
 * Abstract ToolStripRenderer that paints tool strips, menus, drop-downs, grips, overflow buttons
 * and tool strip panels with linear gradients. It also has public Steal… methods that paint a
 * ThemedProgressBar, a ThemedComboBox or a tab header onto a Graphics the caller passes in. Every
 * color, angle, bitmap and flag sits in a private field behind a plain public property, so a
 * change shows at the next paint. ToolStrip calls the protected OnRender… overrides; several of
 * them route to public virtual Draw… methods that subclasses can replace, and the rest defer to
 * the base renderer.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

namespace CustomToolStripRendererControls
{
    /// <summary>
    /// Abstract, so a concrete subclass supplies the instance. ThemedTabControl only paints through
    /// this class when the active renderer's direct base type is BaseRenderer, so a deeper subclass
    /// is not used there.
    /// </summary>
    public abstract class BaseRenderer : ToolStripRenderer
    {
        Color tpColor1 = Color.Black;
        Color tpColor2 = Color.Gray;
        int tpAngle;
        /// <summary>
        /// Alpha that OnRenderMenuItemBackground applies to each drop-down window holding a menu
        /// item, through SetLayeredWindowAttributes with LWA_ALPHA; 200 of a possible 255 leaves
        /// drop-downs partly see-through.
        /// </summary>
        int mtransparency = 200;
        Color mColor1 = Color.Black;
        Color mColor2 = Color.Gray;
        /// <summary>
        /// Used by DrawMenuBarItemHighlight: the mH pair fills the bar item, the mHSh pair fills
        /// the offset shadow drawn only while the item is pressed, and mBorderColor outlines the
        /// fill.
        /// </summary>
        Color mHColor1 = Color.Gray;
        Color mHColor2 = Color.Black;
        Color mHShColor1 = Color.Gray;
        Color mHShColor2 = Color.Black;
        Color mBorderColor = Color.White;

        /// <summary>
        /// Width in pixels of the gradient bar down the left side of drop-downs. It also sets where
        /// the NoColumn highlight starts and where horizontal separators begin (this width plus
        /// 10).
        /// </summary>
        int mddColumnWidth = 25;
        Color mddseparatorcolor = Color.Gray;
        Color mddBBColor1 = Color.Gray;
        Color mddBBColor2 = Color.Black;
        Color mddColor1 = Color.Black;
        Color mddColor2 = Color.Gray;
        Color mddHColor1 = Color.Gray;
        Color mddHColor2 = Color.Black;
        Color mddHBorderColor = Color.Black;
        int mddCheckBackAngle;
        Color mddCheckBackColor1 = Color.Black;
        Color mddCheckBackColor2 = Color.White;
        /// <summary>
        /// Holds the enum's default value until MenuDropDown_HighlightType sets it;
        /// DrawMenuDropDownItemHighlight switches on it.
        /// </summary>
        MenuHighlightType mddHighlightType;
        /// <summary>
        /// One angle shared by the drop-down background, the bitmap bar, the drop-down highlight
        /// and all four menu bar highlight shapes.
        /// </summary>
        int mddColorAngle;

        MenuHighlightImageEffect mddEffect = MenuHighlightImageEffect.shadowdownleft;



        /// <summary>
        /// Overflow button gradients: DrawOverflow picks the Pressed pair first, then the Highlight
        /// pair when Selected, else this plain pair, each with its own angle.
        /// </summary>
        Color ofColor1 = Color.Black;
        Color ofColor2 = Color.Gray;
        int ofAngle = 90;
        Color ofHighlightColor1 = Color.Gray;
        Color ofHighlightColor2 = Color.White;
        int ofHighlightAngle = 90;
        Color ofPressedColor1 = Color.White;
        Color ofPressedColor2 = Color.Gray;
        int ofPressedAngle = 90;
        /// <summary>
        /// Filled from embedded resources in the constructor; DrawOverflow picks one by comparing
        /// the button's width and height.
        /// </summary>
        Bitmap ofArrowHorizontal;
        Bitmap ofArrowVertical;


        /// <summary>
        /// Style, gradient pair and angle read only by DrawGrip.
        /// </summary>
        ToolStripGripHandleType gHandleType = ToolStripGripHandleType.doubleline;
        Color gColor1 = Color.Black;
        Color gColor2 = Color.Gray;
        int gAngle = 90;


        /// <summary>
        /// Text colors are applied in OnRenderItemText, chosen by Enabled; the uni gradient fills
        /// strips that are not drop-downs in DrawUniversalBackground.
        /// </summary>
        Color uniTextColor = Color.White;
        Color unidTextColor = Color.Gray;
        Color uniColor1 = Color.Black;
        Color uniColor2 = Color.Gray;
        int uniAngle = 0;


        /// <summary>
        /// Inputs to StealDrawProgressBar: percent text on or off, its color and shadow effect, the
        /// bar gradient, the border color and the base gradient angle.
        /// </summary>
        bool pbShowPercent = true;
        Color pbTextColor = Color.White;
        MenuHighlightImageEffect pbTextEffect = MenuHighlightImageEffect.shadowdownleft;
        Color pbColor1 = Color.Black;
        Color pbColor2 = Color.Gray;
        Color pbBColor = Color.Black;
        int pbBaseAngle;

        /// <summary>
        /// Arrow image stretched over the combo button. The Themed_ComboBox_ArrowBitmap setter
        /// reloads the embedded default when given null.
        /// </summary>
        Bitmap cbBitmap;
        Color cbHighlightBColor = Color.Black;
        int cbAngle = 90;
        Color cbColor1 = Color.Black;
        Color cbColor2 = Color.Gray;
        int cbHighlightAngle = 90;
        Color cbHighlightColor1 = Color.Black;
        Color cbHighlightColor2 = Color.Gray;
        int cbPressedAngle = 90;
        Color cbPressedColor1 = Color.Gray;
        Color cbPressedColor2 = Color.Black;
        int cbDisabledAngle = 90;
        Color cbDisabledColor1 = Color.Gray;
        Color cbDisabledColor2 = Color.Gray;
        Color cbBColor = Color.White;

        /// <summary>
        /// Tab header gradients, borders and text settings read only by StealDrawTabControlTab.
        /// </summary>
        int thmdTabAngle;
        int thmdTabHighlightAngle;
        Color thmdTabColor1 = Color.Black;
        Color thmdTabColor2 = Color.Gray;
        Color thmdTabBorderColor = Color.White;
        Color thmdTabHighlightColor1 = Color.Black;
        Color thmdTabHighlightColor2 = Color.Gray;
        Color thmdTabHighlightBorderColor = Color.Black;

        /// <summary>
        /// Only the family name is taken from here; size, style and character set come from each
        /// tab page's own font.
        /// </summary>
        string thmdTabFontName = "Times New Roman";
        Color thmdTabForeColor = Color.White;

        /// <summary>
        /// Loads three embedded bitmaps with Bitmap(Type, name), which looks the name up among the
        /// type assembly's manifest resources under the type's namespace. A missing resource throws
        /// here, so the renderer cannot be built without all three.
        /// </summary>
        public BaseRenderer()
        {
            Bitmap resource = new Bitmap(typeof(BaseRenderer), "ComboArrow.bmp");
            // The copy stays usable after the loaded resource image is disposed two lines below.
            // MakeTransparent with no argument then keys out the default transparent color.
            cbBitmap = new Bitmap(resource);
            cbBitmap.MakeTransparent();
            resource.Dispose();

            resource = new Bitmap(typeof(BaseRenderer), "OverflowArrowHorizontal.bmp");
            ofArrowHorizontal = new Bitmap(resource);
            ofArrowHorizontal.MakeTransparent();
            resource.Dispose();
            resource = new Bitmap(typeof(BaseRenderer), "OverflowArrowVertical.bmp");
            ofArrowVertical = new Bitmap(resource);
            ofArrowVertical.MakeTransparent();
            resource.Dispose();
        }

        protected override void Initialize(ToolStrip toolStrip)
        {
            base.Initialize(toolStrip);
        }

        protected override void InitializeContentPanel(ToolStripContentPanel contentPanel)
        {
            base.InitializeContentPanel(contentPanel);
        }

        protected override void InitializeItem(ToolStripItem item)
        {
            base.InitializeItem(item);
        }

        protected override void InitializePanel(ToolStripPanel toolStripPanel)
        {
            base.InitializePanel(toolStripPanel);
        }


        #region UniversalControlRendering

        #region MenuRendering

        /// <summary>
        /// Whole-strip overload, reached from DrawUniversalBackground. It fills the visible clip
        /// area of a drop-down with the drop-down gradient, both colors lightened by
        /// ControlPaint.Light. Strips that are not drop-downs are left untouched.
        /// </summary>
        public virtual void DrawMenuDropDownItemBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.IsDropDown)
            {
                LinearGradientBrush lb;

                lb = new LinearGradientBrush(e.Graphics.VisibleClipBounds, ControlPaint.Light(mddColor1), ControlPaint.Light(mddColor2), mddColorAngle);
                e.Graphics.FillRectangle(lb, e.Graphics.VisibleClipBounds);

                lb.Dispose();
            }
        }

        /// <summary>
        /// Whole-strip overload of the bitmap bar. It paints a column mddColumnWidth wide and as
        /// tall as the visible clip, at x = 0, with the BB colors in reverse order (Color2 to
        /// Color1).
        /// </summary>
        public virtual void DrawMenuDropDownItemBitmapBar(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.IsDropDown)
            {
                ToolStripDropDown owner = (ToolStripDropDown)e.ToolStrip;
                if (owner.OwnerItem != null)
                {
                    // A drop-down opened from the overflow button gets no bar. Any other owner
                    // item, such as a menu item, does.
                    if (owner.OwnerItem.GetType() != (typeof(ToolStripOverflowButton)))
                    {
                        RectangleF rf = new RectangleF(0, 0, mddColumnWidth, e.Graphics.VisibleClipBounds.Height);
                        LinearGradientBrush lb = new LinearGradientBrush(rf, mddBBColor2, mddBBColor1, mddColorAngle);
                        e.Graphics.FillRectangle(lb, rf);
                        lb.Dispose();
                    }
                }
                else
                {
                    // A drop-down with no owner item, for example a context menu, still gets the
                    // bar.
                    RectangleF rf = new RectangleF(0, 0, mddColumnWidth, e.Graphics.VisibleClipBounds.Height);
                    LinearGradientBrush lb = new LinearGradientBrush(rf, mddBBColor2, mddBBColor1, mddColorAngle);
                    e.Graphics.FillRectangle(lb, rf);
                    lb.Dispose();
                }
            }
        }

        #endregion
        #region Menu

        /// <summary>
        /// Per-item overload, called from OnRenderMenuItemBackground after it limits the clip to
        /// the item. VisibleClipBounds is therefore the item's own area.
        /// </summary>
        public virtual void DrawMenuDropDownItemBackground(ToolStripItemRenderEventArgs e)
        {
            LinearGradientBrush lb;

            lb = new LinearGradientBrush(e.Graphics.VisibleClipBounds, ControlPaint.Light(mddColor1), ControlPaint.Light(mddColor2), mddColorAngle);
            e.Graphics.FillRectangle(lb, e.Graphics.VisibleClipBounds);

            lb.Dispose();
        }

        /// <summary>
        /// Per-item bar. Items on the overflow drop-down get none. By default the column spans the
        /// full visible clip height.
        /// </summary>
        public virtual void DrawMenuDropDownItemBitmapBar(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.IsOnOverflow)
            {
                RectangleF rf = new RectangleF(0, 0, mddColumnWidth, e.Graphics.VisibleClipBounds.Height);
                // Separators and any type whose direct base is ToolStripControlHost get a column
                // placed at the item's own Y. For example, a host at Y 40, height 21 with margins
                // 2 and 2 gives a column from Y 38, 25 tall. Its margins are included so the bar
                // has no gap above or below the hosted control.
                if (e.Item.GetType() == (typeof(ToolStripSeparator)) || e.Item.GetType().BaseType == typeof(ToolStripControlHost))
                {
                    if (e.Item.GetType().BaseType == typeof(ToolStripControlHost))
                    {
                        ToolStripControlHost cc = (ToolStripControlHost)e.Item;
                        rf = new RectangleF(0, cc.Bounds.Y - cc.Margin.Top, mddColumnWidth, cc.Height + cc.Margin.Top + cc.Margin.Bottom);
                    }
                    else
                    {
                        rf = new RectangleF(0, e.Item.Bounds.Y, mddColumnWidth, e.Item.Height);
                    }
                }

                LinearGradientBrush lb = new LinearGradientBrush(rf, mddBBColor2, mddBBColor1, mddColorAngle);
                e.Graphics.FillRectangle(lb, rf);

                lb.Dispose();
            }
        }

        /// <summary>
        /// Selection band for a drop-down item. With a visible clip of 150 by 22 and a 25-pixel
        /// column, NoColumn gives (25,1,124,20) and leaves the bar showing, while WithColumn gives
        /// (1,1,147,20) and covers it.
        /// </summary>
        public virtual void DrawMenuDropDownItemHighlight(ToolStripItemRenderEventArgs e)
        {
            Rectangle rect = new Rectangle();
            switch (mddHighlightType)
            {
                case MenuHighlightType.NoColumn:
                    rect = new Rectangle(mddColumnWidth, 1, (int)e.Graphics.VisibleClipBounds.Width - mddColumnWidth - 1, (int)e.Graphics.VisibleClipBounds.Height - 2);
                    break;
                case MenuHighlightType.WithColumn:
                    rect = new Rectangle(1, 1, (int)e.Graphics.VisibleClipBounds.Width - 3, (int)e.Graphics.VisibleClipBounds.Height - 2);
                    break;
            }



            LinearGradientBrush lb = new LinearGradientBrush(rect, mddHColor1, mddHColor2, mddColorAngle);
            Pen pen = new Pen(mddHBorderColor);
            // The fill comes before the outline so the mddHBorderColor edge stays on top.
            e.Graphics.FillRectangle(lb, rect);
            e.Graphics.DrawRectangle(pen, rect);

            lb.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// md names the edge the highlight is shaped for. OnRenderMenuItemBackground derives it
        /// from the item's DropDownDirection. The gradients use mddColorAngle, the drop-down angle.
        /// </summary>
        public virtual void DrawMenuBarItemHighlight(ToolStripItemRenderEventArgs e, MenuDropDownDirection md)
        {

            // A direct cast, so callers must pass a ToolStripMenuItem; Pressed is read from it to
            // decide whether the shadow is drawn.
            ToolStripMenuItem item = (ToolStripMenuItem)e.Item;

            bool top = false;
            bool bottom = false;
            bool right = false;
            bool left = false;

            if (md == MenuDropDownDirection.bottom)
            {
                bottom = true;
            }
            else if (md == MenuDropDownDirection.top)
            {
                top = true;
            }
            else if (md == MenuDropDownDirection.left)
            {
                left = true;
            }
            else if (md == MenuDropDownDirection.right)
            {
                right = true;
            }

            // Item 60 by 24: the fill is (3,3,54,19) and the pressed shadow is (5,2,54,20). The
            // shadow is drawn first, so after the fill covers it, only 2 pixels on the right and 1
            // above stay visible. This case draws even for disabled items; the other three require
            // Enabled.
            if (top)
            {
                Rectangle rect = new Rectangle(3, 3, e.Item.Width - 6, e.Item.Height - 5);
                Rectangle rectSh = new Rectangle(5, 2, e.Item.Width - 6, e.Item.Height - 4);

                LinearGradientBrush lb = new LinearGradientBrush(rect, mHColor1, mHColor2, mddColorAngle);
                LinearGradientBrush lbSh = new LinearGradientBrush(rectSh, mHShColor1, mHShColor2, mddColorAngle);

                if (item.Pressed)
                {
                    e.Graphics.FillRectangle(lbSh, rectSh);
                }

                Pen pen = new Pen(mBorderColor);
                e.Graphics.FillRectangle(lb, rect);
                e.Graphics.DrawRectangle(pen, rect);



                lb.Dispose();
                lbSh.Dispose();
                pen.Dispose();
            }
            else if (bottom)
            {
                if (item.Enabled)
                {
                    // Shadow (0,0,W-4,H-3) is 2 pixels wider and 2 taller than the fill
                    // (0,0,W-6,H-5), so it shows along the right and bottom.
                    Rectangle rect = new Rectangle(0, 0, e.Item.Width - 6, e.Item.Height - 5);
                    Rectangle rectSh = new Rectangle(0, 0, e.Item.Width - 4, e.Item.Height - 3);

                    LinearGradientBrush lb = new LinearGradientBrush(rect, mHColor1, mHColor2, mddColorAngle);
                    LinearGradientBrush lbSh = new LinearGradientBrush(rectSh, mHShColor1, mHShColor2, mddColorAngle);

                    if (item.Pressed)
                    {
                        e.Graphics.FillRectangle(lbSh, rectSh);
                    }

                    Pen pen = new Pen(mBorderColor);
                    e.Graphics.FillRectangle(lb, rect);
                    e.Graphics.DrawRectangle(pen, rect);


                    lb.Dispose();
                    lbSh.Dispose();
                    pen.Dispose();
                }
            }
            else if (right)
            {
                if (item.Enabled)
                {
                    // The fill spans x 0 to W-5 and the shadow x 1 to W-2, so the shadow shows 3
                    // pixels past the right edge and 2 below.
                    Rectangle rect = new Rectangle(0, 1, e.Item.Width - 5, e.Item.Height - 3);
                    Rectangle rectSh = new Rectangle(1, 2, e.Item.Width - 3, e.Item.Height - 2);

                    LinearGradientBrush lb = new LinearGradientBrush(rect, mHColor1, mHColor2, mddColorAngle);
                    LinearGradientBrush lbSh = new LinearGradientBrush(rectSh, mHShColor1, mHShColor2, mddColorAngle);

                    if (item.Pressed)
                    {
                        e.Graphics.FillRectangle(lbSh, rectSh);
                    }

                    Pen pen = new Pen(mBorderColor);
                    e.Graphics.FillRectangle(lb, rect);
                    e.Graphics.DrawRectangle(pen, rect);

                    lb.Dispose();
                    lbSh.Dispose();
                    pen.Dispose();
                }
            }
            else if (left)
            {
                if (item.Enabled)
                {
                    // The fill starts at x 3 and the shadow at x 0, so the shadow shows 3 pixels
                    // to the left and 2 below.
                    Rectangle rect = new Rectangle(3, 1, e.Item.Width - 5, e.Item.Height - 3);
                    Rectangle rectSh = new Rectangle(0, 2, e.Item.Width - 3, e.Item.Height - 2);

                    LinearGradientBrush lb = new LinearGradientBrush(rect, mHColor1, mHColor2, mddColorAngle);
                    LinearGradientBrush lbSh = new LinearGradientBrush(rectSh, mHShColor1, mHShColor2, mddColorAngle);

                    if (item.Pressed)
                    {
                        e.Graphics.FillRectangle(lbSh, rectSh);
                    }

                    Pen pen = new Pen(mBorderColor);
                    e.Graphics.FillRectangle(lb, rect);
                    e.Graphics.DrawRectangle(pen, rect);

                    lb.Dispose();
                    lbSh.Dispose();
                    pen.Dispose();
                }
            }
        }

        /// <summary>
        /// Vertical separators get a centred line over the middle half of the height; an item 20
        /// tall gives y 5 to 15. Horizontal ones run at mid-height from mddColumnWidth + 10, x 35
        /// by default, to the item's right edge, so the line starts clear of the bitmap bar.
        /// </summary>
        public virtual void DrawMenuSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            Pen pen = new Pen(mddseparatorcolor);
            if (e.Vertical)
            {
                e.Graphics.DrawLine(pen, e.Item.Width / 2, e.Item.Height / 4, e.Item.Width / 2, e.Item.Height / 2 + e.Item.Height / 4);
            }
            else
            {
                e.Graphics.DrawLine(pen, mddColumnWidth + 10, e.Item.Height / 2, e.Item.Width, e.Item.Height / 2);
            }
            pen.Dispose();
        }

        /// <summary>
        /// Fills the check's image rectangle with the check-back gradient and outlines it in the
        /// first gradient color. ControlPaint.DrawCheckBox then paints a checked box over that
        /// area.
        /// </summary>
        public virtual void DrawCheck(ToolStripItemImageRenderEventArgs e)
        {
            Rectangle rect = e.ImageRectangle;
            LinearGradientBrush lb = new LinearGradientBrush(rect, mddCheckBackColor1, mddCheckBackColor2, mddCheckBackAngle);
            Pen pen = new Pen(mddCheckBackColor1);
            e.Graphics.FillRectangle(lb, rect);
            e.Graphics.DrawRectangle(pen, rect);

            ControlPaint.DrawCheckBox(e.Graphics, rect, ButtonState.Checked);

            lb.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Picks the rectangle by exact runtime type name. Subclasses of either button type match
        /// neither case and keep Rectangle.Empty. Nothing is filled; the outline is drawn only
        /// while the item is Selected.
        /// </summary>
        public virtual void DrawButtonBackground(ToolStripItemRenderEventArgs e)
        {
            Rectangle rect = Rectangle.Empty;
            switch (e.Item.GetType().ToString())
            {
                case "System.Windows.Forms.ToolStripButton":
                    rect = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
                    break;
                case "System.Windows.Forms.ToolStripSplitButton":
                    ToolStripSplitButton sb = (ToolStripSplitButton)e.Item;
                    rect = new Rectangle(0, 0, e.Item.Width + 2 - sb.DropDownButtonWidth, e.Item.Height - 1);
                    break;
            }
            if (e.Item.Selected)
            {
                e.Graphics.DrawRectangle(Pens.Black, rect);
                if (e.Item.GetType().ToString() == "System.Windows.Forms.ToolStripSplitButton")
                {
                    ToolStripSplitButton sb = (ToolStripSplitButton)e.Item;

                    // A split button 50 wide whose DropDownButtonWidth is 11 gets a main outline
                    // (0,0,41,H-1) and an arrow outline (41,0,8,H-1).
                    rect = new Rectangle(e.Item.Width + 2 - sb.DropDownButtonWidth, 0, sb.DropDownButtonWidth - 3, e.Item.Height - 1);
                    e.Graphics.DrawRectangle(Pens.Black, rect);
                }
            }
        }

        /// <summary>
        /// Images are placed at fixed offsets, not at e.ImageRectangle. Selected and enabled items
        /// get the effect. Disabled items get a grayed copy at (5,3). Others are drawn plainly at
        /// (5,3).
        /// </summary>
        public virtual void DrawImage(ToolStripItemImageRenderEventArgs e)
        {
            if (e.Item.Selected && e.Item.Enabled)
            {
                switch (mddEffect)
                {
                    case MenuHighlightImageEffect.none:
                        e.Graphics.DrawImage(e.Image, 5, 3);
                        break;
                    case MenuHighlightImageEffect.shadowupleft:
                        ControlPaint.DrawImageDisabled(e.Graphics, e.Image, 5, 1, System.Drawing.Color.Transparent);
                        e.Graphics.DrawImage(e.Image, 4, 3);
                        break;
                    case MenuHighlightImageEffect.shadowupright:
                        ControlPaint.DrawImageDisabled(e.Graphics, e.Image, 3, 1, System.Drawing.Color.Transparent);
                        e.Graphics.DrawImage(e.Image, 4, 3);
                        break;
                    // Each shadow effect paints a grayed copy first and the image at (4,3) on top.
                    // For shadowdownleft the copy sits at (5,5), 1 pixel right and 2 below the
                    // image. The other cases differ only in that offset.
                    case MenuHighlightImageEffect.shadowdownleft:
                        ControlPaint.DrawImageDisabled(e.Graphics, e.Image, 5, 5, System.Drawing.Color.Transparent);
                        e.Graphics.DrawImage(e.Image, 4, 3);
                        break;
                    case MenuHighlightImageEffect.shadowdownright:
                        ControlPaint.DrawImageDisabled(e.Graphics, e.Image, 3, 3, System.Drawing.Color.Transparent);
                        e.Graphics.DrawImage(e.Image, 4, 3);
                        break;
                }
            }
            else if (!e.Item.Enabled)
            {
                ControlPaint.DrawImageDisabled(e.Graphics, e.Image, 5, 3, System.Drawing.Color.Transparent);
            }
            else
            {
                e.Graphics.DrawImage(e.Image, 5, 3);
            }
        }

        public virtual void DrawGrip(ToolStripGripRenderEventArgs e)
        {
            // Grip bounds height minus 3, but never below 1: a grip 2 pixels tall gives 1 rather
            // than -1, so the gradient rectangle keeps a positive height.
            Rectangle rect = new Rectangle(0, 1, e.GripBounds.Width, System.Math.Max(e.GripBounds.Height - 3, 1));
            LinearGradientBrush lb = new LinearGradientBrush(rect, gColor1, gColor2, gAngle);



            switch (gHandleType)
            {
                // Dots every 6 pixels from offset 2 along the grip. A grip 20 wide gets dots at x
                // 2, 8 and 14, each a gray 2 by 3 block with a 2 by 2 gradient block 1 pixel down
                // and right.
                case ToolStripGripHandleType.dotted:
                    int i;
                    switch (e.GripDisplayStyle)
                    {
                        case ToolStripGripDisplayStyle.Horizontal:
                            int j = 3;
                            for (i = 2; i < e.GripBounds.Width; i = i + 6)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(Color.Gray), new Rectangle(i, j, 2, 3));
                                e.Graphics.FillRectangle(lb, new Rectangle(i + 1, j + 1, 2, 2));
                            }
                            break;
                        case ToolStripGripDisplayStyle.Vertical:
                            int k = 3;
                            for (i = 2; i < e.GripBounds.Height; i = i + 6)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(Color.Gray), new Rectangle(k, i, 2, 3));
                                e.Graphics.FillRectangle(lb, new Rectangle(k + 1, i + 1, 2, 2));
                            }
                            break;
                    }
                    break;
                case ToolStripGripHandleType.doubleline:
                    switch (e.GripDisplayStyle)
                    {
                        case ToolStripGripDisplayStyle.Horizontal:
                            e.Graphics.DrawLine(new Pen(lb), 1, e.GripBounds.Height / 2 - 2, e.GripBounds.Width - 2, e.GripBounds.Height / 2 - 2);
                            e.Graphics.DrawLine(new Pen(lb), 1, e.GripBounds.Height / 2 + 2, e.GripBounds.Width - 2, e.GripBounds.Height / 2 + 2);
                            break;
                        case ToolStripGripDisplayStyle.Vertical:
                            e.Graphics.DrawLine(new Pen(lb), e.GripBounds.Width / 2 - 2, 1, e.GripBounds.Width / 2 - 2, e.GripBounds.Height - 2);
                            e.Graphics.DrawLine(new Pen(lb), e.GripBounds.Width / 2 + 2, 1, e.GripBounds.Width / 2 + 2, e.GripBounds.Height - 2);
                            break;
                    }
                    break;
                case ToolStripGripHandleType.line:
                    switch (e.GripDisplayStyle)
                    {
                        case ToolStripGripDisplayStyle.Horizontal:
                            e.Graphics.DrawLine(new Pen(lb), 1, e.GripBounds.Height / 2, e.GripBounds.Width - 2, e.GripBounds.Height / 2);
                            break;
                        case ToolStripGripDisplayStyle.Vertical:
                            e.Graphics.DrawLine(new Pen(lb), e.GripBounds.Width / 2, 1, e.GripBounds.Width / 2, e.GripBounds.Height - 2);
                            break;
                    }
                    break;
            }

            lb.Dispose();
        }

        /// <summary>
        /// Plain strips get the uni gradient over AffectedBounds. Drop-downs instead get the
        /// lightened drop-down fill plus the bitmap bar through the whole-strip overloads.
        /// </summary>
        public virtual void DrawUniversalBackground(ToolStripRenderEventArgs e)
        {
            Rectangle rect = e.AffectedBounds;
            LinearGradientBrush lb = new LinearGradientBrush(rect, uniColor1, uniColor2, uniAngle);
            if (!e.ToolStrip.IsDropDown)
            {
                e.Graphics.FillRectangle(lb, rect);
            }
            else
            {
                DrawMenuDropDownItemBackground(e);
                DrawMenuDropDownItemBitmapBar(e);
            }

            lb.Dispose();
        }

        public virtual void DrawToolStripPanel(ToolStripPanelRenderEventArgs e)
        {
            // Both sizes must be positive because a LinearGradientBrush cannot be built on an
            // empty rectangle, so a collapsed panel is not painted. The fill starts at the origin
            // with the panel's size.
            if (e.ToolStripPanel.Bounds.Width > 0)
            {
                if (e.ToolStripPanel.Bounds.Height > 0)
                {
                    Rectangle rect = new Rectangle(0, 0, e.ToolStripPanel.Bounds.Width, e.ToolStripPanel.Bounds.Height);

                    LinearGradientBrush lb = new LinearGradientBrush(rect, tpColor1, tpColor2, tpAngle);
                    e.Graphics.FillRectangle(lb, rect);

                    lb.Dispose();
                }
            }
        }
        /// <summary>
        /// A disabled overflow button gets no fill, only its arrow. lb stays null then, hence the
        /// guarded Dispose at the end.
        /// </summary>
        public virtual void DrawOverflow(ToolStripItemRenderEventArgs e)
        {
            LinearGradientBrush lb = null;
            if (e.ToolStrip.OverflowButton.Enabled)
            {
                if (e.ToolStrip.OverflowButton.Pressed)
                {
                    // The gradient is laid out over the button's Bounds but fills ClipBounds.
                    // OnRenderOverflowButtonBackground has already limited that clip to the item's
                    // size.
                    lb = new LinearGradientBrush(e.ToolStrip.OverflowButton.Bounds, ofPressedColor1, ofPressedColor2, ofPressedAngle);
                    e.Graphics.FillRectangle(lb, e.Graphics.ClipBounds);
                }
                else if (e.ToolStrip.OverflowButton.Selected)
                {
                    lb = new LinearGradientBrush(e.ToolStrip.OverflowButton.Bounds, ofHighlightColor1, ofHighlightColor2, ofHighlightAngle);
                    e.Graphics.FillRectangle(lb, e.Graphics.ClipBounds);
                }
                else
                {
                    lb = new LinearGradientBrush(e.ToolStrip.OverflowButton.Bounds, ofColor1, ofColor2, ofAngle);
                    e.Graphics.FillRectangle(lb, e.Graphics.ClipBounds);
                }
            }

            // A button 16 wide and 40 tall gets the vertical arrow along its bottom, at y = 40
            // minus the arrow height, stretched to width 16. A wider button gets the horizontal
            // arrow at its right edge, stretched to its height.
            if (e.ToolStrip.OverflowButton.Width < e.ToolStrip.OverflowButton.Height)
            {
                e.Graphics.DrawImage(ofArrowVertical, new Rectangle(0, e.ToolStrip.OverflowButton.Height - ofArrowVertical.Height, e.ToolStrip.OverflowButton.Bounds.Width, ofArrowVertical.Height));
            }
            else
            {
                e.Graphics.DrawImage(ofArrowHorizontal, new Rectangle(e.ToolStrip.OverflowButton.Width - ofArrowHorizontal.Width, 0, ofArrowHorizontal.Width, e.ToolStrip.OverflowButton.Bounds.Height));
            }

            if (lb != null)
            {
                lb.Dispose();
            }
        }

        #endregion
        #endregion
        #region ThemedControlRendering

        #region ProgresBar

        /// <summary>
        /// Expects sender to be a ThemedProgressBar. It paints, in order, a white background, the
        /// filled part, optional percent text and a border. Every length scales by (Value -
        /// Minimum) / (Maximum - Minimum), with integer division done after the multiply.
        /// </summary>
        public virtual void StealDrawProgressBar(object sender, Graphics g, Rectangle drawRect)
        {
            ThemedProgressBar tb = (ThemedProgressBar)sender;
            LinearGradientBrush lb = null;
            // Keeps the incoming X and Y and takes the control's size minus 2. A bar 102 by 22
            // gives a drawRect 100 by 20.
            drawRect = new Rectangle(drawRect.X, drawRect.Y, tb.Bounds.Width - 2, tb.Bounds.Height - 2);

            Rectangle targetRect;

            bool vertical = tb.Orientation == Orientation.Vertical;
            // With a width of 100 and Minimum 0, Maximum 200, Value 50, the filled length is 25.
            // Right-to-left horizontal bars grow from the right: x = 102 - 25 = 77, width 22.
            // Right-to-left vertical bars grow down from y 2.
            if (tb.RightToLeft == RightToLeft.Yes)
            {
                if (vertical)
                {
                    targetRect = new Rectangle(3, 2, drawRect.Width - 4, (drawRect.Height * (tb.Value - tb.Minimum)) / (tb.Maximum - tb.Minimum));
                }
                else
                {
                    targetRect = new Rectangle(tb.Bounds.Width - (drawRect.Width * (tb.Value - tb.Minimum)) / (tb.Maximum - tb.Minimum), 2, (drawRect.Width * (tb.Value - tb.Minimum)) / (tb.Maximum - tb.Minimum) - 3, drawRect.Height - 4);
                }
            }
            else
            {
                // Left-to-right vertical bars grow up from the bottom: with drawRect height 100
                // and fill 25 the rectangle is (3,75,W-5,24). Horizontal bars grow from x 2, here
                // (2,2,25,16).
                if (vertical)
                {
                    targetRect = new Rectangle(3, drawRect.Height - (drawRect.Height * (tb.Value - tb.Minimum)) / (tb.Maximum - tb.Minimum), drawRect.Width - 5, (drawRect.Height * (tb.Value - tb.Minimum)) / (tb.Maximum - tb.Minimum) - 1);
                }
                else
                {
                    targetRect = new Rectangle(2, 2, (drawRect.Width * (tb.Value - tb.Minimum)) / (tb.Maximum - tb.Minimum), drawRect.Height - 4);
                }
            }

            // Vertical bars turn the gradient by 90 degrees from the base angle. Horizontal bars
            // use the base angle with the two colors swapped.
            if (vertical)
            {
                lb = new LinearGradientBrush(drawRect, pbColor1, pbColor2, pbBaseAngle + 90);
            }
            else
            {
                lb = new LinearGradientBrush(drawRect, pbColor2, pbColor1, pbBaseAngle);
            }

            g.FillRectangle(new SolidBrush(Color.White), drawRect);
            g.FillRectangle(lb, targetRect);

            if (pbShowPercent)
            {
                StringFormat sf = new StringFormat();
                // Same scaling as the fill, times 100: Value 50 of 0 to 200 gives 25 and the text
                // "25%".
                int percent = (tb.Value - tb.Minimum) * 100 / (tb.Maximum - tb.Minimum);
                switch (pbTextEffect)
                {
                    case MenuHighlightImageEffect.none:
                        // The text box starts at drawRect.Width / 2 - 2 and drawRect.Height / 5; a
                        // 100 by 20 drawRect gives (48,4,50,20). It uses the bar's own font.
                        g.DrawString(percent.ToString() + "%", tb.Font, new SolidBrush(pbTextColor), new Rectangle(drawRect.Width / 2 - 2, drawRect.Height / 5, drawRect.Width / 2, drawRect.Height), sf);
                        break;
                    case MenuHighlightImageEffect.shadowdownleft:
                        // The shadow variants first draw a black disabled-style copy 1 pixel left
                        // or right of the text. The "up" variants also raise it by 1 pixel. The
                        // text itself is always drawn at the same spot.
                        ControlPaint.DrawStringDisabled(g, percent.ToString() + "%", tb.Font, Color.Black, new Rectangle(drawRect.Width / 2 - 2 - 1, drawRect.Height / 5, drawRect.Width / 2, drawRect.Height), sf);
                        g.DrawString(percent.ToString() + "%", tb.Font, new SolidBrush(pbTextColor), new Rectangle(drawRect.Width / 2 - 2, drawRect.Height / 5, drawRect.Width / 2, drawRect.Height), sf);
                        break;
                    case MenuHighlightImageEffect.shadowdownright:
                        ControlPaint.DrawStringDisabled(g, percent.ToString() + "%", tb.Font, Color.Black, new Rectangle(drawRect.Width / 2 - 2 + 1, drawRect.Height / 5, drawRect.Width / 2, drawRect.Height), sf);
                        g.DrawString(percent.ToString() + "%", tb.Font, new SolidBrush(pbTextColor), new Rectangle(drawRect.Width / 2 - 2, drawRect.Height / 5, drawRect.Width / 2, drawRect.Height), sf);
                        break;
                    case MenuHighlightImageEffect.shadowupleft:
                        ControlPaint.DrawStringDisabled(g, percent.ToString() + "%", tb.Font, Color.Black, new Rectangle(drawRect.Width / 2 - 2 - 1, drawRect.Height / 5 - 1, drawRect.Width / 2, drawRect.Height), sf);
                        g.DrawString(percent.ToString() + "%", tb.Font, new SolidBrush(pbTextColor), new Rectangle(drawRect.Width / 2 - 2, drawRect.Height / 5, drawRect.Width / 2, drawRect.Height), sf);
                        break;
                    case MenuHighlightImageEffect.shadowupright:
                        ControlPaint.DrawStringDisabled(g, percent.ToString() + "%", tb.Font, Color.Black, new Rectangle(drawRect.Width / 2 - 2 + 1, drawRect.Height / 5 - 1, drawRect.Width / 2, drawRect.Height), sf);
                        g.DrawString(percent.ToString() + "%", tb.Font, new SolidBrush(pbTextColor), new Rectangle(drawRect.Width / 2 - 2, drawRect.Height / 5, drawRect.Width / 2, drawRect.Height), sf);
                        break;
                }
            }
            // The border is drawn last so neither the fill nor the text covers it.
            g.DrawRectangle(new Pen(pbBColor), drawRect);

            lb.Dispose();
        }

        #endregion
        #region ComboBox

        /// <summary>
        /// Expects a ThemedComboBox. The border is the control size minus 1 because DrawRectangle
        /// covers width + 1 pixels. The highlight color is used while hot or pressed.
        /// </summary>
        public virtual void StealDrawComboBorder(object sender, Graphics g, Rectangle drawRect)
        {
            ThemedComboBox tb = (ThemedComboBox)sender;
            drawRect = new Rectangle(0, 0, tb.Width - 1, tb.Height - 1);
            g.DrawRectangle(new Pen(((tb.State == State.hot || tb.State == State.pressed) ? cbHighlightBColor : cbBColor)), drawRect);
        }

        /// <summary>
        /// Picks the button gradient by the combo box's State (normal, hot, disabled or pressed).
        /// It then fills, outlines with the normal border color and stretches cbBitmap over the
        /// button rectangle.
        /// </summary>
        public virtual void StealDrawComboBoxButton(object sender, Graphics g, Rectangle rect)
        {
            ThemedComboBox tb = (ThemedComboBox)sender;
            LinearGradientBrush lb = null;

            if (tb.State == State.normal)
            {
                lb = new LinearGradientBrush(rect, cbColor1, cbColor2, cbAngle);
            }
            else if (tb.State == State.hot)
            {
                lb = new LinearGradientBrush(rect, cbHighlightColor1, cbHighlightColor2, cbHighlightAngle);
            }
            else if (tb.State == State.disabled)
            {
                lb = new LinearGradientBrush(rect, cbDisabledColor1, cbDisabledColor2, cbDisabledAngle);
            }
            else if (tb.State == State.pressed)
            {
                lb = new LinearGradientBrush(rect, cbPressedColor1, cbPressedColor2, cbPressedAngle);
            }

            g.FillRectangle(lb, rect);
            g.DrawRectangle(new Pen(cbBColor), rect);
            g.DrawImage(cbBitmap, rect);

            lb.Dispose();
        }
        #endregion
        #region TabControl

        /// <summary>
        /// Paints one tab header for ThemedTabControl, handling only the normal and hot states. The
        /// text goes at the tab's top-left corner in thmdTabForeColor.
        /// </summary>
        public virtual void StealDrawTabControlTab(object sender, Graphics g, Rectangle tabRect, State s, TabPage tp)
        {
            LinearGradientBrush lb = null;

            switch (s)
            {
                case State.normal:
                    lb = new LinearGradientBrush(tabRect, thmdTabColor1, thmdTabColor2, thmdTabAngle);
                    g.FillRectangle(lb, tabRect);
                    g.DrawRectangle(new Pen(thmdTabBorderColor), tabRect);
                    // Builds a font from thmdTabFontName with the page font's size, style,
                    // character set and vertical flag. The size is taken as points.
                    g.DrawString(tp.Text, new Font(thmdTabFontName, tp.Font.Size, tp.Font.Style, GraphicsUnit.Point, tp.Font.GdiCharSet, tp.Font.GdiVerticalFont), new SolidBrush(thmdTabForeColor), tabRect.X, tabRect.Y);
                    break;
                case State.hot:
                    // Hot tabs are drawn 1 pixel narrower than normal ones.
                    tabRect = new Rectangle(tabRect.X, tabRect.Y, tabRect.Width - 1, tabRect.Height);
                    lb = new LinearGradientBrush(tabRect, thmdTabHighlightColor1, thmdTabHighlightColor2, thmdTabHighlightAngle);
                    g.FillRectangle(lb, tabRect);
                    g.DrawRectangle(new Pen(thmdTabHighlightBorderColor), tabRect);
                    g.DrawString(tp.Text, new Font(thmdTabFontName, tp.Font.Size, tp.Font.Style, GraphicsUnit.Point, tp.Font.GdiCharSet, tp.Font.GdiVerticalFont), new SolidBrush(thmdTabForeColor), tabRect.X, tabRect.Y);
                    break;
            }

            lb.Dispose();
        }

        #endregion
        #region Material

        /// <summary>
        /// Each property below reads or writes its field directly, with no checks and no repaint. A
        /// new value appears when the affected strip or control next paints.
        /// </summary>
        public Color ToolStripPanel_Color1 { get { return tpColor1; } set { tpColor1 = value; } }
        public Color ToolStripPanel_Color2 { get { return tpColor2; } set { tpColor2 = value; } }
        public int ToolStripPanel_Angle { get { return tpAngle; } set { tpAngle = value; } }

        public ToolStripGripHandleType GripHandle_HandleType { get { return gHandleType; } set { gHandleType = value; } }
        public int GripHandle_Angle { get { return gAngle; } set { gAngle = value; } }
        public Color GripHandle_Color1 { get { return gColor1; } set { gColor1 = value; } }
        public Color GripHandle_Color2 { get { return gColor2; } set { gColor2 = value; } }

        public Bitmap Overflow_ArrowHorizontal { get { return ofArrowHorizontal; } set { ofArrowHorizontal = value; } }
        public Bitmap Overflow_ArrowVertical { get { return ofArrowVertical; } set { ofArrowVertical = value; } }
        public int Overflow_Angle { get { return ofAngle; } set { ofAngle = value; } }
        public int Overflow_HighlightAngle { get { return ofHighlightAngle; } set { ofHighlightAngle = value; } }
        public int Overflow_PressedAngle { get { return ofPressedAngle; } set { ofPressedAngle = value; } }
        public Color Overflow_Color1 { get { return ofColor1; } set { ofColor1 = value; } }
        public Color Overflow_Color2 { get { return ofColor2; } set { ofColor2 = value; } }
        public Color Overflow_PressedColor1 { get { return ofPressedColor1; } set { ofPressedColor1 = value; } }
        public Color Overflow_PressedColor2 { get { return ofPressedColor2; } set { ofPressedColor2 = value; } }
        public Color Overflow_HighlightColor1 { get { return ofHighlightColor1; } set { ofHighlightColor1 = value; } }
        public Color Overflow_HighlightColor2 { get { return ofHighlightColor2; } set { ofHighlightColor2 = value; } }

        public Color Universal_TextColor { get { return uniTextColor; } set { uniTextColor = value; } }
        public Color Universal_DisabledTextColor { get { return unidTextColor; } set { unidTextColor = value; } }
        public Color Universal_Color1 { get { return uniColor1; } set { uniColor1 = value; } }
        public Color Universal_Color2 { get { return uniColor2; } set { uniColor2 = value; } }
        public int Universal_Angle { get { return uniAngle; } set { uniAngle = value; } }
        /// <summary>
        /// Read at every drop-down menu item paint and passed as the layered window alpha, so 0 to
        /// 255 is the meaningful range.
        /// </summary>
        public int Menu_Transparency { get { return mtransparency; } set { mtransparency = value; } }
        public Color Menu_HighlightColor1 { get { return mHColor1; } set { mHColor1 = value; } }
        public Color Menu_HighlightColor2 { get { return mHColor2; } set { mHColor2 = value; } }
        public Color Menu_ShadowHighlightColor1 { get { return mHShColor1; } set { mHShColor1 = value; } }
        public Color Menu_ShadowHighlightColor2 { get { return mHShColor2; } set { mHShColor2 = value; } }

        public int MenuDropDown_ImageBackAngle { get { return mddCheckBackAngle; } set { mddCheckBackAngle = value; } }
        public Color MenuDropDown_ImageBackColor1 { get { return mddCheckBackColor1; } set { mddCheckBackColor1 = value; } }
        public Color MenuDropDown_ImageBackColor2 { get { return mddCheckBackColor2; } set { mddCheckBackColor2 = value; } }

        /// <summary>
        /// Changing this moves the bitmap bar, the NoColumn highlight's left edge and the
        /// separators' start together.
        /// </summary>
        public int MenuDropDown_BitmapBarWidth { get { return mddColumnWidth; } set { mddColumnWidth = value; } }
        public Color MenuDropDown_Color1 { get { return mddColor1; } set { mddColor1 = value; } }
        public Color MenuDropDown_Color2 { get { return mddColor2; } set { mddColor2 = value; } }
        public Color MenuDropDown_SeparatorColor { get { return mddseparatorcolor; } set { mddseparatorcolor = value; } }
        public Color MenuDropDown_HighlightColor1 { get { return mddHColor1; } set { mddHColor1 = value; } }
        public Color MenuDropDown_HighlightColor2 { get { return mddHColor2; } set { mddHColor2 = value; } }
        public Color MenuDropDown_HiglightBorderColor { get { return mddHBorderColor; } set { mddHBorderColor = value; } }

        /// <summary>
        /// Despite the prefix, this angle also drives the menu bar item highlights.
        /// </summary>
        public int MenuDropDown_ColorAngle { get { return mddColorAngle; } set { mddColorAngle = value; } }
        public MenuHighlightType MenuDropDown_HighlightType { get { return mddHighlightType; } set { mddHighlightType = value; } }
        public MenuHighlightImageEffect MenuDropDown_HighlightImageEffect { get { return mddEffect; } set { mddEffect = value; } }
        public Color MenuDropDown_BitmapBarColor1 { get { return mddBBColor1; } set { mddBBColor1 = value; } }
        public Color MenuDropDown_BitmapBarColor2 { get { return mddBBColor2; } set { mddBBColor2 = value; } }

        /// <summary>
        /// Null restores the embedded default arrow, loaded and made transparent as in the
        /// constructor. Any other bitmap is stored as given.
        /// </summary>
        public Bitmap Themed_ComboBox_ArrowBitmap
        {
            get { return cbBitmap; }
            set
            {
                if (value != null)
                {
                    cbBitmap = value;
                }
                else
                {
                    Bitmap resource = new Bitmap(typeof(BaseRenderer), "ComboArrow.bmp");
                    cbBitmap = new Bitmap(resource);
                    cbBitmap.MakeTransparent();
                    resource.Dispose();
                }
            }
        }
        public Color Themed_ComboBox_HighlightBorderColor { get { return cbHighlightBColor; } set { cbHighlightBColor = value; } }
        public int Themed_ComboBox_PressedAngle { get { return cbPressedAngle; } set { cbPressedAngle = value; } }
        public int Themed_ComboBox_DisabledAngle { get { return cbDisabledAngle; } set { cbDisabledAngle = value; } }
        public int Themed_ComboBox_HighlightAngle { get { return cbHighlightAngle; } set { cbHighlightAngle = value; } }
        public int Themed_ComboBox_Angle { get { return cbAngle; } set { cbAngle = value; } }
        public Color Themed_ComboBox_Color1 { get { return cbColor1; } set { cbColor1 = value; } }
        public Color Themed_ComboBox_BorderColor { get { return cbBColor; } set { cbBColor = value; } }
        public Color Themed_ComboBox_Color2 { get { return cbColor2; } set { cbColor2 = value; } }
        public Color Themed_ComboBox_HighlightColor2 { get { return cbHighlightColor2; } set { cbHighlightColor2 = value; } }
        public Color Themed_ComboBox_HighlightColor1 { get { return cbHighlightColor1; } set { cbHighlightColor1 = value; } }
        public Color Themed_ComboBox_PressedColor1 { get { return cbPressedColor1; } set { cbPressedColor1 = value; } }
        public Color Themed_ComboBox_PressedColor2 { get { return cbPressedColor2; } set { cbPressedColor2 = value; } }
        public Color Themed_ComboBox_DisabledColor2 { get { return cbDisabledColor2; } set { cbDisabledColor2 = value; } }
        public Color Themed_ComboBox_DisabledColor1 { get { return cbDisabledColor1; } set { cbDisabledColor1 = value; } }

        public MenuHighlightImageEffect Themed_ProgressBar_TextEffect { get { return pbTextEffect; } set { pbTextEffect = value; } }
        public bool Themed_ProgressBar_ShowPercent { get { return pbShowPercent; } set { pbShowPercent = value; } }
        public Color Themed_ProgressBar_TextColor { get { return pbTextColor; } set { pbTextColor = value; } }
        public Color Themed_ProgressBar_BorderColor { get { return pbBColor; } set { pbBColor = value; } }
        public Color Themed_ProgressBar_Color2 { get { return pbColor2; } set { pbColor2 = value; } }
        public Color Themed_ProgressBar_Color1 { get { return pbColor1; } set { pbColor1 = value; } }
        public int Themed_ProgressBar_BaseAngle { get { return pbBaseAngle; } set { pbBaseAngle = value; } }

        public string Themed_Tab_FontName { get { return thmdTabFontName; } set { thmdTabFontName = value; } }
        public Color Themed_Tab_ForeColor { get { return thmdTabForeColor; } set { thmdTabForeColor = value; } }

        public int Themed_Tab_Angle { get { return thmdTabAngle; } set { thmdTabAngle = value; } }
        public int Themed_Tab_HighlightAngle { get { return thmdTabHighlightAngle; } set { thmdTabHighlightAngle = value; } }
        public Color Themed_Tab_Color1 { get { return thmdTabColor1; } set { thmdTabColor1 = value; } }
        public Color Themed_Tab_Color2 { get { return thmdTabColor2; } set { thmdTabColor2 = value; } }
        public Color Themed_Tab_BorderColor { get { return thmdTabBorderColor; } set { thmdTabBorderColor = value; } }
        public Color Themed_Tab_HighlightColor1 { get { return thmdTabHighlightColor1; } set { thmdTabHighlightColor1 = value; } }
        public Color Themed_Tab_HighlightColor2 { get { return thmdTabHighlightColor2; } set { thmdTabHighlightColor2 = value; } }
        public Color Themed_Tab_HighlightBorderColor { get { return thmdTabHighlightBorderColor; } set { thmdTabHighlightBorderColor = value; } }
        #endregion
        #endregion



        protected override void OnRenderItemBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderItemBackground(e);
        }
        /// <summary>
        /// The base button background is not called, so buttons show only the outline that
        /// DrawButtonBackground draws while selected.
        /// </summary>
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawButtonBackground(e);
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderDropDownButtonBackground(e);
        }
        protected override void OnRenderLabelBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderLabelBackground(e);
        }
        /// <summary>
        /// Drop-down items get background, bitmap bar and selection highlight. Items on a menu bar
        /// get a highlight only when enabled and selected or pressed, shaped by the drop-down
        /// direction.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.IsOnDropDown)
            {
                // Each time an item paints, the drop-down window is given WS_EX_LAYERED, OR-ed
                // into its existing extended style, and its alpha is set to mtransparency.
                int style = WinAPI.GetWindowLong(e.ToolStrip.Handle, WinAPI.GWL_EXSTYLE);

                WinAPI.SetWindowLong(e.ToolStrip.Handle, WinAPI.GWL_EXSTYLE, style | WinAPI.WS_EX_LAYERED);
                WinAPI.SetLayeredWindowAttributes(e.ToolStrip.Handle, 0, mtransparency, WinAPI.LWA_ALPHA);
                // The Draw… methods fill VisibleClipBounds. Limiting the clip to the item's size
                // makes them cover just this item, and the saved clip is restored afterwards.
                Region clip = e.Graphics.Clip;
                e.Graphics.SetClip(new Rectangle(Point.Empty, e.Item.Size));
                DrawMenuDropDownItemBackground(e);
                if (!e.Item.IsOnOverflow)
                {
                    DrawMenuDropDownItemBitmapBar(e);
                }

                if (e.Item.Selected && e.Item.Enabled)
                {
                    DrawMenuDropDownItemHighlight(e);
                }
                e.Graphics.Clip = clip;
            }
            else
            {
                ToolStripMenuItem tsi = (ToolStripMenuItem)e.Item;

                // Drop-downs opening above map to bottom, below to top, Right to left and Left to
                // right. Any other direction keeps top.
                MenuDropDownDirection md = MenuDropDownDirection.top;

                if (tsi.DropDownDirection == ToolStripDropDownDirection.AboveLeft || tsi.DropDownDirection == ToolStripDropDownDirection.AboveRight)
                {
                    md = MenuDropDownDirection.bottom;
                }
                else if (tsi.DropDownDirection == ToolStripDropDownDirection.BelowLeft || tsi.DropDownDirection == ToolStripDropDownDirection.BelowRight)
                {
                    md = MenuDropDownDirection.top;
                }
                else if (tsi.DropDownDirection == ToolStripDropDownDirection.Right)
                {
                    md = MenuDropDownDirection.left;
                }
                else if (tsi.DropDownDirection == ToolStripDropDownDirection.Left)
                {
                    md = MenuDropDownDirection.right;
                }

                if (e.Item.Enabled)
                {
                    if (e.Item.Selected || e.Item.Pressed)
                    {
                        DrawMenuBarItemHighlight(e, md);
                    }
                }
            }
        }
        /// <summary>
        /// Limits the clip to the button so DrawOverflow's fill of ClipBounds covers only this
        /// item, then restores the saved clip.
        /// </summary>
        protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            Region clip = e.Graphics.Clip;
            e.Graphics.SetClip(new Rectangle(Point.Empty, e.Item.Size));
            DrawOverflow(e);
            e.Graphics.Clip = clip;
        }
        /// <summary>
        /// Split buttons share DrawButtonBackground with plain buttons, which outlines the main
        /// part and the arrow part separately.
        /// </summary>
        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            DrawButtonBackground(e);
        }
        protected override void OnRenderToolStripContentPanelBackground(ToolStripContentPanelRenderEventArgs e)
        {
            base.OnRenderToolStripContentPanelBackground(e);
        }
        protected override void OnRenderToolStripStatusLabelBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderToolStripStatusLabelBackground(e);
        }
        /// <summary>
        /// The custom fill runs first and the base call comes after.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            DrawUniversalBackground(e);
            base.OnRenderToolStripBackground(e);
        }
        protected override void OnRenderToolStripPanelBackground(ToolStripPanelRenderEventArgs e)
        {
            DrawToolStripPanel(e);

            // Marks the background as handled so the panel does not run its own background
            // painting over the gradient.
            e.Handled = true;
            base.OnRenderToolStripPanelBackground(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            base.OnRenderArrow(e);
        }
        /// <summary>
        /// The custom grip is drawn only when the grip style is Visible; the base call runs either
        /// way.
        /// </summary>
        protected override void OnRenderGrip(ToolStripGripRenderEventArgs e)
        {
            if (e.GripStyle == ToolStripGripStyle.Visible)
            {
                DrawGrip(e);
            }
            base.OnRenderGrip(e);
        }
        /// <summary>
        /// The custom check box is painted first, then the base renderer's check drawing runs on
        /// top.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            DrawCheck(e);

            base.OnRenderItemCheck(e);

        }
        /// <summary>
        /// For menu items on a bar, the strip's text direction follows the drop-down direction.
        /// Above or below gives Horizontal, Right gives Vertical270 and Left gives Vertical90.
        /// Every item then gets the universal text color by Enabled.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            ToolStripMenuItem ti = null;
            // Exact type match, so subclasses of ToolStripMenuItem keep the strip's current text
            // direction.
            if (e.Item.GetType() == typeof(ToolStripMenuItem))
            {
                ti = (ToolStripMenuItem)e.Item;
            }

            if (ti != null)
            {
                if (!ti.IsOnDropDown)
                {
                    if (ti.DropDownDirection == ToolStripDropDownDirection.AboveLeft || ti.DropDownDirection == ToolStripDropDownDirection.AboveRight)
                    {
                        // The property is written only when it differs, so repeated paints leave
                        // the strip's TextDirection alone.
                        if (e.ToolStrip.TextDirection != ToolStripTextDirection.Horizontal)
                        {
                            e.ToolStrip.TextDirection = ToolStripTextDirection.Horizontal;
                        }
                    }
                    else if (ti.DropDownDirection == ToolStripDropDownDirection.BelowLeft || ti.DropDownDirection == ToolStripDropDownDirection.BelowRight)
                    {
                        if (e.ToolStrip.TextDirection != ToolStripTextDirection.Horizontal)
                        {
                            e.ToolStrip.TextDirection = ToolStripTextDirection.Horizontal;
                        }
                    }
                    else if (ti.DropDownDirection == ToolStripDropDownDirection.Right)
                    {
                        if (e.ToolStrip.TextDirection != ToolStripTextDirection.Vertical270)
                        {
                            e.ToolStrip.TextDirection = ToolStripTextDirection.Vertical270;
                        }
                    }
                    else if (ti.DropDownDirection == ToolStripDropDownDirection.Left)
                    {
                        if (e.ToolStrip.TextDirection != ToolStripTextDirection.Vertical90)
                        {
                            e.ToolStrip.TextDirection = ToolStripTextDirection.Vertical90;
                        }
                    }
                }
            }

            if (e.Item.Enabled)
            {
                e.TextColor = uniTextColor;
            }
            else
            {
                e.TextColor = unidTextColor;
            }

            base.OnRenderItemText(e);
        }
        /// <summary>
        /// The custom line is drawn, then the base separator drawing.
        /// </summary>
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            DrawMenuSeparator(e);
            base.OnRenderSeparator(e);
        }
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            // Only non-null images are drawn, and the base image drawing is never called, so
            // DrawImage is the sole painter of item images.
            if (e.Image != null)
            {
                DrawImage(e);
            }
        }
        protected override void OnRenderStatusStripSizingGrip(ToolStripRenderEventArgs e)
        {
            base.OnRenderStatusStripSizingGrip(e);
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBorder(e);
        }
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            base.OnRenderImageMargin(e);
        }

    }
}
