/*
 * Declares one read-only method that lists all Org_9 entries asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrg_9Repo<Org_9, in TKey>
    {
        Task<IEnumerable<Org_9>> GetAll();
    }
}
