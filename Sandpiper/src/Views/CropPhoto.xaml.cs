/*
 * Popup that draws a photo scaled to fit its canvas, overlays four draggable corner handles, and
 * on Crop maps those handles back to the photo's own pixels. The paint handler computes the fit
 * scale and centering offset, places the corners on first paint, and draws the image, handles and
 * outline. Touch events drag one handle at a time and request a repaint. Both buttons send the
 * image record through MessagingCenter under "PhotoCropped" and close the popup; only Crop
 * attaches corners, renames the file and sets CroppingEnabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Services;
using Sandpiper.Controls;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Navigation;

namespace Sandpiper.Views
{
    public partial class CropPhoto : Rg.Plugins.Popup.Pages.PopupPage, INavigationAware
    {
        /// <summary>
        /// Handle positions in canvas pixels, ordered so that visiting 0, 1, 2, 3 traces the
        /// outline without crossing; null until the first paint.
        /// </summary>
        private SKPoint[] corners;
        /// <summary>
        /// -1 means no handle is being dragged; a handle stays selected from press until release.
        /// </summary>
        int selectedPoint = -1; // Index of corner under contact
        SKPaint edgeStroke = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.LightSeaGreen,
            StrokeWidth = 5
        };

        /// <summary>
        /// Canvas size from the last paint; CropButton_Clicked reuses it to invert the same fit.
        /// </summary>
        SKImageInfo info;

        SKPaint scalingPaint = new SKPaint()
        {
            FilterQuality = SKFilterQuality.Low
        };

        SKBitmap origBitmap;
        SKRect drawingRectagle;
        Service.Models.BrarafenContractsPortalModelSandpiperImage image;
        
        public CropPhoto(Service.Models.BrarafenContractsPortalModelSandpiperImage file)
        {
            InitializeComponent();
            // Decoded once; every repaint draws from this bitmap.
            origBitmap = SKBitmap.Decode(file.ImageData);
            image = file;

        }

        /// <summary>
        /// Builds a bitmap with width and height swapped and draws the source turned 90 degrees
        /// clockwise into it. For a 400x300 source the target is 300x400; after the translate and
        /// rotate, a source point (x, y) lands at (300 - y, x), so the whole image stays inside the
        /// new bounds.
        /// </summary>
        public static SKBitmap Rotate(byte[] imageData)
        {
            using (var bitmap = SKBitmap.Decode(imageData))
            {
                var rotatedBitmap = new SKBitmap(bitmap.Height, bitmap.Width);
                using (var canvas = new SKCanvas(rotatedBitmap))
                {
                    canvas.Translate(rotatedBitmap.Width, 0);
                    canvas.RotateDegrees(90);
                    canvas.DrawBitmap(bitmap, 0, 0);
                }
                return rotatedBitmap;
            }
        }

        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            info = args.Info;
            SKSurface surface = args.Surface;
            SKCanvas canvas = surface.Canvas;

            canvas.Clear();

            // Find out the scaling factor
            float scale = Math.Min((float)info.Width / origBitmap.Width,
                                   (float)info.Height / origBitmap.Height);

            // Now scale the bitmap and draw it centered
            float x = (info.Width - scale * origBitmap.Width) / 2;
            float y = (info.Height - scale * origBitmap.Height) / 2;
            // Example: a 2000x1000 photo on a 1000x1000 canvas gives scale 0.5, x 0 and y 250, so
            // the image fills the rectangle from (0,250) to (1000,750).
            SKRect rect = new SKRect(x, y, x + scale * origBitmap.Width,
                                           y + scale * origBitmap.Height);

            using SKBitmap scaledBitmap = new SKBitmap((int)rect.Width, (int)rect.Height);

            canvas.DrawBitmap(origBitmap, rect, scalingPaint);


            // Corners are placed only once, so dragged positions survive later repaints. Each
            // blends 90% of one edge with 10% of the other, which insets the handles by 10%; with
            // rect.Left 0 and rect.Right 1000 they sit at x 100 and x 900.
            if(corners == null)
            {
                var margin = 0.1f;
                SKRect cornerRect = new SKRect(0.90f * rect.Left + margin * rect.Right,
                                               0.90f * rect.Top + margin * rect.Bottom,
                                             margin * rect.Left + 0.90f * rect.Right,
                                               margin * rect.Top + 0.90f * rect.Bottom);

                corners = new SKPoint[4];
                // Index order is top-left, bottom-left, bottom-right, top-right.
                corners[0] = new SKPoint(cornerRect.Left, cornerRect.Top);
                corners[3] = new SKPoint(cornerRect.Right, cornerRect.Top);
                corners[1] = new SKPoint(cornerRect.Left, cornerRect.Bottom);
                corners[2] = new SKPoint(cornerRect.Right, cornerRect.Bottom);
            }
                

            // Handles are drawn with a 30-pixel radius, but HitTest accepts touches within 200
            // pixels.
            canvas.DrawCircle(corners[0], 30, edgeStroke);
            canvas.DrawCircle(corners[1], 30, edgeStroke);
            canvas.DrawCircle(corners[2], 30, edgeStroke);
            canvas.DrawCircle(corners[3], 30, edgeStroke);

            // Repeating the first point closes the polygon outline.
            var pointList = new List<SKPoint>() { corners[0], corners[1], corners[2], corners[3], corners[0] };
            canvas.DrawPoints(SKPointMode.Polygon, pointList.ToArray(), edgeStroke);

        }

        void DrawCroppingArea()
        {
            // Only requests a repaint; the drawing itself happens in OnCanvasViewPaintSurface.
            canvasView.InvalidateSurface();
        }

        async void CropButton_Clicked(object sender, EventArgs e)
        {
            // Uses the same scale and offset as the paint handler, then undoes them, so it depends
            // on info and corners recorded by a paint. With the 2000x1000 example, a handle at
            // canvas (100,300) maps to photo pixel (200,100); fractions are truncated by the int
            // cast.
            float scale = Math.Min((float)info.Width / origBitmap.Width,
                        (float)info.Height / origBitmap.Height);

            float x = (info.Width - scale * origBitmap.Width) / 2;
            float y = (info.Height - scale * origBitmap.Height) / 2;
            image.Corners = new List<BrarafenContractsPortalModelCorner>();
            foreach (var corner in corners)
            {
                var scaledX = (corner.X - x) / scale;
                var scaledY = (corner.Y - y) / scale;
                var croppingCorner = new BrarafenContractsPortalModelCorner { X = (int)scaledX, Y = (int)scaledY };
                image.Corners.Add(croppingCorner);
            }

            // "dog.jpg" becomes "dog(cropped).jpg" and "dog.jpeg" becomes "dog(cropped).jpeg";
            // ".jpg" does not match inside ".jpeg", and other extensions are left unchanged.
            image.Filename = image.Filename.Replace(".jpg", "(cropped).jpg");
            image.Filename = image.Filename.Replace(".jpeg", "(cropped).jpeg");
            image.CroppingEnabled = true;

            // The message is sent before the popup closes.
            MessagingCenter.Send(this, "PhotoCropped", image);
            await PopupNavigation.Instance.PopAsync();
        }

        async void UseAsIsButton_Clicked(object sender, EventArgs e)
        {
            // Sends the record without adding corners, renaming it or setting CroppingEnabled.
            MessagingCenter.Send(this, "PhotoCropped", image);
            await PopupNavigation.Instance.PopAsync();
        }

        void TouchEffect_TouchAction(object sender, Effects.Touch.TouchActionEventArgs args)
        {

            // Touch locations arrive in view units and are converted to the canvas pixels that
            // corners use.
            var touchLocation = ConvertToPixel(args.Location);

            switch (args.Type)
            {
                case Sandpiper.Effects.Touch.TouchActionType.Pressed:
                    // A press picks the nearest qualifying handle only when none is already held,
                    // so a second finger cannot take over the drag.
                    int index = HitTest(touchLocation, 200);
                    if (index != -1)
                    {
                        if (selectedPoint == -1)
                        {
                            selectedPoint = index;
                        }
                    }
                    DrawCroppingArea();
                    break;
                case Sandpiper.Effects.Touch.TouchActionType.Moved:
                    if (selectedPoint != -1)
                    {
                        // The held handle jumps to the touch point, so the image can be dragged
                        // out of the drawn picture.
                        corners[selectedPoint] = touchLocation;
                        DrawCroppingArea();
                    }
                    break;
                case Sandpiper.Effects.Touch.TouchActionType.Released:
                    selectedPoint = -1;
                    break;
            }
        }

        bool CheckWithinPicture(SKPoint location)
        {
            return drawingRectagle.Width > location.X && drawingRectagle.Height > location.Y && location.X > drawingRectagle.Left && location.Y > drawingRectagle.Bottom;
        }

        /// <summary>
        /// Returns the index of the first corner, in array order, whose straight-line distance from
        /// the point is under the radius, or -1. A touch at (150,100) is about 50 pixels from a
        /// corner at (100,100), so it matches with radius 200.
        /// </summary>
        public int HitTest(SKPoint point, float radius)
        {
            foreach (SKPoint corner in corners)
            {
                SKPoint pixel = point - corner;


                if ((float)Math.Sqrt(pixel.X * pixel.X + pixel.Y * pixel.Y) < radius)
                {
                    return Array.IndexOf(corners, corner);
                }
            }
            return -1;
        }

        SKPoint ConvertToPixel(Point pt)
        {
            // Scales by the pixel-to-unit ratio of each axis; a view 400 units wide with a
            // 1200-pixel canvas maps x 100 to 300.
            return new SKPoint((float)(canvasView.CanvasSize.Width * pt.X /
                                       canvasView.Width),
                               (float)(canvasView.CanvasSize.Height * pt.Y /
                                       canvasView.Height));
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            
            
        }
        /// <summary>
        /// Back is swallowed and background taps are ignored, so the popup closes only through the
        /// two buttons.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            return false;
        }
    }
}
