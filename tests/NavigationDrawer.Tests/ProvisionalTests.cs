/*
 * Tests the four-photo provisional inspection. The VIN is typed or scanned, btnCamera fills
 * preview slots and Db's provisional rows, and Guardar, Cancelar or the popup's Eliminar send or
 * remove those photos. OpenWithPhotos builds the usual starting state. Filled reduces a screen
 * dump to the numbers of the slots that hold a camera image, so "123" means slots 1 to 3 are
 * filled. Failures are forced with TestBackend.Down and the offline command, and results are read
 * from the HUD, the screen, Db and TestBackend.Store.ProvisionalPhotos.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Android.Host;
using Xunit;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// Fotos 4 esquinas: the provisional inspection, opened from the drawer's nav_fotos item.
    /// </summary>
    public class ProvisionalTests : AppTest
    {
        /// <summary>
        /// Sample VIN used by most tests here; the server-refusal test types XXX123 instead.
        /// </summary>
        const string Vin = "3N1CN7AD5KL800101";

        /// <summary>Logs in, opens Fotos 4 esquinas, types the VIN and takes that many photos.</summary>
        string OpenWithPhotos(string vin, int photos)
        {
            LogIn("recepcion", "rec123");
            Do("tap nav_fotos", "type txtvin " + vin);
            // Each btnCamera tap adds one photo; callers here ask for 2 to 4.
            for (int i = 0; i < photos; i++)
            {
                Do("tap btnCamera");
            }
            return Phone.Screen();
        }

        /// <summary>The previews that show a photo (the camera's 640x480), by slot number.</summary>
        static string Filled(string screen)
        {
            // Only previews rendered at 640x480 count, and an empty slot shows 48x48, so it is
            // skipped. Matches join in screen order: slots 1, 2 and 3 filled give "123", and no
            // photos give "".
            return string.Concat(Regex.Matches(screen, @"ImgPreview(\d) \[imagen 640x480\]").Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void ScanFillsTheVinAndACancelledScanEmptiesIt()
        {
            LogIn("recepcion", "rec123");

            // The barcode value is set before btnScan is tapped, and the scan result lands in
            // txtvin.
            string screen = Do("tap nav_fotos", "barcode " + Vin, "tap btnScan");
            Assert.StartsWith("== MainActivity: FOTOS 4 ESQUINAS ==", screen);
            Assert.Contains("EditText#txtvin \"" + Vin + "\"", screen);

            // Leaving a second scan with back counts as a cancelled scan and empties the VIN
            // field.
            Assert.Contains("EditText#txtvin \"\"", Do("tap btnScan", "back"));
        }

        [Fact]
        public void CameraNeedsAVinAndFillsTheFourPreviewsInOrder()
        {
            LogIn("recepcion", "rec123");
            // Without a VIN the camera refuses and nothing is written to Db.
            Do("tap nav_fotos", "tap btnCamera");
            Assert.Equal("Capture el VIN", Driver.Hud);
            Assert.Empty(Db.GetProvisionalInspection());

            Do("type txtvin " + Vin, "tap btnCamera");
            Assert.Equal("1", Filled(Phone.Screen()));

            // Five taps in total still give "1234", so no more than four photos are kept.
            string screen = Do("tap btnCamera", "tap btnCamera", "tap btnCamera", "tap btnCamera");
            Assert.Equal("1234", Filled(screen));
            var stored = Db.GetProvisionalInspection();
            // Stored rows are numbered 1 to 4 in capture order.
            Assert.Equal(new[] { 1, 2, 3, 4 }, stored.Select(p => p.ProvisionalInspectionId));
            Assert.All(stored, p => Assert.Equal(new byte[] { 0xFF, 0xD8 }, p.Images.Take(2)));
        }

        [Fact]
        public void TappingAPhotoShowsItAndEliminarMovesTheLaterOnesUp()
        {
            OpenWithPhotos(Vin, 3);

            // With three photos, slot 4 is empty and opens no dialog; a filled slot opens the
            // popup showing the photo.
            Do("tap ImgPreview4");
            Assert.Empty(Driver.Dialogs);
            Assert.Contains("ImageView#imgFotoPopUp [imagen 640x480]", Do("tap ImgPreview1"));
            Do("tap btnCancelarPopUp");
            Assert.Empty(Driver.Dialogs);

            string screen = Do("tap ImgPreview1", "tap btnEliminarPopUp");
            Assert.Contains("\"Eliminar imagen\"", screen);
            // CANCELAR in the confirm dialog keeps all three photos.
            Assert.Equal("123", Filled(Do("tap CANCELAR")));

            // Deleting photo 1 moves the rest up: slots 1 and 2 stay filled and slot 3 returns to
            // 48x48. The remaining Db rows keep ids 2 and 3 and are not renumbered.
            screen = Do("tap ImgPreview1", "tap btnEliminarPopUp", "tap OK");
            Assert.Equal("12", Filled(screen));
            Assert.Contains("ImgPreview3 [imagen 48x48]", screen);
            Assert.Equal(new[] { 2, 3 }, Db.GetProvisionalInspection().Select(p => p.ProvisionalInspectionId));
        }

        [Fact]
        public void CancelarAsksThenClearsTheVinThePhotosAndTheStoredOnes()
        {
            OpenWithPhotos(Vin, 2);

            // btnCancelar only asks at first; the clearing happens after OK.
            Assert.Contains("\"Cancelar Inspección\"", Do("tap btnCancelar"));
            string screen = Do("tap OK");

            Assert.Contains("EditText#txtvin \"\"", screen);
            Assert.Equal("", Filled(screen));
            Assert.Empty(Db.GetProvisionalInspection());
        }

        [Fact]
        public void GuardarSendsTheFourPhotosUnderOneKeyAndClears()
        {
            OpenWithPhotos(Vin, 4);
            var taken = Db.GetProvisionalInspection();
            // Counting first lets the test pick out only the rows this save adds.
            int before = TestBackend.Store.ProvisionalPhotos.Count;

            string screen = Do("tap btnGuardar");

            Assert.Equal("Inspección guardada", Driver.Hud);
            Assert.Contains("EditText#txtvin \"\"", screen);
            Assert.Equal("", Filled(screen));
            Assert.Empty(Db.GetProvisionalInspection());
            var sent = TestBackend.Store.ProvisionalPhotos.Skip(before).ToList();
            Assert.Equal(4, sent.Count);
            Assert.All(sent, p => Assert.Equal(Vin, p.Vin));
            // All four sent photos share one key, and that key is not Guid.Empty.
            Assert.Single(sent.Select(p => p.ProvisionalInspectionKey).Distinct());
            Assert.NotEqual(System.Guid.Empty, sent[0].ProvisionalInspectionKey);
            // The sent Date ticks must match the local rows' ticks, compared after sorting so
            // order does not matter.
            Assert.Equal(taken.Select(p => p.Date.Ticks).OrderBy(t => t), sent.Select(p => p.Date.Ticks).OrderBy(t => t));
            // Every sent image is compared with taken[0] alone, so this relies on the four local
            // images being equal.
            Assert.All(sent, p => Assert.Equal(taken[0].Images, p.Images));
        }

        [Fact]
        public void AnUnansweredGuardarShowsAnErrorAndKeepsThePhotosToSendAgain()
        {
            OpenWithPhotos(Vin, 4);
            // The backend goes down after the photos are taken: Guardar fails, but the previews
            // and rows stay, and a later Guardar after Up succeeds.
            TestBackend.Down();

            string screen = Do("tap btnGuardar");
            Assert.Equal("Ocurrió un error inesperado, intente de nuevo", Driver.Hud);
            Assert.Equal("1234", Filled(screen));
            Assert.Equal(4, Db.GetProvisionalInspection().Count);

            TestBackend.Up();
            Do("tap btnGuardar");
            Assert.Equal("Inspección guardada", Driver.Hud);
        }

        [Fact]
        public void GuardarRefusesWithoutVinFewPhotosOfflineAndShowsTheServersRefusal()
        {
            LogIn("recepcion", "rec123");
            // Each following step supplies what the previous one lacked: a VIN, then the fourth
            // photo, then the connection.
            Do("tap nav_fotos", "tap btnGuardar");
            Assert.Equal("Capture el VIN", Driver.Hud);

            Do("type txtvin XXX123", "tap btnCamera", "tap btnCamera", "tap btnCamera", "tap btnGuardar");
            Assert.Equal("Se requieren 4 fotos", Driver.Hud);

            Do("tap btnCamera", "offline", "tap btnGuardar");
            Assert.Equal("No cuenta con conexión a internet", Driver.Hud);

            string screen = Do("online", "tap btnGuardar");
            // The server refuses XXX123, and the refusal is shown in a popup with only an OK
            // button; the four rows stay until that is tapped.
            Assert.Contains("TextView#popUpMessage \"El VIN XXX123 no se encuentra en tránsito.\"", screen);
            Assert.DoesNotContain("popUpNODialogButton", screen);
            Assert.Equal(4, Db.GetProvisionalInspection().Count);

            // Acknowledging the refusal clears the VIN, the previews and the stored rows, and no
            // photo for XXX123 reached the server.
            screen = Do("tap popUpOKButtonMessage");
            Assert.Contains("EditText#txtvin \"\"", screen);
            Assert.Equal("", Filled(screen));
            Assert.Empty(Db.GetProvisionalInspection());
            Assert.DoesNotContain(TestBackend.Store.ProvisionalPhotos, p => p.Vin == "XXX123");
        }
    }
}
