using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DAL.Workflow.Entities;
using DAL.Workflow.Entities.AdministrativeRequests;
using Models.Workflow;

namespace DAL.Workflow.IRepositories
{
    public interface ITrackRepo
    {
        /// <summary>The track with its steps, in the order they were stored; null for an unknown code.</summary>
        WfTrack GetById(int id);

        /// <summary>The name of the user type, or its number when it has none.</summary>
        string GetUserTypeName(int userTypeId);
    }

    public interface IEmployeeDelegationRepo
    {
        /// <summary>
        /// The delegation in force on that date by which another employee approves that request type for the employee;
        /// a delegation to the requester does not count. Null when there is none.
        /// </summary>
        EmployeeDelegation GetDelegatorUserId(DateTime date, int employeeCode, RequestType requestType, int? requesterEmployeeCode);
    }

    public interface IDisclaimerRequestSignatureRepo
    {
        /// <summary>Stores the signatures at once.</summary>
        int SaveDisclaimerRequestSignFromReq(List<DisclaimerRequestSignature> signatures);
    }

    public interface IAdministrativeRequestRepo
    {
        /// <summary>The requests of that entity type raised within the operation, in the order they were stored.</summary>
        Task<List<IAdministrativeRequest>> GetByOperation(Type requestType, long operationId);
    }
}
