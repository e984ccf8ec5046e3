/*
 * Maps ConditionCategory entities to DTOs and back, using a shared unit of work for repository
 * access and commits. Reads return mapped DTOs, and GetAll throws when nothing is found. Save and
 * Remove first copy LogData onto the unit of work, then stage the change and commit it.
 * GetByConditionCategoryIdz asks the condition repository for category codes, then loads those
 * categories.
 */
using AutoMapper;
using BLL.BasicData._IAppServices;
using DAL.BasicData;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using Models.BasicData;
using Models.BasicData.Resource;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DALTATO.ExtensionMethods;
using System.Text.Json;
using System.Linq;

namespace BLL.BasicData.AppServices
{
    public class ConditionCategoryAppService : IConditionCategoryAppService, ILogData
    {
        #region Fields

        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        ///  this variable set data  Save to DB
        /// </summary>
        public LogData LogData { get; set; }

        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="mapper"></param>
        public ConditionCategoryAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            this._unitOfWork = unitOfWork;
            this._mapper = mapper;
        }
        #endregion

        #region Col

        /// <summary>
        /// get method
        /// </summary>
        /// <param name="id">the indification</param>
        /// <returns>ConditionCategory object</returns>
        public async Task<ConditionCategoryDto> GetById(int id)
        {
            var entity = await _unitOfWork.ConditionCategoryRepo.GetById(id);
            return _mapper.Map<ConditionCategoryDto>(entity);
        }

        /// <summary>
        /// Get a list
        /// </summary>
        /// <returns> IList of ConditionCategory Dtos </returns>
        public async Task<IList<ConditionCategoryDto>> GetAll()
        {
            var entities = await _unitOfWork.ConditionCategoryRepo.GetAll();
            var list = _mapper.Map<IList<ConditionCategoryDto>>(entities);
            // An empty result throws instead of returning an empty list, so callers must handle
            // the exception.
            if (list.Count <= 0)
            {
                throw new Exception(BasicDataCommonRes.ConditionCategoryNotExist);
            }
            return list;
        }

        /// <summary>
        /// Save an entity
        /// </summary>
        /// <param name="model">model posted from client</param>
        /// <param name="id">code of the entity to edit, 0 to add a new one</param>
        /// <returns></returns>
        public async Task<int> Save(ConditionCategoryDto model, int id = 0)
        {
            // Assigning here overwrites any LogData an earlier call left on the shared unit of
            // work.
            this._unitOfWork.LogData = this.LogData;
            ConditionCategory entity = this._mapper.Map<ConditionCategoryDto, ConditionCategory>(model);
            // An id of 0 adds the entity. Any other id edits it, and the id replaces whatever code
            // the model held.
            if (id == 0)
            {
                _unitOfWork.ConditionCategoryRepo.Add(entity);
            }
            else
            {
                entity.ConditioncategoryCode = id;
                _unitOfWork.ConditionCategoryRepo.Edit(entity);
            }
            // Commit's integer result is passed back to the caller unchanged.
            var result = await _unitOfWork.Commit();
            // Copying the code back after the commit lets the caller read the entity's code from
            // its own model; for an edit this is the id that was passed in.
            model.ConditioncategoryCode = entity.ConditioncategoryCode;

            return result;
        }

        public async Task<int> Remove(int id)
        {
            this._unitOfWork.LogData = this.LogData;
            this._unitOfWork.ConditionCategoryRepo.Remove(id);
            return await _unitOfWork.Commit();
        }
        #endregion

        #region CategoryIDz
        public async Task<IList<ConditionCategoryDto>> GetByConditionCategoryIdz(List<int> conditionCodes)
        {
            var categoryCodes = await _unitOfWork.ConditionRepo.GetByConditionCategoryIdz(conditionCodes);
            // The codes are sorted in place in ascending order before the lookup, e.g. [5, 2, 9]
            // becomes [2, 5, 9].
            categoryCodes.Sort();
            var entities = await _unitOfWork.ConditionCategoryRepo.GetByConditionCategoryCodes(categoryCodes);
            // Unlike GetAll, an empty result is mapped and returned without throwing.
            return _mapper.Map<IList<DAL.BasicData.Entities.ConditionCategory>,List<ConditionCategoryDto>>(entities);
        }
        #endregion
    }
}
