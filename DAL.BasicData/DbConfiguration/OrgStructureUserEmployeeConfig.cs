/*
 * Maps OrgStructureUserEmployee, which links a SecurityUser to an organization structure code and
 * an employee code, to dbo.OrgStructureUserEmployee.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class OrgStructureUserEmployeeConfig : IEntityTypeConfiguration<OrgStructureUserEmployee> 
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<OrgStructureUserEmployee> builder)
        {
            builder.ToTable("OrgStructureUserEmployee", "dbo");
            builder.HasKey(c => c.OrgStructureUserEmployeeId);
            builder.Property(c => c.SecurityUserCode).IsRequired();

            builder.Property(c => c.OrganizationStructureCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();

            // Audit is an owned type stored in this table's own columns, and its CreationDate is a
            // required datetime.
            builder.OwnsOne(b => b.Audit);

            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnType("datetime"); 

            // Only SecurityUser is related here, while OrganizationStructureCode and EmployeeCode
            // stay plain required columns with no foreign key configured.
            builder.HasOne(b=>b.SecurityUser).WithMany(b=>b.OrgStructureUserEmployees).HasForeignKey(b=>b.SecurityUserCode);
        }
         
    }
}
