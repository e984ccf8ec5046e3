/*
 * Declares the condition category operations, with LogData from ILogData.
 * GetByConditionCategoryIdz turns a list of category ids into DTOs, which
 * PositionConditionAppService relies on when saving position links.
 */
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IConditionCategoryAppService : ILogData
    {
        Task<ConditionCategoryDto> GetById(int id);

        Task<IList<ConditionCategoryDto>> GetAll();

        Task<int> Save(ConditionCategoryDto model, int id = 0);

        Task<int> Remove(int id);

        Task<IList<ConditionCategoryDto>> GetByConditionCategoryIdz(List<int> conditionCodes);
    }
}
