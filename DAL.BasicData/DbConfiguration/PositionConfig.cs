/*
 * Maps Position to dbo.Positions keyed by PositionCode, with required names of at most 250
 * characters, and ties each position to a JobCategory through JobCategoryCode.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class PositionConfig : IEntityTypeConfiguration<Position>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Position> builder)
        {
            builder.ToTable("Positions", "dbo");
            builder.HasKey(c => c.PositionCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);

            // Restrict blocks deleting a JobCategory that still has positions rather than deleting
            // the positions with it.
            builder.HasOne(r => r.JobCategory)
                    .WithMany(r => r.Positions)
                    .HasForeignKey(f => f.JobCategoryCode)
                    .OnDelete(DeleteBehavior.Restrict);
        }
         
    }
}
