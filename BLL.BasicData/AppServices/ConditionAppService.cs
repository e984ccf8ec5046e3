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

namespace BLL.BasicData.AppServices
{
    /// <summary>
    /// Service for condition records, following the same read, save and log pattern as the other
    /// basic data services.
    /// </summary>
    public class ConditionAppService : IConditionAppService, ILogData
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
        public ConditionAppService(IUnitOfWork unitOfWork, IMapper mapper)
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
        /// <returns>Condition object</returns>
        public async Task<ConditionDto> GetById(int id)
        {
            var entity = await _unitOfWork.ConditionRepo.GetById(id);
            return _mapper.Map<ConditionDto>(entity);
        }

        /// <summary>
        /// Get a list
        /// </summary>
        /// <returns> IList of Condition Dtos </returns>
        public async Task<IList<ConditionDto>> GetAll()
        {
            // An empty list throws ConditionNotExist, so an empty table is seen by callers as an
            // error.
            var entities = await _unitOfWork.ConditionRepo.GetAll();
            var list = _mapper.Map<IList<ConditionDto>>(entities);
            if (list.Count <= 0)
            {
                throw new Exception(BasicDataCommonRes.ConditionNotExist);
            }
            return list;
        }

        /// <summary>
        /// Save an entity
        /// </summary>
        /// <param name="model">model posted from client</param>
        /// <param name="id">code of the entity to edit, 0 to add a new one</param>
        /// <returns></returns>
        public async Task<int> Save(ConditionDto model, int id = 0)
        {
            // Log data has to reach the unit of work before Commit for the change to be recorded.
            this._unitOfWork.LogData = this.LogData;
            Condition entity = this._mapper.Map<ConditionDto, Condition>(model); 
            if (id == 0)
            {
                _unitOfWork.ConditionRepo.Add(entity);
            }
            else
            {
                // For an edit the id argument wins over the code in the model; id 0 means add.
                entity.ConditionCode = id;
                _unitOfWork.ConditionRepo.Edit(entity);
            }
            var result = await _unitOfWork.Commit();
            // Read after Commit so a newly added condition's generated code is returned through
            // the model.
            model.ConditionCode = entity.ConditionCode;

            return result;
        }

        /// <summary>
        /// Removes by code; the caller's log data is attached before the commit, as in Save.
        /// </summary>
        public async Task<int> Remove(int id)
        {
            this._unitOfWork.LogData = this.LogData;
            this._unitOfWork.ConditionRepo.Remove(id);
            return await _unitOfWork.Commit();
        }
        #endregion
    }
}
