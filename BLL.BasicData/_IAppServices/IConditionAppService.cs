/*
 * Declares read, save and remove operations for conditions keyed by int id. Save's id defaults to
 * 0, and LogData is inherited from ILogData.
 */
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IConditionAppService : ILogData
    {
        Task<ConditionDto> GetById(int id);

        Task<IList<ConditionDto>> GetAll();

        Task<int> Save(ConditionDto model, int id = 0);

        Task<int> Remove(int id);
    }
}
