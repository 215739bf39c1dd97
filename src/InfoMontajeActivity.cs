/*
 * Finishes the mounting inspection: it shows the logged-in inspector's name and collects
 * observations and a signature. Save uploads an inspection header, then every locally stored
 * checklist point, and clears the local mounting data on success. The upload runs on a background
 * task. Points are sent only after the server accepts the header, each with the
 * MountingInspectionId the server returns, and sending stops at the first failed point. Cancel
 * discards the local mounting data and opens the main screen; Back returns to the protections
 * screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using AndroidHUD;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using NavigationDrawer.ReceivingModels;
using Xamarin.Controls;
using static Android.App.DatePickerDialog;

namespace NavigationDrawer
{
    [Activity(Label = "InfoMontajeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class InfoMontajeActivity : AppCompatActivity
    {
        private ZalsanixItemDatabase db;
        private Services services;
        private Configuration config;
        private TextView inspectorName;
        private EditText instruccionesEspeciales;
        private EditText observaciones;
        private SignaturePadView signInspector;
        private Button btnGuardar;
        private Button btnCancelar;
        private Android.Support.V7.Widget.Toolbar toolbar;
        private Session session;
        private MountingInspection inspection;
        private List<ResultMountingInspectionPoints> inspectionPoints;
        private List<ResultMountingProtection> protections;
        /// <summary>
        /// Set by the point-upload loop and reset at the start of each Save.
        /// </summary>
        private bool error;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.InfoMontajeView);
            Init();
            // Runs after Init because it needs db to load the session.
            AssignInfo();
        }

        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        public override void OnBackPressed()
        {
            var intent = new Intent(this, typeof(ProteccionesActivity));
            StartActivity(intent);
            Finish();
            base.OnBackPressed();
        }

        public void Init()
        {
            db = new ZalsanixItemDatabase();
            services = new Services();
            config = new Configuration();


            //Bind
            inspectorName = FindViewById<TextView>(Resource.Id.textInspectorName);
            instruccionesEspeciales = FindViewById<EditText>(Resource.Id.instruccionesEspecialesText);
            observaciones = FindViewById<EditText>(Resource.Id.textObservaciones);
            signInspector = FindViewById<SignaturePadView>(Resource.Id.sigInspector);
            btnGuardar = FindViewById<Button>(Resource.Id.btnGuardar);
            btnCancelar = FindViewById<Button>(Resource.Id.btnCancelar);
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            //End Bind


            //Toolbar
            toolbar.Title = Resources.GetString(Resource.String.app_name_mounting);
            toolbar.Subtitle = Resources.GetString(Resource.String.orden_number) + config.GetCurrentOrder().ToString();
            SetSupportActionBar(toolbar);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayShowHomeEnabled(true);
            // The signature pad's clear label is taken from string resources.
            signInspector.ClearLabelText = Resources.GetString(Resource.String.clear_sign);

            btnGuardar.Click += BtnGuardar_Click;
            btnCancelar.Click += BtnCancelar_Click;
        }

        private void AssignInfo()
        {
            try
            {
                // Besides setting the name, this fills the session field that BtnGuardar_Click
                // later reads directly. A null session throws here and is caught, leaving the name
                // blank.
                inspectorName.Text = GetSession().userName;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
            }
        }


        private Session GetSession()
        {
            try
            {
                if (session == null)
                {
                    session = db.GetLogin();
                }

                return session;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        private MountingInspection GetMountingInspection()
        {
            try
            {
                if (inspection == null)
                {
                    inspection = db.GetCurrentMountingInspection(config.GetCurrentOrder(), GetSession().UserId);
                }
                return inspection;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        private List<ResultMountingInspectionPoints> GetInspectionPoints()
        {
            try
            {
                if (inspectionPoints == null)
                {
                    inspectionPoints = db.GetMountingInspectionPointsByInspectionId(GetMountingInspection().MountingInspectionId);
                }

                return inspectionPoints;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                return new List<ResultMountingInspectionPoints>();
            }
        }

        /// <summary>
        /// Unlike GetInspectionPoints, this returns null rather than an empty list on failure.
        /// </summary>
        private List<ResultMountingProtection> GetMountingProtections()
        {
            try
            {
                if (protections == null)
                {
                    protections = db.GetMountingProtectionByInspectionId(GetMountingInspection().MountingInspectionId);
                }

                return protections;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        private void BtnGuardar_Click(object sender, EventArgs e)
        {
            // Filled in by the background loop and read afterwards to build the error dialog.
            string message = string.Empty;
            error = false;
            // Any earlier HUD is dismissed first. The saving indicator shows for up to 200
            // seconds.
            AndHUD.Shared.Dismiss(this);
            AndHUD.Shared.Show(this, Resources.GetString(Resource.String.saving), -1, MaskType.Clear, TimeSpan.FromSeconds(200));

            Task.Factory.StartNew(() =>
            {
                var mountingInspectionProtection = new List<MountingInspectionProtection>();
                // Reads the inspection from the database again instead of using the cached field.
                // It uses the session that AssignInfo loaded.
                var mountingInspection = db.GetCurrentMountingInspection(new Configuration().GetCurrentOrder(), this.session.UserId);
                mountingInspection.Comments = observaciones.Text;
                // Neither call takes an inspection id, so every locally stored point and
                // protection is sent.
                var mountingInspectionPoints = db.GetMountingInspectionPoints();
                var mountingProtection = db.GetMountingProtection();

                // Each protection is reduced to its id and checked flag for the upload.
                foreach (var item in mountingProtection)
                {
                    var protection = new MountingInspectionProtection()
                    {
                        Checked = item.Checked,
                        MountingProtectionId = item.MountingProtectionId
                    };

                    mountingInspectionProtection.Add(protection);
                }

                // EndDate is stamped with the time of saving, while StartDate keeps the stored
                // value. The signature pad's image is sent as PNG bytes.
                var inspection = new MountingInspectionEnvia()
                {
                    UserId = mountingInspection.UserId,
                    Height = mountingInspection.Height,
                    Length = mountingInspection.Length,
                    Comments = mountingInspection.Comments,
                    CveOrder = mountingInspection.CveOrder,
                    MountingCompletedOrderId = mountingInspection.MountingCompletedOrderId,
                    MountingTypeId = mountingInspection.MountingTypeId,
                    AxesCatalogId = mountingInspection.AxesCatalogId,
                    EndDate = System.DateTime.Now,
                    Line = mountingInspection.Line,
                    StartDate = mountingInspection.StartDate,
                    InspectorSign = ConvertImageToArray(signInspector.GetImage()),
                    mountingInspectionProtection = mountingInspectionProtection,
                    TypeOfInspectionId = mountingInspection.TypeOfInspectionId,
                };

                // Blocking network call; this is why the whole save runs inside the background
                // task.
                var inspectionResponse = services.SaveMountingInspection(inspection);

                // Points are sent only after the server accepts the header; on any other outcome
                // none is sent and the error is shown.
                if (inspectionResponse != null && inspectionResponse.Success == true)
                {
                    // Each point is sent with the id the server assigned to the header, not the
                    // local inspection id.
                    foreach (var item in mountingInspectionPoints)
                    {
                        var mountingInspectionPointsEnvia = new ResultMountingInspectionPointsEnvia()
                        {
                            Image = item.Image,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Description = item.Description,
                            Active = item.Active,
                            Comments = item.Comments,
                            MountingInspectionId = inspectionResponse.Data.Result.MountingInspectionId,
                            MountingInspectionPointsId = item.MountingInspectionPointsId,
                            MountingInspectionPointsInternalId = item.MountingInspectionPointsInternalId,
                            Status = item.Status
                        };

                        var response = services.SaveMountingInspectionDetail(mountingInspectionPointsEnvia);

                        // A null response (no answer from the server) stops the loop like an
                        // explicit Success == false.
                        if (response == null || response.Success == false)
                        {
                            error = true;
                            // A missing response gets the connection message; otherwise the
                            // server's error message is shown.
                            message = response == null ? Resources.GetString(Resource.String.error_connection) : response.HasError.Message;
                            break;
                        }
                    }

                    // The HUD is dismissed before either outcome is shown.
                    AndHUD.Shared.Dismiss(this);
                    if (error)
                    {
                        RunOnUiThread(() =>
                        {
                            CreateDialogError(message);
                        });
                        return;
                    }
                    // Only when every point was accepted is the success message shown, the local
                    // mounting data cleared and the main screen opened.
                    AndHUD.Shared.ShowSuccess(this, this.Resources.GetString(Resource.String.successMountingSaved), MaskType.Clear, TimeSpan.FromSeconds(3));
                    db.CleanDBMountingInspection();
                    var intent = new Intent(this, typeof(MainActivity));
                    this.StartActivity(intent);
                }
                else
                {
                    // A refused or unanswered header keeps the local data, so it can be sent again.
                    AndHUD.Shared.Dismiss(this);
                    RunOnUiThread(() =>
                    {
                        CreateDialogError(inspectionResponse?.HashError?.Message ?? Resources.GetString(Resource.String.error_connection));
                    });
                }
            }).ContinueWith(task =>
            {
                // OnlyOnFaulted makes this run only when the task threw, for example on a null
                // inspection or session; a normal run skips it.
                Crashes.TrackError(task.Exception);
                AndHUD.Shared.Dismiss(this);
                RunOnUiThread(() =>
                {
                    CreateDialogError(Resources.GetString(Resource.String.unexpectedErrorMessage));
                });
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Discards all local mounting inspection data without asking for confirmation,
                // then opens the main screen.
                db.CleanDBMountingInspection();
                var intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
            }
            catch(Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// The quality value 0 is ignored for PNG, so the signature is still encoded lossless.
        /// </summary>
        public byte[] ConvertImageToArray(Android.Graphics.Bitmap bitmap)
        {
            var stream = new MemoryStream();
            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 0, stream);
            return stream.ToArray();
        }

        /// <summary>
        /// Shows a message dialog; both of its buttons only close it.
        /// </summary>
        public void CreateDialogError(string Menssaje)
        {
            var view = ((LayoutInflater)this.GetSystemService(LayoutInflaterService)).Inflate(Resource.Layout.deleteError, null);
            var dialog = new Android.App.AlertDialog.Builder(this).Create();
            dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
            dialog.SetView(view);
            dialog.SetCanceledOnTouchOutside(false);
            var mensaje = view.FindViewById<TextView>(Resource.Id.textMessage);
            var btnAccept = view.FindViewById<Button>(Resource.Id.btnNO);
            var btnCancel = view.FindViewById<Button>(Resource.Id.btnCancelar);


            mensaje.Text = Menssaje;

            btnAccept.Click += (object sender, EventArgs e) =>
            {
                dialog.Dismiss();
            };
            btnCancel.Click += (object sender, EventArgs e) =>
            {
                dialog.Dismiss();
            };
            dialog.Show();
        }

    }
}
