using AutoMapper;
using DAL.BasicData.Entities;
using DAL.Workflow.Entities;
using Models.Workflow;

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
        }
    }
}
