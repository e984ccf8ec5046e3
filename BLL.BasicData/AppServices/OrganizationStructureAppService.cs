/*
 * Manages organization units, their links to groups, and the rules for where a unit may sit, all
 * through one unit of work and AutoMapper. Save first checks that the code is unique under the
 * parent and, for deeper units, that the groups are allowed by the parent, then adds or edits the
 * unit and commits. After that it replaces the group links in a second commit. The read helpers
 * load whole tables and filter in memory, comparing codes, parents and category priorities. Save
 * and Remove copy LogData onto the unit of work before committing.
 */
using AutoMapper;
using BLL.BasicData._IAppServices;
using DAL.BasicData;
using Models.BasicData;
using Models.BasicData.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace BLL.BasicData.AppServices
{
    public class OrganizationStructureAppService : IOrganizationStructureAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Copied onto the unit of work only by Save and Remove;
        /// SaveOrganizationStructureAndGroupsAsync and ChangeParentOrganizationStructure commit
        /// without setting it.
        /// </summary>
        public LogData LogData { get; set; }

        public OrganizationStructureAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            this._unitOfWork = unitOfWork;
            this._mapper = mapper;
        }
        public async Task<OrganizationStructureDto> GetById(int id)
        {
            var entity = await this._unitOfWork.OrganizationStructureRepo.GetById(id).ConfigureAwait(false);
            var organizationStructure = _mapper.Map<OrganizationStructureDto>(entity);

            // Links are looked up by the unit id. When there are none,
            // OrganizationStructureAndGroups keeps whatever the mapper produced.
            var organizationStructureAndGroupsEntities = await this._unitOfWork.OrganizationStructureAndGroupsRepo.GetAll(id);
            if (organizationStructureAndGroupsEntities.ToList().Count > 0)
            {
                organizationStructure.OrganizationStructureAndGroups = _mapper.Map<List<OrganizationStructureAndGroupsDto>>(organizationStructureAndGroupsEntities);
            }

            return organizationStructure;
        }
        public async Task<IList<OrganizationStructureDto>> GetAll()
        {
            var entities = await this._unitOfWork.OrganizationStructureRepo.GetAll().ConfigureAwait(false);
            var list = this._mapper.Map<IList<OrganizationStructureDto>>(entities.ToList());
            // An empty table is reported as an exception rather than returned as an empty list.
            if (list.Count <= 0)
            {
                throw new Exception(OrganizationStructureNRes.OrganizationStructureNotExist);
            }
            return list;
        }
        public async Task<int> Save(OrganizationStructureDto model, int id = 0)
        {

            _unitOfWork.LogData = LogData;

            //savingIn Organization Structure
            await this.CheckIfCodeIsExist(model);

            // Group checks run only for a unit two or more levels below the root, and only when a
            // group list is given (without one the links stay as they are). A unit with no parent
            // (0 or null), or whose parent is a top-level unit, may hold any groups.
            if ((model.ParentId ?? 0) != 0)
            {
                var parentOrgStructure = await this._unitOfWork.OrganizationStructureRepo.GetById(model.ParentId.GetValueOrDefault());
                var parentOrgMapping = _mapper.Map<OrganizationStructureDto>(parentOrgStructure);
                if (parentOrgMapping.ParentId != 0 && model.OrganizationStructureAndGroups != null)
                    await this.CheckGroupsValidationAreInParent(model);
            }

            // The id argument, not model.OrganizationStructureId, decides between add and edit: 0
            // adds, any other value edits.
            var entity = _mapper.Map<OrganizationStructureDto, DAL.BasicData.Entities.OrganizationStructure>(model);
            if (id == 0)
            {
                this._unitOfWork.OrganizationStructureRepo.Add(entity);
            }
            else
            {
                // The id argument overwrites any id carried in the model.
                entity.OrganizationStructureId = id;
                this._unitOfWork.OrganizationStructureRepo.Edit(entity);
            }
            // The unit is committed before its group links are written, because the links are
            // keyed by entity.OrganizationStructureId. Only this commit's result is returned, and
            // the count from the link commit is dropped.
            var result = await this._unitOfWork.Commit().ConfigureAwait(false);

            //savingIn OrganizationStructureAndGroups
            if (model.OrganizationStructureAndGroups != null)
            {
                await this.SaveOrganizationStructureAndGroupsAsync(model, entity.OrganizationStructureId).ConfigureAwait(false);
            }

            // Hands the saved unit's id back to the caller through the model.
            model.OrganizationStructureId = entity.OrganizationStructureId;

            return result;
        }

        public async Task<int> SaveOrganizationStructureAndGroupsAsync(OrganizationStructureDto model, int organizationStructureId)
        {
            // Replaces all links. Removal of the old rows is queued and the new rows are added,
            // and both take effect in the one commit below. An empty list therefore clears every
            // link.
            _unitOfWork.OrganizationStructureAndGroupsRepo.RemoveRange(organizationStructureId);

            // Stamps the owning unit id on each link. This changes the caller's list, and it must
            // happen before mapping so that the entities point at this unit.
            model.OrganizationStructureAndGroups.ForEach(p => p.OrganizationStructureId = organizationStructureId);

            var entityList = _mapper.Map<List<OrganizationStructureAndGroupsDto>, List<DAL.BasicData.Entities.OrganizationStructureAndGroups>>(model.OrganizationStructureAndGroups);
            _unitOfWork.OrganizationStructureAndGroupsRepo.AddRange(entityList);
            return await this._unitOfWork.Commit().ConfigureAwait(false);
        }
        /// <summary>
        /// Stores newParentCode directly as ParentId. None of the code, group or depth checks that
        /// Save performs are run here.
        /// </summary>
        public async Task<int> ChangeParentOrganizationStructure(int organizationStructureId, int newParentCode)
        {
            var structureEntity = await this._unitOfWork.OrganizationStructureRepo.GetById(organizationStructureId);
            structureEntity.ParentId = newParentCode;
            _unitOfWork.OrganizationStructureRepo.Edit(structureEntity);
            return await this._unitOfWork.Commit().ConfigureAwait(false);
        }
        public async Task<int> Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // The unit's group links are queued for removal ahead of the unit itself, and both go
            // in one commit.
            _unitOfWork.OrganizationStructureAndGroupsRepo.RemoveRange(id);

            this._unitOfWork.OrganizationStructureRepo.Remove(id);
            return await this._unitOfWork.Commit();
        }

        protected async Task CheckIfCodeIsExist(OrganizationStructureDto model)
        {
            // Loads every unit and filters in memory. A clash is another unit with the same
            // ParentId and the same code, so codes only need to be unique among siblings.
            var organizationExists = (await this._unitOfWork.OrganizationStructureRepo.GetAll()).Where(p => p.ParentId == model.ParentId && p.OrganizationStructureCode == model.OrganizationStructureCode).AsQueryable();
            if (model.OrganizationStructureId.HasValue)
            {
                // When editing, the unit's own row is excluded so that it does not clash with
                // itself. This relies on model.OrganizationStructureId, not on Save's id argument.
                organizationExists = organizationExists.Where(p => p.OrganizationStructureId != model.OrganizationStructureId).AsQueryable();
            }
            if (organizationExists.Any())
            {
                throw new Exception(OrganizationStructureNRes.OrganizationStructureNotExist);
            }
        }
        /// <summary>
        /// Codes are numbered per parent. If a parent's children have codes 3 and 7, the next code
        /// is 7 + 1 = 8. A parent with no children starts at 1.
        /// </summary>
        public async Task<int> GetNextCodeByParent(int parentId)
        {
            var organizationStructureList = await this._unitOfWork.OrganizationStructureRepo.GetAll();
            if (organizationStructureList.Any(p => p.ParentId == parentId))
            {
                return organizationStructureList.Where(p => p.ParentId == parentId).Select(p => p.OrganizationStructureCode).Max() + 1;
            }
            return 1;
        }
        public async Task<IList<OrganizationStructureDto>> GetOrganizationStructureChart(int id, int? groupId)
        {
            // Id 0 returns an empty chart without calling the procedure.
            if (id == 0)
                return new List<OrganizationStructureDto>();


            // A round trip through JSON turns the procedure's rows into DTOs. Properties are
            // matched by name, and System.Text.Json matches case-sensitively by default.
            var organizationStructureListJson = JsonSerializer.Serialize(_unitOfWork.OrganizationStructureRepo.GetOrganizationChartLevelsStoreProcedure(id, groupId));



            var organizationStructureList = JsonSerializer.Deserialize<List<OrganizationStructureDto>>(organizationStructureListJson);





            var organizationStructureBase = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBase();
            var organizationStructureBaseMapping = _mapper.Map<OrganizationStructureDto>(organizationStructureBase);
            // The base unit is appended only when the chart is requested for the base unit itself.
            // It gets font size 18 and ViewInOrgChart 0.
            if (id == organizationStructureBaseMapping.OrganizationStructureId)
            {

                organizationStructureBaseMapping.CategoryFontSize = 18;
                organizationStructureBaseMapping.ViewInOrgChart = 0;
                organizationStructureList.Add(organizationStructureBaseMapping);
            }
            return organizationStructureList;

        }

        /// <summary>
        /// Returns the category code for a child of the given unit. That is the category whose
        /// priority is the next one above the priority of the unit's own category.
        /// </summary>
        public async Task<int> GetCategoryToNextStructure(int organizationStructureId)
        {
            var entity = (await this._unitOfWork.OrganizationStructureRepo.GetAll()).Where(p => p.OrganizationStructureId == organizationStructureId).FirstOrDefault();
            var organizationStructure = _mapper.Map<OrganizationStructureDto>(entity);
            // A root unit, or id 0, starts at the category with the lowest priority value.
            if (organizationStructureId == 0 || organizationStructure.ParentId == 0)
            {
                return await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
            }
            // Throws if the given unit already sits deeper than the number of categories allows.
            await this.CheckLevelDependenceOnCategory(organizationStructure.OrganizationStructureId ?? 0);

            var organizationCategoryCodeForParent = organizationStructure.OrganizationCategoryCode;
            var organizationCategoryEntity = await this._unitOfWork.OrganizationCategoryRepo.GetAll();
            var organizationCategories = _mapper.Map<IList<OrganizationCategoryDto>>(organizationCategoryEntity);


            var priorityValForParent = organizationCategories.Where(p => p.OrganizationCategoryCode == organizationCategoryCodeForParent).Select(p => p.priority).FirstOrDefault();
            // Example: with category priorities 1, 2 and 3 and the unit's category at 2, only 3 is
            // greater, so the category with priority 3 is chosen. If the unit's category has the
            // highest priority, this list is empty and Min() on it throws
            // InvalidOperationException.
            var categoryWithMaxpriorityNext = organizationCategories.Where(p => p.priority > priorityValForParent).Select(p => p.priority).ToList();
            var organizationCategoryCodeForNextLevel = organizationCategories.Where(p => p.priority == categoryWithMaxpriorityNext.Min()).Select(p => p.OrganizationCategoryCode).FirstOrDefault();
            return organizationCategoryCodeForNextLevel ?? 0;
        }

        /// <summary>
        /// Walks up the parent chain for at most one step fewer than the number of categories, and
        /// throws unless a root (ParentId 0) is reached. Counting a root as level 1, a unit's level
        /// may not exceed the category count. For example, with 3 categories a unit whose parent's
        /// parent is a root passes, but a unit one level deeper fails. A root passes only if at
        /// least one category exists.
        /// </summary>
        public async Task CheckLevelDependenceOnCategory(int organizationStructureIdParam)
        {
            var organizationCategoriesListEntity = await this._unitOfWork.OrganizationCategoryRepo.GetAll();
            var organizationCategoriesListCount = organizationCategoriesListEntity.Count();

            var orgStructuresListEntity = await this._unitOfWork.OrganizationStructureRepo.GetAll();
            var orgStructuresList = this._mapper.Map<IList<OrganizationStructureDto>>(orgStructuresListEntity);

            var organizationStructure = orgStructuresList.Where(p => p.OrganizationStructureId == organizationStructureIdParam).FirstOrDefault();
            int parentId = organizationStructure.ParentId ?? 0;

            if (parentId == 0 && organizationCategoriesListCount == 0)
            {
                throw new Exception(OrganizationStructureNRes.ValidateOrganizationStructureAdd);
            }

            if (parentId == 0 && organizationCategoriesListCount > 0)
            {
                return;
            }

            for (int i = 1; i < organizationCategoriesListCount; i++)
            {
                organizationStructure = orgStructuresList.Where(p => p.OrganizationStructureId == parentId).FirstOrDefault();
                parentId = organizationStructure.ParentId ?? 0;

                if (parentId == 0)
                {
                    break;
                }
            }

            if (parentId != 0)
            {
                throw new Exception(OrganizationStructureNRes.ValidateOrganizationStructureAdd);
            }
        }
        public async Task<IList<OrganizationStructureDto>> GetOrganizationStructureWithGroups(int groupId)
        {
            // Gets the ids of units linked to the group, then loads those units. An empty result
            // throws.
            var organizationIdList = await this._unitOfWork.OrganizationStructureAndGroupsRepo.GetOrganizationStructureIdz(groupId);

            var orgStructureEntity = await _unitOfWork.OrganizationStructureRepo.GetOrganizationStructureToGroup(organizationIdList);
            var orgStructure = _mapper.Map<IList<OrganizationStructureDto>>(orgStructureEntity);
            if (orgStructure is null || !orgStructure.Any())
            {
                throw new Exception(OrganizationStructureNRes.OrganizationStructureNotExist);
            }

            return orgStructure;
        }

        protected async Task CheckGroupsValidationAreInParent(OrganizationStructureDto model)
        {
            // Every group code given for the unit must appear in the parent's list, or the save is
            // rejected. An empty list passes.
            List<int> orgStructureGroupsIdz = model.OrganizationStructureAndGroups.Select(p => p.OrganizationGroupCode).ToList();
            List<int> parentGroupsIdz = await _unitOfWork.OrganizationStructureAndGroupsRepo.GetGroupsIdz(model.ParentId.GetValueOrDefault());
            if (orgStructureGroupsIdz.Except(parentGroupsIdz).ToList().Any())
            {
                throw new Exception(OrganizationStructureNRes.MsgGroupsValidationNotInParant);
            }
        }
    }
}
