/*
 * Besides reads, saves and removals by int id, declares structure queries keyed by parent,
 * structure or group id. It also declares a chart query taking an id and an optional group id, and
 * ChangeParentOrganizationStructure, which takes a structure id and a new parent code.
 */
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IOrganizationStructureAppService : ILogData
    {
        Task<OrganizationStructureDto> GetById(int id);
        Task<IList<OrganizationStructureDto>> GetAll();
        Task<int> Save(OrganizationStructureDto model, int id = 0);
        Task<int> Remove(int id);
        Task<int> GetNextCodeByParent(int parentId);
        Task<int> GetCategoryToNextStructure(int organizationStructureId);

        Task<IList<OrganizationStructureDto>> GetOrganizationStructureWithGroups(int groupId);

        Task<IList<OrganizationStructureDto>> GetOrganizationStructureChart(int id, int? groupId);

        Task<int> ChangeParentOrganizationStructure(int organizationStructureId, int newParentCode);
    }
}
