/*
 * Maps Religion to dbo.Religion keyed by ReligionCode; its names are capped at 30 characters and,
 * unlike the other lookup tables here, are not marked required.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class ReligionConfig : IEntityTypeConfiguration<Religion>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Religion> builder)
        {
            builder.ToTable("Religion", "dbo");
            builder.HasKey(c => c.ReligionCode);

            builder.Property(c => c.Name).HasMaxLength(30);
            builder.Property(c => c.Arabic_Name).HasMaxLength(30);
        }
         
    }
}
