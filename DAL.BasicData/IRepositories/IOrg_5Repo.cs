/*
 * Declares read-only Org_5 listings, either all of them or filtered by an org6 code string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrg_5Repo<Org_5, in TKey>
    {
        Task<IEnumerable<Org_5>> GetAllForOrg6(string org6Code);
        Task<IEnumerable<Org_5>> GetAll();
    }
}
