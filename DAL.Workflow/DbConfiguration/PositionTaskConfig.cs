/*
 * Maps PositionTask to dbo.PositionTask, keyed by PositionTaskCode, with a required position code,
 * required names and the owned audit stamp.
 */
using DAL.Workflow.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Workflow.DbConfiguration
{
    public class PositionTaskConfig : IEntityTypeConfiguration<PositionTask>
    {
        public void Configure(EntityTypeBuilder<PositionTask> builder)
        {
            builder.ToTable("PositionTask", "dbo");
            builder.HasKey(c => c.PositionTaskCode);
            // PositionCode is a plain string column, limited to 450 characters, with no relation
            // to a position table set up here.
            builder.Property(c => c.PositionCode).IsRequired().HasMaxLength(450);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(500);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(500);
            builder.OwnsAudit();
        }
    }
}
