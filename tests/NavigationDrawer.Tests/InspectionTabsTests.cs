/*
 * Drives the Daños, Tanques and Directorio tabs of an inspection started for one VIN, checking the
 * screen, the Hud and toasts against the local database. Each test gets a fresh backend so it
 * starts without an earlier inspection. OpenTab logs in and opens a tab, and AddDamage fills in
 * and saves one damage. Several tests sign and save on Firmas, after which the local codes are
 * empty and capturing the VIN again loads the inspection back as an earlier one.
 */
using System.Linq;
using Android.Host;
using Xunit;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// The inspection tabs Daños (with InspectionActivity), Tanques and Directorio, reached through the VIN capture.
    /// </summary>
    public class InspectionTabsTests : AppTest
    {
        const string Vin = "3N1CN7AD5KL800101";

        public InspectionTabsTests()
        {
            // A fresh backend, so no inspection uploaded by another test opens this VIN in edition mode.
            TestBackend.Down();
            TestBackend.Up();
        }

        /// <summary>Logs in, captures the VIN and shows the tab.</summary>
        string OpenTab(string user, string password, int tab)
        {
            LogIn(user, password);
            // For recepcion the tab indexes are 3 Daños, 4 Tanques, 5 Directorio and 6 Firmas.
            return Do("type vin " + Vin, "tap next", "tab " + tab);
        }

        /// <summary>Adds a damage of area 01 and damage 02 with one photo, from the Daños tab.</summary>
        string AddDamage(int severity, int quantity)
        {
            // Area index 0 is 01 Cofre and damage index 1 is 02 Rayón; seveList index n gives
            // severity code n+1, so AddDamage(2, 1) stores code 01023.
            return Do("tap btnAdd", "tap areasAutoComplete", "pick areasAutoComplete 0", "tap danosAutoComplete", "pick danosAutoComplete 1",
                "pick seveList " + severity, "type ed_quantity " + quantity, "tap btn_TakePicture", "tap BtnSave");
        }

        [Fact]
        public void ADamageIsPickedPhotographedAndListedWithItsNames()
        {
            OpenTab("recepcion", "rec123", 3);

            string screen = Do("tap btnAdd");
            Assert.StartsWith("== InspectionActivity", screen);
            Assert.Contains("Button#BtnSave \"Guardar\" (deshabilitado)", screen);

            screen = Do("tap areasAutoComplete", "pick areasAutoComplete 0", "tap danosAutoComplete", "pick danosAutoComplete 1", "pick seveList 2");
            // The code joins area 01, damage 02 and severity 3 from index 2, which is named
            // Severo.
            Assert.Contains("TextView#tv_inspection_code \"01023\"", screen);
            Assert.Contains("TextView#tv_Severity_Range \"Severo\"", screen);
            // The line ends right after Guardar, so the button is no longer marked disabled.
            Assert.Contains("Button#BtnSave \"Guardar\"\n", screen);

            screen = Do("type ed_quantity 2", "type ed_comment Raya en cofre", "tap btn_TakePicture", "tap BtnSave");
            // The list row shows the code with the area and damage names.
            Assert.Contains("[0]\n      TextView#user_textview \"(01023 Cofre / Rayón)\"", screen);
            var code = Assert.Single(Db.GetInspectionCodes());
            Assert.Equal((Vin, "01", "02", "3", 2, "Raya en cofre"), (code.VIN, code.AreaCode, code.DamageCode, code.SeverityCode, code.Quantity, code.comments));
            Assert.NotNull(code.Image1);
            Assert.Null(code.Image2);
        }

        [Fact]
        public void SavingADamageChecksPhotoQuantityAndCatalogEntries()
        {
            OpenTab("recepcion", "rec123", 3);
            Do("tap btnAdd", "tap areasAutoComplete", "pick areasAutoComplete 0");
            Assert.Contains("Button#BtnSave \"Guardar\" (deshabilitado)", Phone.Screen());

            Do("tap danosAutoComplete", "pick danosAutoComplete 1", "type ed_quantity 1", "tap BtnSave");
            // Without a photo, the save gives two toasts, the photo one first.
            Assert.Equal(new[] { "Es necesario capturar una foto como mínimo", "Algún campo esta vacío o es incorrecto" }, Driver.Toasts.TakeLast(2));

            // A quantity of 0 is refused even with a photo.
            Do("tap btn_TakePicture", "type ed_quantity 0", "tap BtnSave");
            Assert.Equal("Por favor revise que su cantidad de daños sea mayor a 1", Driver.Toasts.Last());

            // Typing Cofre by hand, instead of picking the 01 - Cofre entry, is refused as an
            // invalid area.
            Do("type ed_quantity 1", "type areasAutoComplete Cofre", "tap BtnSave");
            Assert.Equal("Por favor revise que el área sea válida", Driver.Toasts.Last());

            Assert.StartsWith("== Tab_Host", Do("tap BtnCancel"));
            // Cancel returns to the tabs with nothing stored.
            Assert.Empty(Db.GetInspectionCodes());
        }

        [Fact]
        public void EditingADamageShowsItsValuesAndSavesChangesAndADeletedPhoto()
        {
            OpenTab("recepcion", "rec123", 3);
            Do("tap btnAdd", "tap areasAutoComplete", "pick areasAutoComplete 0", "tap danosAutoComplete", "pick danosAutoComplete 1",
                "type ed_quantity 2", "tap btn_TakePicture", "tap btn_TakePicture", "tap BtnSave");

            string screen = Do("tap editDamagesButton");
            // Edit refills the form with code - name texts and the stored quantity; with two
            // photos, the second slot holds an image.
            Assert.Contains("AutoCompleteTextView#areasAutoComplete \"01 - Cofre\"", screen);
            Assert.Contains("AutoCompleteTextView#danosAutoComplete \"02 - Rayón\"", screen);
            Assert.Contains("EditText#ed_quantity \"2\"", screen);
            Assert.Matches("Foto2 \\[imagen \\d+x\\d+\\]", screen);

            screen = Do("tap Foto1");
            Assert.Contains("TextView#alertTitle \"Eliminar imagen\"", screen);
            // OK confirms deleting the first photo before the quantity is raised to 3.
            Do("tap OK", "type ed_quantity 3", "tap BtnSave");

            var code = Assert.Single(Db.GetInspectionCodes());
            Assert.Equal(3, code.Quantity);
            Assert.NotNull(code.Image1);
            // The remaining photo is saved as Image1 and Image2 is emptied.
            Assert.Null(code.Image2);
        }

        [Fact]
        public void DeletingOneOfTwoCodesThatDifferOnlyInSeverityKeepsTheOther()
        {
            OpenTab("recepcion", "rec123", 3);
            AddDamage(0, 1);
            AddDamage(2, 1);

            // Row 1 is the second damage, 01023; the two codes differ only in severity.
            string screen = Do("tap deleteDamagesButton 1");
            Assert.Contains("TextView#tv_mensaje \"¿Está seguro de eliminar este daño?\"", screen);
            screen = Do("tap tv_Ok");

            Assert.Equal("Daño eliminado", Driver.Toasts.Last());
            Assert.Contains("(01021 Cofre / Rayón)", screen);
            Assert.DoesNotContain("01023", screen);
            Assert.Equal("1", Assert.Single(Db.GetInspectionCodes()).SeverityCode);
        }

        [Fact]
        public void AnInspectionLoadedFromAnEarlierOneListsItsCodes()
        {
            OpenTab("recepcion", "rec123", 3);
            AddDamage(1, 1);
            Do("tab 4", "tap check_der1", "type med_dert_1 10", "type med_izq_1 0", "type med_der_2 0", "type med_izq_2 0", "tap saveButton",
                "tab 6", "sign signatureIns", "tap save");
            // After signing and saving on Firmas, no damage codes are left locally.
            Assert.Empty(Db.GetInspectionCodes());

            // Capturing the VIN again loads the earlier inspection, and its damage from severity
            // index 1 is listed as 01022.
            string screen = Do("type vin " + Vin, "tap next", "tab 3");

            Assert.Contains("TextView#user_textview \"(01022 Cofre / Rayón)\"", screen);
        }

        [Fact]
        public void ANewDamageWithTheCodesOfAStoredOneOrAnEditOfItsCodesUpdatesIt()
        {
            OpenTab("recepcion", "rec123", 3);
            AddDamage(1, 1);

            // A second damage with the same area, damage and severity returns to the tabs and
            // replaces the first one's quantity instead of adding a row.
            Assert.StartsWith("== Tab_Host", AddDamage(1, 3));
            Assert.Equal(3, Assert.Single(Db.GetInspectionCodes()).Quantity);

            // Editing the stored damage's severity to index 2 updates that same row to code 3.
            Do("tap editDamagesButton 0", "pick seveList 2", "tap BtnSave");
            Assert.Equal("3", Assert.Single(Db.GetInspectionCodes()).SeverityCode);
        }

        [Fact]
        public void AnEarlierInspectionsDamagesAreEditedWithTheirPhotosAndDeleted()
        {
            OpenTab("recepcion", "rec123", 3);
            AddDamage(1, 1);
            AddDamage(2, 2);
            Do("tab 4", "tap check_der1", "type med_dert_1 10", "type med_izq_1 0", "type med_der_2 0", "type med_izq_2 0", "tap saveButton",
                "tab 6", "sign signatureIns", "tap save");
            Do("type vin " + Vin, "tap next", "tab 3");

            // On the earlier inspection, deleting row 0 (severity 2, quantity 1) leaves the
            // severity-3 damage with quantity 2 for editing.
            string screen = Do("tap deleteDamagesButton 0", "tap tv_Ok", "tap editDamagesButton 0");
            Assert.Contains("EditText#ed_quantity \"2\"", screen);
            Do("type ed_quantity 4", "tap BtnSave");
            var code = Assert.Single(Db.GetInspectionCodes());
            Assert.Equal(("3", 4), (code.SeverityCode, code.Quantity));
            Assert.NotNull(code.Image1);

            screen = Do("tap deleteDamagesButton 0", "tap tv_Ok");
            Assert.DoesNotContain("user_textview", screen);
            // Deleting the last damage empties both the list and the local codes.
            Assert.Empty(Db.GetInspectionCodes());
        }

        [Fact]
        public void AnEarlierInspectionsTanksShowEachCapacityOnItsSide()
        {
            OpenTab("recepcion", "rec123", 4);
            // On tank 1, cap_der_1 index 2 shows 80 and cap_izq_1 index 4 shows 120, with both
            // sides ticked.
            Do("pick spin_tipo_tanque 1", "tap check_der1", "pick cap_der_1 2", "tap check_izq1", "pick cap_izq_1 4",
                "type med_dert_1 35", "type med_izq_1 20", "type med_der_2 0", "type med_izq_2 0", "tap saveButton",
                "tab 6", "sign signatureIns", "tap save");

            string screen = Do("type vin " + Vin, "tap next", "tab 4");

            // Reloaded from the earlier inspection, each capacity is back on its own side.
            Assert.Contains("Spinner#cap_der_1 [80]", screen);
            Assert.Contains("Spinner#cap_izq_1 [120]", screen);
        }

        [Fact]
        public void TanksKeepADefCapacityOfAnyLengthAndTheirRowsWhenTheReceptionIsMissing()
        {
            OpenTab("recepcion", "rec123", 4);
            // The two DEF fields hold 5 and 123, one and three digits long.
            Do("pick spin_tipo_tanque 1", "tap check_der1", "type med_dert_1 35", "type med_izq_1 0", "type med_der_2 0", "type med_izq_2 0",
                "type cuadef1 5", "type cuadef2 123", "tap saveButton");
            // Leaving for Daños and coming back makes the tab show again from stored data.
            string screen = Do("tab 3", "tap btnAdd", "tap BtnCancel", "tab 4");
            Assert.Contains("EditText#cuadef1 \"5\"", screen);
            Assert.Contains("EditText#cuadef2 \"123\"", screen);

            Reopen();
            Do("type vin " + Vin, "tap next");
            // Two tank rows are stored and the reception is deleted, so the next save on Tanques
            // has no reception to attach to.
            Db.SaveTanque(new Tanque { Vin = Vin, Tipo = "Gasolina", CapDer = 80, MedidaDer = 35, checkedDer = true, DefCapa = "" });
            Db.SaveTanque(new Tanque { Vin = Vin, Tipo = "Gasolina", DefCapa = "" });
            int rows = Db.GetTanqueVin(Vin).Count;
            Db.DeleteReceptionById(Vin);
            Do("tab 4", "type med_dert_1 40", "tap saveButton");
            Assert.Equal("No se encontró la recepción del VIN", Driver.Hud);
            // The refused save leaves the number of stored tank rows unchanged.
            Assert.Equal(rows, Db.GetTanqueVin(Vin).Count);
        }

        [Fact]
        public void TanksNeedTheirMeasurementsThenStoreBothRowsAndShowThemAgain()
        {
            OpenTab("recepcion", "rec123", 4);
            Do("tap saveButton");
            // Saving with nothing filled in is refused; the message ends with a space.
            Assert.Equal("Faltan Medidas ", Driver.Hud);

            // Tank 1 is ticked on the right with capacity index 2 and tank 2 on the left with
            // index 4, so two rows are stored.
            Do("pick spin_tipo_tanque 1", "tap check_der1", "pick cap_der_1 2", "tap check_izq2", "pick cap_izq_2 4",
                "type med_dert_1 35", "type med_izq_1 0", "type med_der_2 0", "type med_izq_2 70", "type cuadef1 12", "type cuadef2 34", "tap saveButton");
            Assert.Equal("Tanques guardado", Driver.Hud);
            var tanks = Db.GetTanqueVin(Vin).OrderBy(t => t.TanqueId).ToList();
            Assert.Equal(2, tanks.Count);
            // Ordered by TanqueId, row 0 is tank 1 with capacity 80 on the right and a DefCapa of
            // 12 / 34, joined from cuadef1 and cuadef2; row 1 is tank 2 with 120 on the left.
            Assert.Equal(("Gasolina", 80, 0, 35f, true, false, "12 / 34"), (tanks[0].Tipo, tanks[0].CapDer, tanks[0].CapIzq, tanks[0].MedidaDer, tanks[0].checkedDer, tanks[0].checkedIzq, tanks[0].DefCapa));
            Assert.Equal((0, 120, 70f, false, true), (tanks[1].CapDer, tanks[1].CapIzq, tanks[1].MedicaIzq, tanks[1].checkedDer, tanks[1].checkedIzq));

            // Unsaved changes give way to the stored rows when the tab shows again.
            string screen = Do("type med_dert_1 99", "tap check_der2", "tab 3", "tap btnAdd", "tap BtnCancel", "tab 4");
            Assert.Contains("EditText#med_dert_1 \"35\"", screen);
            Assert.Contains("CheckBox#check_der2 [ ] \"Tanque derecho\"", screen);
            Assert.Contains("Spinner#cap_izq_2 [120]", screen);
            Assert.Contains("EditText#cuadef2 \"34\"", screen);
        }

        [Fact]
        public void EvidencePhotosStopAtEightAndATappedOneIsDeleted()
        {
            string screen = OpenTab("recepcion", "rec123", 5);
            // Recepcion, type 1, gets no removed-component photo button.
            Assert.DoesNotContain("takePictureR", screen);

            // The ninth tap is refused with a toast, and eight photos are stored.
            Do(Enumerable.Repeat("tap takePicture", 9).ToArray());
            Assert.Equal("Ha alcanzado el número máximo de imágenes", Driver.Toasts.Last());
            Assert.Equal(8, Db.GetFotos().Count);

            Do("tap ImgPreview2");
            screen = Do("tap OK");
            Assert.Equal(7, Db.GetFotos().Count);
            // After the second of eight is deleted, slots 1 to 7 hold photos and slot 8 shows the
            // 48x48 image that empty slots have.
            Assert.Contains("ImgPreview7 [imagen 640x480]\n  ImageView#ImgPreview8 [imagen 48x48]", screen);
        }

        [Fact]
        public void AnEarlierInspectionsPhotoIsDeletedAlone()
        {
            OpenTab("recepcion", "rec123", 4);
            Do("tap check_der1", "type med_dert_1 10", "type med_izq_1 0", "type med_der_2 0", "type med_izq_2 0", "tap saveButton",
                "tab 5", "tap takePicture", "tap takePicture", "tab 6", "sign signatureIns", "tap save");

            // Deleting one photo of the earlier inspection leaves the other one stored.
            Do("type vin " + Vin, "tap next", "tab 5", "tap ImgPreview1", "tap OK");

            Assert.Single(Db.GetFotos());
        }

        [Fact]
        public void RemovedComponentPhotosAreTakenAndDeletedForTypesThreeToSeven()
        {
            // Proveedor has type 5, which is inside the range that shows the removed-component
            // button.
            OpenTab("proveedor", "pro123", 5);

            string screen = Do("tap takePictureR", "tap takePictureR");
            // Two photos fill slots 1 and 2, leaving slot 3 empty.
            Assert.Contains("ImgRemovidos2 [imagen 640x480]\n  ImageView#ImgRemovidos3 [imagen 48x48]", screen);
            Assert.Equal(2, Db.GetRemovedComponents().Count);

            Do("tap ImgRemovidos1");
            screen = Do("tap OK");
            // Deleting photo 1 moves photo 2 into slot 1.
            Assert.Contains("ImgRemovidos1 [imagen 640x480]\n  ImageView#ImgRemovidos2 [imagen 48x48]", screen);
            Assert.Single(Db.GetRemovedComponents());

            Do("tap takePictureR", "tap takePictureR", "tap takePictureR");
            Assert.Equal("Ha alcanzado el número máximo de imágenes", Driver.Toasts.Last());
            // Removed-component photos stop at three: with one kept, the third of these taps is
            // refused with the toast.
            Assert.Equal(3, Db.GetRemovedComponents().Count);
        }

        /// <summary>The tab made again, as Android does when it rebuilds the activity, holds each stored photo once.</summary>
        [Fact]
        public void EvidencePhotosShowOnceWhenTheTabIsMadeAgain()
        {
            OpenTab("recepcion", "rec123", 5);
            Do("tap takePicture", "tap takePicture");
            // Starting Tab_Host again rebuilds the tabs while the two photos are stored.
            Driver.Run(() => Driver.CurrentActivity.StartActivity(new Android.Content.Intent(Driver.CurrentActivity, typeof(Tab_Host))));

            string screen = Do("tab 5", "tap ImgPreview3");
            // Slot 3 is still empty, so the photos were not loaded twice, and tapping it opens no
            // delete dialog.
            Assert.Contains("ImgPreview2 [imagen 640x480]\n  ImageView#ImgPreview3 [imagen 48x48]", screen);
            Assert.Empty(Driver.Dialogs);
            Do(Enumerable.Repeat("tap takePicture", 6).ToArray());
            // Two stored photos plus six taps reach the limit of eight.
            Assert.Equal(8, Db.GetFotos().Count);
        }
    }
}
