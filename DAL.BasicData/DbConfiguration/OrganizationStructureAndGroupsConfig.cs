/*
 * Maps OrganizationStructureAndGroups to dbo.OrganizationStructureAndGroups under its own key;
 * each row links one OrganizationStructure to one OrganizationGroup and carries a ManagerCode.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class OrganizationStructureAndGroupsConfig : IEntityTypeConfiguration<OrganizationStructureAndGroups>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<OrganizationStructureAndGroups> builder)
        {
            builder.ToTable("OrganizationStructureAndGroups", "dbo");
            builder.HasKey(c => c.OrganizationStructureAndGroupsCode);

            builder.Property(c => c.OrganizationStructureId ).IsRequired();
            builder.Property(c => c.OrganizationGroupCode ).IsRequired();
            builder.Property(c => c.ManagerCode ).IsRequired();

            // The structure is referenced by OrganizationStructureId, its key, and not by
            // OrganizationStructureCode. Neither relationship sets a delete behavior, so these
            // required foreign keys get EF Core's cascade default.
            builder.HasOne(b=>b.OrganizationStructure).WithMany(b=>b.OrganizationStructureAndGroups).HasForeignKey(b=>b.OrganizationStructureId);
            builder.HasOne(b=>b.OrganizationGroup).WithMany(b=>b.OrganizationStructureAndGroups).HasForeignKey(b=>b.OrganizationGroupCode);


        }
    }
}
