/*
 * Declares the operations PositionConditionAppService implements. GetPositionConditionToPosition
 * builds the selected and unselected list for the chosen categories. Save writes such a list back
 * and returns a status of 1, 2 or 3, and also removes links in categories left out of
 * conditionCategoryIdz.
 */
using DAL.BasicData;
using Models.BasicData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.BasicData._IAppServices
{
    public interface IPositionConditionAppService: ILogData
    {
        Task<PositionConditionDto> GetById(int id);

        Task<IList<PositionConditionDto>> GetAll();

        Task<int> Remove(int id);

        Task<List<int>> GetConditionCategoryForPosition(string positionCode);

        Task<IList<PositionConditionDto>> GetPositionConditionToPosition(string positionCode
            , List<int> conditionCategoryIdz
            );

        Task<int> Save(List<PositionConditionDto> lstPositionConditionModels, List<int> conditionCategoryIdz);

        Task<IList<ConditionCategoryDto>> GetAllConditionCategoryByPositionCode(string positionCode);
    }
}
