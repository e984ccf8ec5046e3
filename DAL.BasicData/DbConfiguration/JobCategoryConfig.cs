/*
 * Maps JobCategory to dbo.Rec_JobCategory, a table name that differs from the entity name, keyed
 * by JobCategoryCode with two required names of at most 250 characters.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class JobCategoryConfig : IEntityTypeConfiguration<JobCategory>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<JobCategory> builder)
        {
            builder.ToTable("Rec_JobCategory", "dbo");
            builder.HasKey(c => c.JobCategoryCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);
        }
         
    }
}
