/*
 * Manages the links between positions and conditions, grouped by condition category.
 * GetPositionConditionToPosition builds an editing list for one position: its stored links in the
 * requested categories marked selected, then the other conditions of those categories marked
 * unselected. Save takes such a list back, adds or edits the selected links, and removes the
 * unselected ones plus every link in a category the position has but the request leaves out. Save
 * then reports a status code. Category records come from the injected
 * IConditionCategoryAppService, and each write goes through the shared unit of work with LogData
 * copied onto it first.
 */
using AutoMapper;
using BLL.BasicData._IAppServices;
using DAL.BasicData;
using DAL.BasicData.Entities;
using Models.BasicData;
using Models.BasicData.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BLL.BasicData.AppServices
{
    public class PositionConditionAppService : IPositionConditionAppService
    {
        #region Constructor

        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }

        /// <summary>
        /// Used only to turn category ids into ConditionCategoryDto lists, in Save and
        /// GetAllConditionCategoryByPositionCode.
        /// </summary>
        private readonly IConditionCategoryAppService _conditionCategoryAppService;


        public PositionConditionAppService(IUnitOfWork unitOfWork, IMapper mapper
            , IConditionCategoryAppService conditionCategoryAppService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _conditionCategoryAppService = conditionCategoryAppService;
        }
        #endregion

        #region Query

        public async Task<PositionConditionDto> GetById(int id)
        {
            var positionCondition = await _unitOfWork.PositionConditionRepo.GetById(id);

            return _mapper.Map<PositionConditionDto>(positionCondition);
        }

        public async Task<IList<PositionConditionDto>> GetAll()
        {
            var positionConditions = await _unitOfWork.PositionConditionRepo.GetAll();

            var lst = _mapper.Map<IList<PositionConditionDto>>(positionConditions);

            if (lst.Count <= 0)
            {
                // No position conditions at all raises an error; GetPositionConditionToPosition
                // and Save read through the repository, so they work on an empty table.
                throw new Exception(BasicDataCommonRes.PositionConditionNotExist);
            }

            return lst;
        }

        public async Task<int> Remove(int id)
        {
            _unitOfWork.LogData = LogData;

            _unitOfWork.PositionConditionRepo.Remove(id);

            return await _unitOfWork.Commit();
        }

        /// <summary>
        /// Save calls this to learn which categories the position already has, so it can find the
        /// ones a request drops.
        /// </summary>
        public async Task<List<int>> GetConditionCategoryForPosition(string positionCode)
        {
            return await _unitOfWork.PositionConditionRepo.GetConditionCategoryForPosition(positionCode);
        }

        /// <summary>
        /// Example: position P has stored links to condition 10 (category 1) and condition 20
        /// (category 2), GetConditionCodeList returns {10, 20}, and the catalog also holds 11 in
        /// category 1 and 30 in category 3. Categories {1, 3} then give 10 as selected and 11 and
        /// 30 as unselected. Condition 20 is left out because category 2 was not requested.
        /// </summary>
        public async Task<IList<PositionConditionDto>> GetPositionConditionToPosition(string positionCode
            , List<int> conditionCategoryIdz)
        {
            //Selected
            var positionConditionCodes = await _unitOfWork.PositionConditionRepo.GetConditionCodeList(positionCode);
            var lstAll = _mapper.Map<IList<PositionConditionDto>>(await _unitOfWork.PositionConditionRepo.GetAll());
            var conditions = _mapper.Map<IList<ConditionDto>>(await _unitOfWork.ConditionRepo.GetAll());

            // Selected entries keep their stored PositionConditionCode and IsMandatory so Save can
            // edit them. Each link's Condition is dereferenced for the category test.
            var selectedList = lstAll.Where(p => p.PositionCode == positionCode
                                      && (conditionCategoryIdz.Contains(p.Condition.ConditioncategoryCode)))
                                     .Select(x => new PositionConditionDto()
                                         {
                                             PositionConditionCode = x.PositionConditionCode,
                                             ConditionCode = x.ConditionCode,
                                             PositionCode = positionCode,
                                             IsMandatory = x.IsMandatory,
                                             IsSelected = true,
                                             Condition = x.Condition
                                         }
                                     );

            //UnSelected: each condition of the categories that the position lacks, once
            var allUnSelectedList = conditions.Where(w => !positionConditionCodes.Contains(w.ConditionCode)
                                                      && conditionCategoryIdz.Contains(w.ConditioncategoryCode))
                                          .Select(p => new PositionConditionDto()
                                                {
                                                    PositionConditionCode = 0,
                                                    ConditionCode = p.ConditionCode,
                                                    PositionCode = positionCode,
                                                    IsMandatory = false,
                                                    IsSelected = false,
                                                    Condition = p
                                                }
                                          );

            // Both queries are deferred and run here. Unselected entries carry
            // PositionConditionCode 0 because no row exists for them yet. OrderByDescending is a
            // stable sort, so selected entries come first and each group keeps its source order.
            return selectedList.Union(allUnSelectedList).OrderByDescending(o => o.IsSelected).ToList();

        }

        #endregion

        #region Command

        public async Task<int> Save(List<PositionConditionDto> lstPositionConditionModels, List<int> conditionCategoryIdz)
        {
            _unitOfWork.LogData = LogData;

            // Index 0's position code drives the category lookups and the dropped-category
            // removals, so the list must not be empty.
            var positionCode = lstPositionConditionModels[0].PositionCode;
            var selectedItem = lstPositionConditionModels.Where(p => p.IsSelected == true).ToList();
            var unSelectedItem = lstPositionConditionModels.Where(p => p.IsSelected == false).ToList();
            // Set when a removal's Commit throws. The exception is swallowed, and the flag only
            // changes the returned status.
            bool isDeletedItemRelatedData = false;

            // Read from the repository: GetAll refuses an empty table, and the first link must still save.
            var positionConditionLst = _mapper.Map<IList<PositionConditionDto>>(await _unitOfWork.PositionConditionRepo.GetAll());
            // Stays 0 unless at least one selected item is committed; a Commit result of 0 is
            // raised to 1 so the final test can see that saving happened.
            var saveResult = 0;

            //Except ConditionCategory
            var conditionCategoryforPosition = await GetConditionCategoryForPosition(positionCode);
            var conditionCategoryLst = await _conditionCategoryAppService.GetByConditionCategoryIdz(conditionCategoryforPosition);
            // Categories the position already has but the request omits; a null category code
            // counts as 0. Example: stored categories {1, 2, 3} with conditionCategoryIdz {1, 2}
            // give {3}.
            var existConditionCategoryIdz = conditionCategoryLst
                                                .Where(p => !conditionCategoryIdz.Contains(p.ConditioncategoryCode.GetValueOrDefault()))
                                                .Select(p => p.ConditioncategoryCode.GetValueOrDefault()).ToList();

            if (existConditionCategoryIdz.Count > 0)
            {
                // Every stored link of this position in an omitted category is queued for removal
                // with the unselected items. The copies carry no Condition, which the removal loop
                // does not read.
                var positionConditionLstWithException = positionConditionLst
                                                            .Where(p => p.PositionCode == positionCode
                                                            && existConditionCategoryIdz.Contains(p.Condition.ConditioncategoryCode))
                                                            .Select(x => new PositionConditionDto()
                                                            {
                                                                PositionConditionCode = x.PositionConditionCode,
                                                                ConditionCode = x.ConditionCode,
                                                                PositionCode = positionCode,
                                                                IsMandatory = x.IsMandatory,
                                                                IsSelected = false
                                                            }
                                                            ).ToList();
                unSelectedItem.AddRange(positionConditionLstWithException);
            }

            foreach (var item in selectedItem)
            {
                // Matches on position and condition code against the snapshot read before the
                // loop, so a stored link is edited and anything else is added. Links added during
                // this loop are not in the snapshot.
                if (positionConditionLst.Any(p => p.PositionCode == item.PositionCode && p.ConditionCode == item.ConditionCode))
                {
                    var entity = _mapper.Map<PositionConditionDto, PositionCondition>(item);
                    _unitOfWork.PositionConditionRepo.Edit(entity);
                }
                else
                {
                    var entity = _mapper.Map<PositionConditionDto, PositionCondition>(item);
                    _unitOfWork.PositionConditionRepo.Add(entity);
                }

                // Each item gets its own Commit, so an exception here ends the call after the
                // earlier items' commits have run, and no removals are attempted.
                saveResult = await _unitOfWork.Commit();
                if (saveResult == 0)
                {
                    saveResult = 1;
                }
            }

            foreach (var item in unSelectedItem)
            {
                if (positionConditionLst.Any(p => p.PositionCode == item.PositionCode && p.ConditionCode == item.ConditionCode))
                {
                    // Single throws if the snapshot holds more than one link for this position and
                    // condition; Any has already ruled out none. A null PositionConditionCode is
                    // passed as 0.
                    var positionCondition = positionConditionLst
                                           .Single(p => p.PositionCode == item.PositionCode && p.ConditionCode == item.ConditionCode);

                    _unitOfWork.PositionConditionRepo.Remove(positionCondition.PositionConditionCode.GetValueOrDefault());

                    // A failing delete only sets the flag, and the loop moves on to the next item.
                    try
                    {
                        await _unitOfWork.Commit();
                    }
                    catch (Exception)
                    {
                        isDeletedItemRelatedData = true;
                    }
                }
            }


            // Returns 1 when a selected item was committed and a delete failed, and 2 when a
            // selected item was committed and no delete failed. Returns 3 when no selected item
            // was committed, whatever the deletes did. Example: two selected items plus one
            // throwing delete give 1; a list with only unselected items gives 3.
            if (isDeletedItemRelatedData && saveResult != 0)
            {
                return 1;
            }
            else if (saveResult != 0)
            {
                return 2;
            }
            else
            {
                return 3;
            } 
        }

        /// <summary>
        /// Returns the same category ids as GetConditionCategoryForPosition, expanded into full
        /// ConditionCategoryDto records.
        /// </summary>
        public async Task<IList<ConditionCategoryDto>> GetAllConditionCategoryByPositionCode(string positionCode)
        {
            var conditionCategorys = await _unitOfWork.PositionConditionRepo.GetConditionCategoryForPosition(positionCode);

            return await _conditionCategoryAppService.GetByConditionCategoryIdz(conditionCategorys);
        }
        #endregion
    }
}
