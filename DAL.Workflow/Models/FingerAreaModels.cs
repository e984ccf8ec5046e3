using System;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Workflow.Models
{
    /// <summary>Who created and who last edited a row, and when, as the controllers stamp it.</summary>
    public abstract class AuditedModel
    {
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
    }

    /// <summary>A search over finger areas or regions: text in the names, and for areas their state and region.</summary>
    public class FingerAreaProjectsSerchModel
    {
        public string SearchText { get; set; }
        public bool? IsActive { get; set; }
        public int? FingerAreaRegionCode { get; set; }
        public PagingRequest PagingRequest { get; set; }
    }

    public class FingerAreaModel : AuditedModel
    {
        public int FingerAreaCode { get; set; }
        public int SerialNo { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Radius { get; set; }
        public int? FingerAreaRegionCode { get; set; }
        public bool IsActive { get; set; }
        public string WifiNetworkName { get; set; }
    }

    public class FingerAreaRegionModel : AuditedModel
    {
        public int FingerAreaRegionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }

    public class FingerAreaUnitModel : AuditedModel
    {
        public int FingerAreaUnitCode { get; set; }
        public int FingerAreaCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
