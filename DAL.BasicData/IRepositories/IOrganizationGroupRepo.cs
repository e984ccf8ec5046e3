/*
 * Declares a disposable repository contract over IDomainRepository with listing, lookup by int id,
 * a first-id query and paged quick search.
 */
using Models.BasicData;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrganizationGroupRepo<OrganizationGroup, in TKey> : IDisposable, IDomainRepository<OrganizationGroup, TKey>
    {
        Task<IEnumerable<OrganizationGroup>> GetAll();

        Task<OrganizationGroup> GetById(int id);

        Task<int> GetFirstOrgGroupId();

        /// <summary>
        /// Synchronous: it returns the paging wrapper directly rather than a task.
        /// </summary>
        PagingResult<OrganizationGroup> SearchOrganizationGroup(BasicQuickSearchDto search);
    }
}
