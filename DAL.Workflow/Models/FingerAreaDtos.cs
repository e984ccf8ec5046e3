using System.Collections.Generic;

namespace Models.Workflow
{
    /// <summary>Employees to find for a finger area: by text in their names or code, and by organization unit.</summary>
    public class EmployeeSearchDto
    {
        public int FingerAreaCode { get; set; }
        public string SearchText { get; set; }
        public int? OrganizationStructureCode { get; set; }
    }

    /// <summary>An employee of a finger area.</summary>
    public class FingerAreaEmployeeDto
    {
        public int FingerAreaCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeNameAr { get; set; }
    }

    /// <summary>The whole employee list of a finger area.</summary>
    public class FingerAreaEmployeesPostDto
    {
        public int FingerAreaCode { get; set; }
        public List<int> EmployeeCodes { get; set; }
    }

    /// <summary>A point; the answer names the active finger area around it and that area's region.</summary>
    public class FingerAreaRegionDto
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int? FingerAreaCode { get; set; }
        public string FingerAreaName { get; set; }
        public string FingerAreaArabicName { get; set; }
        public int? FingerAreaRegionCode { get; set; }
        public string FingerAreaRegionName { get; set; }
        public string FingerAreaRegionArabicName { get; set; }
    }
}

namespace Models.Workflow
{
    /// <summary>A punch of an employee; FingerAreaCode is left empty for a punch outside the employee's areas.</summary>
    public class FingerAreaCheckPointLogDto
    {
        public int FingerAreaCheckPointLogCode { get; set; }
        public int EmployeeCode { get; set; }
        public int? FingerAreaCode { get; set; }
        public int? FingerAreaUnitCode { get; set; }
        public System.DateTime? LogDate { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string WifiNetworkName { get; set; }
    }

    /// <summary>A log-in of an employee in one finger-area project, at one of its units.</summary>
    public class FingerAreaLogInProjectDto
    {
        public int EmployeeCode { get; set; }
        public int FingerAreaCode { get; set; }
        public int? FingerAreaUnitCode { get; set; }
        public System.DateTime? LogDate { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>Employees' area points: of one employee or one area, a page at a time.</summary>
    public class EmployeeFingerAreaPointSearch
    {
        public int? EmployeeCode { get; set; }
        public int? FingerAreaCode { get; set; }
        public DALTATO.ExtensionMethods.Paging.PagingRequest PagingRequest { get; set; }
    }

    /// <summary>Punches of one employee or of all, from one day to another, a page at a time.</summary>
    public class RequestSearchModel
    {
        public int? EmployeeCode { get; set; }
        public System.DateTime? FromDate { get; set; }
        public System.DateTime? ToDate { get; set; }
        public DALTATO.ExtensionMethods.Paging.PagingRequest PagingRequest { get; set; }
    }

    /// <summary>An employee at a point: an area's centre and radius, or a punch and its time.</summary>
    public class EmployeeFingerAreaPointDto
    {
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeNameAr { get; set; }
        public int? FingerAreaCode { get; set; }
        public string FingerAreaName { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Radius { get; set; }
        public System.DateTime? LogDate { get; set; }
    }
}
