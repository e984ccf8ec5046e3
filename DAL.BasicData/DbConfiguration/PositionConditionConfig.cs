/*
 * Maps PositionCondition, which links a Position to a Condition with a required IsMandatory flag,
 * to dbo.PositionCondition keyed by PositionConditionCode.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class PositionConditionConfig : IEntityTypeConfiguration<PositionCondition>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<PositionCondition> builder)
        {
            builder.ToTable("PositionCondition", "dbo");
            builder.HasKey(c => c.PositionConditionCode);

            builder.Property(c => c.PositionCode).IsRequired();
            builder.Property(c => c.ConditionCode).IsRequired();
            builder.Property(c => c.IsMandatory).IsRequired();

            // Both relationships use Restrict, so a Position or Condition still referenced here
            // cannot be deleted until its PositionCondition rows are removed.
            builder.HasOne(r => r.Positions)
                    .WithMany(r => r.PositionCondition)
                    .HasForeignKey(f => f.PositionCode)
                    .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(r => r.Condition)
                    .WithMany(r => r.PositionCondition)
                    .HasForeignKey(f => f.ConditionCode)
                    .OnDelete(DeleteBehavior.Restrict);
        }
         
    }
}
