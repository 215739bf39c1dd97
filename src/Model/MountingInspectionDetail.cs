/*
 * Shapes for mounting inspection details: a Guid-keyed record, an int-keyed variant that carries
 * its images for sending, a response envelope, and the image and error types.
 */
using System;
using System.Collections.Generic;

namespace NavigationDrawer.Model
{
    public class MountingInspectionDetail
    {
        public Guid MountingInspectionDetailId { get; set; }
        public Guid MountingInspectionId { get; set; }
        public int MountingInspectionPointsId { get; set; }
        public int Status { get; set; }
        public string Comments { get; set; }
    }

    /// <summary>
    /// Same fields as MountingInspectionDetail but with int ids, so moving between the two needs a
    /// key conversion; it also adds the image list.
    /// </summary>
    public class MountingInspectionDetailEnvia
    {
        public int MountingInspectionDetailId { get; set; }
        public int MountingInspectionId { get; set; }
        public int MountingInspectionPointsId { get; set; }
        public int Status { get; set; }
        public string Comments { get; set; }
        public List<MountingInspectionDetailImage> mountingInspectionDetailImage { get; set; }
    }

    /// <summary>
    /// Response envelope: HasError holds the message texts, Success the flag, and Data.Result the
    /// returned detail.
    /// </summary>
    public class DatosInspeccionMontajeDetail
    {
        public ErrorCode HasError { get; set; }
        public bool Success { get; set; }
        public DataInspeccionMontajeDetail Data { get; set; }
    }

    public class DataInspeccionMontajeDetail
    {
        public MountingInspectionDetailEnvia Result { get; set; }
    }
    /// <summary>
    /// Images are keyed by Guid and point to their detail by a Guid, unlike the int ids of the
    /// sending variant.
    /// </summary>
    public class MountingInspectionDetailImage
    {
        public Guid MountingInspectionDetailImageId { get; set; }
        public Guid MountingInspectionDetailId { get; set; }
        public Byte[] Image { get; set; }
        public Boolean Deleted { get; set; }
    }

    public class ErrorCode
    {
        public string Message { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
