using DAL.BasicData.Entities;

namespace DAL.Workflow.Entities
{
    /// <summary>An entity with an owned audit stamp (columns Audit_*).</summary>
    public interface IAuditedEntity
    {
        CreateModify Audit { get; set; }
    }
}
