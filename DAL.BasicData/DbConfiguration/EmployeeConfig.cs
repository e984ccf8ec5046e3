/*
 * Maps Employee to dbo.Employees keyed by EmployeeCode; no columns or relationships are configured
 * here, so they follow conventions or attributes on the entity.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class EmployeeConfig : IEntityTypeConfiguration<Employee>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Employee> builder)
        {
            builder.ToTable("Employees", "dbo");
            builder.HasKey(c => c.EmployeeCode);
             
        }
         
    }
}
