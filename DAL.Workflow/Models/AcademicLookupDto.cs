/*
 * Carries academic lookup rows. The four empty subclasses make each lookup its own type while they
 * share the code, names and audit fields.
 */
namespace Models.Workflow
{
    /// <summary>A row of one of the academic lookups.</summary>
    public abstract class AcademicLookupDto
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// The audit stamp is carried as a CreateModifyDto, not the entity's CreateModify.
        /// </summary>
        public CreateModifyDto Audit { get; set; }
    }

    public class AcademicAgencyNatureDto : AcademicLookupDto
    {
    }

    public class AcademicAuthorOrderDto : AcademicLookupDto
    {
    }

    public class AcademicAgencyTypeDto : AcademicLookupDto
    {
    }

    public class AcademicActivityTypeDto : AcademicLookupDto
    {
    }
}
