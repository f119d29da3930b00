/*
 * Holds the photo that is handed to a crop page through navigation. OnNavigatedTo copies the
 * "file" parameter into PhotoFile, whose setter raises a change notification for bindings. When
 * the key is absent, PhotoFile keeps its previous value. OnPainting draws on a SkiaSharp surface:
 * it clears it to white, then draws a filled blue circle with a red outline over it at the same
 * center and radius.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.AppModel;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Helpers;
using Sandpiper.Analytics;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Plugin.Permissions.Abstractions;

namespace Sandpiper.ViewModels
{
    public class CropPhotoViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        readonly IPortalServiceClient _serviceClient;
        readonly INavigationService _navigationService;

        private SKCanvasView canvasView;
        private SKBitmap webBitmap;
        private SKBitmap resourceBitmap;
        private SKBitmap libraryBitmap;


        private MediaFile _photoFile;
        public MediaFile PhotoFile
        {
            get
            {
                return _photoFile;
            }
            set
            {
                SetProperty(ref _photoFile, value, nameof(PhotoFile));
            }
        }

        public CropPhotoViewModel(IPortalServiceClient serviceClient, INavigationService navigationService)
        {
            _serviceClient = serviceClient;
            _navigationService = navigationService;
        }
        /// <summary>
        /// The signature matches the handler for an SKCanvasView PaintSurface event, which supplies
        /// the surface to draw on.
        /// </summary>
        private void OnPainting(object sender, SKPaintSurfaceEventArgs e)
        {
            SKSurface surface = e.Surface;
            SKCanvas canvas = surface.Canvas;

            // Clearing first wipes whatever the previous paint pass left on the surface.
            canvas.Clear(SKColors.White);

            // Draw fill circle
            SKPaint fillPaint = new SKPaint
            {
                IsAntialias = true,
                Style = SKPaintStyle.Fill,
                Color = SKColors.Blue
            };
            // Center at (100, 100) in canvas pixels, radius 40.
            canvas.DrawCircle(100, 100, 40, fillPaint);

            // Draw stroke circle
            SKPaint strokePaint = new SKPaint
            {
                IsAntialias = true,
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Red,
                StrokeWidth = 5
            };
            // Drawn after the fill, the 5-pixel stroke is centered on the radius-40 edge, so it
            // covers radius 37.5 to 42.5 and overlaps the blue fill's rim.
            canvas.DrawCircle(100, 100, 40, strokePaint);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("file"))
            {
                // The cast throws InvalidCastException if the value under "file" is not a
                // MediaFile.
                PhotoFile = (MediaFile)parameters["file"];
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }
}
