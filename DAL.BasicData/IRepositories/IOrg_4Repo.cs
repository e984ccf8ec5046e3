/*
 * Declares read-only Org_4 listings, either all of them or filtered by an org5 code string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface IOrg_4Repo<Org_4, in TKey>
    {
        Task<IEnumerable<Org_4>> GetAllForOrg5(string org5Code);
        Task<IEnumerable<Org_4>> GetAll();
    }
}
