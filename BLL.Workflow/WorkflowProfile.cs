/*
 * Registers the AutoMapper maps between workflow entities and their DTOs or models. Audited pairs
 * go through one helper that flattens the owned CreateModify stamp into the model and rebuilds it
 * on the way back.
 */
using System;
using AutoMapper;
using DAL.BasicData.Entities;
using DAL.Workflow.Entities;
using DAL.Workflow.Models;
using DAL.Workflow.Entities.AdministrativeRequests;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests.Dto;
using Models.Workflow.AttendanceRequests.Dto;

namespace BLL.Workflow
{
    /// <summary>Maps between the workflow entities and their DTOs.</summary>
    public class WorkflowProfile : Profile
    {
        public WorkflowProfile()
        {
            CreateMap<CreateModify, CreateModifyDto>().ReverseMap();
            CreateMap<AcademicAgencyNature, AcademicAgencyNatureDto>().ReverseMap();
            CreateMap<AcademicAuthorOrder, AcademicAuthorOrderDto>().ReverseMap();
            CreateMap<AcademicAgencyType, AcademicAgencyTypeDto>().ReverseMap();
            CreateMap<AcademicActivityType, AcademicActivityTypeDto>().ReverseMap();

            // The map back leaves the area's region, units and employees unset, so a model never
            // carries those navigations into the entity.
            Audited<FingerArea, FingerAreaModel>().ForMember(d => d.FingerAreaRegion, o => o.Ignore())
                .ForMember(d => d.FingerAreaUnits, o => o.Ignore()).ForMember(d => d.FingerAreaEmployees, o => o.Ignore());
            Audited<FingerAreaRegion, FingerAreaRegionModel>();
            Audited<FingerAreaUnit, FingerAreaUnitModel>();
            Audited<PositionTask, PositionTasksDto>();
            // This map runs one way. WFGetAdministrativeRequestDataGrid finds the request type as
            // the single map into the grid type from an IAdministrativeRequest source, so a second
            // such map would make that lookup throw.
            CreateMap<OverTimeRequest, OverTimeRequestGridDto>();
            CreateMap<FingerAreaCheckPointLog, FingerAreaCheckPointLogDto>().ReverseMap().ForMember(d => d.Audit, o => o.Ignore());
        }

        /// <summary>
        /// Maps an entity with an owned audit stamp and a model with the stamp's members; the map back creates the stamp
        /// (now, when the model gives no creation date).
        /// </summary>
        private IMappingExpression<TModel, TEntity> Audited<TEntity, TModel>() where TEntity : IAuditedEntity where TModel : AuditedModel
        {
            // MemberList.None skips the configuration check here; IncludeMembers below needs this
            // map to copy the stamp's members into the model.
            CreateMap<CreateModify, TModel>(MemberList.None);
            CreateMap<TEntity, TModel>().IncludeMembers(s => s.Audit);
            return CreateMap<TModel, TEntity>().ForMember(d => d.Audit, o => o.MapFrom(s => new CreateModify
                { CreatedBy = s.CreatedBy, CreationDate = s.CreationDate ?? DateTime.Now, ModifiedBy = s.ModifiedBy, ModificationDate = s.ModificationDate }));
        }
    }
}
