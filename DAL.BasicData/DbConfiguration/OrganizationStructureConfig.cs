/*
 * Maps OrganizationStructure to dbo.OrganizationStructure, keyed by OrganizationStructureId, with
 * OrganizationStructureCode as a separate required column and an optional link to
 * OrganizationCategory.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class OrganizationStructureConfig : IEntityTypeConfiguration<OrganizationStructure>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<OrganizationStructure> builder)
        {
            builder.ToTable("OrganizationStructure", "dbo");
            builder.HasKey(c => c.OrganizationStructureId);

            builder.Property(c => c.OrganizationStructureCode ).IsRequired();
            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);
            // Nickname and Arabic_Nickname are required but, unlike the names, have no length
            // limit set here.
            builder.Property(c => c.Nickname).IsRequired();
            builder.Property(c => c.Arabic_Nickname ).IsRequired();
            // Naming the property without options only adds it to the model, so its nullability
            // comes from its CLR type.
            builder.Property(c => c.OrganizationCategoryCode );

            builder.OwnsOne(b => b.Audit);

            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnType("datetime"); 
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnType("datetime");


            // IsRequired(false) makes the category optional, so a structure whose
            // OrganizationCategoryCode is null has no category.
            builder.HasOne(b=>b.OrganizationCategory).WithMany(b=>b.OrganizationStructures).IsRequired(false).HasForeignKey(b=>b.OrganizationCategoryCode);




        }
         
    }
}
