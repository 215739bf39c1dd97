/*
 * Data shapes for the receiving and inspection features: service response wrappers, local SQLite
 * table rows and inspection payloads. Each wrapper nests three levels: an outer type carrying
 * error and success state, a Data holder, and a Result that is either a single record or a list.
 * Classes marked with sqlite-net PrimaryKey attributes also serve as table rows, and their
 * AutoIncrement keys are assigned locally on insert, separate from the server ids kept in other
 * fields. Several classes repeat another class's fields as unrelated types, so moving data between
 * them means copying property by property.
 */
using NavigationDrawer.Model;
using SQLite;
using System;
using System.Collections.Generic;

namespace NavigationDrawer.ReceivingModels
{
    /// <summary>
    /// Unlike the other mounting wrappers here, its Result is a single order rather than a list.
    /// </summary>
    public class MountingCompletedOrderModel : Model.DataResult
    {
        public DataMountingCompletedOrder Data { get; set; }
    }

    public class DataMountingCompletedOrder
    {
        public ResultMountingCompletedOrder Result { get; set; }
    }

    public class ResultMountingCompletedOrder
    {
        /// <summary>
        /// The server order id is the table key, so the local table holds at most one row per order
        /// id, and a second insert with the same id breaks the key's uniqueness.
        /// </summary>
        [PrimaryKey]
        public int MountingCompletedOrderId { get; set; }
        public int CveOrder { get; set; }
        public string Load { get; set; }
        public int Terminal { get; set; }
        public int MountingTypeId { get; set; }
        public string MountingType { get; set; }
        public int Status { get; set; }
        public int Transfer { get; set; }
        public string InCharge { get; set; }
        /// <summary>
        /// Non-nullable dates stay at DateTime.MinValue when never assigned.
        /// </summary>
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
    }

    /// <summary>
    /// Its Result is a list of vehicles, each pointing back to an order through
    /// MountingCompletedOrderId.
    /// </summary>
    public class MountingCompletedOrderVehicleModel : Model.DataResult
    {
        public DataMountingCompletedOrderVehicle Data { get; set; }
    }

    public class DataMountingCompletedOrderVehicle
    {
        public List<ResultMountingCompletedOrderVehicle> Result { get; set; }
    }

    public class ResultMountingCompletedOrderVehicle
    {
        /// <summary>
        /// Keyed by the long server id, so each vehicle row is stored at most once.
        /// </summary>
        [PrimaryKey]
        public long MountingCompletedOrderVehicleId { get; set; }
        /// <summary>
        /// An int here, the same type as the key of ResultMountingCompletedOrder that it refers to.
        /// </summary>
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

    public class MountingInspectionPointsModel : Model.DataResult
    {
        public DataMountingInspectionPoints Data { get; set; }
    }

    public class DataMountingInspectionPoints
    {
        public List<ResultMountingInspectionPoints> Result { get; set; }
    }

    public class ResultMountingInspectionPoints
    {
        /// <summary>
        /// SQLite assigns this key on insert, independent of MountingInspectionPointsId. The same
        /// point id can therefore be stored in several rows, such as one per inspection.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int MountingInspectionPointsInternalId { get; set; }
        public int MountingInspectionPointsId { get; set; }
        public int Number { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// A Guid here, while ResultMountingInspectionPointsEnvia declares the same field as int. A
        /// row cannot be copied across field for field without converting this id.
        /// </summary>
        public Guid MountingInspectionId { get; set; }
        public int Status { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Up to three photos per point are held as raw bytes, and an unused slot stays null.
        /// </summary>
        public byte[] Image { get; set; }
        public byte[] Image2 { get; set; }
        public byte[] Image3 { get; set; }
        /// <summary>
        /// Plain stored flags with no logic in this class, so whatever code saves the row decides
        /// their values.
        /// </summary>
        public bool Deleted { get; set; }
        public bool Inserted { get; set; }
    }

    /// <summary>
    /// The same fields as ResultMountingInspectionPoints except MountingInspectionId, which is int
    /// instead of Guid.
    /// </summary>
    public class ResultMountingInspectionPointsEnvia
    {
        [PrimaryKey, AutoIncrement]
        public int MountingInspectionPointsInternalId { get; set; }
        public int MountingInspectionPointsId { get; set; }
        public int Number { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int MountingInspectionId { get; set; }
        public int Status { get; set; }
        public string Comments { get; set; }
        public byte[] Image { get; set; }
        public byte[] Image2 { get; set; }
        public byte[] Image3 { get; set; }
        public bool Deleted { get; set; }
        public bool Inserted { get; set; }
    }

    public class MountingProtectionModel : Model.DataResult
    {
        public DataMountingProtection Data { get; set; }
    }

    public class DataMountingProtection
    {
        public List<ResultMountingProtection> Result { get; set; }
    }

    public class ResultMountingProtection
    {
        /// <summary>
        /// A local autoincrement key. MountingProtectionId with MountingInspectionId identifies
        /// which protection on which inspection the Checked flag belongs to.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int MountingProtectionInternalId { get; set; }
        public int MountingProtectionId { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public Guid MountingInspectionId { get; set; }
        public bool Checked { get; set; }
        public bool Inserted { get; set; }
    }

    public class AxesCatalogModel : Model.DataResult
    {
        public DataAxesCatalog Data { get; set; }
    }

    public class DataAxesCatalog
    {
        public List<ResultAxesCatalog> Result { get; set; }
    }

    /// <summary>
    /// Carries no SQLite key attributes, unlike the mounting row types above.
    /// </summary>
    public class ResultAxesCatalog
    {
        public int AxesCatalogId { get; set; }
        public int Number { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// The full inspection payload with its child lists. Nullable fields can tell an absent value
    /// from zero, but MedDer1, MedIzq1, MedDer2, MedIzq2 and extVehicleNo are plain ints that read
    /// as 0 when missing.
    /// </summary>
    public class InspectionResponseModel
    {
        public long InspectionId { get; set; }
        public string VIN { get; set; }
        public int? InspectorId { get; set; }
        public string InspectorName { get; set; }
        public int? OperatorId { get; set; }
        public string OperatorName { get; set; }
        public string DealerCode { get; set; }
        public long? VehicleReceptionId { get; set; }
        public int? TypeOfInspectionId { get; set; }
        public bool? HasTankDEF { get; set; }
        public string CapacityTankDEF { get; set; }
        public string Color { get; set; }
        public string Modelo { get; set; }
        public string Km { get; set; }
        public string NoMotor { get; set; }
        public int extVehicleNo {get; set; }
        public int MedDer1{get;set;}
        public int MedIzq1{get;set;}
        public int MedDer2{get;set;}
        public int MedIzq2{get;set;}
        public int? CapIzq1{get;set;}
        public int ?CapDer1{get;set;}
        public int? CapIzq2{get;set;}
        public int ?CapDer2{get;set;}
        public int? TypeOfTank{get;set;}
        /// <summary>
        /// Holds code ids here alongside full code records in inspectionCodes. Nothing in this
        /// class keeps the two lists in step.
        /// </summary>
        public List<long> InspectionCodeIds { get; set; }
        public bool Anticorrosivo { get; set; }
        public List<ResultInspectionCodeSqlLite> inspectionCodes { get; set; }
        public List<InspectionRemoveComponentsModel> inspectionRemovedComponents { get; set; }
        public List<InspectionUnitPicturesModel> inspectionUnitPictures { get; set; }
        public List<InspectionAccesoriesCtpadModel> inspectionAccesoriesCtpad { get; set; }
        public List<InspectionAccesoriesExternoModel> inspectionAccesoriesExterno { get; set; }
        public List<InspectionAccesoriesInternoModel> inspectionAccesoriesInterno { get; set; }
    }

    /// <summary>
    /// Declares its own HasError and Success rather than deriving from DataResult as the mounting
    /// wrappers do.
    /// </summary>
    public class DatosInspeccion
    {
        public ErrorCode HasError { get; set; }
        public bool Success { get; set; }
        public DataInspeccion Data { get; set; }
    }

    public class DataInspeccion
    {
        /// <summary>
        /// A single inspection rather than a list.
        /// </summary>
        public InspectionResponseModel Result { get; set; }
    }





    /// <summary>
    /// The same scalar fields as InspectionResponseModel without its seven lists, so a stored row
    /// carries no child records. InspectionId has no PrimaryKey attribute.
    /// </summary>
    public class InspectionResponseModelSqlLite
    {
        public long InspectionId { get; set; }
        public string VIN { get; set; }
        public int? InspectorId { get; set; }
        public string InspectorName { get; set; }
        public int? OperatorId { get; set; }
        public string OperatorName { get; set; }
        public string DealerCode { get; set; }
        public long? VehicleReceptionId { get; set; }
        public int? TypeOfInspectionId { get; set; }
        public bool? HasTankDEF { get; set; }
        public string CapacityTankDEF { get; set; }
        public string Color { get; set; }
        public string Modelo { get; set; }
        public string Km { get; set; }
        public string NoMotor { get; set; }
        public int extVehicleNo {get; set; }
        public bool Anticorrosivo { get; set; }
        public int MedDer1{get;set;}
        public int MedIzq1{get;set;}
        public int MedDer2{get;set;}
        public int MedIzq2{get;set;}
        public int? CapIzq1{get;set;}
        public int ?CapDer1{get;set;}
        public int? CapIzq2{get;set;}
        public int ?CapDer2{get;set;}
        public int? TypeOfTank{get;set;}
    }

    /// <summary>
    /// Names its error property Error rather than HasError and adds Message, so its error state
    /// comes from differently named fields than DatosInspeccion's.
    /// </summary>
    public class InspectionCodeImageModel
    {
        public ErrorCode Error { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
        public DataInspectionCodeImage Data { get; set; }
    }

    public class DataInspectionCodeImage
    {
        public List<ResultInspectionCodeImage> Result { get; set; }
    }

    public class ResultInspectionCodeImage
    {
        public long InspectionCodeImageId { get; set; }
        public long InspectionCodeId { get; set; }
        /// <summary>
        /// Raw image bytes for one inspection code. IsActive is carried as given and not checked
        /// here.
        /// </summary>
        public byte[] Image { get; set; }
        public bool IsActive { get; set; }
    }

    public class InspectionRemoveComponentsModel
    {
        public int InspectionRemovedComponetsId { get; set; }
        /// <summary>
        /// An int here, while InspectionResponseModel.InspectionId is long, so copying that id in
        /// takes an explicit cast.
        /// </summary>
        public int InspectionId { get; set; }
        public byte[] Image { get; set; }
    }

    public class DatosInspeccionComponents
    {
        public ErrorCode HasError { get; set; }
        public bool Success { get; set; }
        public DataInspeccionComponents Data { get; set; }
    }

    public class DataInspeccionComponents
    {
        /// <summary>
        /// Its Result is the list of removed-component images for an inspection.
        /// </summary>
        public List<InspectionRemoveComponentsModel> Result { get; set; }
    }


    public class InspectionUnitPicturesModel
    {
        public int InspectionUnitPictureId { get; set; }
        /// <summary>
        /// A long here, matching InspectionResponseModel.InspectionId, while the picture's own id
        /// is int.
        /// </summary>
        public long InspectionId { get; set; }
        public byte[] Image { get; set; }
    }

    public class DatosInspeccionUnits
    {
        public ErrorCode HasError { get; set; }
        public bool Success { get; set; }
        public DataInspeccionUnits Data { get; set; }
    }

    public class DataInspeccionUnits
    {
        /// <summary>
        /// Its Result is the list of unit pictures for an inspection.
        /// </summary>
        public List<InspectionUnitPicturesModel> Result { get; set; }
    }


    /// <summary>
    /// The common accessory shape. The Ctpad, Externo and Interno classes below repeat it field for
    /// field without inheriting from it, so each list on InspectionResponseModel has its own
    /// element type.
    /// </summary>
    public class InspectionAccesoriesModel
    {
        public long InspectionAccessoriesId { get; set; }
        public long InspectionId { get; set; }
        public int AccesoriesId { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// Check and Quantity are stored side by side, and nothing here ties one to the other.
        /// </summary>
        public bool Check { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Element type of inspectionAccesoriesCtpad. It cannot be assigned to the other accessory
    /// types without copying each field.
    /// </summary>
    public class InspectionAccesoriesCtpadModel
    {
        public long InspectionAccessoriesId { get; set; }
        public long InspectionId { get; set; }
        public int AccesoriesId { get; set; }
        public int Quantity { get; set; }
        public bool Check { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Element type of inspectionAccesoriesExterno, with the same fields as
    /// InspectionAccesoriesModel.
    /// </summary>
    public class InspectionAccesoriesExternoModel
    {
        public long InspectionAccessoriesId { get; set; }
        public long InspectionId { get; set; }
        public int AccesoriesId { get; set; }
        public int Quantity { get; set; }
        public bool Check { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Element type of inspectionAccesoriesInterno, with the same fields as
    /// InspectionAccesoriesModel.
    /// </summary>
    public class InspectionAccesoriesInternoModel
    {
        public long InspectionAccessoriesId { get; set; }
        public long InspectionId { get; set; }
        public int AccesoriesId { get; set; }
        public int Quantity { get; set; }
        public bool Check { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Mirrors ResultInspectionCodeImage field for field as a separate type, and has no SQLite key
    /// attributes.
    /// </summary>
    public class ResultInspectionCodeImageSqlLite
    {
        public long InspectionCodeImageId { get; set; }
        public long InspectionCodeId { get; set; }
        public byte[] Image { get; set; }
        public bool IsActive { get; set; }
    }
}
