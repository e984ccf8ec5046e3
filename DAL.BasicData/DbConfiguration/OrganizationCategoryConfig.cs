/*
 * Maps OrganizationCategory to dbo.OrganizationCategory with required names of at most 250
 * characters and required priority, FontSize, Color, FontColor and ViewInOrgChart columns.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class OrganizationCategoryConfig : IEntityTypeConfiguration<OrganizationCategory>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<OrganizationCategory> builder)
        {
            builder.ToTable("OrganizationCategory", "dbo");
            builder.HasKey(c => c.OrganizationCategoryCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);

            // IsRequired maps these as non-nullable columns, so each row must supply all five
            // values.
            builder.Property(c => c.priority).IsRequired();
            builder.Property(c => c.FontSize).IsRequired();
            builder.Property(c => c.Color).IsRequired();
            builder.Property(c => c.FontColor).IsRequired();
            builder.Property(c => c.ViewInOrgChart).IsRequired();

           // Audit is owned and stored in this table. CreationDate must be set and
           // ModificationDate may be null, and both map to SQL datetime rather than the default
           // datetime2.
           builder.OwnsOne(b => b.Audit);

             builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnType("datetime"); 
             builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnType("datetime");

        }
         
    }
}
