/*
 * Declares organization group reads, saves and removals, plus a synchronous
 * SearchOrganizationGroup that returns a PagingResult page for a BasicQuickSearchDto.
 */
using DALTATO.ExtensionMethods.Paging;
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IOrganizationGroupAppService : ILogData
    {
        PagingResult<OrganizationGroupDto> SearchOrganizationGroup(BasicQuickSearchDto search);
        Task<OrganizationGroupDto> GetById(int id);
        Task<IList<OrganizationGroupDto>> GetAll();
        Task<int> Save(OrganizationGroupDto model, int id = 0);
        Task<int> Remove(int id);
    }
}
