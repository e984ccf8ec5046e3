/*
 * Declares read-only Org_6 listings, either all of them or filtered by an org7 code string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrg_6Repo<Org_6, in TKey>
    {
        Task<IEnumerable<Org_6>> GetAllForOrg7(string org7Code);
        Task<IEnumerable<Org_6>> GetAll();
    }
}
