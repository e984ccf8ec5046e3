/*
 * Maps City to dbo.City with CityCode as its key, requires both names up to 250 characters, and
 * ties each city to its country by CountryCode.
 */
using Microsoft.EntityFrameworkCore;
using DAL.BasicData.Entities;

namespace DAL.BasicData.DbConfiguration
{
    public class CityConfig : IEntityTypeConfiguration<City>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<City> builder)
        {
            builder.ToTable("City", "dbo");
            // This is set explicitly because EF Core's naming convention looks for Id or CityId,
            // not CityCode.
            builder.HasKey(c => c.CityCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);

            // Deleting a country deletes its cities.
            builder.HasOne(c => c.Country)
                    .WithMany(c => c.Cities)
                    .HasForeignKey(c => c.CountryCode)
                    .OnDelete(DeleteBehavior.Cascade);
        }
    }
}
