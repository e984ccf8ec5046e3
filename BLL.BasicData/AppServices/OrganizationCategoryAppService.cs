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
    /// Service for organization categories; saving rejects a priority already held by another
    /// category.
    /// </summary>
    public class OrganizationCategoryAppService : IOrganizationCategoryAppService, ILogData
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
        public OrganizationCategoryAppService(IUnitOfWork unitOfWork, IMapper mapper)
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
        /// <returns>OrganizationCategory object</returns>
        public async Task<OrganizationCategoryDto> GetById(int id)
        {
            var entity = await _unitOfWork.OrganizationCategoryRepo.GetById(id);
            return _mapper.Map<OrganizationCategoryDto>(entity);
        }

        /// <summary>
        /// get method
        /// </summary>
        /// <returns>OrganizationCategory list</returns>
        public async Task<IList<OrganizationCategoryDto>> GetAll()
        {
            var entities = await _unitOfWork.OrganizationCategoryRepo.GetAll();
            var list = _mapper.Map<IList<OrganizationCategoryDto>>(entities);
            if (list.Count <= 0)
            {
                throw new Exception(OrganizationCategoryRes.OrganizationCategoryNotExist);
            }
            return list;
        }

        /// <summary>
        /// search method
        /// </summary>
        /// <param name="search">the search criteria</param>
        /// <returns>OrganizationCategory paged list</returns>
        public PagingResult<OrganizationCategoryDto> SearchOrganizationCategory(BasicQuickSearchDto search)
        {
            // Paged search; an empty page throws OrganizationCategoryNotExist, so no matches is
            // reported as an error.
            var entities = _unitOfWork.OrganizationCategoryRepo.SearchOrganizationCategory(search);
            var list = _mapper.Map<PagingResult<OrganizationCategoryDto>>(entities);
            if (list.Count <= 0)
            {
                throw new Exception(OrganizationCategoryRes.OrganizationCategoryNotExist);
            }
            return list;
        }

        /// <summary>
        /// Save an entity
        /// </summary>
        /// <param name="model">model posted from client</param>
        /// <param name="id">code of the entity to edit, 0 to add a new one</param>
        /// <returns></returns>
        public async Task<int> Save(OrganizationCategoryDto model, int id = 0)
        {
            this._unitOfWork.LogData = this.LogData;
            // The priority check runs before mapping and adding, so a duplicate throws and nothing
            // is added or committed. An edit is checked as the category with the given id.
            if (id != 0) model.OrganizationCategoryCode = id;
            await this.CheckDuplicateRange(model);
            OrganizationCategory entity = this._mapper.Map<OrganizationCategoryDto, OrganizationCategory>(model);
            if (id == 0)
            {
                _unitOfWork.OrganizationCategoryRepo.Add(entity);
            }
            else
            {
                // The id argument overrides the model's code, as it did for the duplicate check.
                entity.OrganizationCategoryCode = id;
                _unitOfWork.OrganizationCategoryRepo.Edit(entity);
            }
            var result = await _unitOfWork.Commit();
            // Copied back after Commit so an added category returns its new code.
            model.OrganizationCategoryCode = entity.OrganizationCategoryCode;

            return result;
        }

        /// <summary>
        /// Deletes by code; no priority check applies on removal.
        /// </summary>
        public async Task<int> Remove(int id)
        {
            this._unitOfWork.LogData = this.LogData;
            this._unitOfWork.OrganizationCategoryRepo.Remove(id);
            return await _unitOfWork.Commit();
        }
        #endregion

       
        /// <summary>
        /// Check if the priority is already used by another category
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<int> CheckDuplicateRange(OrganizationCategoryDto model)
        {
            // Every category is loaded and compared in memory on each save.
            var entities = await _unitOfWork.OrganizationCategoryRepo.GetAll();
            var listDto = _mapper.Map<IList<OrganizationCategoryDto>>(entities);
            // With no categories stored, any priority is free.
            if (listDto.Count() == 0 )
            {
                return 0;
            }
            // A match on the model's own code is skipped so re-saving a category with its
            // unchanged priority passes. Example: category 3 with priority 5 may be saved again,
            // while a new category with priority 5 is rejected.
            if (listDto.Where(p => p.priority == model.priority && p.OrganizationCategoryCode != model.OrganizationCategoryCode ).Count() > 0)
            {
                throw new Exception(OrganizationCategoryRes.priorityExist);
            }

           return 0;
           
        }

    }
}
