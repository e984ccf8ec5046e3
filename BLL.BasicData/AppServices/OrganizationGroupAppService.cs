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
    /// Service for organization groups; saving rejects a group whose range overlaps another group's
    /// range.
    /// </summary>
    public class OrganizationGroupAppService : IOrganizationGroupAppService, ILogData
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
        public OrganizationGroupAppService(IUnitOfWork unitOfWork, IMapper mapper)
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
        /// <returns>OrganizationGroup object</returns>
        public async Task<OrganizationGroupDto> GetById(int id)
        {
            var entity = await _unitOfWork.OrganizationGroupRepo.GetById(id);
            return _mapper.Map<OrganizationGroupDto>(entity);
        }

        /// <summary>
        /// get method
        /// </summary>
        /// <returns>OrganizationGroup list</returns>
        public async Task<IList<OrganizationGroupDto>> GetAll()
        {
            var entities = await _unitOfWork.OrganizationGroupRepo.GetAll();
            var list = _mapper.Map<IList<OrganizationGroupDto>>(entities);
            if (list.Count <= 0)
            {
                throw new Exception(OrganizationGroupRes.OrganizationGroupNotExist);
            }
            return list;
        }

        /// <summary>
        /// search method
        /// </summary>
        /// <param name="search">the search criteria</param>
        /// <returns>OrganizationGroup paged list</returns>
        public PagingResult<OrganizationGroupDto> SearchOrganizationGroup(BasicQuickSearchDto search)
        {
            // Paged search; no matching groups throws OrganizationGroupNotExist.
            var entities = _unitOfWork.OrganizationGroupRepo.SearchOrganizationGroup(search);
            var list = _mapper.Map<PagingResult<OrganizationGroupDto>>(entities);
            if (list.Count <= 0)
            {
                throw new Exception(OrganizationGroupRes.OrganizationGroupNotExist);
            }
            return list;
        }

        /// <summary>
        /// Save an entity
        /// </summary>
        /// <param name="model">model posted from client</param>
        /// <param name="id">code of the entity to edit, 0 to add a new one</param>
        /// <returns></returns>
        public async Task<int> Save(OrganizationGroupDto model, int id = 0)
        {
            this._unitOfWork.LogData = this.LogData;
            // The overlap check throws before the entity is mapped or added, so an overlapping
            // group is never committed. An edit is checked as the group with the given id.
            if (id != 0) model.OrganizationGroupCode = id;
            await this.CheckDuplicateRange(model);
            OrganizationGroup entity = this._mapper.Map<OrganizationGroupDto, OrganizationGroup>(model);
            if (id == 0)
            {
                _unitOfWork.OrganizationGroupRepo.Add(entity);
            }
            else
            {
                // The id argument overrides the model's code, as it did for the overlap check.
                entity.OrganizationGroupCode = id;
                _unitOfWork.OrganizationGroupRepo.Edit(entity);
            }
            var result = await _unitOfWork.Commit();
            // Set after Commit so an added group returns its new code to the caller.
            model.OrganizationGroupCode = entity.OrganizationGroupCode;

            return result;
        }

        /// <summary>
        /// Deletes by code; no range check applies on removal.
        /// </summary>
        public async Task<int> Remove(int id)
        {
            this._unitOfWork.LogData = this.LogData;
            this._unitOfWork.OrganizationGroupRepo.Remove(id);
            return await _unitOfWork.Commit();
        }
        #endregion

       
        /// <summary>
        /// Check if the range overlaps the range of another group
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<int> CheckDuplicateRange(OrganizationGroupDto model)
        {
            // Every group is loaded and compared in memory on each save.
            var entities = await _unitOfWork.OrganizationGroupRepo.GetAll();
            var list = _mapper.Map<IList<OrganizationGroupDto>>(entities).ToList();
            // A null code means a new group, so all groups are compared; otherwise the group
            // itself is skipped so it can be saved with its own range. Bounds count as inclusive:
            // a stored range 10 to 20 clashes with 20 to 30 because the ends touch, and with 12 to
            // 15 because it lies inside.
            if (list.Where(p => model.OrganizationGroupCode != null ? p.OrganizationGroupCode != model.OrganizationGroupCode : true)
                    .Where(p => (p.RangeFrom == model.RangeFrom || p.RangeTo == model.RangeFrom)
                                || (p.RangeFrom < model.RangeFrom && p.RangeTo > model.RangeFrom)
                                || (p.RangeTo == model.RangeTo || p.RangeFrom == model.RangeTo)
                                || (p.RangeFrom < model.RangeTo && p.RangeTo > model.RangeTo)
                                || (p.RangeFrom >= model.RangeFrom && p.RangeFrom <= model.RangeTo)
                                || (p.RangeTo >= model.RangeFrom && p.RangeTo <= model.RangeTo)).Count() >= 1)
            {
                throw new Exception(OrganizationGroupRes.MsgDuplicateRange);
            }
           
            return 0;
        }

    }
}
