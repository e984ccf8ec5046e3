/*
 * Declares the data-access entry point of the basic-data layer. Callers reach each table or view
 * through a typed repository property, whose second type argument is the key type. Services hand
 * it their log data before they write, then call Commit.
 */
using DAL.BasicData.IRepositories;
using System;
using System.Threading.Tasks;
using DAL.BasicData.Entities;

namespace DAL.BasicData
{
    /// <summary>
    /// Exposes one repository per entity or view; pending changes are written only when Commit is
    /// called.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        LogData LogData { get; set; }
        ICountryRepo<Country, int> CountryRepo { get; }
        ICityRepo<City, int> CityRepo { get; }
        IConditionCategoryRepo<ConditionCategory, int> ConditionCategoryRepo { get; }
        IConditionRepo<Condition, int> ConditionRepo { get; }
        /// <summary>
        /// Keyed by string, since PositionCode is an nvarchar(450) key set by the caller, not
        /// generated.
        /// </summary>
        IPositionRepo<Position, string> PositionRepo { get; }
        IPositionConditionRepo<PositionCondition, int> PositionConditionRepo { get; }
        IOrganizationGroupRepo<OrganizationGroup, int> OrganizationGroupRepo { get; }
        IOrganizationCategoryRepo<OrganizationCategory, int> OrganizationCategoryRepo { get; }
        IOrganizationStructureRepo<OrganizationStructure, int> OrganizationStructureRepo { get; }
        IOrganizationStructureAndGroupsRepo<OrganizationStructureAndGroups, int> OrganizationStructureAndGroupsRepo { get; }
        IEmployeeRepo<Employee, int> EmployeeRepo { get; }
        IOrgStructureUserPrivilegeRepo<OrgStructureUserPrivilege, int> OrgStructureUserPrivilegeRepo { get; }
        IOrgStructureUserEmployeeRepo<OrgStructureUserEmployee, int> OrgStructureUserEmployeeRepo { get; }
        IDivisionRepo<Division, int> DivisionRepo { get; }
        ILocationRepo<Location, int> LocationRepo { get; }
        IDepartmentRepo<Department, int> DepartmentRepo { get; }
        ISectionRepo<Section, int> SectionRepo { get; }
        ISecurityUserRepo<SecurityUser, int> SecurityUserRepo { get; }

        /// <summary>
        /// Org_4 to Org_8 rows each carry a FatherCode, while Org_9 rows have none.
        /// </summary>
        IOrg_4Repo<Org_4, int> Org_4Repo { get; }
        IOrg_5Repo<Org_5, int> Org_5Repo { get; }
        IOrg_6Repo<Org_6, int> Org_6Repo { get; }
        IOrg_7Repo<Org_7, int> Org_7Repo { get; }
        IOrg_8Repo<Org_8, int> Org_8Repo { get; }
        IOrg_9Repo<Org_9, int> Org_9Repo { get; }

        /// <summary>
        /// Unlike the other repositories here, this one takes no entity or key type arguments.
        /// </summary>
        IConfigParametersRepo ConfigParametersRepo { get; }

        /// <summary>
        /// Keyed by byte, matching the tinyint ReligionCode on Employee, so codes run from 0 to
        /// 255.
        /// </summary>
        IReligionRepo<Religion, byte> ReligionRepo { get; }

        /// <summary>
        /// Returns the number of state entries written.
        /// </summary>
        Task<int> Commit();
    }
}
