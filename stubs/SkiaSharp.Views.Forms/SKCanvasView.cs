// Stand-in for SkiaSharp.Views.Forms' SKCanvasView: a view the app paints with SkiaSharp. Each paint
// (InvalidateSurface, and each new size the view is laid out at) draws on a new SKSurface of the
// view's size, one pixel a unit; a view with no size yet is not painted.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public SKSize CanvasSize => new SKSize((float)Math.Max(Width, 0), (float)Math.Max(Height, 0));

        public void InvalidateSurface()
        {
            var info = new SKImageInfo((int)CanvasSize.Width, (int)CanvasSize.Height);
            if (info.Width == 0 || info.Height == 0)
            {
                return;
            }
            using (var surface = SKSurface.Create(info))
            {
                PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }
}
