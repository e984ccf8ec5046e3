/*
 * Declares organization category reads, saves and removals, plus SearchOrganizationCategory.
 * Unlike the other members, the search runs synchronously and returns a PagingResult page for a
 * BasicQuickSearchDto.
 */
using DALTATO.ExtensionMethods.Paging;
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IOrganizationCategoryAppService : ILogData
    {
        Task<OrganizationCategoryDto> GetById(int id);
        Task<IList<OrganizationCategoryDto>> GetAll();
        PagingResult<OrganizationCategoryDto> SearchOrganizationCategory(BasicQuickSearchDto search);
        Task<int> Save(OrganizationCategoryDto model, int id = 0);
        Task<int> Remove(int id);
    }
}
