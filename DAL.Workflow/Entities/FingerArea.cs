using System.Collections.Generic;
using DAL.BasicData.Entities;

namespace DAL.Workflow.Entities
{
    /// <summary>
    /// A place (project) where employees may punch: a circle of Radius metres around Latitude/Longitude,
    /// or a log-in from its Wi-Fi network.
    /// </summary>
    public class FingerArea : IAuditedEntity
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
        public CreateModify Audit { get; set; }
        public FingerAreaRegion FingerAreaRegion { get; set; }
        public ICollection<FingerAreaUnit> FingerAreaUnits { get; set; }
        public ICollection<FingerAreaEmployee> FingerAreaEmployees { get; set; }
    }

    /// <summary>An employee (basic-data Employees) who may punch in a finger area.</summary>
    public class FingerAreaEmployee
    {
        public int FingerAreaEmployeeCode { get; set; }
        public int FingerAreaCode { get; set; }
        public int EmployeeCode { get; set; }
    }

    /// <summary>A region that groups finger areas.</summary>
    public class FingerAreaRegion : IAuditedEntity
    {
        public int FingerAreaRegionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModify Audit { get; set; }
    }

    /// <summary>A unit (building, site) of a finger-area project.</summary>
    public class FingerAreaUnit : IAuditedEntity
    {
        public int FingerAreaUnitCode { get; set; }
        public int FingerAreaCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModify Audit { get; set; }
    }
}

namespace DAL.Workflow.Entities
{
    /// <summary>A punch of an employee: where and when, in which finger area (project) and unit when known.</summary>
    public class FingerAreaCheckPointLog : IAuditedEntity
    {
        public int FingerAreaCheckPointLogCode { get; set; }
        public int EmployeeCode { get; set; }
        public int? FingerAreaCode { get; set; }
        public int? FingerAreaUnitCode { get; set; }
        public System.DateTime LogDate { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string WifiNetworkName { get; set; }
        public CreateModify Audit { get; set; }
    }
}
