using DAL.BasicData.Entities;

namespace DAL.Workflow.Entities
{
    /// <summary>A row of one of the academic lookup tables: a code, its names and its audit stamp.</summary>
    public abstract class AcademicLookup : IAuditedEntity
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModify Audit { get; set; }
    }

    public class AcademicAgencyNature : AcademicLookup
    {
    }

    public class AcademicAuthorOrder : AcademicLookup
    {
    }

    public class AcademicAgencyType : AcademicLookup
    {
    }

    public class AcademicActivityType : AcademicLookup
    {
    }
}
