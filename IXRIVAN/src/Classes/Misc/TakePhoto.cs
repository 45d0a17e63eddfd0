/*
 * Lets the user get a photo from the camera or the gallery and returns it as a Java File through
 * an awaitable task. ShowDialog shows a two-choice dialog and awaits a TaskCompletionSource.
 * Dismissing the dialog completes it with null, while each choice starts an activity for result,
 * with request code 10 for the gallery and 11 for the camera. The host activity must forward its
 * OnActivityResult here. That step resolves the gallery Uri to a file path, or takes the camera
 * temp file path, and completes the task. All state lives in the single instance, so a new
 * ShowDialog call replaces the completion source of any earlier one.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.IO;
using Android.Provider;
using Android.Net;
using Android.OS;
using Android.App;
using AlertDialog = Android.App.AlertDialog;
using File = Java.IO.File;
using Uri = Android.Net.Uri;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Classes.Misc
{
    public class TakePhoto
    {
        #region Singleton

        /// <summary>
        /// The instance lives in Nested's static readonly field, so it is created on first access,
        /// and the runtime's type initialization makes that thread-safe.
        /// </summary>
        public static TakePhoto Instance
        {
            get { return Nested.instance; }
        }
        TakePhoto() { }
        #endregion
        /// <summary>
        /// Created fresh by each ShowDialog. Every completion path uses TrySetResult, so the first
        /// result wins and later ones do nothing.
        /// </summary>
        private TaskCompletionSource<File> completionSource;

        ImageView camera, gallery;
        AlertDialog.Builder dialogBuilder;
        Context context;
        AlertDialog alertDialog;
        /// <summary>
        /// Set by createImageFile and read back when request 11 returns.
        /// </summary>
        private string currentPhotoPath;
        /// <summary>
        /// Returns the chosen file, or null if the dialog is dismissed, the user cancels, or any
        /// step throws.
        /// </summary>
        public async Task<File> ShowDialog(Context context, Guid guid)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    this.context = context;
                    this.guid = guid;
                    completionSource = new TaskCompletionSource<File>();
                    dialogBuilder = new AlertDialog.Builder(context);
                    View view = View.Inflate(context, Resource.Layout.dialog_photo, null);
                    dialogBuilder.SetView(view);
                    dialogBuilder.SetCancelable(true);
                    camera = view.FindViewById<ImageView>(Resource.Id.imageView2);
                    gallery = view.FindViewById<ImageView>(Resource.Id.imageView3);
                    // Removing the handler before adding it keeps exactly one subscription per
                    // view.
                    camera.Click -= Camera_Click;
                    camera.Click += Camera_Click;
                    gallery.Click -= Gallery_Click;
                    gallery.Click += Gallery_Click;
                    alertDialog = dialogBuilder.Show();
                    // Closing the dialog without choosing completes the task with null.
                    alertDialog.DismissEvent -= AlertDialog_DismissEvent;
                    alertDialog.DismissEvent += AlertDialog_DismissEvent;
                    return await completionSource.Task;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return null;
                }
            }
        }
        private void AlertDialog_DismissEvent(object sender, EventArgs e)
        {
            completionSource.TrySetResult(null);
        }

        private void Gallery_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    // The handler is detached before Dismiss, so this dismissal does not complete
                    // the task with null before the picked image arrives.
                    alertDialog.DismissEvent -= AlertDialog_DismissEvent;
                    alertDialog.Dismiss();
                    // The context must be an Activity; otherwise the cast throws and the catch
                    // completes the task with null.
                    var activity = (Activity)context;
                    // This overwrites the activity's own Intent property with the picker request.
                    activity.Intent = new Intent();
                    activity.Intent.SetType("image/*");
                    activity.Intent.SetAction(Intent.ActionGetContent);
                    // Request code 10 is matched in OnActivityResult.
                    activity.StartActivityForResult(Intent.CreateChooser(activity.Intent, "انتخاب عکس"), 10);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    completionSource.TrySetResult(null);
                }
            }
        }
        /// <summary>
        /// The temp photo file's name starts with this value; its 36-character string meets
        /// CreateTempFile's three-character minimum prefix.
        /// </summary>
        Guid guid;
        /// <summary>
        /// Creates a uniquely named .jpeg in the public Pictures directory and records its path.
        /// Returns null if the directory cannot be created or an exception occurs.
        /// </summary>
        private File createImageFile()
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var storageDir = new File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).ToURI());
                    if (!storageDir.Exists())
                        if(!storageDir.Mkdirs())
                            return null;
                    var picfile = File.CreateTempFile(guid.ToString(), ".jpeg", storageDir);
                    currentPhotoPath = picfile.AbsolutePath;
                    return picfile;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return null;
                }
            }
        }
        private void Camera_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    alertDialog.DismissEvent -= AlertDialog_DismissEvent;
                    alertDialog.Dismiss();
                    var activity = (Activity)context;
                    Intent takePictureIntent = new Intent(MediaStore.ActionImageCapture);
                    // If no app can handle image capture, the task completes with null at once.
                    if (takePictureIntent.ResolveActivity(activity.PackageManager) != null)
                    {
                        File photoFile = null;
                        try
                        {
                            photoFile = createImageFile();
                        }
                        catch (IOException)
                        {
                            Toast.MakeText(context, "خطا در ایجاد فایل عکس", ToastLength.Long).Show();
                            completionSource.TrySetResult(null);
                            return;
                        }
                        StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
                        var picuri = Uri.FromFile(photoFile);
                        takePictureIntent.PutExtra(MediaStore.ExtraOutput, picuri);
                        // The camera writes to the ExtraOutput path, so the result is taken from
                        // currentPhotoPath rather than from the returned intent.
                        activity.StartActivityForResult(takePictureIntent, 11);
                    }
                    else
                    {
                        completionSource.TrySetResult(null);
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    completionSource.TrySetResult(null);
                }
            }
        }

        /// <summary>
        /// Any result other than Ok completes the task with null. Request codes other than 10 and
        /// 11 leave it pending.
        /// </summary>
        public void OnActivityResult(int requestCode,Android.App.Result resultCode, Intent data)
        {
            using (var monitor = new PerfMonitor())
            {
                // Records the step reached, so the logged exception shows where the handler
                // stopped.
                int d_line_number = 0;
                try
                {
                    if (resultCode != Result.Ok)
                    {
                        d_line_number = 1;
                        completionSource.TrySetResult(null);
                        d_line_number = 2;
                        return;
                    }
                    switch (requestCode)
                    {
                        case 10:
                            d_line_number = 3;
                            Uri selectedImage = data.Data;
                            d_line_number = 4;
                            SetResult(getPath(selectedImage));
                            d_line_number = 5;
                            break;
                        case 11:
                            d_line_number = 6;
                            SetResult(currentPhotoPath);
                            d_line_number = 7;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog($"line:{d_line_number}");
                }
            }
        }

        public string getPath(Uri uri)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    // Image media document uris hold "image:id"; that id is looked up in
                    // external image media, and other document uris are queried directly.
                    if ((int)Build.VERSION.SdkInt >= 19 && DocumentsContract.IsDocumentUri(context, uri))
                    {
                        var wholeID = DocumentsContract.GetDocumentId(uri);
                        var parts = wholeID.Split(':');
                        // For example, "image:42" splits into "image" and "42", and 42 is looked
                        // up by id in external images. Any other shape of id is queried directly.
                        if (parts.Length == 2 && "image".Equals(parts[0]))
                        {
                            string id = parts[1];
                            string sel = MediaStore.Images.Media.InterfaceConsts.Id + "=?";
                            return getDataColumn(context, MediaStore.Images.Media.ExternalContentUri, sel, new string[] { id });
                        }
                        return getDataColumn(context, uri, null, null);
                    }
                    else if ("content".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
                    {
                        return getDataColumn(context, uri, null, null);
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return null;
                }
            }
        }

        /// <summary>
        /// Queries only the data column and reads the first row. Returns null when the cursor is
        /// null or empty, and always closes the cursor. Exceptions propagate to getPath's catch.
        /// </summary>
        private static string getDataColumn(Context context, Uri uri, string selection, string[] selectionArgs)
        {
            ICursor cursor = null;
            var column = MediaStore.Images.Media.InterfaceConsts.Data;
            string[] projection = {column};
            try
            {
                cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs, null);
                if (cursor != null && cursor.MoveToFirst())
                {
                    int index = cursor.GetColumnIndexOrThrow(column);
                    return cursor.GetString(index);
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return null;
        }

        /// <summary>
        /// A null path makes the File constructor throw, so the catch completes the task with null.
        /// </summary>
        private void SetResult(string uri)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var file = new File(uri);
                    completionSource.TrySetResult(file);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    completionSource.TrySetResult(null);
                }
            }
        }
        #region Nested class used to create thread-safe singleton without locking the read operations
        /// <summary>
        /// The explicit static constructor keeps the type from being marked beforefieldinit, so the
        /// instance is built only when Instance is first read.
        /// </summary>
        private class Nested
        {
            static Nested() { }
            internal static readonly TakePhoto instance = new TakePhoto();
        }

        #endregion
    }
}
