/*
 * Drives the app through its login screen with the inherited helpers LogIn, Do, Reopen and
 * Phone.Screen. Each result is checked in three places: the rendered screen text, the Driver's HUD
 * message and the local Db. TestBackend.Store holds the server-side data the app downloads, so
 * tests compare catalog counts against it, and empty or stop it to force failures. Steps inside a
 * test run in sequence, because each one acts on whatever screen the step before it left.
 */
using Android.Host;
using Xunit;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// Start, log in and log out, from the app's launcher.
    /// </summary>
    public class LoginTests : AppTest
    {
        /// <summary>
        /// Covers four refusals in a row; each LogIn starts from the login screen that the previous
        /// refusal left open.
        /// </summary>
        [Fact]
        public void LoginRefusesEmptyFieldsWrongPasswordAndAServerDown()
        {
            // The version label is read on the first screen, before any action.
            Assert.Contains("TextView#txtVersion \"V 1\"", Phone.Screen());

            // Tapping btnLogin with both fields empty must give the empty-fields message.
            Do("tap btnLogin");
            Assert.Equal("Favor de ingresar un usuario y contraseña", Driver.Hud);

            LogIn("recepcion", "mal");
            Assert.Equal("Usuario o contraseña incorrecta", Driver.Hud);

            // With the server's axes catalog emptied, correct credentials still end in the loading
            // error.
            TestBackend.Store.Axes.Clear();
            LogIn("recepcion", "rec123");
            Assert.Equal("Ocurrió un error al cargar la información", Driver.Hud);
            // After reopening, the app is back on the login screen, so the failed load left no
            // usable session.
            Reopen();
            Assert.StartsWith("== LoginActivity", Phone.Screen());

            // With the backend down, LogIn stays on LoginActivity and no login row reaches Db.
            TestBackend.Down();
            string screen = LogIn("recepcion", "rec123");
            Assert.Equal("Ocurrio un error al comunicarse con el servicio", Driver.Hud);
            Assert.StartsWith("== LoginActivity", screen);
            Assert.Null(Db.GetLogin());
        }

        /// <summary>
        /// Runs once per row; only the second user expects the Traslados drawer item.
        /// </summary>
        [Theory]
        [InlineData("recepcion", "rec123", false)]
        [InlineData("tecnico", "tec123", true)]
        public void LoginStoresSessionAndCatalogsAndOpensTheVinCapture(string user, string password, bool traslados)
        {
            string screen = LogIn(user, password);

            Assert.StartsWith("== MainActivity: CAPTURA VIN ==", screen);
            Assert.Contains("EditText#vin", screen);
            Assert.Equal(traslados, screen.Contains("nav_traslados \"Traslados\""));
            // Maps the stored login's UserId back to the server's users, to confirm the session
            // belongs to the user who typed in.
            Assert.Equal(user, TestBackend.Store.Users.Find(u => u.UserId == Db.GetLogin().UserId).UserName);
            // Each local catalog must hold exactly as many rows as the server's copy.
            Assert.Equal(TestBackend.Store.Colors.Count, Db.GetColores().Count);
            Assert.Equal(TestBackend.Store.TankCapacities.Count, Db.GetCapaTanque().Count);
            Assert.Equal(TestBackend.Store.TankTypes.Count, Db.GetTipoTanque().Count);
            Assert.Equal(TestBackend.Store.Axes.Count, Db.GetAxesCatalogs().Count);
            Assert.Equal(TestBackend.Store.Severities.Count, Db.GetSeveridad().Count);
            Assert.Equal(TestBackend.Store.Areas.Count, Db.GetAreas().Count);
            Assert.Equal(TestBackend.Store.Damages.Count, Db.GetDamages().Count);
        }

        [Fact]
        public void AStoredSessionOpensTheMainScreenAtStart()
        {
            LogIn("recepcion", "rec123");

            // Reopen starts again from the launcher; landing on the main screen shows that the
            // stored session is picked up at start.
            Reopen();

            Assert.StartsWith("== MainActivity: CAPTURA VIN ==", Phone.Screen());
        }

        [Fact]
        public void DrawerOpensANewVinCaptureAndLogsOut()
        {
            LogIn("recepcion", "rec123");
            Do("type vin 3N1CN7AD5KL800101");

            string screen = Do("tap nav_inspection");
            // The regex needs the typed VIN and, later in the dump, an empty vin field, so
            // nav_inspection adds a new capture.
            Assert.Matches("EditText#vin \"3N1CN7AD5KL800101\"(.|\\n)*EditText#vin \"\"", screen);

            screen = Do("tap Cerrar sesión");
            Assert.StartsWith("== LoginActivity", screen);
            // Logging out clears the stored login and the downloaded catalogs as well as the
            // screen.
            Assert.Null(Db.GetLogin());
            Assert.Empty(Db.GetAreas());
            Assert.Empty(Db.GetCapaTanque());
        }
    }
}
