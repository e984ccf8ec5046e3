/*
 * Links users to organization structures: structure ids by user id, a save from
 * OrgStructureUserEmployeeDto, and a query filtered by an optional user id, a string of structure
 * ids and a country string.
 */
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IOrganizationStructureUserPrivilegeAppService : ILogData
    {
        Task<List<int>> GetOrganizationStructureIdz(int userId);
        Task<int> Save(OrgStructureUserEmployeeDto model);
        Task<IList<OrgStructureUserEmployeeDto>> GetOrgStructureUserEmployees(int? userId, string organizationStructureIdz, string country);
        Task<IList<int>> GetStructureUserPrivilege(int? userId);
    }
}
