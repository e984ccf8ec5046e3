/*
 * Declares the AutoMapper maps between basic-data entities and DTOs, which start-up registers by
 * passing this profile's type. Plain lookups map both ways with ReverseMap and ignore navigations
 * on the way back. Entities that keep their audit fields in a nested stamp use three maps: stamp
 * to DTO, entity to DTO that pulls the stamp in through IncludeMembers, and a DTO-to-entity map
 * that builds a new stamp from the DTO's flat fields.
 */
using System;
using AutoMapper;
using DAL.BasicData.Entities;
using DALTATO.ExtensionMethods.Paging;
using Models.BasicData;

namespace BLL.BasicData
{
    /// <summary>
    /// Maps between the basic-data entities and their DTOs. A map back to an entity that carries an audit stamp creates
    /// it from the DTO's stamp (now, when no creation date is given); navigations are not mapped back.
    /// </summary>
    public class BasicDataProfile : Profile
    {
        public BasicDataProfile()
        {
            // An open generic map, so a PagingResult of entities can be mapped to a PagingResult
            // of DTOs, with each item going through its own type map.
            CreateMap(typeof(PagingResult<>), typeof(PagingResult<>));

            CreateMap<Country, CountryDto>().ReverseMap();
            // Ignoring the navigation leaves Country unset on a City mapped back from a DTO.
            CreateMap<City, CityDto>().ReverseMap().ForMember(d => d.Country, o => o.Ignore());
            CreateMap<Religion, ReligionDto>().ReverseMap();
            CreateMap<Condition, ConditionDto>().ReverseMap().ForMember(d => d.ConditionCategory, o => o.Ignore());
            CreateMap<ConditionCategory, ConditionCategoryDto>().ReverseMap();
            CreateMap<Position, PositionDto>().ReverseMap().ForMember(d => d.JobCategory, o => o.Ignore());
            CreateMap<PositionCondition, PositionConditionDto>().ReverseMap()
                .ForMember(d => d.Condition, o => o.Ignore()).ForMember(d => d.Positions, o => o.Ignore());

            // MemberList.None turns off configuration validation for this map, since the stamp
            // fills only the audit members of the DTO.
            CreateMap<CreateModify, OrganizationCategoryDto>(MemberList.None);
            // IncludeMembers copies the audit fields through the CreateModify map above onto the
            // flat DTO.
            CreateMap<OrganizationCategory, OrganizationCategoryDto>().IncludeMembers(s => s.Audit);
            // A DTO with no CreationDate gets the local time at the moment of mapping, while
            // ModificationDate is copied as is, null included.
            CreateMap<OrganizationCategoryDto, OrganizationCategory>().ForMember(d => d.Audit, o => o.MapFrom(s => new CreateModify
                { CreatedBy = s.CreatedBy, CreationDate = s.CreationDate ?? DateTime.Now, ModifiedBy = s.ModifiedBy, ModificationDate = s.ModificationDate }));

            CreateMap<CreateModify, OrganizationGroupDto>(MemberList.None);
            CreateMap<OrganizationGroup, OrganizationGroupDto>().IncludeMembers(s => s.Audit);
            CreateMap<OrganizationGroupDto, OrganizationGroup>().ForMember(d => d.Audit, o => o.MapFrom(s => new CreateModify
                { CreatedBy = s.CreatedBy, CreationDate = s.CreationDate ?? DateTime.Now, ModifiedBy = s.ModifiedBy, ModificationDate = s.ModificationDate }));

            CreateMap<CreateModify, OrganizationStructureDto>(MemberList.None);
            CreateMap<OrganizationStructure, OrganizationStructureDto>().IncludeMembers(s => s.Audit);
            CreateMap<OrganizationStructureDto, OrganizationStructure>()
                .ForMember(d => d.OrganizationStructureAndGroups, o => o.Ignore())
                .ForMember(d => d.Audit, o => o.MapFrom(s => new CreateModify
                    { CreatedBy = s.CreatedBy, CreationDate = s.CreationDate ?? DateTime.Now, ModifiedBy = s.ModifiedBy, ModificationDate = s.ModificationDate }));
            CreateMap<OrganizationStructureAndGroups, OrganizationStructureAndGroupsDto>().ReverseMap()
                .ForMember(d => d.OrganizationStructure, o => o.Ignore()).ForMember(d => d.OrganizationGroup, o => o.Ignore());

            // Creation carries only the creator and the creation date, so these maps set no
            // modifier fields.
            CreateMap<Creation, OrgStructureUserEmployeeDto>(MemberList.None);
            CreateMap<OrgStructureUserEmployee, OrgStructureUserEmployeeDto>().IncludeMembers(s => s.Audit);
            CreateMap<OrgStructureUserEmployeeDto, OrgStructureUserEmployee>()
                .ForMember(d => d.Audit, o => o.MapFrom(s => new Creation { CreatedBy = s.CreatedBy, CreationDate = s.CreationDate ?? DateTime.Now }));
            // Privileges are mapped only from DTO to entity, and locations only from entity to
            // DTO; neither has a ReverseMap.
            CreateMap<OrgStructureUserPrivilegeDto, OrgStructureUserPrivilege>()
                .ForMember(d => d.Audit, o => o.MapFrom(s => new Creation { CreatedBy = s.CreatedBy, CreationDate = s.CreationDate ?? DateTime.Now }));
            CreateMap<Location, LocationDto>();
        }
    }
}
