/*
 * Maps OrgStructureUserPrivilege, which links a SecurityUser to an organization structure code, to
 * dbo.OrgStructureUserPrivilege keyed by OrgStructureUserPrivilegeId.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class OrgStructureUserPrivilegeConfig : IEntityTypeConfiguration<OrgStructureUserPrivilege>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<OrgStructureUserPrivilege> builder)
        {
            builder.ToTable("OrgStructureUserPrivilege", "dbo");
            builder.HasKey(c => c.OrgStructureUserPrivilegeId);
            builder.Property(c => c.SecurityUserCode ).IsRequired();

            builder.Property(c => c.OrganizationStructureCode ).IsRequired();
            // The owned Audit values share this table, and calling OwnsOne again reaches the same
            // owned builder to make CreationDate a required datetime.
            builder.OwnsOne(b => b.Audit);

            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnType("datetime");

            // SecurityUserCode is the foreign key to SecurityUser, while OrganizationStructureCode
            // has no relationship configured.
            builder.HasOne(b=>b.SecurityUser).WithMany(b=>b.OrgStructureUserPrivileges).HasForeignKey(b=>b.SecurityUserCode);



        }
         
    }
}
