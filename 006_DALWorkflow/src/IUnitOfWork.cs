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
        IAcademicLookupRepo<AcademicAgencyNature> AcademicAgencyNatureRepo { get; }
        IAcademicLookupRepo<AcademicAuthorOrder> AcademicAuthorOrderRepo { get; }
        IAcademicLookupRepo<AcademicAgencyType> AcademicAgencyTypeRepo { get; }
        IAcademicLookupRepo<AcademicActivityType> AcademicActivityTypeRepo { get; }

        /// <summary>
        /// Returns the number of state entries written.
        /// </summary>
        int Commit();
    }
}
