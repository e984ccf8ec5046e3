using AutoMapper;
using BLL.BasicData._IAppServices;
using DAL.BasicData;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using Models.BasicData;
using Models.BasicData.Resource;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BLL.BasicData.AppServices
{
    /// <summary>
    /// Service for city records; each write hands LogData to the unit of work before committing so
    /// the change is logged.
    /// </summary>
    public class CityAppService : ICityAppService, ILogData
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
        public CityAppService(IUnitOfWork unitOfWork,IMapper mapper)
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
        /// <returns>City object</returns>
        public async Task<CityDto> GetById(int id)
        {
            // The repository result is mapped as returned; nothing here checks for a missing id.
            var entity = await _unitOfWork.CityRepo.GetById(id);
            return _mapper.Map<CityDto>(entity);
        }

        /// <summary>
        /// Get a list
        /// </summary>
        /// <returns> IList of City Dtos </returns>
        public async Task<IList<CityDto>> GetAll()
        {
            var entities = await _unitOfWork.CityRepo.GetAll();
            var list = _mapper.Map<IList<CityDto>>(entities);
            // An empty table is reported as an error rather than returned as an empty list, so
            // callers must handle the exception.
            if (list.Count <= 0)
            {
                throw new Exception(BasicDataCommonRes.CityNotExist);
            }
            return list;
        }

        /// <summary>
        /// Get a list
        /// </summary>
        /// <param name="countryCode">code country to get the list from</param>
        /// <returns> IList of City Dtos </returns>
        public async Task<IList<CityDto>> GetCitiesByCountry(int countryCode)
        {
            // Same empty-result rule as GetAll: no cities for the country code throws instead of
            // returning an empty list.
            var entities = await _unitOfWork.CityRepo.GetAllCitiesByCountryCode(countryCode);
            var list = _mapper.Map<IList<CityDto>>(entities);
            if (list.Count <= 0)
            {
                throw new Exception(BasicDataCommonRes.CityNotExist);
            }
            return list;
        }

        /// <summary>
        /// Save an entity
        /// </summary>
        /// <param name="model">model posted from client</param>
        /// <param name="id">code of the entity to edit, 0 to add a new one</param>
        /// <returns></returns>
        public async Task<int> Save(CityDto model, int id = 0)
        {
            // LogData must be set on the unit of work before Commit so the change is logged with
            // the caller's data.
            this._unitOfWork.LogData = this.LogData;
            City entity = this._mapper.Map<CityDto, City>(model);
            if (id == 0)
            {
                _unitOfWork.CityRepo.Add(entity);
            }
            else
            {
                // On edit, the route id overrides any code in the posted model, so the model
                // cannot redirect the edit to another record.
                entity.CityCode = id;
                _unitOfWork.CityRepo.Edit(entity);
            }
            var result = await _unitOfWork.Commit();
            // Copied back after Commit so the caller's model carries the code assigned to a newly
            // added city.
            model.CityCode = entity.CityCode;

            return result;
        }

        /// <summary>
        /// Deletes by code and returns the Commit result; the log data is passed on first, as in
        /// Save.
        /// </summary>
        public async Task<int> Remove(int id)
        {
            this._unitOfWork.LogData = this.LogData;
            this._unitOfWork.CityRepo.Remove(id);
            return await _unitOfWork.Commit();
        }
        #endregion
    }
}
