/*
 * Declares listing and a manager code query whose nullable int result lets an implementation
 * return no code; the interface extends no base interface.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData.IRepositories
{
    public interface ISecurityUserRepo<SecurityUser, in TKey>
    {
        Task<IEnumerable<SecurityUser>> GetAll();

        Task<int?> GetManagerCode();   
    }
}
