/*
 * Declares a disposable repository contract that adds listing, paged quick search and integer id
 * lookups to IDomainRepository; implementers must supply every member here as well as the base
 * ones.
 */
using Models.BasicData;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    /// <summary>
    /// OrganizationCategory is a generic type parameter here, not the Models.BasicData class, so
    /// each implementation picks the entity type.
    /// </summary>
    public interface IOrganizationCategoryRepo<OrganizationCategory, in TKey> : IDisposable, IDomainRepository<OrganizationCategory, TKey>
    {
        Task<IEnumerable<OrganizationCategory>> GetAll();

        PagingResult<OrganizationCategory> SearchOrganizationCategory(BasicQuickSearchDto search);

        Task<int> GetOrgCategoryIdWithMinpriority();

        Task<int> GetNextOrgCategoryIdWithMinpriority(int lastOrganizationCategoryId);

        Task<OrganizationCategory> GetById(int id);

        /// <summary>
        /// Synchronous, unlike the other int lookups in this contract.
        /// </summary>
        int GetCategoryWithMaxpriority();

    }
}
