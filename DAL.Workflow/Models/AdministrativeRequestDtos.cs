using System;

namespace Models.Workflow
{
    /// <summary>The request types of the workflow, numbered as RequestTypeEnum where both name one.</summary>
    public enum RequestType
    {
        OverTime = 1,
        Disclaimer = 69
    }

    /// <summary>An approver: the employee and the security user who signs, and whether the employee is active (0: not).</summary>
    public class EmployeeDto
    {
        public int UserId { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeNameAr { get; set; }
        public byte? Active { get; set; }
    }
}

namespace Models.Workflow.AdministrativeRequests.Dto
{
    /// <summary>A disclaimer (clearance) request of an employee, on an approval track.</summary>
    public class DisclaimerRequestDto
    {
        public int RequestCode { get; set; }
        public int? EmployeeCode { get; set; }
        public int DisclaimerTrackCode { get; set; }
        public DateTime CreationDate { get; set; }
    }

    /// <summary>A row of the overtime requests grid.</summary>
    public class OverTimeRequestGridDto
    {
        public int OverTimeRequestCode { get; set; }
        public long OperationId { get; set; }
        public int EmployeeCode { get; set; }
        public DateTime RequestDate { get; set; }
        public double OverTimeHours { get; set; }
        public string Notes { get; set; }
    }
}
