/*
 * Describes a mounting inspection in two forms. One is a SQLite row keyed by a Guid. The other is
 * keyed by an int id, also carries its list of protections, and is wrapped by
 * DatosInspeccionMontaje with an error, a success flag and Data. Both forms hold the same order,
 * measurement, user, date and signature fields.
 */
using System;
using System.Collections.Generic;
using NavigationDrawer.ReceivingModels;
using SQLite;

namespace NavigationDrawer.Model
{
    public class MountingInspection
    {
        [PrimaryKey]
        public Guid MountingInspectionId { get; set; }
        public int MountingCompletedOrderId { get; set; }
        public int CveOrder { get; set; }
        public int MountingTypeId { get; set; }
        public Double Height { get; set; }
        public Double Length { get; set; }
        public string Comments { get; set; }
        public bool Deleted { get; set; }
        public int UserId { get; set; }
        public int? Line { get; set; }
        public int TypeOfInspectionId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int AxesCatalogId { get; set; }
        public byte[] InspectorSign { get; set; }
    }

    public class MountingInspectionEnvia
    {
        /// <summary>
        /// Here the key is an int, while MountingInspection uses a Guid, so ids cannot be copied
        /// across directly.
        /// </summary>
        [PrimaryKey]
        public int MountingInspectionId { get; set; }
        public int MountingCompletedOrderId { get; set; }
        public int CveOrder { get; set; }
        public int MountingTypeId { get; set; }
        public Double Height { get; set; }
        public Double Length { get; set; }
        public string Comments { get; set; }
        public bool Deleted { get; set; }
        public int UserId { get; set; }
        public int? Line { get; set; }
        public int TypeOfInspectionId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int AxesCatalogId { get; set; }
        public byte[] InspectorSign { get; set; }

        /// <summary>
        /// Only this form carries the protections, so they travel together with the inspection.
        /// </summary>
        public List<MountingInspectionProtection> mountingInspectionProtection { get; set; }
    }

    public class DatosInspeccionMontaje
    {
        /// <summary>
        /// The wrapper holds its own error, success flag and Data instead of deriving from
        /// DataResult.
        /// </summary>
        public ErrorCode HashError { get; set; }
        public bool Success { get; set; }
        public DataInspeccionMontaje Data { get; set; }
    }

    public class DataInspeccionMontaje
    {
        public MountingInspectionEnvia Result { get; set; }
    }
}
