using DAL.Workflow.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Workflow.DbConfiguration
{
    public static class AuditConfig
    {
        /// <summary>Maps the owned audit stamp to the Audit_* columns; the creation date is required.</summary>
        public static void OwnsAudit<T>(this EntityTypeBuilder<T> builder) where T : class, IAuditedEntity
        {
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnType("datetime");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnType("datetime");
        }
    }
}
