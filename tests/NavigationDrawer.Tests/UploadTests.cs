/*
 * These tests drive the app's screens through text commands in Do, log in as different roles, fill
 * the inspection tabs and save on the signatures tab. They then check two sides: the fake server's
 * records in TestBackend.Store and the phone's local database through Db. Failures are simulated
 * by adding route names to TestBackend.Unavailable. The tests then check which local data survives
 * a failed save and that a later save sends the rest. Do returns the screen text after its last
 * command, and Driver.Hud holds the last message shown.
 */
using System.Linq;
using Android.Host;
using Xunit;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// The signatures tab: sign and upload an inspection in the code's order, cancel it, edit an uploaded one.
    /// </summary>
    public class UploadTests : AppTest
    {
        const string Versa = "3N1CN7AD5KL800101";
        const string Lobo = "1FTFW1E50MFA00103";
        /// <summary>
        /// Adds one damage on tab 3 with quantity 2 and a photo. The tests expect it on the server
        /// as code 02031 with quantity 2 and one code image.
        /// </summary>
        static readonly string[] Damage = { "tab 3", "tap btnAdd", "tap areasAutoComplete", "pick areasAutoComplete 1", "tap danosAutoComplete", "pick danosAutoComplete 2", "type ed_quantity 2", "tap btn_TakePicture", "tap BtnSave" };
        /// <summary>
        /// Fills tab 4 with 30 in med_dert_1 and 0 in the other three measures, which the tests
        /// expect as four diesel rows, one of them R30.
        /// </summary>
        static readonly string[] Tanks = { "tab 4", "tap check_der1", "type med_dert_1 30", "type med_izq_1 0", "type med_der_2 0", "type med_izq_2 0", "pick tanqueDef 1", "tap saveButton" };

        /// <summary>Each test starts on a server that has stored nothing yet.</summary>
        public UploadTests()
        {
            // Stopping and restarting the backend empties the store, so Last, Single and Empty
            // checks only see what the current test uploaded.
            TestBackend.Down();
            TestBackend.Up();
        }

        /// <summary>The receptionist's type 1 inspection of the Versa, filled on every tab, ending on the signatures.</summary>
        void FillReception()
        {
            LogIn("recepcion", "rec123");
            // Color pick 3 and 150 km are what the first test later reads back as "GRIS PLATA" and
            // 150.0.
            Do("type vin " + Versa, "tap next", "pick generales_spinner_color 3", "type generales_et_km 150", "tap btn_save", "tab 2", "tap checkBox 0");
            Do(Damage);
            Do(Tanks);
            // Ends on tab 6 without signing, so each test chooses its own signature and save.
            Do("tab 5", "tap takePicture", "tab 6");
        }

        /// <summary>The last inspection the server stored for the VIN and type.</summary>
        static Server.Inspection Stored(string vin, int type) => TestBackend.Store.Inspections.Last(i => i.Vin == vin && i.TypeOfInspectionId == type);

        /// <summary>
        /// Returns the accessory ids in store order; the asserts compare exact arrays, so order
        /// matters as well as content.
        /// </summary>
        static int[] Accessories(Server.Inspection i) => TestBackend.Store.InspectionAccessories.Where(a => a.InspectionId == i.InspectionId).Select(a => a.AccesoriesId).ToArray();

        /// <summary>
        /// Checks only the first four bytes of the PNG signature; a shorter array yields fewer
        /// items from Take and fails the comparison.
        /// </summary>
        static void AssertPng(byte[] image) => Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, image.Take(4));

        [Fact]
        public void ReceptionistUploadsDamagesComponentsTanksAndPhotos()
        {
            FillReception();
            // The screen text begins with "== " and the activity name, which is how the tests tell
            // whether the app returned to MainActivity or stayed on Tab_Host.
            string screen = Do("sign signatureIns", "tap save");

            Assert.StartsWith("== MainActivity", screen);
            Assert.Equal("Guardado Exitosamente!", Driver.Hud);
            var s = TestBackend.Store;
            var i = Stored(Versa, 1);
            // A receptionist upload stores no operator signature and a true status.
            Assert.Equal(("Laura Méndez Ortiz", true, null), (i.InspectorName, i.Status, i.OperatorSign));
            AssertPng(i.InspectorSign);
            Assert.Equal(("GRIS PLATA", 150.0), s.Receptions.Where(r => r.ReceptionId == i.ReceptionId).Select(r => (r.Color, r.Kms)).Single());
            var code = s.InspectionCodes.Single(c => c.InspectionId == i.InspectionId);
            Assert.Equal(("02031", 2), (code.Code, code.Quantity));
            Assert.Single(s.CodeImages, c => c.InspectionCodeId == code.InspectionCodeId);
            Assert.Equal(new[] { 1 }, Accessories(i));
            // The 30 typed into med_dert_1 arrives as the second row, R30, between three zero
            // rows.
            Assert.Equal(new[] { "L0", "R30", "L0", "R0" }, s.Diesels.Where(d => d.InspectionId == i.InspectionId).Select(d => d.Side + d.Measure));
            Assert.Single(s.UnitPictures, p => p.InspectionId == i.InspectionId);
            // After a successful upload the local reception, checklist and photos are gone from
            // the phone.
            Assert.Null(Db.GetReceptionByVin(Versa, i.UserId));
            Assert.Empty(Db.GetChecklistByVin(Versa));
            Assert.Empty(Db.GetFotos());
        }

        /// <summary>The guard's blocks show even after another user's inspection on the same phone; an unanswered upload keeps the checklist.</summary>
        [Fact]
        public void OperatorUploadsOnlyTheCtpatChecklist()
        {
            LogIn("recepcion", "rec123");
            // Leaves another user's cancelled inspection on the phone before the operator logs in.
            Do("type vin " + Versa, "tap next", "tab 6", "tap cancel", "tap Cerrar sesión");
            LogIn("operador", "ope123");
            Do("type vin " + Lobo, "tap next", "tab 1", "tap checkBox 0", "tap checkBox 1");
            string screen = Do("tab 2");
            Assert.Contains("EditText#guardName \"Miguel Ángel Torres\"", screen);
            // The operator gets a guard signature pad, not the inspector one.
            Assert.DoesNotContain("signatureIns", screen);

            TestBackend.Unavailable.Add("Inspections/AddInspectionAccesories");
            // With the accessories route down, the save fails and stays on the tabs while both
            // checked items remain locally.
            Assert.StartsWith("== Tab_Host", Do("sign signatureGuard", "tap save"));
            Assert.Equal("Ocurrio un error al guardar información", Driver.Hud);
            Assert.Equal(2, Db.GetChecklistByVin(Lobo).Count(c => c.Check));

            TestBackend.Unavailable.Clear();
            // The retry uses the signature already drawn; nothing is re-entered.
            screen = Do("tap save");

            Assert.StartsWith("== MainActivity", screen);
            Assert.Equal("Guardado Exitosamente!", Driver.Hud);
            // The operator's upload is stored with inspection type 3.
            var i = Stored(Lobo, 3);
            Assert.Equal("Miguel Ángel Torres", i.InspectorName);
            AssertPng(i.InspectorSign);
            Assert.Equal(new[] { 9, 10 }, Accessories(i));
            // The operator never opens the damage tab, so no inspection code belongs to this
            // inspection.
            Assert.DoesNotContain(TestBackend.Store.InspectionCodes, c => c.InspectionId == i.InspectionId);
            Assert.Empty(Db.GetChecklistByVin(Lobo));
        }

        [Fact]
        public void SupplierUploadsEveryStep()
        {
            LogIn("proveedor", "pro123");
            Do("type vin " + Versa, "tap next", "tab 1", "tap checkBox 0", "tab 2", "tap checkBox 0", "tap checkBox 2");
            Do(Damage);
            Do(Tanks);
            // The second photo button, takePictureR, is what the test expects to produce one
            // removed component on the server.
            string screen = Do("tab 5", "tap takePicture", "tap takePictureR", "tab 6", "type recibe Pedro Ruiz", "sign signatureOpe", "sign signatureRecib", "pick acceptSpinner 1", "tap save");

            Assert.StartsWith("== MainActivity", screen);
            Assert.Equal("Guardado Exitosamente!", Driver.Hud);
            var s = TestBackend.Store;
            var i = Stored(Versa, 5);
            // The name typed in "recibe" becomes the inspector name with InspectorId 0, and status
            // ends false after acceptSpinner item 1.
            Assert.Equal((0, "Pedro Ruiz", "Ana Lucía Herrera", false), (i.InspectorId, i.InspectorName, i.OperatorName, i.Status));
            AssertPng(i.OperatorSign);
            Assert.Single(s.InspectionCodes, c => c.InspectionId == i.InspectionId);
            // The three boxes checked on tabs 1 and 2 arrive as accessories 1, 9 and 11.
            Assert.Equal(new[] { 1, 9, 11 }, Accessories(i));
            Assert.Equal(4, s.Diesels.Count(d => d.InspectionId == i.InspectionId));
            Assert.Single(s.UnitPictures, p => p.InspectionId == i.InspectionId);
            Assert.Single(s.RemovedComponents, p => p.InspectionId == i.InspectionId);
            // A successful upload clears the removed components kept on the phone.
            Assert.Empty(Db.GetRemovedComponents());
        }

        [Fact]
        public void SaveRefusesABlankSignatureNoConnectionAndAMissingTankForm()
        {
            LogIn("recepcion", "rec123");
            // Saving with no signature shows "Firma Vacia" before anything is sent.
            Do("type vin " + Versa, "tap next", "tab 6", "tap save");
            Assert.Equal("Firma Vacia", Driver.Hud);

            // Offline, the app reports that it keeps the inspection locally, and the server has no
            // reception.
            Do("sign signatureIns", "offline", "tap save");
            Assert.Equal("No tiene conexion a internet, la inspeccion se guardara internamente, intente sincornizar mas tarde", Driver.Hud);
            Assert.Empty(TestBackend.Store.Receptions);

            // Back online the save still stays on the tabs, and the local reception is still
            // there.
            string screen = Do("online", "tap save");
            Assert.StartsWith("== Tab_Host", screen);
            Assert.NotNull(Db.GetReceptionByVin(Versa, Db.GetLogin().UserId));
        }

        /// <summary>Each failed save keeps what the server did not take; the last one sends it all.</summary>
        [Fact]
        public void AnUnansweredUploadFailsTheSaveAndKeepsWhatItDidNotSend()
        {
            var down = TestBackend.Unavailable;
            LogIn("proveedor", "pro123");
            Do("type vin " + Versa, "tap next", "tab 1", "tap checkBox 0", "tab 2", "tap checkBox 0");
            Do(Damage);
            Do(Tanks);
            Do("tab 5", "tap takePicture", "tab 6", "type recibe Pedro Ruiz", "sign signatureOpe", "sign signatureRecib");

            // Each route fails one save with its own message and is restored before the next step,
            // so every later save gets past it.
            foreach (string route in new[] { "Receptions/AddReception", "Inspections/AddInspectionConTransaction" })
            {
                down.Add(route);
                Assert.StartsWith("== Tab_Host", Do("tap save"));
                Assert.StartsWith(route.EndsWith("AddReception") ? "Error" : "Ocurrio un problema al guardar la inspección", Driver.Hud);
                down.Remove(route);
            }
            // When only the code image upload fails, the local inspection code is kept for the
            // next try.
            down.Add("Inspections/AddCodeImage");
            Assert.StartsWith("== Tab_Host", Do("tap save"));
            Assert.Equal("Ocurrio un error al guardar información", Driver.Hud);
            Assert.Single(Db.GetInspectionCodes());
            down.Remove("Inspections/AddCodeImage");

            // When accessories fail, the checklist and tank data stay local, with both checked
            // items intact.
            down.Add("Inspections/AddInspectionAccesories");
            Assert.StartsWith("== Tab_Host", Do("tap save"));
            Assert.Equal("Ocurrio un error al guardar información", Driver.Hud);
            Assert.Equal(2, Db.GetChecklistByVin(Versa).Count(c => c.Check));
            Assert.NotEmpty(Db.GetTanqueVin(Versa));
            down.Remove("Inspections/AddInspectionAccesories");

            // The final save sends what was left; exactly one code image in the store shows that
            // the retries did not upload it twice.
            Assert.StartsWith("== MainActivity", Do("tap save"));
            Assert.Single(TestBackend.Store.CodeImages);
            Assert.Equal(new[] { 1, 9 }, Accessories(Stored(Versa, 5)));
        }

        /// <summary>Montaje sends its photos before its checklist: photos the server did not take stay.</summary>
        [Fact]
        public void UnitPhotosTheServerDidNotTakeStayOnThePhone()
        {
            LogIn("tecnico", "tec123");
            // The Montaje flow has fewer tabs: photos on tab 3 and both signatures on tab 4.
            Do("type vin 3N6AD33C5LK800102", "tap next", "tap Montaje", "tab 1", "tap checkBox 0", "tab 3", "tap takePicture", "tab 4", "sign signatureIns", "sign signatureOpe");
            TestBackend.Unavailable.Add("Inspections/AddUnitPicture");

            Assert.StartsWith("== Tab_Host", Do("tap save"));
            Assert.Equal("Ocurrio un error al guardar información", Driver.Hud);
            // The photo the server did not accept stays on the phone.
            Assert.Single(Db.GetFotos());
        }

        [Fact]
        public void CancelDeletesTheLocalInspectionAndClosesTheTabs()
        {
            LogIn("recepcion", "rec123");
            Do("type vin " + Versa, "tap next", "tab 2", "tap checkBox 0");
            Do(Tanks);
            // Cancel is tapped after the checklist and tanks were saved locally, so the asserts
            // below show that cancel removes them.
            string screen = Do("tab 6", "tap cancel");

            Assert.StartsWith("== MainActivity", screen);
            Assert.Null(Db.GetReceptionByVin(Versa, Db.GetLogin().UserId));
            Assert.Empty(Db.GetChecklistByVin(Versa));
            Assert.Empty(Db.GetTanqueVin(Versa));
        }

        [Fact]
        public void CapturingAnUploadedInspectionAgainOpensItForEdit()
        {
            FillReception();
            Do("sign signatureIns", "tap save");

            // Entering the uploaded VIN again brings back its color, km, checklist, damage, tank
            // and photo values on each tab.
            string screen = Do("type vin " + Versa, "tap next");
            Assert.Contains("[GRIS PLATA]", screen);
            Assert.Contains("generales_et_km \"150\"", screen);
            // The checked box must come directly before the "Radio" label, the item checked during
            // capture.
            Assert.Matches("\\[x\\] \"\"\\s+TextView#textView \"Radio\"", Do("tab 2"));
            Assert.Contains("(02031 Toldo / Pintura desprendida)", Do("tab 3"));
            Assert.Matches("check_der1 \\[x\\](.|\\n)*med_dert_1 \"30\"", Do("tab 4"));
            Assert.Contains("ImgPreview1 [imagen 640x480]", Do("tab 5"));
        }
    }
}
