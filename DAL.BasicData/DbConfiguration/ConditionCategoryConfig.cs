/*
 * Maps ConditionCategory to dbo.ConditionCategory for Entity Framework Core, keyed by
 * ConditioncategoryCode, with both name columns non-nullable and limited to 250 characters.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class ConditionCategoryConfig : IEntityTypeConfiguration<ConditionCategory>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<ConditionCategory> builder)
        {
            builder.ToTable("ConditionCategory", "dbo");
            builder.HasKey(c => c.ConditioncategoryCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);
        }
    }
}
