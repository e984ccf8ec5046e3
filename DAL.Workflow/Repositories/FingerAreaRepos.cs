/*
 * Queries finger areas, their regions and units, employees' punches, the links between employees
 * and areas, and employee and user data. Four of the six classes extend WorkflowRepo and add
 * filtered reads. Each optional filter goes through WhereIf and applies only when its value is
 * given, so an empty search returns every row. Add and RemoveByArea only track changes in the
 * context, and nothing here saves them.
 */
using System.Collections.Generic;
using System.Linq;
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities;
using DAL.Workflow.IRepositories;
using DAL.Workflow.Models;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow.Repositories
{
    public class FingerAreaRepo : WorkflowRepo<FingerArea>, IFingerAreaRepo
    {
        public FingerAreaRepo(WorkflowContext context) : base(context) { }

        public PagingResult<FingerArea> Search(FingerAreaProjectsSerchModel search)
        {
            // Filters combine with AND, and the text matches either name. Ordering by SerialNo
            // comes before paging, so Skip and Take work over a defined order.
            return _context.FingerAreas
                .WhereIf(!string.IsNullOrEmpty(search.SearchText), p => p.Name.Contains(search.SearchText) || p.Arabic_Name.Contains(search.SearchText))
                .WhereIf(search.IsActive.HasValue, p => p.IsActive == search.IsActive)
                .WhereIf(search.FingerAreaRegionCode.HasValue, p => p.FingerAreaRegionCode == search.FingerAreaRegionCode)
                .OrderBy(p => p.SerialNo)
                .ToPagingResult(search.PagingRequest);
        }

        public IList<FingerArea> GetAllActive()
        {
            // Include loads each area's region in the same query, so callers can read region
            // names; inactive areas are left out.
            return _context.FingerAreas.Include(p => p.FingerAreaRegion).Where(p => p.IsActive).OrderBy(p => p.SerialNo).ToList();
        }

        public int GetLastSerialNo()
        {
            // The cast to int? makes Max over an empty table give null instead of throwing. No
            // areas gives 0, and serials 3 and 7 give 7.
            return _context.FingerAreas.Select(p => (int?)p.SerialNo).Max() ?? 0;
        }
    }

    public class FingerAreaRegionRepo : WorkflowRepo<FingerAreaRegion>, IFingerAreaRegionRepo
    {
        public FingerAreaRegionRepo(WorkflowContext context) : base(context) { }

        public PagingResult<FingerAreaRegion> Search(FingerAreaProjectsSerchModel search)
        {
            // Only SearchText and PagingRequest of the model are read for regions.
            return _context.FingerAreaRegions
                .WhereIf(!string.IsNullOrEmpty(search.SearchText), p => p.Name.Contains(search.SearchText) || p.Arabic_Name.Contains(search.SearchText))
                .OrderBy(p => p.FingerAreaRegionCode)
                .ToPagingResult(search.PagingRequest);
        }
    }

    public class FingerAreaUnitRepo : WorkflowRepo<FingerAreaUnit>, IFingerAreaUnitRepo
    {
        public FingerAreaUnitRepo(WorkflowContext context) : base(context) { }

        public IList<FingerAreaUnit> GetAllByProjectCode(int fingerAreaCode)
        {
            // Gives the units of one area in code order; an unknown area code gives an empty list.
            return _context.FingerAreaUnits.Where(p => p.FingerAreaCode == fingerAreaCode).OrderBy(p => p.FingerAreaUnitCode).ToList();
        }
    }

    public class FingerAreaCheckPointLogRepo : WorkflowRepo<FingerAreaCheckPointLog>, IFingerAreaCheckPointLogRepo
    {
        public FingerAreaCheckPointLogRepo(WorkflowContext context) : base(context) { }

        public IList<FingerAreaCheckPointLog> GetByEmployee(int? employeeCode, System.DateTime? from, System.DateTime? to)
        {
            // from is inclusive and to is exclusive, so midnight of a day to midnight of the next
            // gives exactly that day's punches. With no employee code every employee's punches are
            // returned, and equal LogDates are ordered by log code.
            return _context.FingerAreaCheckPointLogs
                .WhereIf(employeeCode.HasValue, p => p.EmployeeCode == employeeCode)
                .WhereIf(from.HasValue, p => p.LogDate >= from)
                .WhereIf(to.HasValue, p => p.LogDate < to)
                .OrderBy(p => p.LogDate).ThenBy(p => p.FingerAreaCheckPointLogCode)
                .ToList();
        }
    }

    public class FingerAreaEmployeeRepo : IFingerAreaEmployeeRepo
    {
        private readonly WorkflowContext _context;

        public FingerAreaEmployeeRepo(WorkflowContext context)
        {
            _context = context;
        }

        public IList<FingerAreaEmployee> GetAll(int? employeeCode, int? fingerAreaCode)
        {
            // Either filter, both or neither may be given; with neither, every link is returned.
            return _context.FingerAreaEmployees
                .WhereIf(employeeCode.HasValue, p => p.EmployeeCode == employeeCode)
                .WhereIf(fingerAreaCode.HasValue, p => p.FingerAreaCode == fingerAreaCode)
                .OrderBy(p => p.EmployeeCode).ThenBy(p => p.FingerAreaCode)
                .ToList();
        }

        public List<int> GetEmployeeCodes(int fingerAreaCode)
        {
            return _context.FingerAreaEmployees.Where(p => p.FingerAreaCode == fingerAreaCode).Select(p => p.EmployeeCode).ToList();
        }

        public bool Exists(int fingerAreaCode, int employeeCode)
        {
            // Any runs against the database, so a link added to the context but not yet saved is
            // not seen.
            return _context.FingerAreaEmployees.Any(p => p.FingerAreaCode == fingerAreaCode && p.EmployeeCode == employeeCode);
        }

        public void Add(FingerAreaEmployee entity)
        {
            _context.FingerAreaEmployees.Add(entity);
        }

        public void RemoveByArea(int fingerAreaCode)
        {
            // The area's links are loaded and each is marked deleted; they leave the database only
            // when the context is saved.
            _context.FingerAreaEmployees.RemoveRange(_context.FingerAreaEmployees.Where(p => p.FingerAreaCode == fingerAreaCode));
        }
    }

    public class EmployeeRepo : IEmployeeRepo
    {
        private readonly BasicDataContext _context;

        public EmployeeRepo(BasicDataContext context)
        {
            _context = context;
        }

        public IList<Employee> Search(string searchText, int? organizationStructureCode, string countryCode)
        {
            // The text matches either name or the exact code written as text, so "1024" also finds
            // the employee whose code is 1024.
            var employees = _context.Employees
                .WhereIf(!string.IsNullOrEmpty(searchText), p => p.Name.Contains(searchText) || p.Arabic_Name.Contains(searchText) || p.EmployeeCode.ToString() == searchText)
                .WhereIf(organizationStructureCode.HasValue, p => p.OrganizationStructureCode == organizationStructureCode);
            // Which employees count as active depends on the country code. For EG the Active flag
            // must be 1. Elsewhere the employee's HR status must be one that HRStatus marks
            // active, and an employee with no status is left out.
            if (countryCode == "EG")
            {
                employees = employees.Where(p => p.Active == 1);
            }
            else
            {
                // The active status codes are read into memory first, and Contains sends them with
                // the employee query as a list of values.
                var activeStatuses = _context.Database.SqlQueryRaw<int>("SELECT HRStatusCode AS Value FROM HRStatus WHERE HRActive = 1").ToList();
                employees = employees.Where(p => p.HRStatusCode != null && activeStatuses.Contains(p.HRStatusCode.Value));
            }
            return employees.OrderBy(p => p.EmployeeCode).ToList();
        }

        public IList<Employee> GetByCodes(IList<int> employeeCodes)
        {
            // Codes with no employee are simply absent, and an empty list gives an empty result.
            return _context.Employees.Where(p => employeeCodes.Contains(p.EmployeeCode)).OrderBy(p => p.EmployeeCode).ToList();
        }

        public int? GetEmployeeType(int? employeeCode, int userTypeId, int? userId)
        {
            // Picks the employee that a workflow user type points to. User gives the employee of
            // security user userId. OrganizationUnitManager gives the manager of the employee's
            // unit. Requester gives the employee code itself, and any other type gives null.
            switch (userTypeId)
            {
                case WfUserTypes.User:
                    return _context.SecurityUsers.Where(p => p.SecurityUserCode == userId).Select(p => p.EmployeeCode).FirstOrDefault();
                case WfUserTypes.OrganizationUnitManager:
                    var unitCode = _context.Employees.Where(p => p.EmployeeCode == employeeCode).Select(p => p.OrganizationStructureCode).FirstOrDefault();
                    // Among the unit's rows with a nonzero manager, the lowest
                    // OrganizationStructureAndGroupsCode wins. The cast to int? makes a unit with
                    // no manager give null rather than 0.
                    var managerCode = _context.OrganizationStructureAndGroups
                        .Where(p => p.OrganizationStructure.OrganizationStructureCode == unitCode && p.ManagerCode != 0)
                        .OrderBy(p => p.OrganizationStructureAndGroupsCode).Select(p => (int?)p.ManagerCode).FirstOrDefault();
                    return managerCode;
                case WfUserTypes.Requester:
                    return employeeCode;
                default:
                    return null;
            }
        }

        public SecurityUser GetUser(int userCode)
        {
            // Find checks entities already tracked by the context before querying, and gives null
            // when no user has the code.
            return _context.SecurityUsers.Find(userCode);
        }

        public int GetUserCode(int employeeCode)
        {
            // When an employee has several users the lowest user code wins; with none the result
            // is 0.
            return _context.SecurityUsers.Where(p => p.EmployeeCode == employeeCode).OrderBy(p => p.SecurityUserCode).Select(p => p.SecurityUserCode).FirstOrDefault();
        }
    }
}
