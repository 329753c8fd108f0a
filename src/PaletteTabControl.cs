/*
 * Draws a WinForms tab control with colours, borders and fonts taken from the Krypton global
 * palette. The constructor and every global palette change run UpdatePalette, which fills static
 * renderer, redirect, font and brush fields shared by all instances. OnPaint then draws the page
 * frame and each tab through DrawTab, drawing the selected tab last. When OwnerDrawPages is on,
 * each page's Paint event goes to OnPagePaint, which fills the page with the palette page
 * background; pages added or removed later are hooked or unhooked through OnControlAdded and
 * OnControlRemoved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    [ToolboxBitmap(typeof (TabControl))]
    public sealed class PaletteTabControl : TabControl
    {
        /// <summary>
        /// Palette-derived drawing state is static, so every instance shares it and it is rebuilt
        /// whenever any instance runs UpdatePalette.
        /// </summary>
        private static IRenderer _renderer;
        private static IPalette _palette;
        private static ViewLayoutContext _layoutContext;
        private static PaletteBackInheritRedirect _pageBack;
        private static PaletteBorderInheritRedirect _pageBorder;
        private static PaletteBackInheritRedirect _tabBack;
        private static PaletteBorderInheritRedirect _tabBorder;
        /// <summary>
        /// Mementos returned by the Krypton back renderer; each draw passes in the last one and
        /// stores the one it gets back.
        /// </summary>
        private static IDisposable _pageBackMemento;
        private static IDisposable _tabBackMemento;
        private static Font _boldFont;
        private static Font _regularFont;
        private static SolidBrush _textBrush;
        private static StringFormat _textFormat;
        private bool _ownerDrawPages;
        /// <summary>
        /// Font for tab text; DrawTab picks it by measurement and keeps it until the palette fonts
        /// are replaced.
        /// </summary>
        private Font _tabFont;

        public PaletteTabControl()
        {
            // User painting with double buffering means OnPaint and OnPaintBackground draw the
            // whole control themselves.
            SetStyle(
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            // Tab text stays on one line and is centred both ways inside the tab rectangle.
            _textFormat = new StringFormat(StringFormatFlags.NoWrap);
            _textFormat.Alignment = StringAlignment.Center;
            _textFormat.LineAlignment = StringAlignment.Center;
            // The palette is loaded before subscribing, so the first paint already has a renderer,
            // fonts and a brush.
            UpdatePalette();
            KryptonManager.GlobalPaletteChanged += new EventHandler(OnGlobalPaletteChanged);
        }

        /// <summary>
        /// Static helper control, used only as the owner of the layout context built in
        /// UpdatePalette.
        /// </summary>
        private static Control _layoutControl = new Control();

        private void OnGlobalPaletteChanged(object sender, System.EventArgs e)
        {
            UpdatePalette();
        }

        // A disposed control leaves the global palette event, so the event no longer keeps it alive.
        protected override void Dispose(bool disposing)
        {
            if (disposing) KryptonManager.GlobalPaletteChanged -= new EventHandler(OnGlobalPaletteChanged);
            base.Dispose(disposing);
        }

        private void UpdatePalette()
        {
            // Reads the current global palette and rebuilds every derived object, so a palette
            // switch reaches tabs and pages on the next paint.
            _palette = KryptonManager.CurrentGlobalPalette;
            _renderer = _palette.GetRenderer();
            _layoutContext = new ViewLayoutContext(_layoutControl, _renderer);
            PaletteRedirect redirect = new PaletteRedirect(_palette);
            _pageBack = new PaletteBackInheritRedirect(redirect);
            _pageBorder = new PaletteBorderInheritRedirect(redirect);
            _tabBack = new PaletteBackInheritRedirect(redirect);
            _tabBorder = new PaletteBorderInheritRedirect(redirect);
            // Styles are assigned as fixed numeric enum values; the tab and page redirects all
            // inherit from the one PaletteRedirect.
            _pageBack.Style = (PaletteBackStyle)22;
            _pageBorder.Style = (PaletteBorderStyle)8;
            _tabBack.Style = (PaletteBackStyle)8;
            _tabBorder.Style = (PaletteBorderStyle)10;
            // The previous fonts and brush are released before they are replaced.
            _boldFont?.Dispose();
            _regularFont?.Dispose();
            _textBrush?.Dispose();
            // The bold font comes from the palette's short-text font and the regular font from the
            // bold one, so both share family and size.
            _boldFont = new Font(
                _palette.GetContentShortTextFont((PaletteContentStyle)8, PaletteState.Normal), FontStyle.Bold);
            _regularFont = new Font(_boldFont, FontStyle.Regular);
            _textBrush =
                new SolidBrush(
                    _palette.GetContentShortTextColor1((PaletteContentStyle)8, PaletteState.Normal));
            Invalidate();
        }

        [DefaultValue(false)]
        public bool OwnerDrawPages
        {
            get { return _ownerDrawPages; }
            set
            {
                // Turning this on hooks OnPagePaint to each existing page's Paint, turning it off
                // unhooks it; the selected page is invalidated so the change shows at once.
                _ownerDrawPages = value;

                if (_ownerDrawPages)
                {
                    foreach (TabPage page in TabPages)
                    {
                        page.Paint += new PaintEventHandler(this.OnPagePaint);
                    }
                    if (SelectedTab != null) SelectedTab.Invalidate();
                }
                else
                {
                    foreach (TabPage page in TabPages)
                    {
                        page.Paint -= new PaintEventHandler(this.OnPagePaint);
                    }
                    if (SelectedTab != null) SelectedTab.Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The frame is drawn one pixel outside the display rectangle so it surrounds the page
            // area.
            Rectangle pageRect = this.DisplayRectangle;
            pageRect.Inflate(1, 1);
            using (Pen borderPen = new Pen(_pageBorder.GetBorderColor1(PaletteState.Normal)))
            {
                e.Graphics.DrawRectangle(borderPen, pageRect);
            }
            if (TabCount > 0)
            {
                using (RenderContext context = new RenderContext(this, e.Graphics, e.ClipRectangle, _renderer))
                {
                    context.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                    context.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    int selectedIndex = this.SelectedIndex;
                    // Unselected tabs are drawn first and the selected tab last, so its larger
                    // rectangle overlaps its neighbours; with three tabs and index 1 selected, the
                    // order is 0, 2, 1.
                    for (int i = 0; i <= TabCount - 1; i++)
                    {
                        if (i != selectedIndex) this.DrawTab(i, context);
                    }
                    // SelectedIndex is -1 when nothing is selected; then only the loop draws tabs.
                    if (selectedIndex >= 0)
                        this.DrawTab(this.SelectedIndex, context);
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // With visual styles the parent's background shows through; otherwise the area is
            // filled with a palette back colour.
            if (Application.RenderWithVisualStyles)
            {
                ButtonRenderer.DrawParentBackground(pevent.Graphics, pevent.ClipRectangle, this);
            }
            else
            {
                Color backColor = _palette.GetBackColor1((PaletteBackStyle)57, PaletteState.Normal);
                using (SolidBrush pb = new SolidBrush(backColor))
                {
                    pevent.Graphics.FillRectangle(pb, pevent.ClipRectangle);
                }
            }
        }

        private void DrawTab(int index, RenderContext context)
        {
            int selectedIndex = this.SelectedIndex;
            bool isSelected = (selectedIndex == index);
            Rectangle rectTab = this.GetTabRect(index);
            if (this.Appearance == TabAppearance.Normal)
            {
                // For normal appearance the tab grows by 1 pixel on each side, or 2 when selected,
                // so a 20-pixel-high tab becomes 22 unselected or 24 selected; it also shifts
                // right by one pixel.
                rectTab.Inflate(0, !isSelected ? 1 : 2);
                rectTab.X = rectTab.X + 1;
            }
            PaletteState state;
            // The selected tab uses the pressed state, a tab under the mouse the tracking state,
            // and the others the normal state.
            if (isSelected)
            {
                state = PaletteState.Pressed;
            }
            else
            {
                Point clientPoint = this.PointToClient(Control.MousePosition);
                state = rectTab.Contains(clientPoint) ? PaletteState.Tracking : PaletteState.Normal;
            }
            // Tab alignment is cast by numeric value to the Krypton orientation.
            VisualOrientation orientation = (VisualOrientation)this.Alignment;
            // The back is filled inside the border path only when the palette says to draw a back
            // for this state.
            if (_tabBack.GetBackDraw(state) == InheritBool.True)
            {
                IRenderBorder borderRenderer = _renderer.RenderStandardBorder;
                using (
                    GraphicsPath gp = borderRenderer.GetBackPath(context, rectTab, _tabBorder, orientation, state))
                {
                    IRenderBack backRenderer = _renderer.RenderStandardBack;
                    _tabBackMemento =
                        backRenderer.DrawBack(context, rectTab,
                            gp, _tabBack, orientation, state, _tabBackMemento);
                }
            }
            // When the palette draws no border, the selected tab still gets a plain rectangle in
            // the page border colour, one pixel narrower so its right edge stays inside the tab.
            if (_tabBorder.GetBorderDraw(state) == InheritBool.True)
            {
                IRenderBorder borderRenderer = _renderer.RenderStandardBorder;
                borderRenderer.DrawBorder(context, rectTab, _tabBorder, orientation, state);
            }
            else if (isSelected)
            {
                Color colorPen = _pageBorder.GetBorderColor1(PaletteState.Normal);
                using (Pen pen = new Pen(colorPen))
                {
                    Rectangle rect = rectTab;
                    rect.Width = rect.Width - 1;
                    context.Graphics.DrawRectangle(pen, rect);
                }
            }
            ImageList imageList = this.ImageList;
            if (imageList != null)
            {
                Image image = null;
                int imageIndex = TabPages[index].ImageIndex;
                // An image index takes precedence over an image key; -1 means no index is set.
                if (imageIndex != -1)
                {
                    image = this.ImageList.Images[imageIndex];
                }
                else if (TabPages[index].ImageKey != null)
                {
                    image = this.ImageList.Images[TabPages[index].ImageKey];
                }
                if (image != null)
                {
                    // The image starts half its own width in from the left edge and is centred
                    // vertically, and the text rectangle then moves right by the image width: with
                    // X 10 and a 16-pixel image, the image is drawn at 18 and the text area starts
                    // at 26, 16 pixels narrower.
                    int imageX = (rectTab.X) + (image.Width / 2);
                    int imageY = rectTab.Y + ((rectTab.Height - image.Height) / 2);
                    context.Graphics.DrawImage(image, imageX, imageY);
                    rectTab.X = (rectTab.X) + (image.Width);
                    rectTab.Width = (rectTab.Width) - (image.Width);
                }
            }
            // Measuring happens only when no font has been chosen or the chosen one is not a
            // current palette font, that is on the first draw and after UpdatePalette replaces the
            // fonts; the choice then holds for every tab.
            if (_tabFont == null || (_tabFont != _boldFont & _tabFont != _regularFont))
            {
                SizeF tabSize =
                    context.Graphics.MeasureString(
                        this.TabPages[index].Text, _boldFont, rectTab.Width, _textFormat);
                // Bold is kept when the text measured in bold fits the tab width; text measuring
                // 80 in a 70-wide tab switches to regular.
                if (tabSize.Width <= rectTab.Width)
                {
                    _tabFont = _boldFont;
                }
                else
                {
                    _tabFont = _regularFont;
                }
            }
            context.Graphics.DrawString(this.TabPages[index].Text,
                _tabFont, _textBrush, rectTab,
                _textFormat);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Pages added while owner drawing is on get the page paint handler; pages added
            // earlier were hooked by the OwnerDrawPages setter.
            if (_ownerDrawPages) e.Control.Paint += new PaintEventHandler(this.OnPagePaint);
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (_ownerDrawPages) e.Control.Paint -= new PaintEventHandler(this.OnPagePaint);
            base.OnControlRemoved(e);
        }

        private void OnPagePaint(object sender, PaintEventArgs e)
        {
            // The handler is attached only to this control's pages, so the sender is cast straight
            // to TabPage.
            TabPage page = (TabPage) (sender);
            using (RenderContext context = new RenderContext(page, e.Graphics, e.ClipRectangle, _renderer))
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    // The page's display rectangle is filled with the page back style in the
                    // normal state and top orientation.
                    Rectangle r = page.DisplayRectangle;
                    path.AddRectangle(r);
                    _pageBackMemento =
                        _renderer.RenderStandardBack.DrawBack(
                            context, r, path, _pageBack,
                            VisualOrientation.Top, PaletteState.Normal, _pageBackMemento);
                }
            }
        }
    }
}
