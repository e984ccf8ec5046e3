using System;
using System.Collections.Generic;

namespace DAL.Workflow.Entities
{
    /// <summary>
    /// An approval track: its steps in order (IsOrdered: one after another; otherwise all at once), and whether a user
    /// met again on a later step is passed over (IgnoreDuplicateUser).
    /// </summary>
    public class WfTrack
    {
        public int WfTrackCode { get; set; }
        public string Name { get; set; }
        public bool IsOrdered { get; set; }
        public bool IgnoreDuplicateUser { get; set; }
        public ICollection<WfTrackDetail> WfTrackDetails { get; set; }
    }

    /// <summary>A step of a track: who approves it (a user type, and the user for type User) and whether it may be skipped.</summary>
    public class WfTrackDetail
    {
        public int WfTrackDetailCode { get; set; }
        public int WfTrackCode { get; set; }
        public int StepNumber { get; set; }
        public int UserTypeId { get; set; }
        public int? UserId { get; set; }
        public bool Skippable { get; set; }
    }

    /// <summary>A kind of approver, by name.</summary>
    public class WfUserType
    {
        public int UserTypeId { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }

    /// <summary>The kinds of approver a step can name.</summary>
    public static class WfUserTypes
    {
        /// <summary>The user the step names.</summary>
        public const int User = 1;

        /// <summary>The manager of the requester's organization unit.</summary>
        public const int OrganizationUnitManager = 2;

        /// <summary>The requester.</summary>
        public const int Requester = 22;
    }

    /// <summary>An employee's approvals handed to another employee for a time, for one request type or (none) all.</summary>
    public class EmployeeDelegation
    {
        public int EmployeeDelegationCode { get; set; }
        public int EmployeeCode { get; set; }
        public int DelegateEmployeeCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int? RequestTypeId { get; set; }
    }
}
