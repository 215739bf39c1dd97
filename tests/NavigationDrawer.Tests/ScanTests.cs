/*
 * Tests the scan tab that opens after a VIN capture: reading a tag, clearing the list, saving an
 * EPC and user memory to both the tag and the server, and leaving with btnSalir. OpenScan logs in,
 * submits the VIN and switches to the given tab. AskedType finds the inspection type the app sent
 * by reading the last GetVinInTransit request body that TestBackend recorded. Driver exposes the
 * simulated tag through TagBanks, TagEpc and TagUserWords, so a test can make a write fail and can
 * read back what was written.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Android.Host;
using Xunit;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// The scan tab: presets, reading the RFID tag, writing and saving it, clearing, cancelling.
    /// </summary>
    public class ScanTests : AppTest
    {
        /// <summary>
        /// EPC offered by the tag command, so a following btnScan can read it.
        /// </summary>
        const string Epc = "E2000017221101441890ABCD";

        /// <summary>Logs in, captures the VIN and shows the scan tab (tab 1 for recepción, 0 for frameless).</summary>
        string OpenScan(string user, string password, string vin, int tab)
        {
            LogIn(user, password);
            Do("type vin " + vin, "tap next");
            return Do("tab " + tab);
        }

        /// <summary>The inspection type of the app's last VIN lookup, as the server received it.</summary>
        static int AskedType()
        {
            // The lock keeps the search from running while another holder of the same lock changes
            // Requests.
            lock (TestBackend.Requests)
            {
                // Uses only the most recent lookup, so the result reflects the latest OpenScan.
                // The cast throws if the body has no TypeOfInspectionId.
                return (int)JObject.Parse(TestBackend.Requests.Last(r => r.Path.EndsWith("/GetVinInTransit")).Body)["TypeOfInspectionId"];
            }
        }

        [Fact]
        public void ScanReadsTheTagOnceAndTurnsSaveOn()
        {
            OpenScan("recepcion", "rec123", "3N1CN7AD5KL800101", 1);

            // With no tag present the read fails, and Guardar stays disabled.
            string screen = Do("tap btnScan");
            Assert.Equal("Fallo Lectura", Driver.Hud);
            Assert.Contains("Button#btnGuardar \"Guardar\" (deshabilitado)", screen);

            // Reading the same tag twice still lists one textEpc row.
            screen = Do("tag " + Epc, "tap btnScan", "tap btnScan");
            Assert.Single(screen.Split('\n'), l => l.Contains("TextView#textEpc \"EPC: " + Epc + "\""));
            // An enabled Guardar has no "(deshabilitado)" suffix; carriage returns are removed so
            // the match ends at a plain newline.
            Assert.Contains("Button#btnGuardar \"Guardar\"\n", screen.Replace("\r", ""));
        }

        [Fact]
        public void ClearEmptiesTheListAndTurnsSaveOff()
        {
            OpenScan("recepcion", "rec123", "3N1CN7AD5KL800101", 1);
            Do("tag " + Epc, "tap btnScan");

            string screen = Do("tap btnClear");

            Assert.DoesNotContain("textEpc", screen);
            Assert.Contains("Button#btnGuardar \"Guardar\" (deshabilitado)", screen);
        }

        [Fact]
        public void SaveWritesThePresetAndPickedChoicesAndTheNextNumberIntoTheTagAndTheServer()
        {
            const string vin = "3N6AD33C5LK800102";
            string screen = OpenScan("recepcion", "rec123", vin, 1);
            // The recepción user's lookup asks for type 1; the frameless user's asks for 11.
            Assert.Equal(1, AskedType());
            Assert.Contains("Spinner#spinnerChasis [Chasis Largo]", screen);
            Assert.Contains("Spinner#spinnerTipoTraslado [Exportación]", screen);
            Assert.Contains("Spinner#spinnerCombustible [Otro]", screen);
            Do("pick spinnerChasis 0", "tag " + Epc, "tap btnScan");
            int tags = TestBackend.Store.RfidTags.Count;

            // An offline save changes neither the server's tags nor the tag's memory banks.
            Do("offline", "tap btnGuardar");
            Assert.Equal("No cuenta con acceso a internet", Driver.Hud);
            Assert.Equal(tags, TestBackend.Store.RfidTags.Count);
            Assert.Empty(Driver.TagBanks);

            screen = Do("online", "tap btnGuardar");
            Assert.Contains("TextView#txtmensaje \"ÉXITO: RFID asignado.\"", screen);
            var number = TestBackend.Store.EpcNumbers.Last();
            var tag = TestBackend.Store.RfidTags.Last();
            // The EPC is the server's number in uppercase hex, left-padded with zeros to 24
            // characters; for example, 255 gives 22 zeros followed by FF.
            string epc = number.Number.ToString("X").PadLeft(24, '0');
            string content = "1NESO1" + vin;
            Assert.Equal((vin, vin, epc, content), (number.Vin, tag.VIN, tag.EPC, tag.USERMEMORY));
            // User memory holds each character of content as two hex digits, right-padded with
            // zeros to 48 digits, and the Uii bank ends with the EPC.
            Assert.Equal(string.Concat(content.Select(c => ((int)c).ToString("X2"))).PadRight(48, '0'), Driver.TagBanks["User"]);
            Assert.EndsWith(epc, Driver.TagBanks["Uii"]);
            Assert.Equal(epc, Driver.TagEpc);

            Do("tap btnOk", "tap btnGuardar");
            // A second save takes a new number from the server, one higher than the previous one.
            Assert.Equal(number.Number + 1, TestBackend.Store.EpcNumbers.Last().Number);
        }

        [Fact]
        public void SaveRegistersTheTagOnlyWhenBothBanksAreWrittenAndReportsAServerFailure()
        {
            OpenScan("recepcion", "rec123", "3N6AD33C5LK800102", 1);
            Do("tag " + Epc, "tap btnScan");
            int tags = TestBackend.Store.RfidTags.Count;

            // With TagUserWords at 0 the user-bank write fails; setting it back to null restores
            // normal writes.
            Driver.TagUserWords = 0;
            string screen = Do("tap btnGuardar");
            Assert.Contains("TextView#txtmensaje \"ADVERTENCIA: Fallo Escritura! Intentelo nuevamente\"", screen);
            // No tag is registered on the server when a bank write fails.
            Assert.Equal(tags, TestBackend.Store.RfidTags.Count);

            Driver.TagUserWords = null;
            TestBackend.Down();
            screen = Do("tap btnOk", "tap btnGuardar");
            Assert.Contains("TextView#txtmensaje \"ERROR: En el servicio al guardar etiqueta.\"", screen);
            // The server failure is shown in the txtmensaje popup, and the HUD stays empty.
            Assert.Null(Driver.Hud);

            // With the backend still down, cancelling on exit fails too, and the tab host stays
            // open.
            screen = Do("tap btnOk", "tap btnSalir", "tap button2");
            Assert.Contains("TextView#txtmensaje \"ERROR: No se pudo cancelar la inspección.\"", screen);
            Assert.StartsWith("== Tab_Host", screen);
        }

        [Fact]
        public void ExitAsksThenCancelsTheCaptureOnTheServerAndClosesTheTabs()
        {
            const string vin = "3VWFE21C04M000106";
            OpenScan("frameless", "fra123", vin, 0);

            // button1 answers the exit question and keeps the tabs open; button2 confirms the
            // exit.
            string screen = Do("tap btnSalir", "tap button1");
            Assert.Empty(Driver.Dialogs);
            Assert.StartsWith("== Tab_Host", screen);

            Do("tap btnSalir");
            Assert.Contains("TextView#txtmensaje \"¿Estás seguro de querer cancelar su inspección?\"", Phone.Screen());
            screen = Do("tap button2");

            Assert.StartsWith("== MainActivity: CAPTURA VIN ==", screen);
            Assert.Equal(11, AskedType());
            var cancel = TestBackend.Store.Cancellations.Last();
            // The cancellation carries VinCaptureId 106, the VIN and the logged-in user's id, and
            // the stored current VIN becomes empty.
            Assert.Equal((106, vin, Db.GetLogin().UserId), (cancel.VinCaptureId, cancel.Vin, cancel.UserId));
            Assert.Equal("", Driver.Run(() => new Configuration().GetCurrentVin()));
            Do("tap next");
            // Submitting again after the cancellation is refused with a message naming the
            // cancelled VIN.
            Assert.Equal("La captura del VIN " + vin + " fue cancelada.", Driver.Hud);
            TestBackend.Down();
        }
    }
}
