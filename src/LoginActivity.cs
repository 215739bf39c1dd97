/*
 * Signs a user in against a remote service, stores the session in the local database, downloads
 * the catalogs that later screens read, and then opens MainActivity. On start, Init wires the
 * views and creates the service and database objects, and CheckSession then skips this screen if a
 * session is already stored. A login tap shows a loading overlay, and GetLogin does the network
 * work on a background task, sending every UI change back through RunOnUiThread. Each catalog
 * loader tries its service call at most twice, saves the rows, and reports success as a bool,
 * which GetCodesAsync combines into one result.
 */
using System;
using Xamarin.Essentials;
using NavigationDrawer.DB;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using System.Threading.Tasks;
using NavigationDrawer.Model;
using AndroidHUD;
using Android.Content.PM;
using Android.Support.V7.App;

namespace NavigationDrawer
{
    /// <summary>
    /// MainLauncher makes this the first screen opened, so a stored session is checked before
    /// anything else appears.
    /// </summary>
    [Activity(Label = "AppPelvevel", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoginActivity : AppCompatActivity
    {

        private LinearLayout lyLogin;
        private EditText etUser;
        private EditText etPass;
        private Button btnLogin;
        private TextView txtVersion;
        /// <summary>
        /// Created in Init; every login and catalog download goes through this service object.
        /// </summary>
        DB.Services service;
        /// <summary>
        /// Local store for the session and for all downloaded catalogs, also created in Init.
        /// </summary>
        ZalsanixItemDatabase db;

        /// <summary>
        /// Init must run before CheckSession, because CheckSession reads the database object that
        /// Init creates.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState) {
            RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_login);
            Init();
            CheckSession();
        }


        /// <summary>
        /// Any exception here is sent to App Center and swallowed, so the activity still opens,
        /// possibly with some views not wired.
        /// </summary>
        public void Init() {
            try {
                service = new DB.Services();
                db = new ZalsanixItemDatabase();
                lyLogin = FindViewById<LinearLayout>(Resource.Id.wrongLogin);
                etUser = FindViewById<EditText>(Resource.Id.etUser);
                etPass = FindViewById<EditText>(Resource.Id.etPass);
                btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
                txtVersion = FindViewById<TextView>(Resource.Id.txtVersion);
                lyLogin.Click += OnLayoutClick;
                btnLogin.Click += OnLoginClick;
                txtVersion.Text = "V " + VersionTracking.CurrentBuild;
            }
            catch (Exception ex) { Microsoft.AppCenter.Crashes.Crashes.TrackError(ex); }
        }

        /// <summary>
        /// Runs on a background task so the network calls do not block the UI. Every branch
        /// dismisses the overlay that OnLoginClick opened before it shows a result or moves on.
        /// </summary>
        public void GetLogin() {
            Task.Factory.StartNew(
                () => {
                    // An empty user name or password never reaches the service and falls through
                    // to the prompt at the end.
                    if(etUser.Text != "" && etPass.Text != "") {
                        // A null reply is treated as a communication failure, while a reply with
                        // Success false is treated as wrong credentials.
                        var login = service.Login(etUser.Text, etPass.Text);
                        if(login != null) {
                            if(login.Success) {
                                // The session is saved before the catalogs load; a failed load
                                // below deletes it again.
                                db.SaveLogin(new Session() { userName = login.Data.Item.Name , userRole = login.Data.Item.UserRoleId, UserId = login.Data.Item.UserId, DealerCode = login.Data.Item.DealerCode});
                                // Colors are loaded before the catalogs, and a failure here is
                                // only logged, so it never stops the login.
                                GetColores();
                                // Blocks this background task until both catalog groups have
                                // finished, so the next screen opens only after the data is saved.
                                bool result = GetCodesAsync().Result;
                                if (result) {
                                    // Finish removes this activity, so going back from
                                    // MainActivity does not return to the login screen.
                                    var enterVin = new Intent(this, typeof(MainActivity));
                                    RunOnUiThread(() => {
                                        AndHUD.Shared.Dismiss(this);
                                        StartActivity(enterVin);
                                        this.Finish();
                                    });
                                } else {
                                    // A failed load removes the partly saved catalogs and the
                                    // session but leaves colors in place.
                                    CleanCodesData();
                                    db.DeleteSession();
                                    RunOnUiThread(() => {
                                        AndHUD.Shared.Dismiss(this);
                                        AndHUD.Shared.ShowError(this, "Ocurrió un error al cargar la información", MaskType.Black, TimeSpan.FromSeconds(1));
                                    });
                                }
                            } else {
                                RunOnUiThread(() => {
                                    AndHUD.Shared.Dismiss(this);
                                    AndHUD.Shared.ShowError(this, "Usuario o contraseña incorrecta", MaskType.Black, TimeSpan.FromSeconds(1));
                                });
                            }
                        } else {
                            RunOnUiThread(() => {
                                AndHUD.Shared.Dismiss(this);
                                AndHUD.Shared.ShowError(this, "Ocurrio un error al comunicarse con el servicio", MaskType.Black, TimeSpan.FromSeconds(1));
                            });
                        }
                    } else {
                        RunOnUiThread(() => {
                            AndHUD.Shared.Dismiss(this);
                            AndHUD.Shared.ShowError(this, "Favor de ingresar un usuario y contraseña", MaskType.Black, TimeSpan.FromSeconds(1));
                        });
                    }
                }
            );
        }

        /// <summary>
        /// Each delete runs in order inside one try, so an exception stops the remaining deletes
        /// and is then logged.
        /// </summary>
        private void CleanCodesData() {
            try {
                db.DeleteSeveridad();
                db.DeleteTanque();
                db.DeleteTipoTanque();
                db.DeleteAreas();
                db.DeleteDamages();
                db.DeleteAxesCatalog();
            } catch (Exception ex) {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                Console.WriteLine(ex);
            }
        }


        /// <summary>
        /// If a stored session exists, the user goes straight to MainActivity and this activity
        /// finishes. Otherwise it returns false and the login form stays on screen.
        /// </summary>
        public bool CheckSession() {
            AndHUD.Shared.Show(this, "Cargando...", -1, MaskType.Black, TimeSpan.FromSeconds(100));
            if (db.GetLogin() != null) {
                var enterVin = new Intent(this, typeof(MainActivity));
                StartActivity(enterVin);
                Finish();
                AndHUD.Shared.Dismiss(this);
                return true;
            }
            AndHUD.Shared.Dismiss(this);

            return false;
        }

        /// <summary>
        /// contador counts attempts and is raised before the check, so a call that starts at 0
        /// makes at most two service calls (1 and 2). At 3 it returns false. A null reply or
        /// Success false retries, but an empty list or an exception fails at once.
        /// </summary>
        private bool LoadAreas (int contador) {
            try {
                contador++;
                if (contador < 3) {
                    var areas = service.GetAreas();
                    if(areas != null) {
                        if (areas.Success) {
                            var resultado = areas.Data.Result.ToList();
                            if (resultado.Count > 0) {
                                for (int i = 0; i < resultado.Count(); i++) {
                                    var cod = resultado[i].Code;
                                    // Single-character codes get a leading zero, so "5" is stored
                                    // as "05". Longer codes are kept as they are.
                                    if (cod.Length == 1) {
                                        cod = "0" + cod;
                                    }
                                    // AreaCodeId is the position in the reply plus one, so the
                                    // first area gets 1. The service's own id goes in id.
                                    db.SaveAreaCode(new AreaCode() { AreaCodeId = i + 1, Code = cod, Name = resultado[i].Name , id = resultado[i].VehicleAreaId});
                                }
                                return true;
                            }
                            else {
                                return false;
                            }
                        }
                        else {
                            return LoadAreas(contador);
                        }
                    }
                    else {
                        return LoadAreas(contador);
                    }
                } else {
                    return false;
                }
            } catch (Exception ex) {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return false;
            }

        }

        /// <summary>
        /// Uses the same two-attempt retry as LoadAreas, with empty filter arguments passed to the
        /// service.
        /// </summary>
        private bool LoadDamages(int contador) {
            try {
                contador++;
                if (contador < 3) {
                    var damages = service.GetDamages("", "","");
                    if (damages != null) {
                        if (damages.Success) {
                            var resultado = damages.Data.Result.ToList();
                            if (resultado.Count > 0) {
                                for (int i = 0; i < resultado.Count(); i++) {
                                    // The code is converted to text before padding, so a code of 7
                                    // is stored as "07".
                                    var cod = resultado[i].Code.ToString();
                                    if (cod.Length == 1) {
                                        cod = "0" + cod;
                                    }
                                    db.SaveDamageCode(new DamageCode() { DamageCodeId = i + 1, Code = cod  , Name = resultado[i].Name, id = resultado[i].idDano});
                                }
                                return true;
                            } else {
                                return false;
                            }
                        } else {
                            return LoadDamages(contador);
                        }
                    } else {
                        return LoadDamages(contador);
                    }
                } else {
                    return false;
                }
            } catch (Exception ex) {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same two-attempt retry. Each capacity is saved under the id that the service
        /// gives it, not under a position number.
        /// </summary>
        private bool GetCapaTanque(int contador) {
            try {
                contador++;
                if (contador < 3) {
                    CapaTanqueModel capaTanque = service.GetCapaTanque();
                    if (capaTanque != null) {
                        if (capaTanque.Success) {
                            var resultado = capaTanque.Data.Lista.ToList();
                            if (resultado.Count > 0) {
                                foreach (var item in resultado) {
                                    db.SaveCapaTanque(new CapaTanque() { CapaTanqueId = item.TypeTankCapacityId , Capacidad = item.Capacity});
                                }
                                return true;
                            } else {
                                return false;
                            }
                        } else {
                            return GetCapaTanque(contador);
                        }
                    } else {
                        return GetCapaTanque(contador);
                    }
                }
                return false;
            }
            catch (Exception ex) {
                Console.WriteLine(ex);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same two-attempt retry. Tank types are saved with an empty description.
        /// </summary>
        private bool GetTipoTanque(int contador) {
            try {
                contador++;
                if (contador < 3) {
                    TipoTanqueModel tipoTanque = service.GetTipoTanque();
                    if (tipoTanque != null) {
                        if (tipoTanque.Success) {
                            var resultado = tipoTanque.Data.Lista.ToList();
                            if (resultado.Count > 0) {
                                foreach (var item in resultado) {
                                    db.SaveTipoTanque(new TipoTanque() { TipoTanqueId = item.TypeOfTankId, tipo = item.Name , descripcion = ""});
                                }
                                return true;
                            } else {
                                return false;
                            }
                        } else {
                            return GetTipoTanque(contador);
                        }
                    } else {
                        return GetTipoTanque(contador);
                    }
                }
                return false;
            } catch (Exception ex) {
                Console.WriteLine(ex);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same two-attempt retry. Severities keep the service's id, name and code.
        /// </summary>
        private bool GetSeveridades(int contador) {
            try {
                contador++;
                if (contador < 3) {
                    SeveridadModel severidades = service.GetSeveridad();
                    if (severidades != null) {
                        if (severidades.Success) {
                            var resultado = severidades.Data.Result.ToList();
                            if (resultado.Count > 0) {
                                foreach (var item in resultado) {
                                    db.SaveSeveridad(new Severidad() { nombre = item.Name , sevId = item.DamageSeverityId, codigo = item.Code});
                                }
                                return true;
                            } else {
                                return false;
                            }
                        } else {
                            return GetSeveridades(contador);
                        }
                    } else {
                        return GetSeveridades(contador);
                    }
                }
                return false;
            } catch (Exception ex) {
                Console.WriteLine(ex);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same two-attempt retry, but the whole list is saved in one call, and the
        /// database's own return value becomes the result.
        /// </summary>
        private bool GetAxesCatalog(int contador) {
            try {
                contador++;
                if (contador < 3) {
                    ReceivingModels.AxesCatalogModel axesCatalog = service.GetAxesCatalog();
                    if (axesCatalog != null) {
                        if (axesCatalog.Success) {
                            var resultado = axesCatalog.Data.Result;
                            if (resultado.Count > 0) {
                                return ( db.SaveAxesCatalog(resultado) );
                            } else {
                                return false;
                            }
                        } else {
                            return GetAxesCatalog(contador);
                        }
                    } else {
                        return GetAxesCatalog(contador);
                    }
                }
                return false;
            } catch (Exception ex) {
                Console.WriteLine(ex);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Stored colors are replaced only when the service returns a non-empty list. A null reply
        /// or an empty list leaves the stored colors untouched.
        /// </summary>
        public void GetColores() {
            try {
                var colores = service.GetColor();
                if (colores != null && colores.Data.Result.Count > 0) {
                    db.DeleteAllColores();
                    db.SaveColores(colores.Data.Result);
                }
            } catch (Exception ex) {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }


        /// <summary>
        /// Runs two groups one after the other. Inside each group, &amp;&amp; stops at the first
        /// loader that fails, so the later loaders in that group are skipped. The second group
        /// still runs when the first one fails, and the result is true only if both groups succeed.
        /// </summary>
        public async Task<bool> GetCodesAsync() {
            var tanques = await Task<bool>.Run(() =>
            {
                return (GetCapaTanque(0) && GetTipoTanque(0) && GetAxesCatalog(0));
            });
            var resultado = await Task<bool>.Run(() => {
                return (GetSeveridades(0) && LoadAreas (0) && LoadDamages(0));
            });
            return tanques && resultado;
        }

    /// <summary>
    /// Hides the keyboard when the background layout is tapped. CurrentFocus is null when no view
    /// has focus, and then no window token is passed.
    /// </summary>
    private void OnLayoutClick(object sender, EventArgs e) {
            ((Android.Views.InputMethods.InputMethodManager)GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(CurrentFocus?.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
        }
        /// <summary>
        /// The overlay has a 100-second timeout, and GetLogin dismisses it on each outcome.
        /// </summary>
        private void OnLoginClick(object sender, EventArgs e) {
            AndHUD.Shared.Show(this, "Cargando...", -1, MaskType.Black, TimeSpan.FromSeconds(100));
            GetLogin();

        }

        /// <summary>
        /// Returns without calling the base method, so the back button does nothing on this screen.
        /// </summary>
        public override void OnBackPressed() {
            return;
        }
    }
}
