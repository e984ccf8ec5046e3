/*
 * Supplies the overtime request service's constructor, which hands the unit of work and the mapper
 * unchanged to its base class.
 */
using AutoMapper;
using DAL.Workflow;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService
    {
        public OverTimeRequestAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
        {
        }
    }
}
