using System.Collections.Generic;
using DAL.BasicData.Entities;
using DAL.Workflow.Entities;
using DAL.Workflow.Models;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Workflow.IRepositories
{
    public interface IFingerAreaRepo : IWorkflowRepo<FingerArea>
    {
        PagingResult<FingerArea> Search(FingerAreaProjectsSerchModel search);
        IList<FingerArea> GetAllActive();

        /// <summary>The highest serial number given to an area, 0 before the first.</summary>
        int GetLastSerialNo();
    }

    public interface IFingerAreaRegionRepo : IWorkflowRepo<FingerAreaRegion>
    {
        PagingResult<FingerAreaRegion> Search(FingerAreaProjectsSerchModel search);
    }

    public interface IFingerAreaUnitRepo : IWorkflowRepo<FingerAreaUnit>
    {
        IList<FingerAreaUnit> GetAllByProjectCode(int fingerAreaCode);
    }

    public interface IFingerAreaCheckPointLogRepo : IWorkflowRepo<FingerAreaCheckPointLog>
    {
        /// <summary>The employee's punches from one moment up to (not including) another, in time order.</summary>
        IList<FingerAreaCheckPointLog> GetByEmployee(int? employeeCode, System.DateTime? from, System.DateTime? to);
    }

    public interface IFingerAreaEmployeeRepo
    {
        /// <summary>Every employee-area pair, or those of one employee or one area.</summary>
        IList<FingerAreaEmployee> GetAll(int? employeeCode, int? fingerAreaCode);
        List<int> GetEmployeeCodes(int fingerAreaCode);
        bool Exists(int fingerAreaCode, int employeeCode);
        void Add(FingerAreaEmployee entity);
        void RemoveByArea(int fingerAreaCode);
    }

    /// <summary>The basic-data employees, as the workflow reads them.</summary>
    public interface IEmployeeRepo
    {
        /// <summary>
        /// Working employees whose name or code holds the text, in the organization unit when one is given. In Egypt (EG)
        /// an employee works when Active is 1, elsewhere when the HR status is an active one.
        /// </summary>
        IList<Employee> Search(string searchText, int? organizationStructureCode, string countryCode);
        IList<Employee> GetByCodes(IList<int> employeeCodes);

        /// <summary>
        /// The employee who acts as that user type for the requester: the employee of the user a User step names, the
        /// manager of the requester's organization unit, or the requester. Null when there is none.
        /// </summary>
        int? GetEmployeeType(int? employeeCode, int userTypeId, int? userId);

        /// <summary>The security user, by code; null when there is none.</summary>
        SecurityUser GetUser(int userCode);

        /// <summary>The code of the employee's security user; 0 when the employee has none.</summary>
        int GetUserCode(int employeeCode);
    }
}
