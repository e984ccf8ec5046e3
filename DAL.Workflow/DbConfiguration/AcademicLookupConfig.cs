/*
 * Maps each academic lookup type to a dbo table named after the type, keyed by Code, with required
 * names of up to 250 characters and the owned audit stamp.
 */
using DAL.Workflow.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Workflow.DbConfiguration
{
    /// <summary>Maps an academic lookup to its table (the entity's name).</summary>
    public class AcademicLookupConfig<T> : IEntityTypeConfiguration<T> where T : AcademicLookup
    {
        public void Configure(EntityTypeBuilder<T> builder)
        {
            // typeof(T).Name gives "AcademicAuthorOrder" for that type, so renaming a class
            // renames its table.
            builder.ToTable(typeof(T).Name, "dbo");
            builder.HasKey(c => c.Code);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);
            builder.OwnsAudit();
        }
    }
}
