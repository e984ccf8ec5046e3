/*
 * Maps Country to dbo.Country keyed by CountryCode; Name and Arabic_Name become non-nullable
 * columns of at most 250 characters, so a null name fails on save.
 */
using Microsoft.EntityFrameworkCore;
using DAL.BasicData.Entities;

namespace DAL.BasicData.DbConfiguration
{
    public class CountryConfig : IEntityTypeConfiguration<Country>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Country> builder)
        {
            builder.ToTable("Country", "dbo");
            builder.HasKey(c => c.CountryCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);
        }
         
    }
}
