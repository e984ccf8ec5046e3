/*
 * Declares a disposable repository for structure and group link entities, queried from either side
 * by structure id or group id. AddRange, RemoveRange and RemoveByOrganizationStructureId return
 * void, so callers cannot await their completion.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrganizationStructureAndGroupsRepo<OrganizationStructureAndGroups,in TKey> : IDisposable, IDomainRepository<OrganizationStructureAndGroups,TKey>
    {
        /// <summary>
        /// Overload keyed by a structure id; the parameterless overload below takes no id.
        /// </summary>
        Task<IEnumerable<OrganizationStructureAndGroups>> GetAll(int organizationStructureId);

        Task<IEnumerable<OrganizationStructureAndGroups>> GetAll();

        void AddRange(List<OrganizationStructureAndGroups> entity);

        void RemoveRange(int organizationStructureId);

        Task<List<int>> GetOrganizationStructureIdz(int groupId);

        Task<List<int>> GetGroupsIdz(int organizationStructureId);

        /// <summary>
        /// Takes a whole entity rather than ids and answers synchronously.
        /// </summary>
        bool OrganizationStructureAndGroupIsExist(OrganizationStructureAndGroups entity);

        void RemoveByOrganizationStructureId(int organizationStructureId);
    }
}
