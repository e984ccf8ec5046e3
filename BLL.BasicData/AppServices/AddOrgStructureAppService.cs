/*
 * Copies rows from the source level tables (Org_9 down to Org_4, locations, divisions, departments
 * and sections) into OrganizationStructure records, and gives each record a group and manager
 * link. A run starts either from SaveOrg9, from a SaveOrgN call with isFirstOrg true, from
 * SaveLocation, or from SaveDivision with no location and no Org4 code. The starting level goes
 * under the base structure id with the minimum-priority category. Each level then calls the next
 * one down, passing the new node's id as parent, and the callee advances the category one step.
 * Each node is committed on its own before its id is read and handed to children. The location,
 * division, department and section levels update a matching record instead of adding one, while
 * the Org9–Org4 levels only add.
 */
using AutoMapper;
using BLL.BasicData._IAppServices;
using DAL.BasicData;
using DAL.BasicData.Entities;
using Models.BasicData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BLL.BasicData.AppServices
{
    public class AddOrgStructureAppService : IAddOrgStructureAppService
    {
        private readonly IMapper _mapper;
        /// <summary>
        /// One unit of work is shared by every repository call here, so each Commit persists
        /// everything added, edited or removed since the previous Commit.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        public AddOrgStructureAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Places every Org_9 row directly under the base structure with the minimum-priority
        /// category, then builds each row's Org_8 subtree before moving on to the next row. Returns
        /// true whenever it finishes; failures surface only as exceptions.
        /// </summary>
        public async Task<bool> SaveOrg9(int userCode, DateTime date)
        {
            var org9List = (await _unitOfWork.Org_9Repo.GetAll()).ToList();
            // The base id and the starting category are fetched once and shared by every Org_9
            // node in the loop.
            var organizationStructureId = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
            var orgCategoryIdWithMinpriority = await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
            foreach (var org in org9List)
            {
                // Org9Code is text. Convert.ToInt32 returns 0 for null and throws FormatException
                // for non-numeric text, which stops the whole run partway, after earlier nodes
                // were already committed.
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(org.Org9Code), org.Name, org.Arabic_Name, organizationStructureId, userCode, date, orgCategoryIdWithMinpriority);
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                _unitOfWork.OrganizationStructureRepo.Add(entity);
                // Committing before reading entity.OrganizationStructureId lets the id assigned on
                // save be used both as the parent of the Org_8 children and for the group link.
                await _unitOfWork.Commit();
                // No manager code is passed, so SaveOrgStructureAndGroups takes the manager from
                // SecurityUserRepo.
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId);
                // isFirstOrg is false and the Org_9 category is passed unchanged, so SaveOrg8
                // steps it forward once. With categories C1, C2, C3…, Org_9 nodes get C1 and Org_8
                // nodes get C2.
                await SaveOrg8(userCode, date, org.Org9Code, entity.OrganizationStructureId, orgCategoryIdWithMinpriority, false);
            }
            return true;
        }

        /// <summary>
        /// Works in two modes. With isFirstOrg true, Org_8 is the top of the tree: the three
        /// optional arguments are ignored, all Org_8 rows are read and placed under the base id
        /// with the minimum category. Otherwise only the children of Org9Code are read, placed
        /// under organizationStructureId, and given the category after the one passed in.
        /// </summary>
        public async Task<bool> SaveOrg8(int userCode, DateTime date, string Org9Code = null, int? organizationStructureId = null, int? organizationCategoryId = null,bool isFirstOrg=false)
        {
            IList<Org_8> org8List;
            if (isFirstOrg == true)
            {
                // in case it is first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
                organizationStructureId = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
                org8List = (await _unitOfWork.Org_8Repo.GetAll()).ToList();
            }
            else
            {
                // in case it is not the first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId.GetValueOrDefault());
                org8List = (await _unitOfWork.Org_8Repo.GetAllForOrg9( Org9Code)).ToList();
            }

            foreach (var org in org8List)
            {
                // If a caller passes isFirstOrg false without a parent id, GetValueOrDefault turns
                // it into 0 and the node is created with parent 0.
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(org.Org8Code), org.Name, org.Arabic_Name, organizationStructureId.GetValueOrDefault(), userCode, date, organizationCategoryId.GetValueOrDefault());
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                _unitOfWork.OrganizationStructureRepo.Add(entity);
                await _unitOfWork.Commit();
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId);
                // This level's own category is passed down, not the next one, because SaveOrg7
                // advances it itself in its non-first branch.
                await SaveOrg7(userCode, date, org.Org8Code, entity.OrganizationStructureId, organizationCategoryId);
            }
            return true;

        }
        /// <summary>
        /// Same two-mode pattern one level lower: either the whole Org_7 table under the base id,
        /// or the Org_7 children of Org8Code under the given parent with the next category.
        /// </summary>
        public async Task<bool> SaveOrg7(int userCode, DateTime date, string Org8Code = null, int? organizationStructureId = null, int? organizationCategoryId = null,bool isFirstOrg=false)
        {
            IList<Org_7> org7List;
            if (isFirstOrg == true)
            {
                // in case it is first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
                organizationStructureId = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
                org7List = (await _unitOfWork.Org_7Repo.GetAll()).ToList();
            }
            else
            {
                // in case it is not the first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId.GetValueOrDefault());
                org7List = (await _unitOfWork.Org_7Repo.GetAllForOrg8(Org8Code)).ToList();
            }

            foreach (var org in org7List)
            {
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(org.Org7Code), org.Name, org.Arabic_Name, organizationStructureId.GetValueOrDefault(), userCode, date, organizationCategoryId.GetValueOrDefault());
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                _unitOfWork.OrganizationStructureRepo.Add(entity);
                await _unitOfWork.Commit();
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId);
                // Recursion goes on with this row's Org7Code as the filter for the Org_6 rows
                // beneath it.
                await SaveOrg6(userCode, date, org.Org7Code, entity.OrganizationStructureId, organizationCategoryId);
            }
            return true;
        }
        /// <summary>
        /// Org_6 level of the same chain. When isFirstOrg is true, the tree starts here and the
        /// Org_9–Org_7 levels are not visited.
        /// </summary>
        public async Task<bool> SaveOrg6(int userCode, DateTime date, string Org7Code = null, int? organizationStructureId = null, int? organizationCategoryId = null, bool isFirstOrg=false)
        {
            IList<Org_6> org6List;
            if (isFirstOrg == true)
            {    
                // in case it is first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
                organizationStructureId = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
                org6List = (await _unitOfWork.Org_6Repo.GetAll()).ToList();
            }
            else
            {
                // in case it is not the first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId.GetValueOrDefault());
                org6List = (await _unitOfWork.Org_6Repo.GetAllForOrg7(Org7Code)).ToList();
            }
            foreach (var org in org6List)
            {
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(org.Org6Code), org.Name, org.Arabic_Name, organizationStructureId.GetValueOrDefault(), userCode, date, organizationCategoryId.GetValueOrDefault());
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                _unitOfWork.OrganizationStructureRepo.Add(entity);
                await _unitOfWork.Commit();
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId);
                // The new node's id becomes the parent for the Org_5 rows filtered by this
                // Org7Code... actually by this row's Org6Code.
                await SaveOrg5(userCode, date, org.Org6Code, entity.OrganizationStructureId, organizationCategoryId);
            }
           
            return true;
        }

        /// <summary>
        /// Org_5 level. It reads the Org_5 children of Org6Code, or the whole table when isFirstOrg
        /// is true, and hands each new node down to SaveOrg4.
        /// </summary>
        public async Task<bool> SaveOrg5(int userCode, DateTime date, string Org6Code = null, int? organizationStructureId = null, int? organizationCategoryId = null,bool isFirstOrg=false)
        {
            IList<Org_5> org5List;
            if (isFirstOrg == true)
            {    
                // in case it is first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
                organizationStructureId = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
                org5List = (await _unitOfWork.Org_5Repo.GetAll()).ToList();
            }
            else
            {
                // in case it is not the first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId.GetValueOrDefault());
                org5List = (await _unitOfWork.Org_5Repo.GetAllForOrg6(Org6Code)).ToList();
            }
            foreach (var org in org5List)
            {
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(org.Org5Code), org.Name, org.Arabic_Name, organizationStructureId.GetValueOrDefault(), userCode, date, organizationCategoryId.GetValueOrDefault());
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                _unitOfWork.OrganizationStructureRepo.Add(entity);
                await _unitOfWork.Commit();
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId);
                // Each Org_5 node's code and id carry its Org_4 children.
                await SaveOrg4(userCode, date, org.Org5Code, entity.OrganizationStructureId, organizationCategoryId);
            }
          
            return true;
        }

        /// <summary>
        /// Last of the Org levels. Instead of another SaveOrgN, each Org_4 node continues into
        /// SaveDivision, keyed by its full Org4Code.
        /// </summary>
        public async Task<bool> SaveOrg4(int userCode, DateTime date, string Org5Code = null, int? organizationStructureId = null, int? organizationCategoryId = null, bool isFirstOrg=false)
        {
            IList<Org_4> org4List;
            if (isFirstOrg == true)
            {    
                // in case it is first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
                organizationStructureId = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
                org4List = (await _unitOfWork.Org_4Repo.GetAll()).ToList();
            }
            else
            {
                // in case it is not the first org
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId.GetValueOrDefault());
                org4List = (await _unitOfWork.Org_4Repo.GetAllForOrg5(Org5Code)).ToList();
            }
            foreach (var org in org4List)
            {
                // Only the part after the first '-' becomes the numeric code; a code "A-12" yields
                // 12. A code without '-' throws IndexOutOfRangeException, and a non-numeric second
                // part throws FormatException.
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(org.Org4Code.Split('-')[1]), org.Name, org.Arabic_Name, organizationStructureId.GetValueOrDefault(), userCode, date, organizationCategoryId.GetValueOrDefault());
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                _unitOfWork.OrganizationStructureRepo.Add(entity);
                await _unitOfWork.Commit();
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId);
                // A null locationCode plus a non-empty Org4Code sends SaveDivision into its Org4
                // branch, which reads the divisions of this Org_4 and advances the category once
                // more.
                await SaveDivision(null, entity.OrganizationStructureId, userCode, date, organizationCategoryId, org.Org4Code);
            }
          
            return true;
        }

        /// <summary>
        /// Places every location under the base structure with the minimum category, updating a
        /// matching record when one is found. It links the location's own manager, then builds the
        /// divisions whose MandatoryLocation equals that location code.
        /// </summary>
        public async Task<bool> SaveLocation(int userCode, DateTime date)
        {
            // Despite its name, this holds the base structure id used as the parent of every
            // location.
            var organizationStructureCode = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
            var orgCategoryIdWithMinpriority = await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
            var locationList = await GetAllLocation();

            foreach (var location in locationList)
            {
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(location.LocationCode, location.Name, location.Arabic_Name, organizationStructureCode, userCode, date, orgCategoryIdWithMinpriority);
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);

                int organizationStructureId;
                // When a match is found, its id is returned through the out argument and copied
                // onto the mapped entity, so Edit targets the stored record instead of adding a
                // second one.
                if (_unitOfWork.OrganizationStructureRepo.OrganizationStructureIsExist(entity,out  organizationStructureId))
                {
                    entity.OrganizationStructureId = organizationStructureId;
                    _unitOfWork.OrganizationStructureRepo.Edit(entity);
                }
                else
                {
                    _unitOfWork.OrganizationStructureRepo.Add(entity);
                }
                await _unitOfWork.Commit();
                // The location's ManagerCode is used when present; a null one falls back to the
                // SecurityUserRepo manager inside SaveOrgStructureAndGroups.
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId, location.ManagerCode);
                // The location's category is passed unchanged because SaveDivision's location
                // branch advances it.
                await SaveDivision(location.LocationCode, entity.OrganizationStructureId, userCode, date, orgCategoryIdWithMinpriority);
            }
            return true;
        }

        /// <summary>
        /// Chooses its rows by argument. A non-empty Org4Code is checked first and wins even when
        /// locationCode is set. Otherwise a locationCode filters all divisions by
        /// MandatoryLocation. With neither, divisions form the top of the tree under the base id
        /// with the minimum category.
        /// </summary>
        public async Task<bool> SaveDivision(int? locationCode, int? organizationStructureCode, int userCode, DateTime date, int? organizationCategoryId, string Org4Code = "")
        {
            var divisionListForLocation = new List<Division>();
            // A null Org4Code is not equal to "", so it also takes this branch and asks the
            // repository for divisions of a null code.
            if (Org4Code != "")
            {
                var divisionList = await _unitOfWork.DivisionRepo.GetAllForOrg4(Org4Code);
                divisionListForLocation = divisionList.ToList();
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId.GetValueOrDefault());
            }
            else if (locationCode != null)
            {
                var divisionList = await _unitOfWork.DivisionRepo.GetAll();
                // All divisions are loaded and filtered in memory, once per location that
                // SaveLocation visits.
                divisionListForLocation = divisionList.Where(p => p.MandatoryLocation == locationCode).ToList();
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId.GetValueOrDefault());
            }
            else if (locationCode == null && Org4Code == "")
            {
                var divisionList = await _unitOfWork.DivisionRepo.GetAll();
                divisionListForLocation = divisionList.ToList();
                organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetOrgCategoryIdWithMinpriority();
                organizationStructureCode = await _unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
            }

            // Dropping rows with null or empty DivisionCode keeps them out of Convert.ToInt32
            // below, where empty text would throw FormatException and null would yield code 0.
            divisionListForLocation = divisionListForLocation.Where(x => !String.IsNullOrEmpty(x.DivisionCode)).ToList();

            foreach (var division in divisionListForLocation)
            {
                // organizationStructureCode is the parent id: the Org_4 node, the location node,
                // or the base id, depending on the branch.
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(division.DivisionCode), division.Name, division.Arabic_Name, organizationStructureCode.GetValueOrDefault(), userCode, date, organizationCategoryId.GetValueOrDefault());
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                int organizationStructureId;
                if (_unitOfWork.OrganizationStructureRepo.OrganizationStructureIsExist(entity, out organizationStructureId))
                {
                    entity.OrganizationStructureId = organizationStructureId;
                    _unitOfWork.OrganizationStructureRepo.Edit(entity);
                }
                else
                {
                    _unitOfWork.OrganizationStructureRepo.Add(entity);
                }
                await _unitOfWork.Commit();
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId, division.ManagerCode);
                // The division's category is passed on, and SaveDepartment advances it before
                // creating departments.
                await SaveDepartment(division.DivisionCode, entity.OrganizationStructureId, userCode, date, organizationCategoryId.GetValueOrDefault());
            }
            return true;
        }

        /// <summary>
        /// Reads the departments of divisionCode, places each under the division node with the
        /// category after the division's, updates or adds it, and links its manager. Then it builds
        /// that department's sections. Returns a plain Task, unlike the bool-returning levels
        /// above.
        /// </summary>
        public async Task SaveDepartment(string divisionCode, int organizationStructureCode, int userCode, DateTime date, int organizationCategoryId)
        {
            var departmentListWithManagerWithSection = await _unitOfWork.DepartmentRepo.GetAll(divisionCode);
            // Advanced once, before the loop, so every department of this division shares one
            // category.
            organizationCategoryId =await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId);

            // Departments with no code are skipped for the same Convert.ToInt32 reason as
            // divisions.
            departmentListWithManagerWithSection = departmentListWithManagerWithSection.Where(x => !String.IsNullOrEmpty(x.DepartmentCode)).ToList();

            foreach (var department in departmentListWithManagerWithSection)
            {
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(department.DepartmentCode), department.Name, department.Arabic_Name, organizationStructureCode, userCode, date, organizationCategoryId);
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                int organizationStructureId;
                if (_unitOfWork.OrganizationStructureRepo.OrganizationStructureIsExist(entity, out organizationStructureId))
                {
                    entity.OrganizationStructureId = organizationStructureId;
                    _unitOfWork.OrganizationStructureRepo.Edit(entity);
                }
                else
                {
                    _unitOfWork.OrganizationStructureRepo.Add(entity);
                }
                await _unitOfWork.Commit();
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId, department.ManagerCode);
                // Sections receive the department category and advance it once more inside
                // SaveSection.
                await SaveSection(department.DepartmentCode, entity.OrganizationStructureId, userCode, date, organizationCategoryId);
            }
        }

        /// <summary>
        /// Leaf level: sections of departmentCode go under the department node with one more
        /// category step, and nothing is built below them.
        /// </summary>
        public async Task SaveSection(string departmentCode, int organizationStructureCode, int userCode, DateTime date, int organizationCategoryId)
        {
            var sectionListWithManager = await _unitOfWork.SectionRepo.GetAll(departmentCode);
            // This is the last advance in the chain. With an Org_9 start it gives Org_9 through
            // Org_4 six categories, then division, department and section three more.
            organizationCategoryId = await _unitOfWork.OrganizationCategoryRepo.GetNextOrgCategoryIdWithMinpriority(organizationCategoryId);

            // Codeless sections are dropped before conversion, as in the levels above.
            sectionListWithManager = sectionListWithManager.Where(x => !String.IsNullOrEmpty(x.SectionCode)).ToList();

            foreach (var section in sectionListWithManager)
            {
                var organizationStructureDto = OrganizationStructureDto.CreateFactory(Convert.ToInt32(section.SectionCode), section.Name, section.Arabic_Name, organizationStructureCode, userCode, date, organizationCategoryId);
                var entity = _mapper.Map<OrganizationStructureDto, OrganizationStructure>(organizationStructureDto);
                int organizationStructureId;
                if (_unitOfWork.OrganizationStructureRepo.OrganizationStructureIsExist(entity, out organizationStructureId))
                {
                    entity.OrganizationStructureId = organizationStructureId;
                    _unitOfWork.OrganizationStructureRepo.Edit(entity);
                }
                else
                {
                    _unitOfWork.OrganizationStructureRepo.Add(entity);
                }

                await _unitOfWork.Commit();
                await SaveOrgStructureAndGroups(entity.OrganizationStructureId, section.ManagerCode);
            }
        }

        /// <summary>
        /// Links one structure node to the first organization group and a manager. A null
        /// managerCode is replaced by SecurityUserRepo.GetManagerCode, and if that is also null it
        /// becomes 0 through GetValueOrDefault.
        /// </summary>
        public async Task SaveOrgStructureAndGroups(int organizationStructureId, int? managerCode = null)
        {
            // The group id is looked up again on every call, once per created node.
            var organizationGroupId = await _unitOfWork.OrganizationGroupRepo.GetFirstOrgGroupId();
            if (managerCode == null)
            {
                managerCode = await _unitOfWork.SecurityUserRepo.GetManagerCode();
            }
            var organizationStructureAndGroupsDto = new OrganizationStructureAndGroupsDto()
            {
                OrganizationStructureId = organizationStructureId,
                OrganizationGroupCode = organizationGroupId,
                ManagerCode = managerCode.GetValueOrDefault()
            };
            var entity = _mapper.Map<OrganizationStructureAndGroupsDto, OrganizationStructureAndGroups>(organizationStructureAndGroupsDto);
            // When a matching link already exists, the links stored for this structure id are
            // removed. The removal and the Add below go out in the same Commit, which leaves one
            // fresh link after a rerun.
            if (_unitOfWork.OrganizationStructureAndGroupsRepo.OrganizationStructureAndGroupIsExist(entity))
            {
                _unitOfWork.OrganizationStructureAndGroupsRepo.RemoveByOrganizationStructureId(organizationStructureId);
            }
            _unitOfWork.OrganizationStructureAndGroupsRepo.Add(entity);
            await _unitOfWork.Commit();

        }

        /// <summary>
        /// Loads every location entity and returns them mapped to LocationDto. SaveLocation
        /// iterates this list.
        /// </summary>
        public async Task<IList<LocationDto>> GetAllLocation()
        {
            var locationList = await _unitOfWork.LocationRepo.GetAll();
            return _mapper.Map<IList<LocationDto>>(locationList);
        }

        /// <summary>
        /// Checks setup before a build. It throws "MsgOrganizationStructureGroupValidate" when no
        /// organization group exists, and "MsgOrganizationStructureCategoryValidate" when there are
        /// fewer categories than the given starting level needs.
        /// </summary>
        public async Task<bool> CheckGroupAndCategory(int rganizationStructureLevel)
        {
            var organizationGroup = await _unitOfWork.OrganizationGroupRepo.GetAll();
           // The count comes from the mapped list, so it equals the number of groups the
           // repository returned.
           int organizationGroupCount = _mapper.Map<IList<OrganizationGroupDto>>(organizationGroup).Count();
            if (organizationGroupCount < 1)
            {
                throw new Exception("MsgOrganizationStructureGroupValidate");
            }
            var organizationCategory = await _unitOfWork.OrganizationCategoryRepo.GetAll();
            int organizationCategoryCount = _mapper.Map<IList<OrganizationCategoryDto>>(organizationCategory).Count();
            // The default of 4 stays for any level value the switch does not match.
            int organizationCategoryRequiredCount = 4;
            switch (rganizationStructureLevel)
            {
                case (int)OrganizationLevels.Location:
                    organizationCategoryRequiredCount = 4;
                    break;
                case (int)OrganizationLevels.Division:
                    // A Division start requires 9 categories. With 8 defined, 8 < 9 and the
                    // category exception is thrown.
                    organizationCategoryRequiredCount = 9;
                    break;
                case (int)OrganizationLevels.Department:
                    organizationCategoryRequiredCount = 8;
                    break;
                case (int)OrganizationLevels.Section:
                    organizationCategoryRequiredCount = 7;
                    break;
                case (int)OrganizationLevels.Org6:
                    organizationCategoryRequiredCount = 6;
                    break;
                case (int)OrganizationLevels.Org5:
                    organizationCategoryRequiredCount = 5;
                    break;
                case (int)OrganizationLevels.Org4:
                    organizationCategoryRequiredCount = 4;
                    break;
            }
            // Equal counts pass. For an Org5 start, exactly 5 categories is enough.
            if (organizationCategoryCount < organizationCategoryRequiredCount)
            {
                throw new Exception("MsgOrganizationStructureCategoryValidate");
            }

            return true;
        }
        /// <summary>
        /// Reads the configuration value stored under the AddOrganizationStructureFrom key name and
        /// converts it to int. A null value gives 0, and non-numeric text throws FormatException.
        /// </summary>
        public int GetOrganizationStructureLevel()
        {
           return Convert.ToInt32(_unitOfWork.ConfigParametersRepo.GetConfigParameterValueByKey(Convert.ToString(ConfigParametersKeys.AddOrganizationStructureFrom)));
        }
    }
}
