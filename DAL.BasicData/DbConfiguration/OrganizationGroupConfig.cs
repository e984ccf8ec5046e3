/*
 * Maps OrganizationGroup to dbo.OrganizationGroup keyed by OrganizationGroupCode, with required
 * names of at most 250 characters and required RangeFrom and RangeTo columns.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class OrganizationGroupConfig : IEntityTypeConfiguration<OrganizationGroup>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<OrganizationGroup> builder)
        {
            builder.ToTable("OrganizationGroup", "dbo");
            builder.HasKey(c => c.OrganizationGroupCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);

            // This mapping sets only nullability for the range bounds and does not enforce their
            // order.
            builder.Property(c => c.RangeFrom).IsRequired();
            builder.Property(c => c.RangeTo).IsRequired();
             // Audit values live in this table as owned columns: CreationDate is required,
             // ModificationDate is nullable, and both are SQL datetime.
             builder.OwnsOne(b => b.Audit);

           builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnType("datetime"); 
             builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnType("datetime");


        }
         
    }
}
