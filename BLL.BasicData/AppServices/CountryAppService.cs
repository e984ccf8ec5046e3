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
    /// Service for country records, with the same read, save and log pattern as the city service.
    /// </summary>
    public class CountryAppService : ICountryAppService, ILogData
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
        public CountryAppService(IUnitOfWork unitOfWork, IMapper mapper)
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
        /// <returns>Country object</returns>
        public async Task<CountryDto> GetById(int id)
        {
            var entity = await _unitOfWork.CountryRepo.GetById(id);
            return _mapper.Map<CountryDto>(entity);
        }

        /// <summary>
        /// Get a list
        /// </summary>
        /// <returns> IList of Country Dtos </returns>
        public async Task<IList<CountryDto>> GetAll()
        {
            // When no countries exist this throws CountryNotExist instead of returning an empty
            // list.
            var entities = await _unitOfWork.CountryRepo.GetAll();
            var list = _mapper.Map<IList<CountryDto>>(entities);
            if (list.Count <= 0)
            {
                throw new Exception(BasicDataCommonRes.CountryNotExist);
            }
            return list;
        }

        /// <summary>
        /// Save an entity
        /// </summary>
        /// <param name="model">model posted from client</param>
        /// <param name="id">code of the entity to edit, 0 to add a new one</param>
        /// <returns></returns>
        public async Task<int> Save(CountryDto model, int id = 0)
        {
            // Log data is handed over before Commit so the write is recorded with the caller's
            // details.
            this._unitOfWork.LogData = this.LogData;
            Country entity = this._mapper.Map<CountryDto, Country>(model);
            if (id == 0)
            {
                _unitOfWork.CountryRepo.Add(entity);
            }
            else
            {
                // On edit the id argument replaces the code in the model; id 0 means a new
                // country.
                entity.CountryCode = id;
                _unitOfWork.CountryRepo.Edit(entity);
            }
            var result = await _unitOfWork.Commit();
            // Set after Commit so the caller sees the code of a newly added country.
            model.CountryCode = entity.CountryCode;

            return result;
        }

        /// <summary>
        /// Removes by code after attaching the log data, then commits.
        /// </summary>
        public async Task<int> Remove(int id)
        {
            this._unitOfWork.LogData = this.LogData;
            this._unitOfWork.CountryRepo.Remove(id);
            return await _unitOfWork.Commit();
        }
        #endregion
    }
}
