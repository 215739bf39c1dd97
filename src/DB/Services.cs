/*
 * Wraps each server operation the app uses in an HTTP POST to a JSON web API and turns the JSON
 * reply into a typed model. Every method follows one path. It builds a fresh RestClient on
 * ApiBaseAddress, builds a JSON body (from its parameters, from a JObject the caller passes, or by
 * serializing a model object), sends it, and deserializes the response content into its return
 * type. Nothing is shared between calls apart from that base address, so the methods can be called
 * in any order and independently of one another. An exception anywhere in a method is reported to
 * App Center Crashes and becomes a null return; the HTTP status code is never inspected, so any
 * reply body that parses is returned whatever its status.
 */
using System;
using Java.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.ReceivingModels;
using NavigationDrawer.Model;

namespace NavigationDrawer.DB
{
    /// <summary>
    /// Every relative resource path below is resolved against ApiBaseAddress, which this class
    /// reaches through its Configuration base chain rather than declaring it. Each method news up
    /// its own RestClient, so no client, cookie or connection object is kept between calls.
    /// </summary>
    public class Services : Configuration
    {
        /// <summary>
        /// Posts the credentials to Users/Login and returns the parsed LoginModel, or null when
        /// building the body, sending, or parsing throws.
        /// </summary>
        public LoginModel Login(string login, string password)
        {
            try
            {
                // The credentials are nested one level down under a "user" key, and the body is
                // built as a compact string before any client exists. For example, login "u1" with
                // password "p1" is sent as {"user":{"Login":"u1","Password":"p1"}}. Because this
                // runs inside the try, a failure while building the body is also tracked and
                // returns null.
                var body = new JObject
                {
                    { "user", new JObject { { "Login", login }, { "Password", password } } }
                }.ToString(Formatting.None);

                // A new client per call means the base address is read at call time, so a change
                // to ApiBaseAddress takes effect on the next request without rebuilding anything.
                RestClient client = new RestClient(ApiBaseAddress);
                var request = new RestRequest("Users/Login", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                // The timeout is in milliseconds, so 60000 lets the request run for up to 60
                // seconds. Most methods here use the same value; a few image and lookup calls use
                // 100000 (100 s), and several set none, leaving the client's default in force.
                request.Timeout = 60000;
                // With ParameterType.RequestBody, the parameter name "application/json" serves as
                // the body's content type, and the prebuilt string is sent as the raw body.
                request.AddParameter("application/json", body, ParameterType.RequestBody);

                // Execute blocks the calling thread until a reply arrives or the timeout passes.
                // RestSharp records transport failures on the response instead of throwing them.
                // Such failures therefore skip the catch below and reach the caller as whatever
                // the empty or partial Content deserializes to.
                var response = client.Execute(request);

                // No status check precedes this: an error reply whose body still parses into a
                // LoginModel is returned as if it succeeded. Content that is not valid JSON makes
                // this call throw, which ends in the catch.
                return JsonConvert.DeserializeObject<LoginModel>(response.Content);
            }
            catch (Exception ex)
            {
                // Reports the exception to App Center and then swallows it. The null return is the
                // only sign of failure the caller gets, and the same catch shape closes every
                // method in the class.
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Forwards a JObject the caller built, unchanged, to Receptions/GetTypesOfInspection, so
        /// the field names and shape the endpoint expects are entirely the caller's responsibility.
        /// The reply is read as a TypeOfInspectionModel.
        /// </summary>
        public TypeOfInspectionModel GetTypeOfInspectionsAvailable(JObject json)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var request = new RestRequest("Receptions/GetTypesOfInspection", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                // Here the JObject itself, not a string, is handed to AddParameter. The timeout is
                // set after the body, which is harmless because nothing is sent until Execute.
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<TypeOfInspectionModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Sends a caller-built JObject to Inspections/AddCode and returns the server's answer as
        /// an InspectionCodeModel. It uses the 60-second limit and gives null on any exception.
        /// </summary>
        public InspectionCodeModel SaveInspectionCode(JObject json)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var request = new RestRequest("Inspections/AddCode", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<InspectionCodeModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Posts a caller-built JObject to Inspections/SaveDiesel and parses the reply as a
        /// SaveDieselModel. As with the other JObject pass-through methods, nothing here checks or
        /// fills in fields of the body.
        /// </summary>
        public SaveDieselModel SaveDiesel(JObject json)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var request = new RestRequest("Inspections/SaveDiesel", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<SaveDieselModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Posts a caller-built JObject to Inspections/AddCodeImage and returns an ImageCodeModel.
        /// Any image data travels inside that JObject exactly as the caller placed it.
        /// </summary>
        public ImageCodeModel SaveImageCode(JObject json)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var request = new RestRequest("Inspections/AddCodeImage", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<ImageCodeModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Posts a caller-built JObject to Inspections/AddUnitPicture and returns an
        /// ImageUnitModel, following the same pass-through pattern as SaveImageCode.
        /// </summary>
        public ImageUnitModel SaveImageUnit(JObject json)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var request = new RestRequest("Inspections/AddUnitPicture", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<ImageUnitModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the JObject pass-through methods, this one takes a typed model and serializes it
        /// with Json.NET. The JSON property names therefore come from the members of
        /// InspectionRemoveComponentsModel, as shaped by any serializer attributes it carries. The
        /// reply is read as an ImageRemoveModel.
        /// </summary>
        public ImageRemoveModel saveImageRemove(InspectionRemoveComponentsModel components)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                // Serialization runs inside the try after the client is created, so an exception
                // thrown while serializing the model is tracked and returned as null, just like a
                // failure on the response side.
                var json = JsonConvert.SerializeObject(components);
                var request = new RestRequest("Inspections/AddRemovedComponents", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<ImageRemoveModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Posts a caller-built JObject to Inspections/AddInspectionConTransaction and returns the
        /// InspectionModel parsed from the reply, or null on any exception.
        /// </summary>
        public InspectionModel saveInspection(JObject json)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var request = new RestRequest("Inspections/AddInspectionConTransaction", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<InspectionModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches a color catalog that needs no inputs. An empty JObject is still attached, so the
        /// POST carries "{}" as a JSON body instead of no body at all.
        /// </summary>
        public ColorModels GetColor()
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                var request = new RestRequest("/Inspections/GetColor", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                // This lookup allows 100000 ms (100 s), longer than the 60 s most methods here
                // use.
                request.Timeout = 100000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<ColorModels>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches the vehicle-area catalog from Inspections/GetVehicleAreas with an empty JSON
        /// object as the body and a 60-second limit; the reply is read as an AreaCodeModel.
        /// </summary>
        public AreaCodeModel GetAreas()
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                var request = new RestRequest("Inspections/GetVehicleAreas", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<AreaCodeModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Asks Inspections/GetAccessories for the checklist that matches a VIN and an optional
        /// user role.
        /// </summary>
        public Checklist GetChecklist(string Vin, int? UserRoleId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("Vin", Vin);
                // UserRoleId is a nullable int, and a null role is written as an explicit JSON
                // null under "UserRoleId" rather than being left out. For example, Vin "X1" with
                // no role gives {"Vin":"X1","UserRoleId":null}.
                json.Add("UserRoleId", UserRoleId);
                var request = new RestRequest("Inspections/GetAccessories", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                // No Timeout is assigned in this method, so the request waits as long as the
                // client's default allows; the same holds for the checklist, damage, cargo, tank,
                // severity and RFID-save calls below.
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<Checklist>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Sends a single "Model" field to the resource path exactly as written here and parses the
        /// reply as a ChecklistModelo. For example, model "M2" is sent as {"Model":"M2"}.
        /// </summary>
        public ChecklistModelo GetChecklistModelo(string model)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("Model", model);
                var request = new RestRequest("Inspection/GetAccessoriesByModel", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<ChecklistModelo>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Sends three string filters to Inspections/GetVehicleDamages under the keys idDano, Code
        /// and Name, keeping each key spelled as the parameter name. For example, ("5", "A1",
        /// "Door") becomes {"idDano":"5","Code":"A1","Name":"Door"}.
        /// </summary>
        public DamageCodeModel GetDamages(string idDano, string Code, string Name)
        {
            try
            {

                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("idDano", idDano);
                json.Add("Code", Code);
                json.Add("Name", Name);
                var request = new RestRequest("Inspections/GetVehicleDamages", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<DamageCodeModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Queries PL/getCarga3PL with a load identifier and a terminal number, and parses the
        /// reply as a CargaModel. The terminal goes out as a JSON number under "cve_terminal", so
        /// carga "C10" with terminal 3 gives {"carga":"C10","cve_terminal":3}.
        /// </summary>
        public CargaModel GetCargas(string carga, int terminal)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("carga", carga);
                json.Add("cve_terminal", terminal);
                var request = new RestRequest("PL/getCarga3PL", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<CargaModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Fetches the tank-type catalog from Inspections/getCatalogosTanque with an empty JSON
        /// body and no explicit timeout; the reply is read as a TipoTanqueModel.
        /// </summary>
        public TipoTanqueModel GetTipoTanque()
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                var request = new RestRequest("Inspections/getCatalogosTanque", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<TipoTanqueModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Fetches the damage-severity catalog from the resource path exactly as spelled here,
        /// posting "{}" as the body; the reply is read as a SeveridadModel.
        /// </summary>
        public SeveridadModel GetSeveridad()
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                var request = new RestRequest("Inspections/GetDamageSeverety", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<SeveridadModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Fetches the tank-capacity catalog from Inspections/getCatalogosTanqueCapacidad with an
        /// empty body and parses a CapaTanqueModel, following the same shape as GetTipoTanque.
        /// </summary>
        public CapaTanqueModel GetCapaTanque()
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                var request = new RestRequest("Inspections/getCatalogosTanqueCapacidad", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<CapaTanqueModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Records one accessory line for an inspection and returns the server's CheckItemModel.
        /// InspectionId is a long, so it is written as a JSON integer with no truncation to int.
        /// </summary>
        public CheckItemModel AddCheckItem(long InspectionId, int AccessoriesId, int Quantity, bool Status, string Description)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("InspectionId", InspectionId);
                json.Add("AccessoriesId", AccessoriesId);
                json.Add("Quantity", Quantity);
                // The boolean parameter is named Status but goes out under the key "Check". For
                // example, (10, 4, 2, true, "ok") becomes
                // {"InspectionId":10,"AccessoriesId":4,"Quantity":2,"Check":true,"Description":"ok"}.
                json.Add("Check", Status);
                json.Add("Description", Description);
                var request = new RestRequest("Inspections/AddInspectionAccesories", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);

                return JsonConvert.DeserializeObject<CheckItemModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Registers a vehicle reception from ten caller values plus a timestamp taken here, and
        /// returns the ReceptionModel parsed from the reply.
        /// </summary>
        public ReceptionModel AddReception(string Vin, string Model, string EngineNumber, string Color, float Kms, string DealerCode, string TripNumber, int UserId, int InspectorId, int TypeOfInspectionId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("Vin", Vin);
                json.Add("Model", Model);
                json.Add("EngineNumber", EngineNumber);
                json.Add("Color", Color);
                // Kms is a float, so it is written as a JSON number carrying float precision; a
                // value such as 12.5 goes out as 12.5.
                json.Add("Kms", Kms);
                json.Add("DealerCode", DealerCode);
                // The Date field is not a parameter: it is the device's current UTC time at the
                // moment the body is built, and Json.NET writes it in ISO 8601 form by default.
                json.Add("Date", DateTime.UtcNow);
                json.Add("InspectorId", InspectorId);
                json.Add("TripNumber", TripNumber);
                json.Add("UserId", UserId);
                json.Add("TypeOfInspectionId", TypeOfInspectionId);
                var request = new RestRequest("Receptions/AddReception", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);

                return JsonConvert.DeserializeObject<ReceptionModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Checks whether a VIN is in transit for a dealer, user and inspection type; the reply is
        /// read as a VinModel. The lower-case parameter typeOfInspectionId is sent under the key
        /// "TypeOfInspectionId", matching the key AddReception uses.
        /// </summary>
        public VinModel GetVinInTransit(string Vin, string DealerCode, int UserId, int typeOfInspectionId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("Vin", Vin);
                json.Add("DealerCode", DealerCode);
                json.Add("UserId", UserId);
                json.Add("TypeOfInspectionId", typeOfInspectionId);
                var request = new RestRequest("Receptions/GetVinInTransit", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);

                return JsonConvert.DeserializeObject<VinModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Stores RFID tag data for a vehicle by sending four strings under upper-case keys that
        /// match the parameter names, and parses the reply as a UnidadModel. The resource path is
        /// used exactly as spelled.
        /// </summary>
        public UnidadModel GuardarRFID(string VIN, string TID, string EPC, string USERMEMORY)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("VIN", VIN);
                json.Add("TID", TID);
                json.Add("EPC", EPC);
                json.Add("USERMEMORY", USERMEMORY);
                var request = new RestRequest("Inspections/SetTagRFDI", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<UnidadModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Requests an EPC number for a VIN from Inspections/GetEpcNumber and returns the parsed
        /// ObjectModel, with a 60-second limit.
        /// </summary>
        public ObjectModel GetConsecutivoRFID(string Vin)
        {
            // The model is declared outside the try but is only assigned and returned inside it;
            // the catch returns null without reading it, so the result matches returning the
            // deserialized value directly.
            ObjectModel model;
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("Vin", Vin);
                var request = new RestRequest("Inspections/GetEpcNumber", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                // Setting the timeout before the body, as here, or after it, as in most methods,
                // makes no difference because the request is only sent by Execute.
                request.Timeout = 60000;
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                var response = client.Execute(request);

                model = JsonConvert.DeserializeObject<ObjectModel>(response.Content);

                return model;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches the mounting-protection catalog from Mounting/GetMountingProtection with "{}" as
        /// the body and a 60-second limit.
        /// </summary>
        public MountingProtectionModel GetMountingProtection()
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                var request = new RestRequest("Mounting/GetMountingProtection", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<MountingProtectionModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// The return type is spelled with its full namespace, which ties it to the ReceivingModels
        /// namespace even though NavigationDrawer.Model is imported as well. The body is an empty
        /// JSON object and the limit is 60 seconds.
        /// </summary>
        public NavigationDrawer.ReceivingModels.MountingInspectionPointsModel GetMountingInspectionPoints()
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                var request = new RestRequest("Mounting/GetMountingInspectionPoints", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<NavigationDrawer.ReceivingModels.MountingInspectionPointsModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches the axes catalog from Mounting/GetAxesCatalog with an empty body and parses it
        /// as an AxesCatalogModel.
        /// </summary>
        public AxesCatalogModel GetAxesCatalog()
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                var request = new RestRequest("Mounting/GetAxesCatalog", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<AxesCatalogModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the same TypeOfInspectionModel as GetTypeOfInspectionsAvailable but from a
        /// mounting endpoint, and it builds the body itself. For example, cveOrder 120 with
        /// userRoleId 2 is sent as {"CveOrder":120,"UserRoleId":2}.
        /// </summary>
        public TypeOfInspectionModel GetTypeOfMountingInspection(int cveOrder, int userRoleId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject
                {
                    { "CveOrder", cveOrder },
                    { "UserRoleId", userRoleId }
                };
                var request = new RestRequest("Mounting/GetTypeOfMountingInspection", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<TypeOfInspectionModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends an order number, user and inspection type to Mounting/GetMountingCompletedOrder
        /// and parses a MountingCompletedOrderModel. GetMountingCompletedOrderVehicle builds an
        /// identical body and differs only in endpoint and reply type.
        /// </summary>
        public MountingCompletedOrderModel GetMountingCompletedOrder(int cveOrder, int userId, int typeOfInspectionId)
        {

            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject
                {
                    { "CveOrder", cveOrder },
                    { "UserId", userId },
                    { "TypeOfInspectionId", typeOfInspectionId }
                };
                var request = new RestRequest("Mounting/GetMountingCompletedOrder", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<MountingCompletedOrderModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Same three-field body as GetMountingCompletedOrder, for example
        /// {"CveOrder":120,"UserId":7,"TypeOfInspectionId":3}, sent to the vehicle-level endpoint
        /// and read back as a MountingCompletedOrderVehicleModel.
        /// </summary>
        public MountingCompletedOrderVehicleModel GetMountingCompletedOrderVehicle(int cveOrder, int userId, int typeOfInspectionId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject
                {
                    { "CveOrder", cveOrder },
                    { "UserId", userId },
                    { "TypeOfInspectionId", typeOfInspectionId }
                };
                var request = new RestRequest("Mounting/GetMountingCompletedOrderVehicle", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<MountingCompletedOrderVehicleModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Asks whether an inspection already exists for a VIN and inspection type, and returns the
        /// DatosInspeccion parsed from the reply. The VIN goes out under the upper-case key "VIN",
        /// unlike the "Vin" key used by most methods here; key casing is kept exactly as written
        /// for each endpoint.
        /// </summary>
        public DatosInspeccion GetInspectionExist(string vin, int TypeOfInspectionId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("VIN", vin);
                json.Add("TypeOfInspectionId", TypeOfInspectionId);
                var request = new RestRequest("/Inspections/GetInspectionExist", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                // Like the other existing-inspection and image lookups, this one allows 100
                // seconds instead of 60.
                request.Timeout = 100000;
                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<DatosInspeccion>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Fetches the removed-component images stored for one inspection, sending the long id as
        /// {"InspectionId":id}, and parses the reply as DatosInspeccionComponents.
        /// </summary>
        public DatosInspeccionComponents GetInspectionRemovedItemsImg(long InspectionId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("InspectionId", InspectionId);
                var request = new RestRequest("/Inspections/GetInspectionRemovedItemsImg", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 100000;
                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<DatosInspeccionComponents>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches the unit images for one inspection with the same {"InspectionId":id} body as
        /// GetInspectionRemovedItemsImg, but from a different endpoint and into
        /// DatosInspeccionUnits.
        /// </summary>
        public DatosInspeccionUnits GetInspectionUnitImg(long InspectionId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("InspectionId", InspectionId);
                var request = new RestRequest("/Inspections/GetInspectionUnitImg", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 100000;
                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<DatosInspeccionUnits>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Fetches the images attached to a single inspection code, keyed by "InspectionCodeId"
        /// rather than by inspection, with the 100-second limit.
        /// </summary>
        public InspectionCodeImageModel GetInspectionCodeImg(long InspectionCodeId)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("InspectionCodeId", InspectionCodeId);
                var request = new RestRequest("/Inspections/GetInspectionCodeImg", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 100000;
                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<InspectionCodeImageModel>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Asks ProvisionalInspection/CheckExistVin whether a VIN is already known and returns the
        /// generic DataResult the provisional-inspection calls share.
        /// </summary>
        public DataResult GetExisteVin(string vin)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                json.Add("Vin", vin);
                var request = new RestRequest("ProvisionalInspection/CheckExistVin", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };

                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<DataResult>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Serializes the whole ProvisionalInspectionModel with Json.NET and posts it. Its member
        /// names become the body's keys, and the DataResult reply is returned as parsed.
        /// </summary>
        public DataResult SaveProvisionalInspection(ProvisionalInspectionModel provisional)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = JsonConvert.SerializeObject(provisional);
                var request = new RestRequest("ProvisionalInspection/SaveProvisionalInspection", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };

                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<DataResult>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Serializes the MountingInspectionEnvia object and posts it to
        /// Inspections/SaveMountingInspection. The reply is read as DatosInspeccionMontaje, which
        /// holds whatever the server returns for the saved header.
        /// </summary>
        public DatosInspeccionMontaje SaveMountingInspection(MountingInspectionEnvia mountingInspection)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = JsonConvert.SerializeObject(mountingInspection);
                var request = new RestRequest("Inspections/SaveMountingInspection", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;
                var response = client.Execute(request);

                return JsonConvert.DeserializeObject<DatosInspeccionMontaje>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Posts one mounting inspection point per call, serialized from
        /// ResultMountingInspectionPointsEnvia, and returns a DataResult. Several points need one
        /// call each, and a null for one point says nothing about the others.
        /// </summary>
        public DataResult SaveMountingInspectionDetail(ResultMountingInspectionPointsEnvia point)
        {
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = JsonConvert.SerializeObject(point);
                var request = new RestRequest("Inspections/SaveMountingInspectionDetail", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };
                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                var response = client.Execute(request);
                return JsonConvert.DeserializeObject<DataResult>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Cancels the user's capture of the VIN on the server; like the others it returns null
        /// when the request throws.
        /// </summary>
        public async System.Threading.Tasks.Task<DataResult> CancelByUserAsync(int vinCaptureId, string dealerCode, int userId, string vin)
        {
            // The awaited call sits inside the try as well. An exception raised by the
            // asynchronous request or by deserialization therefore resumes into the catch, and the
            // task completes with null instead of faulting.
            try
            {
                RestClient client = new RestClient(ApiBaseAddress);
                var json = new JObject();
                // The body carries the capture id, dealer, user and VIN, for example
                // {"VinCaptureId":15,"DealerCode":"D1","UserId":7,"Vin":"X1"}.
                json.Add("VinCaptureId", vinCaptureId);
                json.Add("DealerCode", dealerCode);
                json.Add("UserId", userId);
                json.Add("Vin", vin);
                var request = new RestRequest("Receptions/CancelByUser", Method.POST)
                {
                    RequestFormat = DataFormat.Json,
                };

                request.AddParameter("application/json", json, ParameterType.RequestBody);
                request.Timeout = 60000;

                // ExecuteAsync lets the calling thread continue while the request is in flight,
                // unlike the blocking Execute used by every other method in the class.
                // Deserialization runs once the await resumes.
                var response = await client.ExecuteAsync(request);
                return JsonConvert.DeserializeObject<DataResult>(response.Content);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
    }
}
