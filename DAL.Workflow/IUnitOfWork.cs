/*
 * Gathers the workflow repositories behind one disposable unit, together with the LogData that
 * goes with a save and a synchronous Commit. The four academic lookups share the generic
 * IWorkflowRepo, while the other repositories have their own interfaces with extra queries.
 */
using System;
using DAL.BasicData;
using DAL.Workflow.Entities;
using DAL.Workflow.IRepositories;

namespace DAL.Workflow
{
    /// <summary>
    /// Exposes the workflow repositories; pending changes are written only when Commit is called.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        LogData LogData { get; set; }
        IWorkflowRepo<AcademicAgencyNature> AcademicAgencyNatureRepo { get; }
        IWorkflowRepo<AcademicAuthorOrder> AcademicAuthorOrderRepo { get; }
        IWorkflowRepo<AcademicAgencyType> AcademicAgencyTypeRepo { get; }
        IWorkflowRepo<AcademicActivityType> AcademicActivityTypeRepo { get; }
        IFingerAreaRepo FingerAreaRepo { get; }
        IFingerAreaRegionRepo FingerAreaRegionRepo { get; }
        IFingerAreaUnitRepo FingerAreaUnitRepo { get; }
        IFingerAreaEmployeeRepo FingerAreaEmployeeRepo { get; }
        IFingerAreaCheckPointLogRepo FingerAreaCheckPointLogRepo { get; }
        /// <summary>
        /// This is the workflow's non-generic IEmployeeRepo, which reads basic-data employees, not
        /// the generic basic-data repository of the same name.
        /// </summary>
        IEmployeeRepo EmployeeRepo { get; }
        IPositionTaskRepo PositionTaskRepo { get; }
        ITrackRepo TrackRepo { get; }
        IEmployeeDelegationRepo EmployeeDelegationRepo { get; }
        IDisclaimerRequestSignatureRepo DisclaimerRequestSignatureRepo { get; }
        IAdministrativeRequestRepo AdministrativeRequestRepo { get; }

        /// <summary>
        /// Returns the number of state entries written.
        /// </summary>
        int Commit();
    }
}
