/*
 * Maps Condition to dbo.Condition with required names of at most 250 characters, and links each
 * condition to one ConditionCategory through ConditioncategoryCode.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class ConditionConfig : IEntityTypeConfiguration<Condition>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Condition> builder)
        {
            builder.ToTable("Condition", "dbo");
            builder.HasKey(c => c.ConditionCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);

            // With Restrict, deleting a category that still has conditions fails instead of
            // cascading, so those conditions must be removed or moved first.
            builder.HasOne(r => r.ConditionCategory)
                    .WithMany(r => r.Conditions)
                    .HasForeignKey(f => f.ConditioncategoryCode)
                    .OnDelete(DeleteBehavior.Restrict);

        }
         
    }
}
