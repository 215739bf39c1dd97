/*
 * Drives the app from login through the VIN capture into an inspection. It checks the screen, the
 * Hud and toasts, and the rows written to the local database. Start chains the login, the VIN
 * entry and Siguiente, plus the type tap when one is given; Row reads back one checklist row by
 * accessory ID. StoreEarlierInspection writes straight into the backend's Store so the app loads
 * that data as an earlier inspection, which is why Dispose has the backend rebuilt before the next
 * test.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Host;
using Xunit;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// Starting an inspection from a VIN: the VIN checks, the scanner, the inspection types and
    /// their tabs, the general data, the checklists, and an earlier inspection loaded for editing.
    /// </summary>
    public class InspectionStartTests : AppTest
    {
        /// <summary>
        /// For the roles that use it in the theory below, Versa starts without a type list, while
        /// Frontier shows a list and needs a type picked.
        /// </summary>
        const string Versa = "3N1CN7AD5KL800101", Frontier = "3N6AD33C5LK800102";

        /// <summary>Each test stores on the server; the next one starts from the seed.</summary>
        public override void Dispose()
        {
            // Down has to come before base.Dispose: AppTest.Dispose calls TestBackend.Up, which
            // then starts a new server from the seed at the same address.
            TestBackend.Down();
            base.Dispose();
        }

        /// <summary>Logs in, types the VIN, taps Siguiente and picks the type by name when a list shows.</summary>
        string Start(string user, string password, string vin, string type = null)
        {
            LogIn(user, password);
            string screen = Do("type vin " + vin, "tap next");
            return type == null ? screen : Do("tap " + type);
        }

        CheckListmodel Row(string vin, int accessory)
        {
            // Single throws unless exactly one checklist row of the VIN has that accessory ID.
            return Db.GetChecklistByVin(vin).Single(c => c.ID == accessory);
        }

        /// <summary>Stores on the server an earlier inspection of the VIN and type with these accessories ticked.</summary>
        static void StoreEarlierInspection(string vin, int type, params int[] ticked)
        {
            var s = TestBackend.Store;
            // IDs are taken from list counts, so counting and adding happen under one lock on the
            // Store; with two receptions already stored, the new one gets ReceptionId 3.
            lock (s)
            {
                var reception = new Server.Reception { ReceptionId = s.Receptions.Count + 1, Vin = vin, TypeOfInspectionId = type, Model = "MODELO PREVIO", Color = "ROJO", Kms = 1500 };
                var inspection = new Server.Inspection { InspectionId = s.Inspections.Count + 1, ReceptionId = reception.ReceptionId, Vin = vin, TypeOfInspectionId = type };
                s.Receptions.Add(reception);
                s.Inspections.Add(inspection);
                foreach (int id in ticked)
                {
                    // Each ticked accessory gets quantity 2 and the description Previo plus its
                    // ID, which later tests look for on the checklist (for example, Previo 2).
                    s.InspectionAccessories.Add(new Server.InspectionAccessory { InspectionAccessoriesId = s.InspectionAccessories.Count + 1, InspectionId = inspection.InspectionId, AccesoriesId = id, Quantity = 2, Check = true, Description = "Previo " + id });
                }
            }
        }

        [Fact]
        public void NextRefusesNoNetworkAnEmptyOrShortVinAnUnknownVinAndOneWithoutTypes()
        {
            LogIn("recepcion", "rec123");

            // Network comes first: even with the VIN field empty, the offline attempt reports only
            // the missing connection.
            Do("offline", "tap next");
            Assert.Equal("No tiene conexión a internet", Driver.Hud);
            Do("online", "tap next");
            Assert.Equal("Favor de ingresar un VIN", Driver.Hud);
            // 3N1CN7A has 7 characters, one under the minimum of 8.
            Do("type vin 3N1CN7A", "tap next");
            Assert.Equal("El VIN debe tener al menos 8 caracteres", Driver.Hud);
            Do("type vin 3N1CN7AD5KL899999", "tap next");
            Assert.Equal("El VIN 3N1CN7AD5KL899999 no se encuentra en tránsito.", Driver.Hud);
            Do("type vin 1FTFW1E50MFA00103", "tap next");
            Assert.Equal("No hay inspecciones disponibles para este VIN", Driver.Hud);

            // Cancel goes back to an empty VIN field, and none of the refused attempts stored a
            // checklist.
            string screen = Do("tap cancel");
            Assert.StartsWith("== MainActivity: CAPTURA VIN ==", screen);
            Assert.Contains("EditText#vin \"\"", screen);
            Assert.Empty(Db.GetChecklistByVin(Versa));
        }

        [Fact]
        public void ScanShowsTheOverlayWithItsFlashFillsTheVinAndBackCancels()
        {
            LogIn("recepcion", "rec123");

            Assert.Contains("Button#btnflash", Do("tap scanvin", "tap btnflash", "tap btnflash"));
            // A read barcode fills the field, closes the overlay without a dialog, and becomes the
            // current VIN in Configuration.
            string screen = Do("barcode " + Versa);
            Assert.Contains("EditText#vin \"" + Versa + "\"", screen);
            Assert.DoesNotContain("diálogo", screen);
            Assert.Equal(Versa, Driver.Run(() => new Configuration().GetCurrentVin()));

            screen = Do("tap scanvin", "back");
            Assert.Contains("EditText#vin \"\"", screen);
            Assert.DoesNotContain("diálogo", screen);
        }

        [Theory]
        [InlineData("recepcion", "rec123", Versa, null, 1, "Generales|Escáner|Checklist|Daños|Tanques|Directorio|Firmas")]
        [InlineData("tecnico", "tec123", Frontier, "Montaje", 2, "Generales|Checklist|Daños|Directorio|Firmas")]
        [InlineData("operador", "ope123", Frontier, "Desmontaje", 3, "Generales|Checklist CTPAT|Firmas")]
        [InlineData("proveedor", "pro123", Versa, null, 5, "Generales|Checklist|Checklist CTPAT|Daños|Tanques|Directorio|Firmas")]
        [InlineData("remediacion", "rem123", Frontier, "Destino CEDIS", 12, "Generales|Checklist|Daños|Tanques|Directorio|Firmas")]
        [InlineData("frameless", "fra123", Versa, null, 11, "Escáner")]
        public void ATypeStartsTheInspectionWithTheTabsOfItsTypeAndRole(string user, string password, string vin, string type, int typeId, string tabs)
        {
            string screen = Start(user, password, vin, type);

            string[] titles = tabs.Split('|');
            // The selected tab is bracketed; for Generales|Escáner the expected text is pestañas:
            // [0 Generales] | 1 Escáner.
            Assert.Contains("pestañas: " + string.Join(" | ", titles.Select((t, i) => i == 0 ? "[0 " + t + "]" : i + " " + t)), screen);
            Assert.Equal(typeId, Db.GetReceptionByVin(vin, Db.GetLogin().UserId).TypeOfInspection);
            // One checklist row is stored locally for each accessory the backend knows.
            Assert.Equal(TestBackend.Store.Accessories.Count, Db.GetChecklistByVin(vin).Count);
            // The model is an editable field only for type 1 and a read-only text for every type
            // but 1 and 11, so type 11 shows neither.
            Assert.Equal(typeId == 1, screen.Contains("EditText#generales_et_modelo"));
            Assert.Equal(typeId != 1 && typeId != 11, screen.Contains("TextView#txt_modelo"));
            // The last tab is selected by its index; with seven titles it is tab 6, shown as [6
            // Firmas].
            Assert.Contains("[" + (titles.Length - 1) + " " + titles[^1] + "]", Do("tab " + (titles.Length - 1)));
        }

        [Fact]
        public void BackAsksBeforeLeavingTheInspection()
        {
            Start("recepcion", "rec123", Versa);

            Assert.Contains("TextView#textAlertMessage \"¿Está seguro de salir de la inspección?\"", Do("back"));
            string screen = Do("tap btnCancel");
            Assert.StartsWith("== Tab_Host", screen);
            // Cancel keeps the inspection open and leaves no dialog behind; Accept then returns to
            // the VIN capture.
            Assert.Empty(Driver.Dialogs);

            Assert.StartsWith("== MainActivity: CAPTURA VIN ==", Do("back", "tap btnAccept"));
        }

        [Fact]
        public void GeneralDataOfAReceptionIsEditedAndSaved()
        {
            string screen = Start("recepcion", "rec123", Versa);
            // Before any edit, the spinner already shows BLANCO; picking index 4 below is what
            // stores ROJO.
            Assert.Contains("Spinner#generales_spinner_color [BLANCO] opciones: 0 Seleccione | 1 BLANCO | 2 NEGRO", screen);

            Do("type generales_et_modelo VERSA ADVANCE", "pick generales_spinner_color 4", "type generales_et_numMotor HR16-X",
                "type generales_et_km 12.5", "type generales_et_comment Sin refacción", "tap btn_save");

            Assert.Equal("Datos guardados", Driver.Hud);
            var reception = Db.GetReceptionByVin(Versa, Db.GetLogin().UserId);
            Assert.Equal(("VERSA ADVANCE", "ROJO", "HR16-X", 12.5f, "Sin refacción"), (reception.Modelo, reception.Color, reception.NoMotor, reception.Kilometraje, reception.comment));
        }

        /// <summary>The tabs made again (as Android rebuilds a page) for a VIN whose reception is gone still open.</summary>
        [Fact]
        public void GeneralDataAndPhotosOpenForAVinWithoutAStoredReception()
        {
            Start("recepcion", "rec123", Versa);
            // With the reception deleted, the new general-data page still shows the VIN and the
            // photo page still builds its view.
            Db.DeleteReceptionById(Versa);
            var page = new Tab_generales();
            var photos = new Tab_directorio_fragment();
            Driver.Run(() => ((Tab_Host)Driver.CurrentActivity).SupportFragmentManager.BeginTransaction().Add(Resource.Id.viewpager, page).Add(Resource.Id.viewpager, photos).Commit());
            Phone.Screen();

            Assert.Equal(Versa, Driver.Run(() => page.View.FindViewById<Android.Widget.TextView>(Resource.Id.vin_Editext).Text));
            Assert.NotNull(photos.View);
        }

        /// <summary>A unit that arrives without a colour is not saved with the colour picked on the unit before.</summary>
        [Fact]
        public void AColourPickedOnOneUnitIsNotSavedForTheNext()
        {
            const string Jetta = "3VWFE21C04M000106";
            TestBackend.Store.Vehicles.Single(v => v.Vin == Jetta).Color = "";
            Start("recepcion", "rec123", Versa);
            Do("pick generales_spinner_color 4", "tap btn_save", "back", "tap btnAccept");

            Do("type vin " + Jetta, "tap next", "type generales_et_km 20", "tap btn_save");

            Assert.Equal("Datos guardados", Driver.Hud);
            var reception = Db.GetReceptionByVin(Jetta, Db.GetLogin().UserId);
            // The Jetta's reception keeps the blank colour rather than ROJO, while its km is saved
            // as 20.
            Assert.Equal(("", 20f), (reception.Color, reception.Kilometraje));
        }

        [Fact]
        public void ChecklistTicksCountsCommentsAndSearchesAreStored()
        {
            Start("recepcion", "rec123", Versa);
            // For recepcion, tab 2 is Checklist, as the theory's tab list shows.
            Do("tab 2");

            // Checklist positions start at 0 and accessory IDs at 1. So checkBox 0 is accessory 1,
            // and masButton 1 is accessory 2, whose count goes 1, 2, 1 and which is ticked by the
            // plus button alone.
            Do("tap checkBox 0", "tap masButton 1", "tap masButton 1", "tap menosButton 1");
            Assert.Equal((true, 1), (Row(Versa, 1).Check, Row(Versa, 1).Cantidad));
            Assert.Equal((true, 1), (Row(Versa, 2).Check, Row(Versa, 2).Cantidad));
            // Unticking accessory 1 and lowering accessory 2 to 0 both leave the row unticked with
            // quantity 0.
            Do("tap checkBox 0", "tap menosButton 1");
            Assert.Equal((false, 0), (Row(Versa, 1).Check, Row(Versa, 1).Cantidad));
            Assert.Equal((false, 0), (Row(Versa, 2).Check, Row(Versa, 2).Cantidad));

            Assert.Contains("EditText#comentarioBox \"Antena\"", Do("tap comentario_button 4"));
            Assert.Contains("toast: Se ha agregado el comentario correctamente", Do("type comentarioBox Antena doblada", "tap addComentBtn"));
            Assert.Equal((true, "Antena doblada"), (Row(Versa, 5).Check, Row(Versa, 5).Description));

            // With TAP in the search, Tapetes shows and Radio does not, while Antena, ticked and
            // commented above, stays listed.
            string screen = Do("type search_1 TAP");
            Assert.Contains("TextView#textView \"Tapetes\"", screen);
            Assert.DoesNotContain("TextView#textView \"Radio\"", screen);
            Assert.Contains("TextView#textView \"Antena\"", screen);

            // A comment opened and cancelled keeps the tick and quantity it gave.
            Do("type search_1 ", "tap comentario_button 2", "tap cancelComentBtn");
            Assert.Equal((true, 1), (Row(Versa, 3).Check, Row(Versa, 3).Cantidad));
        }

        [Fact]
        public void AnEarlierInspectionListsEveryAccessoryWithItsTicksAndStoresChanges()
        {
            StoreEarlierInspection(Versa, 1, 2);
            string screen = Start("recepcion", "rec123", Versa);
            Assert.Contains("EditText#generales_et_modelo \"MODELO PREVIO\"", screen);

            screen = Do("tab 2");
            // Radio is unticked and accessory 2 is ticked and shown by its earlier description,
            // Previo 2. The list runs on to Tapones de rin, so unticked accessories are still
            // listed.
            Assert.Matches("\\[ \\] \"\"\\s+TextView#textView \"Radio\"(.|\\n)*\\[x\\] \"\"\\s+TextView#textView \"Previo 2\"(.|\\n)*\"Tapones de rin\"", screen);

            Do("tap checkBox 1", "tap checkBox 0");
            Assert.False(Row(Versa, 2).Check);
            Assert.True(Row(Versa, 1).Check);
        }

        [Fact]
        public void StoredCtpatChecksWithoutAnEarlierInspectionListTheAntiCorrosionItem()
        {
            Start("operador", "ope123", Frontier, "Montaje");
            // A CTPAT check for accessory 10 is written straight to the local database after the
            // inspection opens, with no earlier inspection on the backend.
            Db.SaveAccesoriesCTPATchecks(new List<ReceivingModels.InspectionAccesoriesCtpadModel> { new ReceivingModels.InspectionAccesoriesCtpadModel { InspectionAccessoriesId = 1, AccesoriesId = 10, Quantity = 1, Check = true, Description = "Llantas y rines" } });

            string screen = Do("tab 1");

            // The anti-corrosion item is listed unticked above the stored check, which shows
            // ticked under its description.
            Assert.Matches("\\[ \\] \"\"\\s+TextView#textView \"Anticorrosivo aplicado\"(.|\\n)*\\[x\\] \"\"\\s+TextView#textView \"Llantas y rines\"", screen);
        }

        [Fact]
        public void AnEarlierInspectionStoresItsAntiCorrosionTickAndItsChanges()
        {
            StoreEarlierInspection(Frontier, 2, 9, 11);
            Start("operador", "ope123", Frontier, "Montaje");

            string screen = Do("tab 1");
            Assert.True(Row(Frontier, 9).Check);
            // Accessory 9 is the anti-corrosion item, listed first and ticked; 10 stays unticked,
            // and 11 shows ticked as Previo 11.
            Assert.Matches("\\[x\\] \"\"\\s+TextView#textView \"Anticorrosivo aplicado\"(.|\\n)*\\[ \\] \"\"\\s+TextView#textView \"Llantas y rines\"(.|\\n)*\\[x\\] \"\"\\s+TextView#textView \"Previo 11\"", screen);

            // Positions count from accessory 9, so checkBox 0 unticks 9 and checkBox 3 ticks
            // accessory 12.
            Do("tap checkBox 0", "tap checkBox 3");
            Assert.False(Row(Frontier, 9).Check);
            Assert.True(Row(Frontier, 12).Check);
        }
    }
}
