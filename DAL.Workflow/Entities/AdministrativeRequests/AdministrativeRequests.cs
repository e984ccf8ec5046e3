using System;

namespace DAL.Workflow.Entities.AdministrativeRequests
{
    /// <summary>A request raised within a workflow operation.</summary>
    public interface IAdministrativeRequest
    {
        long OperationId { get; set; }
    }

    /// <summary>One approver's signature on a disclaimer request: its step, whose turn it is (0 now, 2 later) and the answer.</summary>
    public class DisclaimerRequestSignature
    {
        public int DisclaimerRequestSignatureCode { get; set; }
        public int RequestCode { get; set; }
        public int RequestTypeId { get; set; }
        public int UserCode { get; set; }
        public int UserTypeCode { get; set; }
        public int StepNumber { get; set; }
        public int Turn { get; set; }
        public int Approved { get; set; }
    }

    public class OverTimeRequest : IAdministrativeRequest
    {
        public int OverTimeRequestCode { get; set; }
        public long OperationId { get; set; }
        public int EmployeeCode { get; set; }
        public DateTime RequestDate { get; set; }
        public double OverTimeHours { get; set; }
        public string Notes { get; set; }
    }
}
