/*
 * Declares a disposable repository for organization structures with id lookups, a batch insert,
 * queries keyed by a list of int codes and a chart-level query that returns untyped rows.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrganizationStructureRepo<OrganizationStructure, in TKey> : IDisposable, IDomainRepository<OrganizationStructure, TKey>
    {
        Task<IEnumerable<OrganizationStructure>> GetAll();

        Task<OrganizationStructure> GetById(int id);

        Task<List<int>> GetOrganizationStructureIdz(List<int> organizationStructureCodeList);

        Task<IEnumerable<OrganizationStructure>> GetOrganizationStructureToGroup(List<int> organizationStructureCodeList);

        Task<OrganizationStructure> GetOrgStructureBase();

        Task<int> GetOrgStructureBaseId();

        void AddRange(List<OrganizationStructure> entity);

        /// <summary>
        /// groupId is nullable, so callers may pass no group; the result is IList&lt;object&gt;,
        /// leaving callers to cast each row.
        /// </summary>
        IList<object> GetOrganizationChartLevelsStoreProcedure(int id, int? groupId);

        /// <summary>
        /// Reports existence through the return value and hands back an id through the out
        /// parameter, which every implementation must assign on all paths.
        /// </summary>
        bool OrganizationStructureIsExist(OrganizationStructure entity, out int organizationStructureId);
    }
}
