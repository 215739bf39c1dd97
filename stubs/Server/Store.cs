// Stand-in for the inspection backend's database: the seed catalogs and what the app stores, kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Server
{
    /// <summary>
    /// The backend's data: the seed (seed.json, embedded) and every record the app stored. Routes
    /// lock on the instance while they work; a test may lock on it too while it reads.
    /// </summary>
    public class Store
    {
        public List<User> Users { get; set; } = new List<User>();
        public List<ColorItem> Colors { get; set; } = new List<ColorItem>();
        public List<TankCapacity> TankCapacities { get; set; } = new List<TankCapacity>();
        public List<TankType> TankTypes { get; set; } = new List<TankType>();
        public List<Axis> Axes { get; set; } = new List<Axis>();
        public List<Severity> Severities { get; set; } = new List<Severity>();
        /// <summary>Ids equal their 1-based position: the app matches them against list positions.</summary>
        public List<Area> Areas { get; set; } = new List<Area>();
        /// <summary>Ids equal their 1-based position, as for areas.</summary>
        public List<Damage> Damages { get; set; } = new List<Damage>();
        public List<InspectionType> InspectionTypes { get; set; } = new List<InspectionType>();
        public List<Vehicle> Vehicles { get; set; } = new List<Vehicle>();
        public List<Accessory> Accessories { get; set; } = new List<Accessory>();
        public List<Order> Orders { get; set; } = new List<Order>();
        public List<MountingPoint> MountingInspectionPoints { get; set; } = new List<MountingPoint>();
        public List<MountingProtection> MountingProtections { get; set; } = new List<MountingProtection>();

        public List<Reception> Receptions { get; } = new List<Reception>();
        public List<Inspection> Inspections { get; } = new List<Inspection>();
        public List<InspectionCode> InspectionCodes { get; } = new List<InspectionCode>();
        public List<CodeImage> CodeImages { get; } = new List<CodeImage>();
        public List<InspectionAccessory> InspectionAccessories { get; } = new List<InspectionAccessory>();
        public List<Diesel> Diesels { get; } = new List<Diesel>();
        public List<UnitPicture> UnitPictures { get; } = new List<UnitPicture>();
        public List<RemovedComponent> RemovedComponents { get; } = new List<RemovedComponent>();
        public List<EpcNumber> EpcNumbers { get; } = new List<EpcNumber>();
        public List<RfidTag> RfidTags { get; } = new List<RfidTag>();
        public List<Cancellation> Cancellations { get; } = new List<Cancellation>();
        public List<MountingInspection> MountingInspections { get; } = new List<MountingInspection>();
        public List<MountingDetail> MountingDetails { get; } = new List<MountingDetail>();
        public List<ProvisionalPhoto> ProvisionalPhotos { get; } = new List<ProvisionalPhoto>();

        /// <summary>Reads the embedded seed.json into a new store with nothing stored yet.</summary>
        public static Store Load()
        {
            using (var reader = new StreamReader(typeof(Store).Assembly.GetManifestResourceStream("Server.seed.json")))
            {
                var store = JsonConvert.DeserializeObject<Store>(reader.ReadToEnd());
                foreach (var order in store.Orders)
                {
                    order.Vehicles.ForEach(v => { v.MountingCompletedOrderId = order.MountingCompletedOrderId; v.CveOrder = order.CveOrder; });
                }
                return store;
            }
        }

        public User FindUser(int userId) => Users.FirstOrDefault(u => u.UserId == userId);

        public Inspection FindInspection(long inspectionId) => Inspections.FirstOrDefault(i => i.InspectionId == inspectionId);

        /// <summary>
        /// The vehicle in transit with this VIN (any case); a tail of 6 or more characters also
        /// finds it when only one VIN ends with it.
        /// </summary>
        public Vehicle FindVehicle(string vin)
        {
            vin = vin?.Trim().ToUpperInvariant();
            if (string.IsNullOrEmpty(vin))
            {
                return null;
            }
            var found = Vehicles.Where(v => v.Vin == vin || (vin.Length >= 6 && v.Vin.EndsWith(vin))).ToList();
            return found.FirstOrDefault(v => v.Vin == vin) ?? (found.Count == 1 ? found[0] : null);
        }

        /// <summary>The inspection types a role may run, from a vehicle's or order's map role -> type ids.</summary>
        public List<InspectionType> TypesFor(Dictionary<int, List<int>> inspections, int roleId)
        {
            return inspections != null && inspections.TryGetValue(roleId, out var ids)
                ? InspectionTypes.Where(t => ids.Contains(t.TypeOfInspectionId)).ToList()
                : new List<InspectionType>();
        }
    }

    public class User
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int UserRoleId { get; set; }
        public string Name { get; set; }
        public string CompanyNumber { get; set; }
        public string DealerCode { get; set; }
        public string DealerId { get; set; }
        public string Email { get; set; }
        public string EmployeeNumber { get; set; }
        public bool IsActive { get; set; }
    }

    public class ColorItem
    {
        public int CveColor { get; set; }
        public string Color { get; set; }
    }

    public class TankCapacity
    {
        public int TypeTankCapacityId { get; set; }
        public int Capacity { get; set; }
        public bool IsActive { get; set; }
    }

    public class TankType
    {
        public int TypeOfTankId { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }

    public class Axis
    {
        public int AxesCatalogId { get; set; }
        public int Number { get; set; }
        public bool Active { get; set; }
    }

    public class Severity
    {
        public int DamageSeverityId { get; set; }
        public string Name { get; set; }
        public int Code { get; set; }
    }

    public class Area
    {
        public int VehicleAreaId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Damage
    {
        public int idDano { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class InspectionType
    {
        public int TypeOfInspectionId { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>A vehicle in transit; Inspections maps a role id to the inspection types it may run on it.</summary>
    public class Vehicle
    {
        public int VinCaptureId { get; set; }
        public string Vin { get; set; }
        public string EngineNumber { get; set; }
        public string Color { get; set; }
        public string Hologram { get; set; }
        public string VehicleModelCode { get; set; }
        public string VehicleModel { get; set; }
        public string DealerCode { get; set; }
        public int Trip { get; set; }
        public string Date { get; set; }
        public int status { get; set; }
        public string extVehicleNo { get; set; }
        public string Manufacturer { get; set; }
        public string Destination { get; set; }
        public string ChasisType { get; set; }
        public string FuelType { get; set; }
        public Dictionary<int, List<int>> Inspections { get; set; }
    }

    /// <summary>Accessory catalog; AccesoryTypeId 1 interno, 2 externo, 3 anticorrosivo, 4 CTPAT.</summary>
    public class Accessory
    {
        public int AccessoriesId { get; set; }
        public string Name { get; set; }
        public int AccesoryTypeId { get; set; }
        public string AccesoryTypeName { get; set; }
        public bool IsQuantity { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>A mounting order; Inspections maps a role id to the mounting inspection types it may run.</summary>
    public class Order
    {
        public int MountingCompletedOrderId { get; set; }
        public int CveOrder { get; set; }
        public string Load { get; set; }
        public int Terminal { get; set; }
        public int MountingTypeId { get; set; }
        public string MountingType { get; set; }
        public int Status { get; set; }
        public int Transfer { get; set; }
        public string InCharge { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Height { get; set; }
        public string Length { get; set; }
        public string Pin { get; set; }
        public string Screwj { get; set; }
        public string Screwu { get; set; }
        public string Brakes { get; set; }
        public string Lights { get; set; }
        public string Deflector { get; set; }
        public string Arrows { get; set; }
        public string Axes { get; set; }
        public Dictionary<int, List<int>> Inspections { get; set; }
        public List<OrderVehicle> Vehicles { get; set; } = new List<OrderVehicle>();
    }

    public class OrderVehicle
    {
        public long MountingCompletedOrderVehicleId { get; set; }
        public int MountingCompletedOrderId { get; set; }
        public int CveOrder { get; set; }
        public long VehicleId { get; set; }
        public string VIN { get; set; }
        public string VehicleModel { get; set; }
        public string EngineNumber { get; set; }
        public string ColourDescription { get; set; }
        public double Odometer { get; set; }
        public int Number { get; set; }
        public int PinId { get; set; }
    }

    public class MountingPoint
    {
        public int MountingInspectionPointsId { get; set; }
        public int Number { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
    }

    public class MountingProtection
    {
        public int MountingProtectionId { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
    }

    public class Reception
    {
        public int ReceptionId { get; set; }
        public Guid ReceptionKey { get; set; }
        public string Vin { get; set; }
        public string Model { get; set; }
        public string EngineNumber { get; set; }
        public string Color { get; set; }
        public double Kms { get; set; }
        public string DealerCode { get; set; }
        public DateTime Date { get; set; }
        public int InspectorId { get; set; }
        public string TripNumber { get; set; }
        public int UserId { get; set; }
        public int TypeOfInspectionId { get; set; }
    }

    public class Inspection
    {
        public int InspectionId { get; set; }
        public int ReceptionId { get; set; }
        public DateTime Date { get; set; }
        public string Vin { get; set; }
        public string DealerCode { get; set; }
        public int UserId { get; set; }
        public int InspectorId { get; set; }
        public byte[] InspectorSign { get; set; }
        public string InspectorName { get; set; }
        public int OperatorId { get; set; }
        public byte[] OperatorSign { get; set; }
        public string OperatorName { get; set; }
        public int TypeOfInspectionId { get; set; }
        public bool Status { get; set; }
        public string Comments { get; set; }
        public bool? HasTankDEF { get; set; }
        public string CapacityTankDEF { get; set; }
    }

    public class InspectionCode
    {
        public int InspectionCodeId { get; set; }
        public int InspectionId { get; set; }
        public int VehicleAreaId { get; set; }
        public int VehicleDamageId { get; set; }
        public int DamageSeverityId { get; set; }
        public string Code { get; set; }
        public string Comments { get; set; }
        public int? Quantity { get; set; }
    }

    public class CodeImage
    {
        public long InspectionCodeImageId { get; set; }
        public long InspectionCodeId { get; set; }
        public byte[] Image { get; set; }
        public bool IsActive { get; set; }
    }

    public class InspectionAccessory
    {
        public long InspectionAccessoriesId { get; set; }
        public long InspectionId { get; set; }
        public int AccesoriesId { get; set; }
        public int Quantity { get; set; }
        public bool Check { get; set; }
        public string Description { get; set; }
    }

    /// <summary>One tank side; Side "L" or "R", in the order the app sent them.</summary>
    public class Diesel
    {
        public int InspectionDieselId { get; set; }
        public int InspectionId { get; set; }
        public int TypeOfTankId { get; set; }
        public string Side { get; set; }
        public double Measure { get; set; }
        public int Capacity { get; set; }
        public int Position { get; set; }
    }

    public class UnitPicture
    {
        public int InspectionUnitPictureId { get; set; }
        public long InspectionId { get; set; }
        public byte[] Image { get; set; }
    }

    public class RemovedComponent
    {
        public int InspectionRemovedComponetsId { get; set; }
        public int InspectionId { get; set; }
        public byte[] Image { get; set; }
    }

    public class EpcNumber
    {
        public string Vin { get; set; }
        public int Number { get; set; }
    }

    public class RfidTag
    {
        public string VIN { get; set; }
        public string TID { get; set; }
        public string EPC { get; set; }
        public string USERMEMORY { get; set; }
        public DateTime Date { get; set; }
    }

    public class Cancellation
    {
        public int VinCaptureId { get; set; }
        public string Vin { get; set; }
        public string DealerCode { get; set; }
        public int UserId { get; set; }
        public DateTime Date { get; set; }
    }

    public class MountingInspection
    {
        public int MountingInspectionId { get; set; }
        public int MountingCompletedOrderId { get; set; }
        public int CveOrder { get; set; }
        public int MountingTypeId { get; set; }
        public double Height { get; set; }
        public double Length { get; set; }
        public string Comments { get; set; }
        public bool Deleted { get; set; }
        public int UserId { get; set; }
        public int? Line { get; set; }
        public int TypeOfInspectionId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int AxesCatalogId { get; set; }
        public byte[] InspectorSign { get; set; }
        public List<MountingProtectionCheck> mountingInspectionProtection { get; set; } = new List<MountingProtectionCheck>();
    }

    public class MountingProtectionCheck
    {
        public int MountingInspectionProtect { get; set; }
        public int MountingInspectionId { get; set; }
        public int MountingProtectionId { get; set; }
        public bool Checked { get; set; }
    }

    public class MountingDetail
    {
        public int MountingInspectionDetailId { get; set; }
        public int MountingInspectionId { get; set; }
        public int MountingInspectionPointsId { get; set; }
        public int Status { get; set; }
        public string Comments { get; set; }
        public byte[] Image { get; set; }
        public byte[] Image2 { get; set; }
        public byte[] Image3 { get; set; }
    }

    public class ProvisionalPhoto
    {
        public int ProvisionalInspectionId { get; set; }
        public Guid ProvisionalInspectionKey { get; set; }
        public string Vin { get; set; }
        public byte[] Images { get; set; }
        public DateTime Date { get; set; }
    }
}
