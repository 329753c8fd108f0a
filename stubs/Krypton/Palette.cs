// Stand-in for ComponentFactory.Krypton.Toolkit (not served by any registry here): the global
// palette and the renderer that PaletteTabControl draws with, in plain system colours.

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public interface IPalette
    {
        IRenderer GetRenderer();
        Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state);
        Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state);
        Color GetBackColor1(PaletteBackStyle style, PaletteState state);
    }

    public interface IPaletteBack
    {
        InheritBool GetBackDraw(PaletteState state);
        Color GetBackColor1(PaletteState state);
    }

    public interface IPaletteBorder
    {
        InheritBool GetBorderDraw(PaletteState state);
        Color GetBorderColor1(PaletteState state);
    }

    public interface IRenderer
    {
        IRenderBorder RenderStandardBorder { get; }
        IRenderBack RenderStandardBack { get; }
    }

    public interface IRenderBorder
    {
        GraphicsPath GetBackPath(RenderContext context, Rectangle rect, IPaletteBorder palette,
            VisualOrientation orientation, PaletteState state);

        void DrawBorder(RenderContext context, Rectangle rect, IPaletteBorder palette,
            VisualOrientation orientation, PaletteState state);
    }

    public interface IRenderBack
    {
        IDisposable DrawBack(RenderContext context, Rectangle rect, GraphicsPath path, IPaletteBack palette,
            VisualOrientation orientation, PaletteState state, IDisposable memento);
    }

    public static class KryptonManager
    {
        private static IPalette _currentGlobalPalette = new PaletteSystem();

        public static IPalette CurrentGlobalPalette
        {
            get { return _currentGlobalPalette; }
            set
            {
                _currentGlobalPalette = value;
                GlobalPaletteChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        public static event EventHandler GlobalPaletteChanged;
    }

    /// <summary>A palette of system fonts and colours; pressed (selected) items take the window colour.</summary>
    public sealed class PaletteSystem : IPalette
    {
        private static readonly IRenderer Renderer = new RenderStandard();

        public IRenderer GetRenderer() { return Renderer; }

        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state) { return SystemFonts.DefaultFont; }

        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state) { return SystemColors.ControlText; }

        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            return state == PaletteState.Pressed ? SystemColors.Window
                : state == PaletteState.Tracking ? SystemColors.ControlLight : SystemColors.Control;
        }
    }

    public class PaletteRedirect
    {
        internal readonly IPalette Palette;

        public PaletteRedirect(IPalette palette)
        {
            Palette = palette;
        }
    }

    public class PaletteBackInheritRedirect : IPaletteBack
    {
        private readonly PaletteRedirect _redirect;

        public PaletteBackInheritRedirect(PaletteRedirect redirect)
        {
            _redirect = redirect;
        }

        public PaletteBackStyle Style { get; set; }

        public InheritBool GetBackDraw(PaletteState state) { return InheritBool.True; }

        public Color GetBackColor1(PaletteState state) { return _redirect.Palette.GetBackColor1(Style, state); }
    }

    public class PaletteBorderInheritRedirect : IPaletteBorder
    {
        public PaletteBorderInheritRedirect(PaletteRedirect redirect)
        {
        }

        public PaletteBorderStyle Style { get; set; }

        public InheritBool GetBorderDraw(PaletteState state) { return InheritBool.True; }

        public Color GetBorderColor1(PaletteState state) { return SystemColors.ControlDark; }
    }

    /// <summary>Draws backs and borders as plain filled and outlined rectangles.</summary>
    public sealed class RenderStandard : IRenderer, IRenderBorder, IRenderBack
    {
        public IRenderBorder RenderStandardBorder { get { return this; } }

        public IRenderBack RenderStandardBack { get { return this; } }

        public GraphicsPath GetBackPath(RenderContext context, Rectangle rect, IPaletteBorder palette,
            VisualOrientation orientation, PaletteState state)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(rect);
            return path;
        }

        public void DrawBorder(RenderContext context, Rectangle rect, IPaletteBorder palette,
            VisualOrientation orientation, PaletteState state)
        {
            using (Pen pen = new Pen(palette.GetBorderColor1(state)))
            {
                context.Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }

        public IDisposable DrawBack(RenderContext context, Rectangle rect, GraphicsPath path, IPaletteBack palette,
            VisualOrientation orientation, PaletteState state, IDisposable memento)
        {
            using (SolidBrush brush = new SolidBrush(palette.GetBackColor1(state)))
            {
                context.Graphics.FillPath(brush, path);
            }
            return memento;
        }
    }

    public class ViewLayoutContext
    {
        public ViewLayoutContext(Control control, IRenderer renderer)
        {
        }
    }

    public class RenderContext : IDisposable
    {
        public RenderContext(Control control, Graphics graphics, Rectangle clipRect, IRenderer renderer)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void Dispose() { }
    }
}
