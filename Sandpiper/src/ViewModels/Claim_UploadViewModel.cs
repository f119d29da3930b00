/*
 * Collects claim documents as images, sorts them into invoice and medical-record lists plus one
 * combined Uploads list, and forwards the claim with those uploads to the submit summary page. The
 * add-photo command checks camera and storage permissions, then asks the user to take a picture or
 * pick one from the gallery. Picked photos are queued straight away. Camera photos go through a
 * CropPhoto popup and reach the lists only through the "PhotoCropped" message handler. That
 * handler is subscribed in OnNavigatedTo and removed in OnNavigatedFrom. On Android a CameraPage
 * popup is used instead, and its Disappearing event opens the crop step.
 */
using Plugin.Media;
using Plugin.Media.Abstractions;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Services;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Polly;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Sandpiper.Analytics;
using Sandpiper.Views;

namespace Sandpiper.ViewModels
{
    public class Claim_UploadViewModel : BindableBase, INavigationAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;
        private readonly IPageDialogService _dialogService;

        /// <summary>
        /// The claim handed over by the previous page under the "NewClaim" key; its Uploads are
        /// filled in only when the user continues.
        /// </summary>
        private BrarafenContractsPortalModelNewClaim
            _claim;

        private string _title;
        private bool _activity;
        /// <summary>
        /// True when the claim is not eligible for QuickPay; set once per navigation in
        /// OnNavigatedTo.
        /// </summary>
        private bool _medicalRecordUpload;

        //Page variables
        private ObservableCollection<BrarafenContractsPortalModelSandpiperImage>
            _invoices;
        /// <summary>
        /// Every queued image of any type; an invoice or medical image sits here and in its typed
        /// list, so add and remove keep both in step.
        /// </summary>
        private ObservableCollection<BrarafenContractsPortalModelSandpiperImage>
             _uploads;
        private ObservableCollection<BrarafenContractsPortalModelSandpiperImage>
            _medicalRecords;
       
      
        /// <summary>
        /// Mirrors Uploads.Any(); adding to or removing from the collection raises no change for
        /// this flag, so every Add and Remove is followed by an explicit recompute.
        /// </summary>
        private bool _uploadsExist;

        private bool _invoicesExist;
        public BrarafenContractsPortalModelNewClaim Claim { get => _claim; set => SetProperty(ref _claim, value); }
        public string Title { get => _title; set => SetProperty(ref _title, value); }
        public bool Activity { get => _activity; set => SetProperty(ref _activity, value); }
        public bool MedicalRecordUpload { get => _medicalRecordUpload; set => SetProperty(ref _medicalRecordUpload, value); }

        /// <summary>
        /// Each read builds a new command; ObservesProperty re-runs CanContinue whenever
        /// UploadsExist raises PropertyChanged, so Continue is enabled only while at least one
        /// image is queued.
        /// </summary>
        public DelegateCommand ContinueCommand => new DelegateCommand(OnContinueAsync, CanContinue).ObservesProperty(() => UploadsExist);

        private bool CanContinue()
        {
            return UploadsExist;
        }

        /// <summary>
        /// Requires Claim to have been set in OnNavigatedTo; if no "NewClaim" parameter arrived,
        /// Claim is null and the assignment below throws.
        /// </summary>
        private async void OnContinueAsync()
        {

            Claim.Uploads = Uploads;

            // The claim is passed on under the same "NewClaim" key this page reads, with the
            // combined list of both document types attached.
            var parameters = new NavigationParameters
            {
                { "NewClaim", Claim },
            };
            await _navigationService.NavigateAsync("Claim_ClaimSubmitSummary", parameters);
        }

        /// <summary>
        /// Collections start empty rather than null so bindings, Add, Remove and Any() work before
        /// anything is queued; UploadsExist false keeps Continue disabled at first.
        /// </summary>
        public Claim_UploadViewModel(IPortalServiceClient serviceClient, INavigationService navigationService, IPageDialogService dialogService)
        {
            _serviceClient = serviceClient;
            _navigationService = navigationService;
            _dialogService = dialogService;

            Invoices = new ObservableCollection<BrarafenContractsPortalModelSandpiperImage>();
            Uploads = new ObservableCollection<BrarafenContractsPortalModelSandpiperImage>();
            MedicalRecords = new ObservableCollection<BrarafenContractsPortalModelSandpiperImage>();

            UploadsExist = false;
        }

        /// <summary>
        /// The image's own Type, not a page setting, decides which typed list it joins.
        /// </summary>
        private void OnPhotoHasBeenCropped(CropPhoto sender, BrarafenContractsPortalModelSandpiperImage croppedImage)
        {
            QueueImageForUpload(croppedImage, croppedImage.Type);
        }

        /// <summary>
        /// Removes the handler so cropped-photo messages sent after leaving the page no longer
        /// reach this view model.
        /// </summary>
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            //Remove messaging center subscribers
            MessagingCenter.Unsubscribe<CropPhoto, BrarafenContractsPortalModelSandpiperImage>(this, "PhotoCropped");
        }

        /// <summary>
        /// Activity is reset on both the normal and the failing path; the bare catch swallows any
        /// failure, such as a bad cast of "NewClaim", and leaves Claim unchanged.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Activity = true;

            try
            {
            //Add messaging center subscribers
            MessagingCenter.Subscribe<CropPhoto, BrarafenContractsPortalModelSandpiperImage>(this, "PhotoCropped", OnPhotoHasBeenCropped);

            Title = "UPLOAD DOCUMENTS";

            GASConnect.Track_App_Page("Upload");

            if (parameters.ContainsKey("NewClaim"))
            {
                Claim = (BrarafenContractsPortalModelNewClaim)parameters["NewClaim"];

                // For example, a claim with EligibleForQuickPay true gives MedicalRecordUpload
                // false.
                MedicalRecordUpload = !Claim.EligibleForQuickPay;
            }

              Activity = false;

            }
            catch
            {
                Activity = false;
            }


        }

        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage>
            Invoices
        { get => _invoices; set => SetProperty(ref _invoices, value); }

        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage>
             Uploads
        { get => _uploads; set => SetProperty(ref _uploads, value); }

        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage>
             MedicalRecords
        { get => _medicalRecords; set => SetProperty(ref _medicalRecords, value); }

      

        public bool UploadsExist
        { get => _uploadsExist; set => SetProperty(ref _uploadsExist, value); }

        public bool InvoicesExist
        { get => _invoicesExist; set => SetProperty(ref _invoicesExist, value); }

      

        /// <summary>
        /// The string parameter is the document type; OnAddingPhotoAsync treats "invoice" as
        /// invoice and any other value as "medical".
        /// </summary>
        public DelegateCommand<string> AddingPhotoCommand
        {
            get => new DelegateCommand<string>(OnAddingPhotoAsync);
        }

        public DelegateCommand<string> SelectPhotoCommand
        {
            get => new DelegateCommand<string>(async (string type) => await SelectPhotoAsync(type));
        }

        public DelegateCommand<string> TakePhotoCommand
        {
            get => new DelegateCommand<string>(async (string type) => await TakePhotoAsync(type));
        }

        public DelegateCommand<string> RemovePhotoCommand
        {
            get => new DelegateCommand<string>(OnRemovePhoto);
        }

        /// <summary>
        /// When permission is refused this returns without a message of its own, because
        /// GetCameraPermissions already showed any dialog. Exceptions rethrown by the take and
        /// select helpers end up in the catch below, where they are tracked and shown as a camera
        /// error.
        /// </summary>
        private async void OnAddingPhotoAsync(string type)
        {
            var hasPermission = await GetCameraPermissions();

            if (hasPermission)
            {
                try
                {
                    string action = await _dialogService.DisplayActionSheetAsync("Add Photo", "Cancel", null, "Take Picture", "Select Photo");

                    // A dismissed sheet that returns neither option matches no case and does
                    // nothing.
                    switch (action)
                    {
                        case "Take Picture":

                            if (type == "invoice")
                            {
                                await TakePhotoAsync("invoice");
                            }
                            else
                            {
                                await TakePhotoAsync("medical");
                            }

                            break;

                        case "Select Photo":
                            if (type == "invoice")
                            {
                                await SelectPhotoAsync("invoice");
                            }
                            else
                            {
                                await SelectPhotoAsync("medical");
                            }

                            break;

                        case "Cancel":

                            break;
                    }
                }
                catch (Exception ex)
                {
                    GASConnect.Track_App_Exception(ex.Message, true);

                    await _dialogService.DisplayAlertAsync("Error Adding Photo", MessageRepository.CameraError, "OK");
                }
            }
        }

        /// <summary>
        /// Picked photos skip the crop step and are queued directly; errors are logged and then
        /// rethrown for the caller's catch.
        /// </summary>
        private async Task SelectPhotoAsync(string type)
        {
            try
            {
                // Only picking has to be supported; a device without a camera can still pick photos.
                if (!CrossMedia.Current.IsPickPhotoSupported)
                {
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.GalleryError, "OK");
                    return;
                }

                MediaFile file = await CrossMedia.Current.PickPhotoAsync();

                // A null result means the user backed out of the picker.
                if (file == null)
                    return; // Photo not selected

                var sandpiperImage = CreateSandpiperImage(file, type);

                if (sandpiperImage == null)
                    return; // image file too large
                else
                    QueueImageForUpload(sandpiperImage, type);
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);

                throw;
            }
        }

        /// <summary>
        /// Neither branch queues the image here. The Android branch hands control to
        /// Camera_Disaprearing, and the other branch ends in a CropPhoto popup; queuing happens
        /// later through the PhotoCropped handler.
        /// </summary>
        private async Task TakePhotoAsync(string type)
        {
            try
            {
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.CameraError, "OK");
                    return;
                }

                if (Device.RuntimePlatform == Device.Android)
                {
                    CameraPage cameraPage = new CameraPage(type);

                    // The captured bytes are read from the popup only when it closes, so this
                    // event is the single hand-off point for Android captures.
                    cameraPage.Disappearing += Camera_Disaprearing;

                    await PopupNavigation.Instance.PushAsync(cameraPage, false);
                }
                else
                {

                    // The photo is saved with metadata into the device album under the "Sandpiper"
                    // directory.
                    MediaFile file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        Directory = "Sandpiper",
                        Name = "claimPhoto.jpg",
                        SaveMetaData = true,
                        SaveToAlbum = true
                    });

                    if (file == null) return; // Photo not taken
             
                    var image = CreateSandpiperImage(file, type);

                        if (image == null)
                        return; // image file too large

                    // Pushing the popup is posted to the main thread because it changes the UI.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        CropPhoto page = new CropPhoto(image);


                        await PopupNavigation.Instance.PushAsync(page, false);



                    });
                }
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);

                throw;
            }
        }

        /// <summary>
        /// Runs whenever the camera popup goes away, including when nothing was captured; the null
        /// checks skip that case so no image is created.
        /// </summary>
        private void Camera_Disaprearing(object sender, EventArgs e)
        {
            var camera = (CameraPage)sender; if (camera != null && camera.ImageData != null && camera.FilePath != null)
            {
                var image = CreateSandpiperImage(camera.ImageData, camera.FilePath, camera.Type);

                if (image == null)
                    return; // image file too large



                Device.BeginInvokeOnMainThread(async () =>
                {
                    CropPhoto cropPage = new CropPhoto(image);


                    await PopupNavigation.Instance.PushAsync(cropPage, true);



                });

            }
        }

        /// <summary>
        /// Checks both permissions and shows a rationale dialog for each missing one the platform
        /// says needs it; declining either dialog returns false at once. Both permissions are then
        /// requested together and the results re-checked. Any exception returns false without a
        /// dialog.
        /// </summary>
        private async Task<bool> GetCameraPermissions()
        {
            try
            {
                PermissionStatus cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                PermissionStatus storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);

                if (cameraStatus != PermissionStatus.Granted || storageStatus != PermissionStatus.Granted)
                {
                    if (cameraStatus != PermissionStatus.Granted)
                    {
                        var shouldShowCamera = await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Camera);

                        if (shouldShowCamera)
                        {
                            var cameraReq = await _dialogService.DisplayAlertAsync("Camera access needed", "App needs Camera access enabled to work.", "ENABLE", "CANCEL");

                            if (!cameraReq)
                            {
                                return false;
                            }
                        }
                    }

                    if (storageStatus != PermissionStatus.Granted)
                    {
                        var shouldShowStorage = await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Storage);

                        if (shouldShowStorage)
                        {
                            var storageReq = await _dialogService.DisplayAlertAsync("Camera access needed", "App needs storage access enabled to work.", "ENABLE", "CANCEL");

                            if (!storageReq)
                            {
                                return false;
                            }
                        }
                    }

                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera, Permission.Storage);

                    // A permission absent from the results keeps the status from the earlier
                    // check.
                    if (results.ContainsKey(Permission.Camera))
                        cameraStatus = results[Permission.Camera];

                    if (results.ContainsKey(Permission.Storage))
                        storageStatus = results[Permission.Storage];
                }

                // Example: camera Granted and storage Unknown after the request match none of
                // these branches and fall through to the combined settings alert below.
                if (cameraStatus == PermissionStatus.Granted && storageStatus == PermissionStatus.Granted)
                {
                    return true;
                }
                else if (cameraStatus != PermissionStatus.Granted && cameraStatus != PermissionStatus.Unknown)
                {
                    await _dialogService.DisplayAlertAsync("Could not access Camera", "App needs Camera access to work. Go to Settings >> App to enable Camera access ", "GOT IT");
                    return false;
                }
                else if (storageStatus != PermissionStatus.Granted && storageStatus != PermissionStatus.Unknown)
                {
                    await _dialogService.DisplayAlertAsync("Could not access Camera", "App needs storage access to work. Go to Settings >> App to enable storage access ", "OK");
                    return false;
                }
            }
            catch
            {
                return false;
            }


            await _dialogService.DisplayAlertAsync("Could not access Permissions", "App needs storage and camera access to work. Go to Settings >> App to enable storage and camera access ", "OK");
            return false;
        }

        /// <summary>
        /// Removes at most the first image with a matching Filename from each list; the break is
        /// required because changing a collection while a foreach walks it throws. Two images
        /// sharing a file name lose only the first match.
        /// </summary>
        private void OnRemovePhoto(string filename)
        {
            foreach (var item in Invoices)
            {
                if (item.Filename == filename)
                {
                    Invoices.Remove(item);
                    break;
                }
            }

            foreach (var item in MedicalRecords)
            {
                if (item.Filename == filename)
                {
                    MedicalRecords.Remove(item);
                    break;
                }
            }

            foreach (var item in Uploads)
            {
                if (item.Filename == filename)
                {
                    Uploads.Remove(item);
                    break;
                }
            }

            // MedicalRecords has no matching flag, so only these two are recomputed.
            InvoicesExist = Invoices.Any();
            UploadsExist = Uploads.Any();
        }

        /// <summary>
        /// An "invoice" or "medical" image joins its typed list, and every image, whatever its
        /// type, joins Uploads. Example: type "medical" adds to MedicalRecords and Uploads and
        /// leaves InvoicesExist unchanged.
        /// </summary>
        private void QueueImageForUpload(BrarafenContractsPortalModelSandpiperImage image, string type)
        {
            if (type == "invoice")
            {
                Invoices.Add(image);
                InvoicesExist = Invoices.Any();
            }

            if (type == "medical")
            {
                MedicalRecords.Add(image);
            }

            Uploads.Add(image);
            UploadsExist = Uploads.Any();
        }

        /// <summary>
        /// Disposes the media file after copying its rotated image stream into memory. Returns null
        /// when the image exceeds the size limit, and callers read null as too large.
        /// </summary>
        private BrarafenContractsPortalModelSandpiperImage CreateSandpiperImage(MediaFile file, string type)
        {
            var image = new BrarafenContractsPortalModelSandpiperImage
            {
                Filename = Path.GetFileName(file.Path),
                ImagePath = file.Path,
                Type = type
            };

            using (MemoryStream memoryStream = new MemoryStream())
            using (file)
            using (Stream imageStream = file.GetStreamWithImageRotatedForExternalStorage())
            {
                imageStream.CopyTo(memoryStream);

                image.ImageData = memoryStream.ToArray();
            }

            // The limit is 10,000,000 bytes. A 12,000,000-byte photo is rejected, while one of
            // exactly 10,000,000 bytes passes. The alert is not awaited, so null is returned while
            // the dialog is still showing.
            if (image.ImageData.Length > 10000000)
            {
                _dialogService.DisplayAlertAsync("Error", MessageRepository.ImageSizeError, "OK");

                return null;
            }
            else
                return image;
        }

        /// <summary>
        /// Builds an image from bytes the Android camera popup already holds; they are used as
        /// given, with no rotation step, and face the same size limit.
        /// </summary>
        private BrarafenContractsPortalModelSandpiperImage CreateSandpiperImage(byte[] imageData, string filePath, string type)
        {

            var image = new BrarafenContractsPortalModelSandpiperImage
            {
                Filename = Path.GetFileName(filePath),
                ImagePath =  filePath,
                Type = type,
                ImageData = imageData,
            };

            if (image.ImageData.Length > 10000000)
            {
                _dialogService.DisplayAlertAsync("Error", MessageRepository.ImageSizeError, "OK");

                return null;
            }
            else
                return image;
        }
    }
}
