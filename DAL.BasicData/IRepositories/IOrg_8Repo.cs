/*
 * Declares read-only Org_8 listings, either all of them or filtered by an org9 code string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrg_8Repo<Org_8, in TKey>
    {
        Task<IEnumerable<Org_8>> GetAllForOrg9(string org9Code);
        Task<IEnumerable<Org_8>> GetAll();
    }
}
