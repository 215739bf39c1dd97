/*
 * Tests the traslados (mounting) inspection, from typing an order number through the information,
 * checklist and protections screens to the final save. Capture and ToProtections walk the screens
 * in the order the app needs. Inspection reads the current local inspection for an order and the
 * logged-in user, so most assertions compare Db with TestBackend.Store. Tests that change server
 * data do it under a lock on TestBackend.Store and call TestBackend.Down in a finally block, so
 * the call runs even when an assertion fails. A few tests reach into the activity through
 * reflection and Driver.Run.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Host;
using Android.Widget;
using Xunit;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// The mounting (traslados) inspection by order number: capture, information, check points,
    /// protections and the save, from the app's launcher.
    /// </summary>
    public class TrasladosTests : AppTest
    {
        /// <summary>Logs in, opens Traslados, types the order and taps Siguiente.</summary>
        string Capture(string user, string password, string order)
        {
            LogIn(user, password);
            // For order 5001 this lands directly on the information screen; order 5002 first lists
            // its inspection types.
            return Do("tap nav_traslados", "type noOrdenEditText " + order, "tap btn_nextCarga");
        }

        /// <summary>From the order's information to the protections screen.</summary>
        string ToProtections()
        {
            // sig_btn moves from information to the checklist, and btnSiguiente moves from the
            // checklist to protections.
            return Do("tap sig_btn", "tap btnSiguiente");
        }

        Model.MountingInspection Inspection(int order)
        {
            // Yields null once no current inspection exists for that order and user, as the
            // refusal and save tests assert.
            return Db.GetCurrentMountingInspection(order, Db.GetLogin().UserId);
        }

        [Fact]
        public void CaptureChecksTheConnectionTheFieldAndTheOrdersTypes()
        {
            LogIn("tecnico", "tec123");
            Do("tap nav_traslados");
            // Driver.Barcode sets the value that btn_scanCarga puts into the order field.
            Driver.Barcode = "5002";
            Assert.Contains("EditText#noOrdenEditText \"5002\"", Do("tap btn_scanCarga"));
            Assert.Contains("EditText#noOrdenEditText \"\"", Do("tap btn_cancelCarga"));

            // Each attempt removes the previous problem: an empty field, then offline, then the
            // unknown order 9999, then order 5003, which has no available inspections.
            Do("tap btn_nextCarga");
            Assert.Equal("Ingrese el número de orden", Driver.Hud);
            Do("offline", "type noOrdenEditText 5001", "tap btn_nextCarga");
            Assert.Equal("No cuenta con conexión a internet", Driver.Hud);
            Do("online", "type noOrdenEditText 9999", "tap btn_nextCarga");
            Assert.Equal("La orden 9999 no existe.", Driver.Hud);
            string screen = Do("type noOrdenEditText 5003", "tap btn_nextCarga");
            Assert.Equal("La orden no tiene inspecciones disponibles", Driver.Hud);
            Assert.StartsWith("== MainActivity: CAPTURA NO. ORDEN ==", screen);
            // A refused order leaves no local inspection behind.
            Assert.Null(Inspection(5003));

            screen = Do("type noOrdenEditText 5002", "tap btn_nextCarga");
            // An order with several types shows a chooser; picking item 1 (Desmontaje) stores
            // TypeOfInspectionId 3.
            Assert.Matches("TextView#txtTittleSuspect \"Tipo de inspección\"(.|\\n)*\"Montaje\"(.|\\n)*\"Desmontaje\"", screen);
            screen = Do("pick lstItems 1");
            Assert.StartsWith("== InformacionInspeccion_Activity: Información ==", screen);
            Assert.Contains("\"Orden de trabajo #5002\"", screen);
            Assert.Contains("TextView#textViewListaVin \"MEX5G2607MT600302\"", screen);
            Assert.Equal(3, Inspection(5002).TypeOfInspectionId);
            // The order's two vehicles and all of the server's protections and points are copied
            // into Db for the new inspection.
            Assert.Equal(2, Db.GetMountingCompletedOrderVehiclesByOrder(5002).Count);
            Assert.Equal(TestBackend.Store.MountingProtections.Count, Db.GetMountingProtectionByInspectionId(Inspection(5002).MountingInspectionId).Count);
            Assert.Equal(TestBackend.Store.MountingInspectionPoints.Count, Db.GetMountingInspectionPointsByInspectionId(Inspection(5002).MountingInspectionId).Count);
        }

        [Fact]
        public void AFailedProtectionsDownloadIsShownAndLeavesNoPoints()
        {
            LogIn("tecnico", "tec123");
            try
            {
                // Setting the server's protections to null, under the store lock, makes their
                // download fail for this order.
                lock (TestBackend.Store)
                {
                    TestBackend.Store.MountingProtections = null;
                }
                string screen = Do("tap nav_traslados", "type noOrdenEditText 5001", "tap btn_nextCarga");

                Assert.StartsWith("== MainActivity", screen);
                Assert.Equal("Error al cargar las protecciones", Driver.Hud);
                // The failed download leaves neither an inspection nor any points in Db.
                Assert.Null(Inspection(5001));
                Assert.Empty(Db.GetMountingInspectionPoints());
            }
            finally
            {
                // Runs even when an assertion above fails.
                TestBackend.Down();
            }
        }

        [Fact]
        public void InformationStoresWhatIsTypedAndAnOpenInspectionOpensAgain()
        {
            string screen = Capture("tecnico", "tec123", "5001");
            Assert.StartsWith("== InformacionInspeccion_Activity", screen);
            Assert.Contains("TextView#tipoMontaje_text \"Madrina\"", screen);
            // The typed fields and the axle pick are stored as they change, with no save step; the
            // inspection then holds 4.5, 22.5, 7 and axes catalog id 2.
            Do("type ed_altura 4.5", "type ed_largo 22.5", "type ed_linea 7", "pick spinner_ejes 1");
            var inspection = Inspection(5001);
            Assert.Equal((4.5, 22.5, 7, 2), (inspection.Height, inspection.Length, inspection.Line, inspection.AxesCatalogId));

            // Capturing the same order after reopening reuses the same inspection and shows the
            // stored values again; spinner item 1 displays as 3.
            Reopen();
            screen = Do("tap nav_traslados", "type noOrdenEditText 5001", "tap btn_nextCarga");
            Assert.Contains("EditText#ed_altura \"4.5\"", screen);
            Assert.Contains("Spinner#spinner_ejes [3]", screen);
            Assert.Equal(inspection.MountingInspectionId, Inspection(5001).MountingInspectionId);
            // The second capture adds no protections: the local count still equals the server's.
            Assert.Equal(TestBackend.Store.MountingProtections.Count, Db.GetMountingProtection().Count);
        }

        [Fact]
        public void InformationAsksForEveryFieldAndBackDiscardsTheInspection()
        {
            Capture("remediacion", "rem123", "5001");
            // An empty ed_largo keeps sig_btn on the information screen with the all-fields
            // message.
            string screen = Do("pick lstItems 0", "type ed_largo", "tap sig_btn");
            Assert.Equal("Capture altura, largo y línea", Driver.Hud);
            Assert.StartsWith("== InformacionInspeccion_Activity", screen);

            // back, BtnClose and home lead to the cancel-inspection dialog.
            screen = Do("back", "tap BtnClose", "tap home");
            Assert.Contains("TextView#TvHeader \"Cancelar inspección\"", screen);
            // Accepting deletes the inspection, the order, its vehicles, protections and points
            // from Db.
            screen = Do("tap BtnAccept");
            Assert.StartsWith("== MainActivity", screen);
            Assert.Null(Inspection(5001));
            Assert.Null(Db.GetMountingCompletedOrderById(5001));
            Assert.Empty(Db.GetMountingCompletedOrderVehiclesByOrder(5001));
            Assert.Empty(Db.GetMountingProtection());
            Assert.Empty(Db.GetMountingInspectionPoints());
        }

        [Fact]
        public void ChecklistStoresEachPointsAnswerCommentAndPhotos()
        {
            Capture("tecnico", "tec123", "5001");
            // Picking a checklist row opens that point's dialog.
            string screen = Do("tap sig_btn", "pick ListViewMontaje 0");
            Assert.Contains("TextView#itemName \"Perno rey asegurado\"", screen);
            // radioSi stores status 1 (Bien) and radioNo status 2 (Necesita ajuste); two camera
            // taps fill Image and Image2 and leave Image3 empty.
            screen = Do("tap radioSi", "type editText1 Perno firme", "tap takePhotoBtn", "tap takePhotoBtn", "tap btnAccept",
                "pick ListViewMontaje 1", "tap radioNo", "tap btnAccept");
            Assert.Matches("\"Perno rey asegurado\"\\n\\s*TextView#txtStatusCheck \"Bien\"(.|\\n)*\"Tornillos J apretados\"\\n\\s*TextView#txtStatusCheck \"Necesita ajuste\"", screen);
            var points = Db.GetMountingInspectionPoints();
            Assert.Equal((1, "Perno firme", true, true, false), (points[0].Status, points[0].Comments, points[0].Image != null, points[0].Image2 != null, points[0].Image3 != null));
            Assert.Equal(2, points[1].Status);

            // buttonClean resets the point to status 0 with an empty comment and no image; only
            // the text before Tornillos J is searched, so the match is the first row's status.
            screen = Do("pick ListViewMontaje 0", "tap buttonClean");
            Assert.Contains("TextView#txtStatusCheck \"Sin verificar\"", screen.Substring(0, screen.IndexOf("Tornillos J")));
            points = Db.GetMountingInspectionPoints();
            Assert.Equal((0, "", false), (points[0].Status, points[0].Comments, points[0].Image != null));
            Assert.StartsWith("== InformacionInspeccion_Activity", Do("back"));
        }

        [Fact]
        public void ProtectionsAreStoredAtOnceAndShowAgainTicked()
        {
            Capture("tecnico", "tec123", "5001");
            ToProtections();
            // Each tap is stored at once; tapping box 2 twice leaves it unticked, so only the
            // first of the four is true.
            Do("tap checkProteccion 0", "tap checkProteccion 2", "tap checkProteccion 2");
            Assert.Equal(new[] { true, false, false, false }, Db.GetMountingProtection().Select(p => p.Checked));

            Assert.StartsWith("== CheckList_MontajeActivity", Do("back"));
            // Going forward and then back rebuilds the list, which must still show the earlier
            // tick.
            string screen = Do("tap btnSiguiente", "tap btn_nextProteccion", "back");
            Assert.StartsWith("== ProteccionesActivity", screen);
            Assert.Matches("\"Cubre asientos\"\\n\\s*CheckBox#checkProteccion \\[x\\](.|\\n)*\"Cubre tapetes\"\\n\\s*CheckBox#checkProteccion \\[ \\]", screen);
        }

        [Fact]
        public void ARecycledProtectionRowShowsAndSavesItsNewProtection()
        {
            Capture("tecnico", "tec123", "5001");
            ToProtections();
            Do("tap checkProteccion 0");
            // The adapter is called directly so that one row view can be reused for another
            // position.
            var list = Driver.CurrentActivity.FindViewById<ListView>(Resource.Id.mbsCheckList);

            Driver.Run(() =>
            {
                // Row 0's view, which was ticked, is passed as convertView for position 2, so the
                // row must show row 2's name and an unticked box. Ticking it then saves the third
                // protection, not the first.
                var row = list.Adapter.GetView(2, list.Adapter.GetView(0, null, list), list);
                Assert.Equal("Cubre tapetes", row.FindViewById<TextView>(Resource.Id.descripcionPlanView).Text);
                var check = row.FindViewById<CheckBox>(Resource.Id.checkProteccion);
                Assert.False(check.Checked);
                check.Checked = true;
            });
            Assert.Equal(new[] { true, false, true, false }, Db.GetMountingProtection().Select(p => p.Checked));
        }

        [Fact]
        public void ACameraResultLandsOnTheOpenPointAndACancelledOneAddsNothing()
        {
            Capture("tecnico", "tec123", "5001");
            Do("tap sig_btn", "pick ListViewMontaje 1");
            // The private ShouldTakePictureMontaje field is read through reflection and run
            // through Driver.Run.
            var activity = (CheckList_MontajeActivity)Driver.CurrentActivity;
            var takePicture = (Action)typeof(CheckList_MontajeActivity).GetField("ShouldTakePictureMontaje", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(activity);

            Driver.Run(takePicture);
            Do();
            var points = Db.GetMountingInspectionPoints();
            // The photo is stored on point index 1, the row opened last, and not on index 0.
            Assert.Equal((false, true), (points[0].Image != null, points[1].Image != null));

            var onResult = typeof(CheckList_MontajeActivity).GetMethod("OnActivityResult", BindingFlags.NonPublic | BindingFlags.Instance);
            // A cancelled result with null data is passed straight to OnActivityResult, and Image2
            // stays null.
            Driver.Run(() => onResult.Invoke(activity, new object[] { 0, Result.Canceled, null }));
            Assert.Null(Db.GetMountingInspectionPoints()[1].Image2);
        }

        [Fact]
        public void SaveSendsTheInspectionAndEachPointAndReturnsToMain()
        {
            Capture("tecnico", "tec123", "5001");
            // Only the first point is answered and only the second protection is ticked.
            Do("type ed_altura 4.2", "type ed_largo 22", "type ed_linea 3", "tap sig_btn", "pick ListViewMontaje 0", "tap radioSi", "tap btnAccept",
                "tap btnSiguiente", "tap checkProteccion 1", "tap btn_nextProteccion");
            string screen = Do("type textObservaciones Lona rota en el eje 2", "sign sigInspector", "tap btnGuardar");

            Assert.StartsWith("== MainActivity", screen);
            Assert.Equal("Inspección de montaje guardada", Driver.Hud);
            var saved = TestBackend.Store.MountingInspections.Last();
            Assert.Equal("Lona rota en el eje 2", saved.Comments);
            Assert.Equal((5001, 2, 4.2, 22.0, 3, 2), (saved.CveOrder, saved.UserId, saved.Height, saved.Length, saved.Line, saved.TypeOfInspectionId));
            Assert.NotEmpty(saved.InspectorSign);
            // Only MountingProtectionId 2 goes out checked.
            Assert.Equal(new[] { 2 }, saved.mountingInspectionProtection.Where(p => p.Checked).Select(p => p.MountingProtectionId));
            var details = TestBackend.Store.MountingDetails.Where(d => d.MountingInspectionId == saved.MountingInspectionId).ToList();
            // There is one detail per server point, even though only point 1 was answered, and
            // point 1 is sent with status 1.
            Assert.Equal(TestBackend.Store.MountingInspectionPoints.Count, details.Count);
            Assert.Equal(1, details.Single(d => d.MountingInspectionPointsId == 1).Status);
            // After the save, the local points and the inspection are gone.
            Assert.Empty(Db.GetMountingInspectionPoints());
            Assert.Null(Inspection(5001));
        }

        [Fact]
        public void ARefusedOrUnansweredSaveShowsAnErrorAndKeepsTheInspection()
        {
            Capture("tecnico", "tec123", "5001");
            ToProtections();
            Do("tap btn_nextProteccion", "sign sigInspector");
            try
            {
                lock (TestBackend.Store)
                {
                    // With order 5001 removed from the server, the save is refused and the
                    // server's message appears in textMessage, not the HUD.
                    TestBackend.Store.Orders.RemoveAll(o => o.CveOrder == 5001);
                }
                string screen = Do("tap btnGuardar");
                Assert.Null(Driver.Hud);
                Assert.Contains("TextView#textMessage \"La orden 5001 no existe.\"", screen);
                TestBackend.Down();
                TestBackend.Up();

                // The server takes the inspection, but no point gets an answer.
                TestBackend.Unavailable.Add("Inspections/SaveMountingInspectionDetail");
                // btnNO closes the previous message; after the point calls fail, all six points
                // and the inspection remain in Db.
                screen = Do("tap btnNO", "tap btnGuardar");
                Assert.Contains("TextView#textMessage \"Ocurrió un error al comunicarse con el servicio\"", screen);
                Assert.Equal(6, Db.GetMountingInspectionPoints().Count);
                Assert.NotNull(Inspection(5001));
            }
            finally
            {
                TestBackend.Down();
            }
        }

        [Fact]
        public void GuardarAgainAfterASaveShowsAnError()
        {
            Capture("tecnico", "tec123", "5001");
            ToProtections();
            Do("tap btn_nextProteccion", "sign sigInspector", "tap btnGuardar");
            Assert.StartsWith("== MainActivity", Phone.Screen());

            // After a successful save, back and a second Guardar show the unexpected-error message
            // in the dialog, while the HUD stays empty.
            string screen = Do("back", "tap btnGuardar");
            Assert.Null(Driver.Hud);
            Assert.Contains("TextView#textMessage \"Ocurrió un error inesperado, intente de nuevo\"", screen);
        }

        [Fact]
        public void ARefusedPointShowsTheServersMessageAndCancelReturnsToMain()
        {
            Capture("tecnico", "tec123", "5001");
            ToProtections();
            try
            {
                lock (TestBackend.Store)
                {
                    // With point 6 deleted on the server, that point's detail is refused with the
                    // server's message, and the six local points are kept.
                    TestBackend.Store.MountingInspectionPoints.RemoveAll(p => p.MountingInspectionPointsId == 6);
                }
                string screen = Do("tap btn_nextProteccion", "sign sigInspector", "tap btnGuardar");

                Assert.Contains("TextView#textMessage \"El punto de inspección 6 no existe.\"", screen);
                Assert.Equal(6, Db.GetMountingInspectionPoints().Count);
                // btnCancelar after the refusal discards the local inspection and its points and
                // returns to the main screen.
                screen = Do("tap btnNO", "tap btnCancelar");
                Assert.StartsWith("== MainActivity", screen);
                Assert.Empty(Db.GetMountingInspectionPoints());
                Assert.Null(Inspection(5001));
            }
            finally
            {
                TestBackend.Down();
            }
        }
    }
}
