using System.Collections.Generic;
using Models.Workflow;

namespace BLL.Workflow._IAppServices.Academic
{
    /// <summary>Reads and writes one academic lookup; Save with id 0 adds and writes the new code into the model.</summary>
    public interface IAcademicLookupAppService<TDto> : ILogData
    {
        IList<TDto> GetAll();
        TDto GetById(int id);
        int Save(TDto model, int id);
        int Remove(int id);
    }

    public interface IAcademicAgencyNatureAppService : IAcademicLookupAppService<AcademicAgencyNatureDto>
    {
    }

    public interface IAcademicAuthorOrderAppService : IAcademicLookupAppService<AcademicAuthorOrderDto>
    {
    }

    public interface IAcademicAgencyTypeAppService : IAcademicLookupAppService<AcademicAgencyTypeDto>
    {
    }

    public interface IAcademicActivityTypeAppService : IAcademicLookupAppService<AcademicActivityTypeDto>
    {
    }
}
