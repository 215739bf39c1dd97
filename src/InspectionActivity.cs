/*
 * Lets the user record or edit one damage entry for the current VIN: an area, a damage code, a
 * severity, a quantity, a comment and up to three photos, saved through the local database.
 * OnCreate finds the views, wires the handlers, fills the severity spinner and the two
 * autocomplete lists, then loads an entry for editing when the intent carries an id. Picking an
 * area, damage or severity sets the selected-code fields, which enable Save and compose the
 * inspection code text; that text's change handler moves the seek bar and the area and damage
 * spinners to match. Photos come either from the media plugin or from a camera intent whose result
 * lands in OnActivityResult, and both paths fill three slots kept as preview bitmaps and saved
 * byte arrays. Save validates the form, then inserts a new entry or updates an existing one and
 * closes the activity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using Java.Util;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace NavigationDrawer
{
    [Activity(Label = "InspectionActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class InspectionActivity : Activity
    {
        /// <summary>
        /// The area and damage spinners are only read in InspectionCodeChange, which selects the
        /// row whose text before the first '-' equals a code parsed from the inspection code;
        /// entries are picked through the two autocomplete fields.
        /// </summary>
        private Spinner damageList;
        private Spinner areaList;
        private Spinner seveList;
        private LinearLayout lyInspect;
        private Button btnSave;
        private Button btnCancel;

        private ImageView ImgPreview1;
        private ImageView ImgPreview2;
        private ImageView ImgPreview3;

        /// <summary>
        /// Moved by InspectionCodeChange from the fifth character of the composed code; that digit
        /// 1 puts it at 0 and any other digit at that value.
        /// </summary>
        private SeekBar severidad;

        private ImageButton takePicture;
        private TextView tvInspectionCode;
        /// <summary>
        /// Holds the severity name as shown in the severity spinner. It is set on selection and
        /// while loading an entry, and ValidateInputs requires it to be non-empty.
        /// </summary>
        private TextView tvSeverityRange;
        private TextView edComment;
        private EditText quantity;

        private ArrayAdapter _adapterAreaAutoComplete;
        private ArrayAdapter _adapterDanosAutoComplete;

        private AutoCompleteTextView _areasAutoComplete;
        private AutoCompleteTextView _danosAutoComplete;
        private ArrayAdapter adapterSeve;

        /// <summary>
        /// Area list: fillList loads it, GetListString feeds the area autocomplete, and getList is
        /// matched in ValidateInputs against the text "number - name".
        /// </summary>
        private CheckButton area = new CheckButton();

        /// <summary>
        /// The empty starting delegate lets the event be raised without a null check. OnCreate adds
        /// the handler that starts the camera app through an intent.
        /// </summary>
        public event Action ShouldTakePictureDaños = () => { };

        /// <summary>
        /// The most recent photo returned by the media plugin in TakeAPictureAsync.
        /// </summary>
        private MediaFile file;

        /// <summary>
        /// Damage code list, filled in InitSpinner; ValidateInputs accepts damage text only if it
        /// equals "codeNumeber - codeName" for one of its items.
        /// </summary>
        private DamageCodeList codes = new DamageCodeList();
        private Reception reception;
        private Session session;

        public const int CameraRequest = 11;

        /// <summary>
        /// Area and damage codes picked by the user; Save stays disabled while either is empty, and
        /// both go into the saved entry and the composed code.
        /// </summary>
        private string selectedDamageCode;
        private string selectedAreaCode;
        /// <summary>
        /// selectedSeverityCode holds the severity name, while selectedSeverity holds that
        /// severity's codigo as text; the latter is what gets saved. It starts as "1" and keeps its
        /// last value when a name has no match in the database.
        /// </summary>
        private string selectedSeverityCode;
        private string selectedSeverity = "1";

        /// <summary>
        /// Slot counter used only for camera-intent results: 0 means no photo yet, and the next
        /// result goes to slot imageSelector + 1, wrapping from 3 back to 1. The delete handlers
        /// lower it so the next result refills the first empty slot.
        /// </summary>
        private int imageSelector;

        private ZalsanixItemDatabase db;

        /// <summary>
        /// Slot n is filled only when slot n - 1 is; the delete handlers shift later photos down to
        /// keep this. The bitmaps drive the previews and the photo check in ValidateInputs, while
        /// the byte arrays are what Save stores.
        /// </summary>
        private Bitmap img1, img2, img3;
        private byte[] bImage1, bImage2, bImage3;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                // Android requires window features to be requested before SetContentView, so this
                // call has to stay first.
                RequestWindowFeature(WindowFeatures.NoTitle);

                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.InspectionActivity);

                // GrabViews must run first because it creates the database and finds every view
                // the later steps use. InitSpinner must also precede TrySetIntentParameters, which
                // selects a row through adapterSeve.
                GrabViews();
                InitDelegates();
                InitSpinner();
                // The entry being edited is loaded once here, so a later resume, such as the
                // return from the camera, keeps the user's unsaved changes. A missing or empty id
                // extra means a new entry and returns early.
                TrySetIntentParameters();

                // Checks for a camera app, makes the pictures folder, then starts the capture with
                // an output file. OnActivityResult later reads that same shared App._file, so the
                // field must not change while the camera app is open.
                ShouldTakePictureDaños += () => {
                    try
                    {
                        if (IsThereAnAppToTakePictures())
                        {
                            CreateDirectoryForPictures();

                            var intent = new Intent(MediaStore.ActionImageCapture);

                            // A new GUID in the name means each capture writes its own file
                            // instead of replacing the last one.
                            App._file = new Java.IO.File(App._dir, string.Format("fotos_{0}.jpg", System.Guid.NewGuid()));

                            // The camera app is given a content URI rather than a file path. The
                            // authority string must match the FileProvider declared for the app,
                            // or GetUriForFile throws and the catch below records the error.
                            Android.Net.Uri photoURI = FileProvider.GetUriForFile(this,
                                                                         "com.zalsanix.app.pelvevelNoRFID.fileprovider",
                                                                         App._file);

                            intent.PutExtra(MediaStore.ExtraOutput, photoURI);

                            // ResolveActivity confirms that some activity can handle the capture
                            // before it is started. OnActivityResult does not check the request
                            // code, so any value passed here leads to the same handling.
                            if (intent != null && intent.ResolveActivity(PackageManager) != null)
                            {
                                StartActivityForResult(intent, 0);
                            }
                            else
                            {
                                Toast.MakeText(this, "Error al tomar foto", ToastLength.Long).Show();
                            }
                        }
                    }
                    catch (System.Exception exc)
                    {
                        Crashes.TrackError(exc);
                    }
                };
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Returns true when at least one activity answers an image-capture intent with the default
        /// category. A failure of the query counts as no camera app.
        /// </summary>
        private bool IsThereAnAppToTakePictures()
        {
            try
            {
                var intent = new Intent(MediaStore.ActionImageCapture);

                var availableActivities = PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);

                return availableActivities != null && availableActivities.Count > 0;
            }
            catch (System.Exception exc)
            {
                Crashes.TrackError(exc);
                return false;
            }

        }

        /// <summary>
        /// Points the shared App._dir at a "KW" folder under the public Pictures directory and
        /// creates it, with any parents, when it is missing.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            try
            {
                App._dir = new Java.IO.File(

                Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "KW");

                if (!App._dir.Exists())
                {
                    App._dir.Mkdirs();
                }
            }
            catch (System.Exception exc)
            {
                Crashes.TrackError(exc);
                Toast.MakeText(this, "Directory creation error", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Runs for every result this activity receives. The request code and result code are not
        /// checked, so the shared App._file is scanned and loaded each time, and only a null bitmap
        /// skips the slot update.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // The media-scan broadcast makes the new photo visible to gallery apps.
            var mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);

            Android.Net.Uri contentUri = Android.Net.Uri.FromFile(App._file);
            mediaScanIntent.SetData(contentUri);
            SendBroadcast(mediaScanIntent);

            // BitmapHelpers loads the file with 600 and 450 as the target size. The result goes
            // into the shared App.bitmap, which is cleared again once it has been used.
            App.bitmap = BitmapHelpers.LoadAndResizeBitmap(App._file.Path, 600, 450);

            Matrix matrix = new Matrix();
            // Turns the photo a quarter turn before it is previewed and converted to bytes.
            matrix.PostRotate(90);

            if (App.bitmap != null)
            {
                Bitmap rotatedBitmap = Bitmap.CreateBitmap(App.bitmap, 0, 0, App.bitmap.Width, App.bitmap.Height, matrix, true);
                var innerBArray = AyudaClass.ConvertBitMapToByteArray(rotatedBitmap);

                // Trace: 0 gives slot 1, 1 gives 2, 2 gives 3, and 3 wraps to 1, so a fourth photo
                // replaces the first. TakeAPictureAsync does not use this counter; it fills the
                // first empty slot instead.
                if (imageSelector >= 3) // si se ha llegado a tres reinic el contador
                {
                    imageSelector = 1;
                }
                else
                {
                    imageSelector++;
                }

                switch (imageSelector)
                {
                    case 1:
                        bImage1 = innerBArray;
                        ImgPreview1.SetImageBitmap(rotatedBitmap);
                        img1 = rotatedBitmap;
                        break;
                    case 2:
                        bImage2 = innerBArray;
                        ImgPreview2.SetImageBitmap(rotatedBitmap);
                        img2 = rotatedBitmap;
                        break;
                    case 3:
                        bImage3 = innerBArray;
                        ImgPreview3.SetImageBitmap(rotatedBitmap);
                        img3 = rotatedBitmap;
                        break;
                    default:
                        ImgPreview1.SetImageBitmap(rotatedBitmap);
                        break;
                }

                App.bitmap = null;
            }

            GC.Collect();
        }

        private void GrabViews()
        {
            try
            {
                // The database is created here, before the views, because InitSpinner and
                // TrySetIntentParameters both query it.
                db = new ZalsanixItemDatabase();

                severidad = FindViewById<SeekBar>(Resource.Id.SeekInspectionCode);
                damageList = FindViewById<Spinner>(Resource.Id.damageList);
                areaList = FindViewById<Spinner>(Resource.Id.areaList);
                seveList = FindViewById<Spinner>(Resource.Id.seveList);
                tvInspectionCode = FindViewById<TextView>(Resource.Id.tv_inspection_code);
                tvSeverityRange = FindViewById<TextView>(Resource.Id.tv_Severity_Range);
                btnSave = FindViewById<Button>(Resource.Id.BtnSave);
                btnCancel = FindViewById<Button>(Resource.Id.BtnCancel);

                edComment = FindViewById<EditText>(Resource.Id.ed_comment);
                quantity = FindViewById<EditText>(Resource.Id.ed_quantity);

                lyInspect = FindViewById<LinearLayout>(Resource.Id.layoutInspection);
                btnSave = FindViewById<Button>(Resource.Id.BtnSave);

                _areasAutoComplete = FindViewById<AutoCompleteTextView>(Resource.Id.areasAutoComplete);
                _danosAutoComplete = FindViewById<AutoCompleteTextView>(Resource.Id.danosAutoComplete);

                takePicture = FindViewById<ImageButton>(Resource.Id.btn_TakePicture);
                ImgPreview1 = FindViewById<ImageView>(Resource.Id.Foto1);
                ImgPreview2 = FindViewById<ImageView>(Resource.Id.Foto2);
                ImgPreview3 = FindViewById<ImageView>(Resource.Id.Foto3);

                // Both photo paths and all three delete handlers are wired here; a tap on a
                // preview only acts when that slot holds a photo.
                takePicture.Click += TakeAPictureAsync;

                ImgPreview1.Click += OnClickImg1;
                ImgPreview2.Click += OnClickImg2;
                ImgPreview3.Click += OnClickImg3;

                // Save starts disabled. EnableDisableSave turns it on after both an area and a
                // damage code are chosen.
                btnSave.Enabled = false;
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }


        public void InitDelegates()
        {
            try
            {
                // Tapping the layout background hides the soft keyboard. CurrentFocus may be null,
                // which is why the token is read with ?.
                lyInspect.Click += (sender, args) =>
                {
                    var inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputManager.HideSoftInputFromWindow(CurrentFocus?.WindowToken, HideSoftInputFlags.NotAlways);
                };

                btnSave.Click += OnClickSave;

                btnCancel.Click += (sender, e) =>
                {
                    Finish();
                };

                // Each write to the inspection code text, including the ones made by
                // UpdateInspectionCode and by loading an entry, runs InspectionCodeChange.
                tvInspectionCode.AfterTextChanged += InspectionCodeChange;
                tvInspectionCode.ClearFocus();
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }

        /// <summary>
        /// Intent extra keys. The string values, not the constant names, are the keys actually
        /// used, so callers building the intent should use these constants.
        /// </summary>
        public const string ExtraIntentArea = "ExtraIntentArea";
        public const string ExtraIntentVIN = "ExtraIntentVIN";
        public const string ExtraIntentInspectionCodeId = "ExtraIntentInspectionCodeId";
        public const string ExtraIntentDanos = "ExtraIntentDanos";
        public const string ExtraIntentSeveridad = "ExtraIntentSeverida";
        public const string ExtraIntentCodigo = "ExtraIntentCodigo";
        public const string ExtraIntentCantidad = "ExtraIntentCantidad";
        public const string ExtraIntentComentario = "ExtraIntentComentar";
        public const string ExtraIntentFoto1 = "ExtraIntentFoto1";
        public const string ExtraIntentFoto2 = "ExtraIntentFoto2";
        public const string ExtraIntentFoto3 = "ExtraIntentFoto3";

        /// <summary>
        /// Stored entries for the VIN from the intent; it is filled only when the id extra matches
        /// no stored entry.
        /// </summary>
        private List<InspectionCode> inspectionCodeEdicion;

        private void TrySetIntentParameters()
        {
            try
            {
                var idEdicion = Intent.GetStringExtra(ExtraIntentInspectionCodeId);
                if (string.IsNullOrEmpty(idEdicion))
                    return;

                // int.Parse runs for each stored entry. An id that is not a number throws, and the
                // catch below leaves the form empty as if it were new.
                InspectionCode insCode = db.GetInspectionCodes().Where((InspectionCode i) => { return i.InspectionCodeId == int.Parse(idEdicion); }).FirstOrDefault();

                if (insCode == null)
                {
                    // The id is not a stored one (an earlier inspection's own id), so the VIN's
                    // stored entry with the same area, damage and severity codes is edited, and
                    // its id takes the extra's place for the save.
                    inspectionCodeEdicion = db.GetCodeSoloVin(Intent.GetStringExtra(ExtraIntentVIN));
                    // Compares the raw codes from the extras with the stored codes. The first
                    // entry with equal area, damage and severity codes wins.
                    insCode = inspectionCodeEdicion?.FirstOrDefault(c => c.AreaCode == Intent.GetStringExtra(ExtraIntentArea) && c.DamageCode == Intent.GetStringExtra(ExtraIntentDanos) && c.SeverityCode == Intent.GetStringExtra(ExtraIntentSeveridad));
                    if (insCode != null)
                    {
                        Intent.PutExtra(ExtraIntentInspectionCodeId, insCode.InspectionCodeId.ToString());
                        // Prefixing "" turns a null name or comment into an empty string, so the
                        // fields never receive null.
                        _areasAutoComplete.Text = "" + db.GetNameAreaByCodeIns(insCode.AreaCode);
                        _danosAutoComplete.Text = "" + db.GetNameDamageCodeIns(insCode.DamageCode);
                        edComment.Text = "" + insCode.comments;
                        // The id is shown briefly; UpdateInspectionCode at the end of this branch
                        // replaces it with the composed code.
                        tvInspectionCode.Text = "" + insCode.InspectionCodeId;
                        tvSeverityRange.Text = "" + db.CheckSeveridadCode(insCode.SeverityCode);
                        quantity.Text = "" + insCode.Quantity;


                        // In both branches the codes come from the extras, not from the stored
                        // entry, so an intent carrying only an id leaves them empty and Save
                        // disabled.
                        selectedAreaCode = Intent.GetStringExtra(ExtraIntentArea) ?? string.Empty;
                        selectedDamageCode = Intent.GetStringExtra(ExtraIntentDanos) ?? string.Empty;
                        selectedSeverityCode = Intent.GetStringExtra(ExtraIntentSeveridad) ?? string.Empty;

                        // Moves the severity spinner to the row whose text equals the stored
                        // severity name.
                        if (!string.IsNullOrEmpty(tvSeverityRange.Text))
                        {
                            seveList.SetSelection(adapterSeve.GetPosition(tvSeverityRange.Text));

                        }

                        // Photos load in the nested order of the slot rule: slot 2 only when slot
                        // 1 is present, and slot 3 only when slot 2 is. Only the first preview
                        // gets FitCenter here.
                        if (insCode.Image1 != null)
                        {
                            img1 = BitmapFactory.DecodeByteArray(insCode.Image1, 0, insCode.Image1.Length);
                            bImage1 = insCode.Image1;
                            ImgPreview1.SetScaleType(ImageView.ScaleType.FitCenter);
                            ImgPreview1.SetImageBitmap(img1);

                            if (insCode.Image2 != null)
                            {
                                img2 = BitmapFactory.DecodeByteArray(insCode.Image2, 0, insCode.Image2.Length);
                                bImage2 = insCode.Image2;
                                ImgPreview2.SetImageBitmap(img2);

                                if (insCode.Image3 != null)
                                {
                                    img3 = BitmapFactory.DecodeByteArray(insCode.Image3, 0, insCode.Image3.Length);
                                    bImage3 = insCode.Image3;
                                    ImgPreview3.SetImageBitmap(img3);
                                }
                            }
                        }

                        // Rebuilds the code text from the selected codes, which also runs
                        // InspectionCodeChange to move the seek bar and spinners.
                        UpdateInspectionCode();
                    }
                }
                else
                {
                    // Same filling as the fallback branch above, for an entry found directly by
                    // its stored id; the intent keeps the id it was given.
                    _areasAutoComplete.Text = "" + db.GetNameAreaByCodeIns(insCode.AreaCode);
                    _danosAutoComplete.Text = "" + db.GetNameDamageCodeIns(insCode.DamageCode);
                    edComment.Text = "" + insCode.comments;
                    tvInspectionCode.Text = "" + insCode.InspectionCodeId;
                    tvSeverityRange.Text = "" + db.CheckSeveridadCode(insCode.SeverityCode);
                    quantity.Text = "" + insCode.Quantity;


                    selectedAreaCode = Intent.GetStringExtra(ExtraIntentArea) ?? string.Empty;
                    selectedDamageCode = Intent.GetStringExtra(ExtraIntentDanos) ?? string.Empty;
                    selectedSeverityCode = Intent.GetStringExtra(ExtraIntentSeveridad) ?? string.Empty;

                    if (!string.IsNullOrEmpty(tvSeverityRange.Text))
                    {
                        seveList.SetSelection(adapterSeve.GetPosition(tvSeverityRange.Text));

                    }

                    if (insCode.Image1 != null)
                    {
                        img1 = BitmapFactory.DecodeByteArray(insCode.Image1, 0, insCode.Image1.Length);
                        bImage1 = insCode.Image1;
                        ImgPreview1.SetScaleType(ImageView.ScaleType.FitCenter);
                        ImgPreview1.SetImageBitmap(img1);

                        if (insCode.Image2 != null)
                        {
                            img2 = BitmapFactory.DecodeByteArray(insCode.Image2, 0, insCode.Image2.Length);
                            bImage2 = insCode.Image2;
                            ImgPreview2.SetImageBitmap(img2);

                            if (insCode.Image3 != null)
                            {
                                img3 = BitmapFactory.DecodeByteArray(insCode.Image3, 0, insCode.Image3.Length);
                                bImage3 = insCode.Image3;
                                ImgPreview3.SetImageBitmap(img3);
                            }
                        }
                    }

                    UpdateInspectionCode();
                }
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }

        public void InitSpinner()
        {
            try
            {
                // Spinner rows follow the database order of the severities. UpdateSeverityRange
                // indexes the same list, so both depend on that order.
                var severidad = db.GetSeveridad().ToList();
                string[] items = new string[severidad.Count];

                // obtener la severidad y meterlo en el spinner
                for (int i = 0; i < severidad.Count; i++)
                {
                    items[i] = severidad.ElementAt(i).nombre;
                }

                // The handler is attached before the adapter is set, so the spinner's first
                // selection after layout also goes through Spinner_SeveridadSelected.
                seveList.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(Spinner_SeveridadSelected);
                adapterSeve = new ArrayAdapter(this, Resource.Layout.SpinnerItem, items);
                adapterSeve.SetDropDownViewResource(Resource.Layout.SpinnerItem_Dropdown);
                seveList.Adapter = adapterSeve;

                // Threshold 0 lets the dropdown open with no typed text, so the full list shows on
                // click or focus.
                area.fillList();
                _adapterAreaAutoComplete = new ArrayAdapter(this,
                Android.Resource.Layout.SelectDialogItem, area.GetListString());
                _areasAutoComplete.Adapter = _adapterAreaAutoComplete;
                _areasAutoComplete.Click += _areasAutoComplete_Click;
                _areasAutoComplete.FocusChange += _areasAutoComplete_FocusChange;
                _areasAutoComplete.ItemClick += _areasAutoComplete_ItemClick;
                _areasAutoComplete.Threshold = 0;

                codes.fillList();
                _adapterDanosAutoComplete = new ArrayAdapter(this,
                Android.Resource.Layout.SelectDialogItem, codes.GetListString());
                _danosAutoComplete.Adapter = _adapterDanosAutoComplete;
                // The damage field shares the area field's click and focus handlers; both work on
                // the sender, and the click handler wires text filtering for both fields.
                _danosAutoComplete.Click += _areasAutoComplete_Click;
                _danosAutoComplete.FocusChange += _areasAutoComplete_FocusChange;
                _danosAutoComplete.ItemClick += _danosAutoComplete_ItemClick;
                _danosAutoComplete.Threshold = 0;
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }

        public void EnableDisableSave()
        {
            // Save is enabled only when both the damage code and the area code are set.
            if (!string.IsNullOrEmpty(selectedDamageCode) && !string.IsNullOrEmpty(selectedAreaCode))
            {
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Every check runs and may show its own toast, so one bad form can show several messages.
        /// Empty text fields and a missing first photo fail, a quantity is checked only when the
        /// basic checks pass, and damage and area text must match a list item exactly.
        /// </summary>
        private bool ValidateInputs()
        {
            var valido = (
              !string.IsNullOrEmpty(_areasAutoComplete.Text)
              && !string.IsNullOrEmpty(_danosAutoComplete.Text)
              && !string.IsNullOrEmpty(tvSeverityRange.Text)
              && !string.IsNullOrEmpty(quantity.Text)
              && !string.IsNullOrEmpty(tvInspectionCode.Text)
              && img1 != null);

            // A missing photo shows this message and also fails the basic check, so the general
            // message follows it.
            if (img1 == null)
            {
                Toast.MakeText(this, "Es necesario capturar una foto como mínimo", ToastLength.Long).Show();
            }

            if (!valido)
            {
                Toast.MakeText(this, "Algún campo esta vacío o es incorrecto", ToastLength.Long).Show();
            }
            else
            {
                // The quantity must parse as a whole number above zero: "1" and "3" pass, while
                // "0", "-2" or "abc" fail.
                if (!int.TryParse(quantity.Text, out int cantidadDanos) || cantidadDanos <= 0)
                {
                    Toast.MakeText(this, "Por favor revise que su cantidad de daños sea mayor a 1", ToastLength.Long).Show();
                    valido = false;
                }
            }

            // The text has to equal "number - name" exactly, with a single space on each side of
            // the hyphen. Typed text that matches no list item fails here even when a code was
            // picked earlier.
            if (!codes.GetList().Any(c => (c.codeNumeber + " - " + c.codeName) == _danosAutoComplete.Text))
            {
                Toast.MakeText(this, "Por favor revise que el daño sea válido", ToastLength.Long).Show();
                valido = false;
            }

            if (!area.getList().Any(c => (c.number + " - " + c.name) == _areasAutoComplete.Text))
            {
                Toast.MakeText(this, "Por favor revise que el área sea válida", ToastLength.Long).Show();
                valido = false;
            }

            return valido;
        }

        /// <summary>
        /// Composes area code, damage code, then the severity's codigo. For example, area "12",
        /// damage "34" and a severity with codigo 2 give "12342". The severity digit is added only
        /// when all three parts are set and the name is found in the database.
        /// </summary>
        public void UpdateInspectionCode()
        {
            try
            {
                tvInspectionCode.Text = selectedAreaCode + selectedDamageCode;

                // Writing Text here runs InspectionCodeChange, which splits the value back into
                // two, two and one characters.
                if (!string.IsNullOrEmpty(selectedSeverityCode) && selectedAreaCode != string.Empty && selectedDamageCode != string.Empty)
                {
                    var severeTemp = db.GetSeveridadByName(selectedSeverityCode);

                    if (severeTemp != null)
                    {
                        tvInspectionCode.Text = tvInspectionCode.Text + severeTemp.codigo.ToString();
                    }
                }
                tvInspectionCode.Append("");
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }

        /// <summary>
        /// Maps 1 to 6 onto the first six severities by position, and any other value onto the
        /// first. The list needs at least as many items as the value passed, or ElementAt throws.
        /// </summary>
        public void UpdateSeverityRange(int range)
        {
            var list = db.GetSeveridad();

            switch (range)
            {
                case 1: tvSeverityRange.Text = list.ElementAt(0).nombre; break;
                case 2: tvSeverityRange.Text = list.ElementAt(1).nombre; break;
                case 3: tvSeverityRange.Text = list.ElementAt(2).nombre; break;
                case 4: tvSeverityRange.Text = list.ElementAt(3).nombre; break;
                case 5: tvSeverityRange.Text = list.ElementAt(4).nombre; break;
                case 6: tvSeverityRange.Text = list.ElementAt(5).nombre; break;
                default: tvSeverityRange.Text = list.ElementAt(0).nombre; break;
            }
        }

        /// <summary>
        /// Scales to exactly 500 by 500, which ignores the aspect ratio, and encodes as PNG; the
        /// quality value of 100 has no effect for PNG. A null bitmap gives null.
        /// </summary>
        public byte[] ConvertImageToArray(Bitmap bt)
        {
            if (bt != null)
            {
                Bitmap bitmap = Bitmap.CreateScaledBitmap(bt, 500, 500, true);
                var stream = new MemoryStream();
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);

                return stream.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Shows an OK or cancel dialog, with the custom style on API 21 and above. The callback
        /// gets true for OK and false for cancel; closing the dialog any other way calls neither.
        /// The dialog is skipped when the activity is finishing.
        /// </summary>
        public void SendConfirmation(string title, string message, string okLabel, string cancelLabel, Action<bool> confirmationAction)
        {
            try
            {
                Android.Support.V7.App.AlertDialog.Builder builder;

                InspectionActivity activity = this;

                if (int.Parse(Build.VERSION.Sdk) >= 21)
                {
                    builder = new Android.Support.V7.App.AlertDialog.Builder(activity, Resource.Style.AlertDialogCustom);
                }
                else
                {
                    builder = new Android.Support.V7.App.AlertDialog.Builder(activity);
                }

                builder.SetTitle(title ?? "");
                builder.SetMessage(message);
                builder.SetPositiveButton(okLabel, (sender, args) =>
                {
                    confirmationAction.Invoke(true);
                })
                .SetNegativeButton(cancelLabel, (sender, args) =>
                {
                    confirmationAction.Invoke(false);
                });

                this.RunOnUiThread(() =>
                {
                    if (!activity.IsFinishing)
                    {
                        builder.Create().Show();
                    }

                });
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }

        /// <summary>
        /// Loads the login once and caches it. A null result is not cached, so the next call
        /// queries again; a failure returns null.
        /// </summary>
        public Session GetSession()
        {
            try
            {
                if (session == null)
                {
                    session = this.db.GetLogin();
                }

                return session;
            }
            catch (System.Exception exc)
            {
                Crashes.TrackError(exc);
                return null;
            }
        }

        /// <summary>
        /// Caches the first non-null reception for the current VIN. Later calls return it even when
        /// they pass a different userId.
        /// </summary>
        public Reception GetReception(int userId)
        {
            try
            {
                if (reception == null)
                {
                    reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(), userId);
                }

                return reception;
            }
            catch (System.Exception exc)
            {
                Crashes.TrackError(exc);
                return null;
            }
        }

        /// <summary>
        /// Filters the damage list by the current text, then reopens the dropdown. Empty text skips
        /// filtering, so the previous filter result stays on screen.
        /// </summary>
        private void _danosAutoComplete_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(_danosAutoComplete.Text))
            {
                _adapterDanosAutoComplete.Filter.InvokeFilter(_danosAutoComplete.Text);
            }
            (sender as AutoCompleteTextView).ShowDropDown();
        }

        /// <summary>
        /// Text filtering for both fields begins only after the first click on either of them.
        /// </summary>
        private void _areasAutoComplete_Click(object sender, EventArgs e)
        {
            (sender as AutoCompleteTextView).ShowDropDown();

            _areasAutoComplete.TextChanged += _areasAutoComplete_TextChanged;
            _danosAutoComplete.TextChanged += _danosAutoComplete_TextChanged;
        }

        private void _areasAutoComplete_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(_areasAutoComplete.Text))
            {
                _adapterAreaAutoComplete.Filter.InvokeFilter(_areasAutoComplete.Text);
            }

            (sender as AutoCompleteTextView).ShowDropDown();
        }

        /// <summary>
        /// Runs on any focus change, whether the field gains or loses focus, and opens the dropdown
        /// in both cases.
        /// </summary>
        private void _areasAutoComplete_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            (sender as AutoCompleteTextView).ShowDropDown();
        }

        #region Listener
        /// <summary>
        /// Tapping a filled third preview asks for confirmation, then empties slot 3. Setting
        /// imageSelector to 2 sends the next camera-intent result into slot 3.
        /// </summary>
        private void OnClickImg3(object sender, EventArgs e)
        {
            if (img3 != null)
            {
                SendConfirmation("Eliminar imagen", "¿Estás seguro de eliminar esta imagen?", "OK", "CANCELAR",
               (val) =>
               {
                   if (!val)
                   {
                       return;
                   }

                   img3 = null;
                   bImage3 = null;
                   imageSelector = 2;

                   (sender as ImageView).SetImageDrawable(ContextCompat.GetDrawable(this, Android.Resource.Drawable.IcMenuGallery));
               });
            }

        }

        /// <summary>
        /// Deleting slot 2 moves photo 3 down when there is one, so filled slots stay contiguous.
        /// For example, with three photos, slot 2 takes photo 3, slot 3 empties, and the selector
        /// becomes 2; with two photos, slot 2 empties and the selector becomes 1.
        /// </summary>
        private void OnClickImg2(object sender, EventArgs e)
        {
            if (img2 != null)
            {
                SendConfirmation("Eliminar imagen", "¿Estás seguro de eliminar esta imagen?", "OK", "CANCELAR",
              (val) =>
              {
                  if (!val)
                  {
                      return;
                  }

                  if (img3 != null)
                  {
                      ImgPreview2.SetImageBitmap(img3);
                      img2 = img3;
                      bImage2 = bImage3;
                      imageSelector = 2;

                      ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(this, Android.Resource.Drawable.IcMenuGallery));
                      img3 = null;
                      bImage3 = null;
                  }
                  else
                  {
                      ImgPreview2.SetImageDrawable(ContextCompat.GetDrawable(this, Android.Resource.Drawable.IcMenuGallery));
                      img2 = null;
                      bImage2 = null;
                      imageSelector = 1;
                  }

              });
            }

        }

        /// <summary>
        /// Deleting slot 1 shifts every later photo down one slot. With three photos, slots 1 and 2
        /// take photos 2 and 3 and the selector becomes 2; with two, slot 1 takes photo 2 and the
        /// selector becomes 1; with one, all slots are empty and the selector is 0.
        /// </summary>
        private void OnClickImg1(object sender, EventArgs e)
        {
            if (img1 != null)
            {
                SendConfirmation("Eliminar imagen", "¿Estás seguro de eliminar esta imagen?", "OK", "CANCELAR",
               (val) =>
               {
                   if (!val)
                   {
                       return;
                   }

                   if (img2 != null)
                   {
                       ImgPreview1.SetImageBitmap(img2);
                       img1 = img2;
                       bImage1 = bImage2;

                       if (img3 != null)
                       {
                           ImgPreview2.SetImageBitmap(img3);
                           img2 = img3;
                           bImage2 = bImage3;
                           imageSelector = 2;

                           ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(this, Android.Resource.Drawable.IcMenuGallery));
                           img3 = null;
                           bImage3 = null;
                       }
                       else
                       {
                           imageSelector = 1;

                           ImgPreview2.SetImageDrawable(ContextCompat.GetDrawable(this, Android.Resource.Drawable.IcMenuGallery));
                           img2 = null;
                           bImage2 = null;
                       }

                   }
                   else
                   {
                       img1 = null;
                       bImage1 = null;
                       imageSelector = 0;

                       (sender as ImageView).SetImageDrawable(ContextCompat.GetDrawable(this, Android.Resource.Drawable.IcMenuGallery));
                   }

               });
            }

        }

        private void OnClickSave(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateInputs()) return;

                int quantityDamage;
                // An entry counts as existing when it was opened for editing (an id extra) or
                // when an entry with the same area, damage and severity codes is already stored.
                // A new entry is inserted otherwise; an existing one is updated under the id
                // passed in the intent, or under the stored entry's own id when a new entry
                // repeats its codes.
                var stored = db.GetInspectionCodes().Where(c => c.AreaCode == selectedAreaCode && c.DamageCode == selectedDamageCode && c.SeverityCode == selectedSeverity).FirstOrDefault();
                var isNotExist = stored == null && string.IsNullOrEmpty(Intent.GetStringExtra(ExtraIntentInspectionCodeId));

                if (isNotExist)
                {
                    // The new id is one more than the id of the last entry GetInspectionCodes
                    // returns, or 1 when none exist. For example, a last id of 7 gives 8. The VIN
                    // comes from Configuration, not from the intent, and a quantity that fails to
                    // parse falls back to 1, though ValidateInputs has already rejected those.
                    var Icod = new InspectionCode
                    {
                        InspectionCodeId = (db.GetInspectionCodes().LastOrDefault() != null) ? db.GetInspectionCodes().LastOrDefault().InspectionCodeId + 1 : 1,
                        VIN = new Configuration().GetCurrentVin(),
                        AreaCode = selectedAreaCode,
                        DamageCode = selectedDamageCode,
                        comments = edComment.Text,
                        Quantity = int.TryParse(quantity.Text, out quantityDamage) ? quantityDamage : 1,
                        SeverityCode = selectedSeverity,
                        Image1 = bImage1,
                        Image2 = bImage2,
                        Image3 = bImage3
                    };

                    db.SaveInspectionCode(Icod);
                }
                else
                {
                    var Icod = new InspectionCode
                    {
                        InspectionCodeId = string.IsNullOrEmpty(Intent.GetStringExtra(ExtraIntentInspectionCodeId)) ? stored.InspectionCodeId : int.Parse(Intent.GetStringExtra(ExtraIntentInspectionCodeId)),
                        VIN = new Configuration().GetCurrentVin(),
                        AreaCode = selectedAreaCode,
                        DamageCode = selectedDamageCode,
                        comments = edComment.Text,
                        Quantity = int.TryParse(quantity.Text, out quantityDamage) ? quantityDamage : 1,
                        SeverityCode = selectedSeverity,
                        Image1 = bImage1,
                        Image2 = bImage2,
                        Image3 = bImage3
                    };

                    db.UpdateInspectionCode(Icod);
                }

                // Dismisses the progress overlay and closes the activity on the UI thread once the
                // write has returned.
                this.RunOnUiThread(() =>
                {
                    AndroidHUD.AndHUD.Shared.Dismiss(this);
                    Finish();
                });
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }
        #endregion


        /// <summary>
        /// Splits the code text into area (characters 0 and 1), damage (2 and 3) and severity (4).
        /// For example, "12342" gives area "12", damage "34" and progress 2, while digit 1 gives
        /// progress 0. The seek bar moves only when the untrimmed length is exactly 5, and a
        /// non-digit severity character resets it to 0.
        /// </summary>
        private void InspectionCodeChange(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            try
            {
                string areaCode = string.Empty;
                string damageCode = string.Empty;
                string severityDigit = string.Empty;

                if (tvInspectionCode.Text.Trim().Length >= 2)
                {
                    areaCode = tvInspectionCode.Text.Substring(0, 2);
                }

                if (tvInspectionCode.Text.Trim().Length >= 4)
                {
                    damageCode = tvInspectionCode.Text.Substring(2, 2);
                }

                if (tvInspectionCode.Text.Trim().Length >= 5)
                {
                    severityDigit = tvInspectionCode.Text.Substring(4, 1);
                }

                int sev = 0;

                if (tvInspectionCode.Length() == 5)
                {
                    try
                    {
                        sev = (int)Integer.ValueOf(severityDigit);
                        if (sev == 1)//Inicial
                        {
                            severidad.Progress = 0;
                        }
                        else
                        {
                            severidad.Progress = sev;
                        }

                    }
                    catch (System.Exception)
                    {
                        severidad.Progress = 0;
                    }

                }

                // Selects the first spinner row whose text before the first '-' equals the trimmed
                // code; when none matches, the selection stays as it was.
                for (int i = 0; i < areaList.Count; i++)
                {

                    string val = string.Format("{0}", areaList.GetItemAtPosition(i)).Split('-')[0];
                    if (areaCode.Trim().Equals(val))
                    {
                        areaList.SetSelection(i);
                        break;
                    }
                }

                for (int i = 0; i < damageList.Count; i++)
                {

                    string val = string.Format("{0}", damageList.GetItemAtPosition(i)).Split('-')[0];
                    if (damageCode.Trim().Equals(val))
                    {
                        damageList.SetSelection(i);
                        break;
                    }
                }
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }

        }

        /// <summary>
        /// After a pick the field holds "number - name". Spaces are removed and the part before the
        /// first '-' is kept, so "12 - Door" becomes "12-Door" and then "12". The code text is
        /// rebuilt unless it is exactly two characters long.
        /// </summary>
        private void _areasAutoComplete_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                AutoCompleteTextView view = (AutoCompleteTextView)sender;

                string val = string.Format("{0}", view.Text).Replace(" ", "");

                string[] separated = val.Split('-');

                selectedAreaCode = separated[0];

                EnableDisableSave();

                if (tvInspectionCode.Length() != 2)
                {
                    UpdateInspectionCode();
                }
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }
        }

        /// <summary>
        /// Same parsing as the area handler, applied to the damage field. The code text is rebuilt
        /// unless it is exactly four characters long.
        /// </summary>
        private void _danosAutoComplete_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            try
            {
                AutoCompleteTextView view = (AutoCompleteTextView)sender;

                string val = string.Format("{0}", view.Text).Replace(" ", "");

                string[] separated = val.Split('-');
                selectedDamageCode = separated[0];

                EnableDisableSave();

                if (tvInspectionCode.Length() != 4)
                {
                    UpdateInspectionCode();
                }
            }
            catch (System.Exception exc)
            {
                Console.WriteLine(exc);
                Crashes.TrackError(exc);
            }

        }

        /// <summary>
        /// Takes a photo through the media plugin. It returns silently when no camera is available
        /// or the user cancels, which leaves file null.
        /// </summary>
        private async void TakeAPictureAsync(object sender, EventArgs eventArgs)
        {
            try
            {
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    return;
                }

                file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    // vamos a guardar la foto en la carpeta interna
                    Directory = "Android/data/com.zalsanix.app.kw/files/Pictures",
                    Name = string.Format("{0}.jpg", System.Guid.NewGuid()),
                    PhotoSize = PhotoSize.Small,
                    DefaultCamera = CameraDevice.Rear,
                    CompressionQuality = 80,
                    MaxWidthHeight = 100
                });


                if (file == null)
                {
                    return;
                }

                // The photo stream is opened twice: one copy becomes the saved bytes, and the
                // other is decoded into the preview bitmap.
                MemoryStream ms = new MemoryStream();
                file.GetStream().CopyTo(ms);
                Stream previewStream = file.GetStream();

                byte[] innerBArray = ms.ToArray();
                Bitmap bitmap = BitmapFactory.DecodeStream(previewStream);

                // Fills the first empty slot. When all three are full, the photo is dropped, and
                // imageSelector is left unchanged.
                if (bitmap != null)
                {
                    if (img1 == null)
                    {
                        bImage1 = innerBArray;
                        img1 = bitmap;
                        ImgPreview1.SetImageBitmap(img1);
                    }
                    else if (img2 == null)
                    {
                        bImage2 = innerBArray;
                        img2 = bitmap;
                        ImgPreview2.SetImageBitmap(img2);
                    }
                    else if (img3 == null)
                    {
                        bImage3 = innerBArray;
                        img3 = bitmap;
                        ImgPreview3.SetImageBitmap(img3);
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Failures here go to the Android log only, not to the crash reporter.
                Android.Util.Log.Info("TakePicture;InspectionActivity", exc.Message);
            }

        }
        #region Listener Spinner

        /// <summary>
        /// Takes the item text before the first '-' as the damage code, without trimming, then
        /// updates Save and, unless the code text is exactly four characters long, the code text.
        /// </summary>
        private void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            string val = string.Format("{0}", spinner.GetItemAtPosition(e.Position)).Split('-')[0];

            selectedDamageCode = val;

            EnableDisableSave();

            if (tvInspectionCode.Length() != 4)
            {
                UpdateInspectionCode();
            }
        }

        /// <summary>
        /// Same handling as the damage handler for the area code, except that the code text is left
        /// alone when it is exactly two characters long.
        /// </summary>
        private void Spinner_AreaSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            string val = string.Format("{0}", spinner.GetItemAtPosition(e.Position)).Split('-')[0];

            selectedAreaCode = val;

            EnableDisableSave();

            if (tvInspectionCode.Length() != 2)
            {
                UpdateInspectionCode();
            }
        }

        private void Spinner_SeveridadSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            // Keeps the text before the first '&' as the severity name; an item without '&' is
            // used whole.
            string val = string.Format("{0}", spinner.GetItemAtPosition(e.Position)).Split('&')[0];

            selectedSeverityCode = val;
            tvSeverityRange.Text = val;

            EnableDisableSave();

            // Maps the name to its codigo for saving. When no severity matches, selectedSeverity
            // keeps its previous value, which starts as "1".
            var severidadSeleccionada = db.GetSeveridadByName(selectedSeverityCode);

            if (severidadSeleccionada != null)
            {
                selectedSeverity = severidadSeleccionada.codigo.ToString();
            }

            if (tvInspectionCode.Length() != 4)
            {
                UpdateInspectionCode();
            }
        }
        #endregion

    }
}
