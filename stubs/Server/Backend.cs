// Stand-in for the inspection backend: every route src/DB/Services.cs calls, POST under /Services/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    /// <summary>
    /// Builds the backend: a minimal API whose answers use the envelope
    /// {Success, HasError{Code, Message, ExceptionMessage}, Data} the app's models read.
    /// </summary>
    public static class Backend
    {
        /// <summary>The store of the app last built by Create.</summary>
        public static Store Store { get; private set; }

        /// <summary>Builds the app (args as for dotnet run, e.g. --urls http://127.0.0.1:5080) on a fresh store.</summary>
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ApplicationName = typeof(Backend).Assembly.GetName().Name,
                ContentRootPath = AppContext.BaseDirectory
            });
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(o => o.Limits.MaxRequestBodySize = 200_000_000);
            var store = Store.Load();
            Store = store;
            builder.Services.AddSingleton(store);
            var app = builder.Build();
            var routes = new Dictionary<string, Func<Store, JObject, object>>
            {
                ["Users/Login"] = Login,
                ["Inspections/GetColor"] = (s, b) => Ok(new { Result = s.Colors }),
                ["Inspections/GetVehicleAreas"] = (s, b) => Ok(new { Result = s.Areas }),
                ["Inspections/GetVehicleDamages"] = GetDamages,
                ["Inspections/getCatalogosTanque"] = (s, b) => Ok(new { Lista = s.TankTypes }),
                ["Inspections/getCatalogosTanqueCapacidad"] = (s, b) => Ok(new { Lista = s.TankCapacities }),
                ["Inspections/GetDamageSeverety"] = (s, b) => Ok(new { Result = s.Severities }),
                ["Mounting/GetAxesCatalog"] = (s, b) => Ok(new { Result = s.Axes }),
                ["Mounting/GetMountingProtection"] = (s, b) => Ok(new { Result = s.MountingProtections }),
                ["Mounting/GetMountingInspectionPoints"] = (s, b) => Ok(new { Result = s.MountingInspectionPoints }),
                ["Receptions/GetTypesOfInspection"] = GetTypesOfInspection,
                ["Receptions/GetVinInTransit"] = GetVinInTransit,
                ["Receptions/CancelByUser"] = CancelByUser,
                ["Receptions/AddReception"] = AddReception,
                ["Inspections/GetAccessories"] = GetAccessories,
                ["Inspection/GetAccessoriesByModel"] = GetAccessoriesByModel,
                ["PL/getCarga3PL"] = GetCarga,
                ["Inspections/AddInspectionConTransaction"] = AddInspection,
                ["Inspections/AddCode"] = AddCode,
                ["Inspections/AddCodeImage"] = AddCodeImage,
                ["Inspections/AddInspectionAccesories"] = AddAccessory,
                ["Inspections/SaveDiesel"] = SaveDiesel,
                ["Inspections/AddUnitPicture"] = AddUnitPicture,
                ["Inspections/AddRemovedComponents"] = AddRemovedComponent,
                ["Inspections/GetInspectionExist"] = GetInspectionExist,
                ["Inspections/GetInspectionCodeImg"] = GetInspectionCodeImg,
                ["Inspections/GetInspectionRemovedItemsImg"] = (s, b) => ForInspection(s, b, id => s.RemovedComponents.Where(c => c.InspectionId == id)),
                ["Inspections/GetInspectionUnitImg"] = (s, b) => ForInspection(s, b, id => s.UnitPictures.Where(p => p.InspectionId == id)),
                ["Inspections/GetEpcNumber"] = GetEpcNumber,
                ["Inspections/SetTagRFDI"] = SetTag,
                ["Mounting/GetTypeOfMountingInspection"] = GetTypeOfMountingInspection,
                ["Mounting/GetMountingCompletedOrder"] = (s, b) => ForOrder(s, b, o => Without(o, "Inspections", "Vehicles")),
                ["Mounting/GetMountingCompletedOrderVehicle"] = (s, b) => ForOrder(s, b, o => o.Vehicles),
                ["Inspections/SaveMountingInspection"] = SaveMountingInspection,
                ["Inspections/SaveMountingInspectionDetail"] = SaveMountingInspectionDetail,
                ["ProvisionalInspection/CheckExistVin"] = CheckExistVin,
                ["ProvisionalInspection/SaveProvisionalInspection"] = SaveProvisionalInspection
            };
            foreach (var route in routes)
            {
                app.MapPost("/Services/" + route.Key, async (HttpContext context) =>
                {
                    string text = await new StreamReader(context.Request.Body).ReadToEndAsync();
                    object answer;
                    lock (store)
                    {
                        try
                        {
                            answer = string.IsNullOrWhiteSpace(text) ? Fail("La solicitud no trae datos.") : route.Value(store, JObject.Parse(text));
                        }
                        catch (Exception ex)
                        {
                            answer = Fail("La solicitud no es válida.", null, ex.Message);
                        }
                    }
                    return Results.Text(JsonConvert.SerializeObject(answer), "application/json");
                });
            }
            return app;
        }

        static object Ok(object data) => new { Success = true, HasError = (object)null, Data = data };

        /// <summary>A failure with its message; data is for callers that read Data even then.</summary>
        static object Fail(string message, object data = null, string exception = null)
        {
            return new { Success = false, HasError = new { Code = 1, Message = message, ExceptionMessage = exception }, Data = data };
        }

        /// <summary>SaveMountingInspection's refusal: that response names its error HashError.</summary>
        static object FailMounting(string message) => new { Success = false, HashError = new { Code = 1, Message = message } };

        static JToken Get(JObject body, string key) => body.GetValue(key, StringComparison.OrdinalIgnoreCase);

        static T Val<T>(JObject body, string key)
        {
            var token = Get(body, key);
            return token == null || token.Type == JTokenType.Null ? default : token.ToObject<T>();
        }

        static JObject Without(object item, params string[] keys)
        {
            var json = JObject.FromObject(item);
            foreach (var key in keys)
            {
                json.Remove(key);
            }
            return json;
        }

        static string NoVin(string vin) => $"El VIN {vin} no se encuentra en tránsito.";

        /// <summary>Checks the user's login and password; the item sent back has no password.</summary>
        static object Login(Store s, JObject b)
        {
            var user = Get(b, "user") as JObject ?? b;
            string login = Val<string>(user, "Login")?.Trim();
            var found = s.Users.FirstOrDefault(u => string.Equals(u.UserName, login, StringComparison.OrdinalIgnoreCase) || string.Equals(u.Email, login, StringComparison.OrdinalIgnoreCase));
            if (found == null || found.Password != Val<string>(user, "Password"))
            {
                return Fail("Usuario o contraseña incorrectos.");
            }
            if (!found.IsActive)
            {
                return Fail("El usuario está inactivo.");
            }
            return Ok(new { Item = Without(found, "Password"), Token = Guid.NewGuid().ToString("N") });
        }

        /// <summary>Damage catalog; empty filters (what the app sends) give the whole list.</summary>
        static object GetDamages(Store s, JObject b)
        {
            string id = Val<string>(b, "idDano"), code = Val<string>(b, "Code"), name = Val<string>(b, "Name");
            return Ok(new
            {
                Result = s.Damages.Where(d => (string.IsNullOrEmpty(id) || d.idDano.ToString() == id)
                    && (string.IsNullOrEmpty(code) || d.Code == code)
                    && (string.IsNullOrEmpty(name) || d.Name.Contains(name, StringComparison.OrdinalIgnoreCase)))
            });
        }

        static object GetTypesOfInspection(Store s, JObject b)
        {
            var vehicle = s.FindVehicle(Val<string>(b, "Vin"));
            return vehicle == null ? Fail(NoVin(Val<string>(b, "Vin"))) : Ok(new { Result = s.TypesFor(vehicle.Inspections, Val<int>(b, "UserRoleId")) });
        }

        /// <summary>
        /// The vehicle with the requested type when the user's role may run it, unless the user
        /// cancelled its capture.
        /// </summary>
        static object GetVinInTransit(Store s, JObject b)
        {
            var vehicle = s.FindVehicle(Val<string>(b, "Vin"));
            var user = s.FindUser(Val<int>(b, "UserId"));
            if (vehicle == null || user == null)
            {
                return Fail(vehicle == null ? NoVin(Val<string>(b, "Vin")) : "El usuario no existe.");
            }
            if (s.Cancellations.Any(c => c.Vin == vehicle.Vin && c.UserId == user.UserId))
            {
                return Fail($"La captura del VIN {vehicle.Vin} fue cancelada.");
            }
            int typeId = Val<int>(b, "TypeOfInspectionId");
            var type = s.TypesFor(vehicle.Inspections, user.UserRoleId).FirstOrDefault(t => t.TypeOfInspectionId == typeId);
            if (type == null)
            {
                return Fail($"El VIN {vehicle.Vin} no tiene esa inspección disponible para su rol.");
            }
            var result = Without(vehicle, "Inspections");
            result["TypeOfInspectionId"] = type.TypeOfInspectionId;
            result["TypeOfInspection"] = type.Name;
            result["received"] = s.Receptions.Count(r => r.Vin == vehicle.Vin && r.TypeOfInspectionId == type.TypeOfInspectionId);
            return Ok(new { result });
        }

        static object CancelByUser(Store s, JObject b)
        {
            var vehicle = s.FindVehicle(Val<string>(b, "Vin"));
            var user = s.FindUser(Val<int>(b, "UserId"));
            if (vehicle == null || vehicle.VinCaptureId != Val<int>(b, "VinCaptureId"))
            {
                return Fail("La captura del VIN no existe.");
            }
            if (user == null)
            {
                return Fail("El usuario no existe.");
            }
            s.Cancellations.Add(new Cancellation { VinCaptureId = vehicle.VinCaptureId, Vin = vehicle.Vin, DealerCode = Val<string>(b, "DealerCode"), UserId = user.UserId, Date = DateTime.Now });
            return Ok(new { vehicle.VinCaptureId, vehicle.Vin });
        }

        static object AddReception(Store s, JObject b)
        {
            var reception = b.ToObject<Reception>();
            var vehicle = s.FindVehicle(reception.Vin);
            var user = s.FindUser(reception.UserId);
            if (vehicle == null || user == null)
            {
                return Fail(vehicle == null ? NoVin(reception.Vin) : "El usuario no existe.");
            }
            if (!s.TypesFor(vehicle.Inspections, user.UserRoleId).Any(t => t.TypeOfInspectionId == reception.TypeOfInspectionId))
            {
                return Fail($"El VIN {vehicle.Vin} no tiene esa inspección disponible para su rol.");
            }
            reception.Vin = vehicle.Vin;
            reception.ReceptionId = s.Receptions.Count + 1;
            reception.ReceptionKey = Guid.NewGuid();
            s.Receptions.Add(reception);
            return Ok(new { Result = new { reception.ReceptionId, reception.Date, reception.DealerCode, VIN = reception.Vin } });
        }

        static object GetAccessories(Store s, JObject b)
        {
            var vehicle = s.FindVehicle(Val<string>(b, "Vin"));
            return vehicle == null ? Fail(NoVin(Val<string>(b, "Vin"))) : Ok(new { Result = s.Accessories.Where(a => a.IsActive) });
        }

        static object GetAccessoriesByModel(Store s, JObject b)
        {
            string model = Val<string>(b, "Model");
            if (!s.Vehicles.Any(v => string.Equals(v.VehicleModel, model, StringComparison.OrdinalIgnoreCase) || string.Equals(v.VehicleModelCode, model, StringComparison.OrdinalIgnoreCase)))
            {
                return Fail($"El modelo {model} no existe.");
            }
            return Ok(new { result = s.Accessories.Where(a => a.IsActive).Select(a => new { a.AccessoriesId, a.Name, InTrunk = a.IsQuantity, a.IsActive }) });
        }

        /// <summary>Vehicles of the orders with that load at that terminal.</summary>
        static object GetCarga(Store s, JObject b)
        {
            var orders = s.Orders.Where(o => o.Load == Val<string>(b, "carga") && o.Terminal == Val<int>(b, "cve_terminal")).ToList();
            if (orders.Count == 0)
            {
                return Fail("La carga no existe en esa terminal.");
            }
            return Ok(new { Result = orders.SelectMany(o => o.Vehicles.Select(v => new { idCarga = o.MountingCompletedOrderId, chasis = v.VIN, pos = v.Number })) });
        }

        /// <summary>Stores the inspection against the last reception of its VIN and type.</summary>
        static object AddInspection(Store s, JObject b)
        {
            var inspection = b.ToObject<Inspection>();
            var vehicle = s.FindVehicle(inspection.Vin);
            var reception = vehicle == null ? null : s.Receptions.LastOrDefault(r => r.Vin == vehicle.Vin && r.TypeOfInspectionId == inspection.TypeOfInspectionId);
            if (reception == null)
            {
                return Fail(vehicle == null ? NoVin(inspection.Vin) : $"El VIN {vehicle.Vin} no tiene recepción para ese tipo de inspección.");
            }
            if (s.FindUser(inspection.UserId) == null)
            {
                return Fail("El usuario no existe.");
            }
            inspection.Vin = vehicle.Vin;
            inspection.InspectionId = s.Inspections.Count + 1;
            inspection.ReceptionId = reception.ReceptionId;
            inspection.Date = DateTime.Now;
            s.Inspections.Add(inspection);
            return Ok(new { Result = new { inspection.InspectionId, inspection.Date, inspection.DealerCode, VIN = inspection.Vin, ReceptionId = reception.ReceptionKey } });
        }

        static string NoInspection(long id) => $"La inspección {id} no existe.";

        /// <summary>A damage: area and damage codes (zero-padded) and the severity code map to their catalog ids.</summary>
        static object AddCode(Store s, JObject b)
        {
            var inspection = s.FindInspection(Val<long>(b, "InspectionId"));
            if (inspection == null)
            {
                return Fail(NoInspection(Val<long>(b, "InspectionId")));
            }
            var area = s.Areas.FirstOrDefault(a => a.Code == Val<string>(b, "AreaCode")?.Trim().PadLeft(2, '0'));
            var damage = s.Damages.FirstOrDefault(d => d.Code == Val<string>(b, "DamageCode")?.Trim().PadLeft(2, '0'));
            var severity = s.Severities.FirstOrDefault(v => v.Code.ToString() == Val<string>(b, "SeverityCode")?.Trim());
            if (area == null || damage == null || severity == null)
            {
                return Fail("El área, el daño o la severidad no existen.");
            }
            var code = new InspectionCode
            {
                InspectionCodeId = s.InspectionCodes.Count + 1,
                InspectionId = inspection.InspectionId,
                VehicleAreaId = area.VehicleAreaId,
                VehicleDamageId = damage.idDano,
                DamageSeverityId = severity.DamageSeverityId,
                Code = area.Code + damage.Code + severity.Code,
                Comments = Val<string>(b, "Comments"),
                Quantity = Val<int?>(b, "Quantity")
            };
            s.InspectionCodes.Add(code);
            return Ok(new { Result = code });
        }

        static object AddCodeImage(Store s, JObject b)
        {
            var image = b.ToObject<CodeImage>();
            if (!s.InspectionCodes.Any(c => c.InspectionCodeId == image.InspectionCodeId))
            {
                return Fail($"El daño {image.InspectionCodeId} no existe.");
            }
            if (image.Image == null || image.Image.Length == 0)
            {
                return Fail("La imagen está vacía.");
            }
            image.InspectionCodeImageId = s.CodeImages.Count + 1;
            image.IsActive = true;
            s.CodeImages.Add(image);
            return Ok(new { Result = new { image.InspectionCodeImageId } });
        }

        static object AddAccessory(Store s, JObject b)
        {
            var inspection = s.FindInspection(Val<long>(b, "InspectionId"));
            var accessory = s.Accessories.FirstOrDefault(a => a.AccessoriesId == Val<int>(b, "AccessoriesId"));
            if (inspection == null || accessory == null)
            {
                return Fail(inspection == null ? NoInspection(Val<long>(b, "InspectionId")) : "El accesorio no existe.");
            }
            var row = new InspectionAccessory
            {
                InspectionAccessoriesId = s.InspectionAccessories.Count + 1,
                InspectionId = inspection.InspectionId,
                AccesoriesId = accessory.AccessoriesId,
                Quantity = Val<int>(b, "Quantity"),
                Check = Val<bool>(b, "Check"),
                Description = Val<string>(b, "Description") ?? accessory.Name
            };
            s.InspectionAccessories.Add(row);
            return Ok(new { Result = new { InspectionAccesoriesId = row.InspectionAccessoriesId, row.InspectionId, AccessoriesId = row.AccesoriesId, IsInVehicle = row.Check, row.Quantity } });
        }

        static object SaveDiesel(Store s, JObject b)
        {
            var diesel = b.ToObject<Diesel>();
            if (s.FindInspection(diesel.InspectionId) == null)
            {
                return Fail(NoInspection(diesel.InspectionId));
            }
            if (diesel.Side != "L" && diesel.Side != "R")
            {
                return Fail("El lado del tanque debe ser L o R.");
            }
            diesel.InspectionDieselId = s.Diesels.Count + 1;
            s.Diesels.Add(diesel);
            return Ok(new { Result = new { diesel.InspectionDieselId } });
        }

        static object AddUnitPicture(Store s, JObject b)
        {
            var picture = b.ToObject<UnitPicture>();
            if (s.FindInspection(picture.InspectionId) == null || picture.Image == null || picture.Image.Length == 0)
            {
                return Fail(picture.Image == null || picture.Image.Length == 0 ? "La imagen está vacía." : NoInspection(picture.InspectionId));
            }
            picture.InspectionUnitPictureId = s.UnitPictures.Count + 1;
            s.UnitPictures.Add(picture);
            return Ok(new { Result = new { picture.InspectionUnitPictureId } });
        }

        static object AddRemovedComponent(Store s, JObject b)
        {
            var component = b.ToObject<RemovedComponent>();
            if (s.FindInspection(component.InspectionId) == null || component.Image == null || component.Image.Length == 0)
            {
                return Fail(component.Image == null || component.Image.Length == 0 ? "La imagen está vacía." : NoInspection(component.InspectionId));
            }
            component.InspectionRemovedComponetsId = s.RemovedComponents.Count + 1;
            s.RemovedComponents.Add(component);
            return Ok(new { Result = new { InspectionRemovedComponentsId = component.InspectionRemovedComponetsId } });
        }

        /// <summary>
        /// The last inspection stored for the VIN and type, with its reception data, damages,
        /// tanks (the n-th L/R side posted is tank n) and accessories of each kind; Result null when none.
        /// </summary>
        static object GetInspectionExist(Store s, JObject b)
        {
            var vehicle = s.FindVehicle(Val<string>(b, "VIN"));
            if (vehicle == null)
            {
                return Fail(NoVin(Val<string>(b, "VIN")), new { Result = (object)null });
            }
            var i = s.Inspections.LastOrDefault(x => x.Vin == vehicle.Vin && x.TypeOfInspectionId == Val<int>(b, "TypeOfInspectionId"));
            if (i == null)
            {
                return Ok(new { Result = (object)null });
            }
            var reception = s.Receptions.First(r => r.ReceptionId == i.ReceptionId);
            var codes = s.InspectionCodes.Where(c => c.InspectionId == i.InspectionId).ToList();
            var tanks = s.Diesels.Where(d => d.InspectionId == i.InspectionId).ToList();
            var left = tanks.Where(d => d.Side == "L").ToList();
            var right = tanks.Where(d => d.Side == "R").ToList();
            int Measure(List<Diesel> side, int n) => (int)Math.Round(side.ElementAtOrDefault(n)?.Measure ?? 0);
            var accessories = s.InspectionAccessories.Where(a => a.InspectionId == i.InspectionId).ToList();
            // Every active accessory of the kind, as the inspection stored it; unchecked when it stored none.
            List<InspectionAccessory> OfType(int type) => s.Accessories.Where(c => c.IsActive && c.AccesoryTypeId == type)
                .Select(c => accessories.LastOrDefault(a => a.AccesoriesId == c.AccessoriesId) ?? new InspectionAccessory { AccesoriesId = c.AccessoriesId, Description = c.Name }).ToList();
            return Ok(new
            {
                Result = new
                {
                    i.InspectionId,
                    VIN = i.Vin,
                    i.InspectorId,
                    i.InspectorName,
                    i.OperatorId,
                    i.OperatorName,
                    i.DealerCode,
                    VehicleReceptionId = reception.ReceptionId,
                    i.TypeOfInspectionId,
                    i.HasTankDEF,
                    i.CapacityTankDEF,
                    reception.Color,
                    Modelo = reception.Model,
                    Km = Math.Round(reception.Kms).ToString(CultureInfo.InvariantCulture),
                    NoMotor = reception.EngineNumber,
                    extVehicleNo = int.TryParse(vehicle.extVehicleNo, out int ext) ? ext : 0,
                    MedDer1 = Measure(right, 0),
                    MedIzq1 = Measure(left, 0),
                    MedDer2 = Measure(right, 1),
                    MedIzq2 = Measure(left, 1),
                    CapIzq1 = left.ElementAtOrDefault(0)?.Capacity,
                    CapDer1 = right.ElementAtOrDefault(0)?.Capacity,
                    CapIzq2 = left.ElementAtOrDefault(1)?.Capacity,
                    CapDer2 = right.ElementAtOrDefault(1)?.Capacity,
                    TypeOfTank = tanks.FirstOrDefault()?.TypeOfTankId,
                    InspectionCodeIds = codes.Select(c => c.InspectionCodeId),
                    Anticorrosivo = OfType(3).Any(a => a.Check),
                    inspectionCodes = codes,
                    inspectionRemovedComponents = s.RemovedComponents.Where(c => c.InspectionId == i.InspectionId),
                    inspectionUnitPictures = s.UnitPictures.Where(p => p.InspectionId == i.InspectionId),
                    inspectionAccesoriesCtpad = OfType(4),
                    inspectionAccesoriesExterno = OfType(2),
                    inspectionAccesoriesInterno = OfType(1)
                }
            });
        }

        static object GetInspectionCodeImg(Store s, JObject b)
        {
            long id = Val<long>(b, "InspectionCodeId");
            if (!s.InspectionCodes.Any(c => c.InspectionCodeId == id))
            {
                return Fail($"El daño {id} no existe.", new { Result = new object[0] });
            }
            return Ok(new { Result = s.CodeImages.Where(c => c.InspectionCodeId == id) });
        }

        /// <summary>Images of a stored inspection; an unknown id still sends an empty Result.</summary>
        static object ForInspection(Store s, JObject b, Func<long, object> images)
        {
            long id = Val<long>(b, "InspectionId");
            return s.FindInspection(id) == null ? Fail(NoInspection(id), new { Result = new object[0] }) : Ok(new { Result = images(id) });
        }

        /// <summary>The next number of one growing sequence, kept with the VIN it was given to.</summary>
        static object GetEpcNumber(Store s, JObject b)
        {
            var vehicle = s.FindVehicle(Val<string>(b, "Vin"));
            if (vehicle == null)
            {
                return Fail(NoVin(Val<string>(b, "Vin")), new { Result = 0 });
            }
            var number = new EpcNumber { Vin = vehicle.Vin, Number = s.EpcNumbers.Count + 1 };
            s.EpcNumbers.Add(number);
            return Ok(new { Result = number.Number });
        }

        static object SetTag(Store s, JObject b)
        {
            var tag = b.ToObject<RfidTag>();
            var vehicle = s.FindVehicle(tag.VIN);
            if (vehicle == null || string.IsNullOrWhiteSpace(tag.EPC))
            {
                return Fail(vehicle == null ? NoVin(tag.VIN) : "El EPC está vacío.");
            }
            tag.VIN = vehicle.Vin;
            tag.Date = DateTime.Now;
            s.RfidTags.Add(tag);
            return Ok(new { Result = new[] { new { tag.VIN, tag.TID, tag.EPC } } });
        }

        static object GetTypeOfMountingInspection(Store s, JObject b)
        {
            var order = s.Orders.FirstOrDefault(o => o.CveOrder == Val<int>(b, "CveOrder"));
            return order == null ? Fail($"La orden {Val<int>(b, "CveOrder")} no existe.") : Ok(new { Result = s.TypesFor(order.Inspections, Val<int>(b, "UserRoleId")) });
        }

        /// <summary>Answers for an order when the user's role may run the requested type on it.</summary>
        static object ForOrder(Store s, JObject b, Func<Order, object> answer)
        {
            int cveOrder = Val<int>(b, "CveOrder");
            var order = s.Orders.FirstOrDefault(o => o.CveOrder == cveOrder);
            var user = s.FindUser(Val<int>(b, "UserId"));
            if (order == null || user == null)
            {
                return Fail(order == null ? $"La orden {cveOrder} no existe." : "El usuario no existe.");
            }
            if (!s.TypesFor(order.Inspections, user.UserRoleId).Any(t => t.TypeOfInspectionId == Val<int>(b, "TypeOfInspectionId")))
            {
                return Fail($"La orden {cveOrder} no tiene esa inspección disponible para su rol.");
            }
            return Ok(new { Result = answer(order) });
        }

        static object SaveMountingInspection(Store s, JObject b)
        {
            var inspection = b.ToObject<MountingInspection>();
            inspection.mountingInspectionProtection ??= new List<MountingProtectionCheck>();
            if (!s.Orders.Any(o => o.CveOrder == inspection.CveOrder && o.MountingCompletedOrderId == inspection.MountingCompletedOrderId))
            {
                return FailMounting($"La orden {inspection.CveOrder} no existe.");
            }
            if (s.FindUser(inspection.UserId) == null)
            {
                return FailMounting("El usuario no existe.");
            }
            if (inspection.mountingInspectionProtection.Any(p => !s.MountingProtections.Any(m => m.MountingProtectionId == p.MountingProtectionId)))
            {
                return FailMounting("Una de las protecciones no existe.");
            }
            inspection.MountingInspectionId = s.MountingInspections.Count + 1;
            int protect = s.MountingInspections.Sum(m => m.mountingInspectionProtection.Count);
            foreach (var protection in inspection.mountingInspectionProtection)
            {
                protection.MountingInspectionProtect = ++protect;
                protection.MountingInspectionId = inspection.MountingInspectionId;
            }
            s.MountingInspections.Add(inspection);
            return Ok(new { Result = inspection });
        }

        static object SaveMountingInspectionDetail(Store s, JObject b)
        {
            var detail = b.ToObject<MountingDetail>();
            if (!s.MountingInspections.Any(m => m.MountingInspectionId == detail.MountingInspectionId))
            {
                return Fail($"La inspección de traslado {detail.MountingInspectionId} no existe.");
            }
            if (!s.MountingInspectionPoints.Any(p => p.MountingInspectionPointsId == detail.MountingInspectionPointsId))
            {
                return Fail($"El punto de inspección {detail.MountingInspectionPointsId} no existe.");
            }
            detail.MountingInspectionDetailId = s.MountingDetails.Count + 1;
            s.MountingDetails.Add(detail);
            return Ok(new { detail.MountingInspectionDetailId });
        }

        static object CheckExistVin(Store s, JObject b)
        {
            var vehicle = s.FindVehicle(Val<string>(b, "Vin"));
            return vehicle == null ? Fail(NoVin(Val<string>(b, "Vin"))) : Ok(new { vehicle.Vin, Photos = s.ProvisionalPhotos.Count(p => p.Vin == vehicle.Vin) });
        }

        static object SaveProvisionalInspection(Store s, JObject b)
        {
            var photo = b.ToObject<ProvisionalPhoto>();
            var vehicle = s.FindVehicle(photo.Vin);
            if (vehicle == null || photo.Images == null || photo.Images.Length == 0)
            {
                return Fail(vehicle == null ? NoVin(photo.Vin) : "La foto está vacía.");
            }
            photo.Vin = vehicle.Vin;
            photo.ProvisionalInspectionId = s.ProvisionalPhotos.Count + 1;
            s.ProvisionalPhotos.Add(photo);
            return Ok(new { photo.ProvisionalInspectionId, photo.ProvisionalInspectionKey });
        }
    }
}
