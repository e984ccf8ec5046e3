/*
 * Maps the finger-area entities to their dbo tables: areas, their employees, regions, units and
 * punch logs. Each class sets its table and key, and also text lengths and the owned audit stamp
 * where the entity has them. FingerAreaConfig also links an area to its optional region, and to
 * its units and employees through their FingerAreaCode columns. WorkflowContext applies all five
 * classes.
 */
using DAL.Workflow.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Workflow.DbConfiguration
{
    public class FingerAreaConfig : IEntityTypeConfiguration<FingerArea>
    {
        public void Configure(EntityTypeBuilder<FingerArea> builder)
        {
            builder.ToTable("FingerArea", "dbo");
            builder.HasKey(c => c.FingerAreaCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);
            // The Wi-Fi name is not required, so it may be null, but it may hold at most 250
            // characters.
            builder.Property(c => c.WifiNetworkName).HasMaxLength(250);
            builder.OwnsAudit();
            // WithMany() has no argument, so a region has no collection of its areas.
            // IsRequired(false) lets FingerAreaRegionCode stay null.
            builder.HasOne(b => b.FingerAreaRegion).WithMany().IsRequired(false).HasForeignKey(b => b.FingerAreaRegionCode);
            // WithOne() has no argument, so units and employees hold only the FingerAreaCode
            // column and no navigation back to the area.
            builder.HasMany(b => b.FingerAreaUnits).WithOne().HasForeignKey(b => b.FingerAreaCode);
            builder.HasMany(b => b.FingerAreaEmployees).WithOne().HasForeignKey(b => b.FingerAreaCode);
        }
    }

    public class FingerAreaEmployeeConfig : IEntityTypeConfiguration<FingerAreaEmployee>
    {
        public void Configure(EntityTypeBuilder<FingerAreaEmployee> builder)
        {
            // Only table and key are set here; FingerAreaCode gets its foreign key from the
            // relation in FingerAreaConfig.
            builder.ToTable("FingerAreaEmployee", "dbo");
            builder.HasKey(c => c.FingerAreaEmployeeCode);
        }
    }

    public class FingerAreaRegionConfig : IEntityTypeConfiguration<FingerAreaRegion>
    {
        public void Configure(EntityTypeBuilder<FingerAreaRegion> builder)
        {
            builder.ToTable("FingerAreaRegion", "dbo");
            builder.HasKey(c => c.FingerAreaRegionCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);
            builder.OwnsAudit();
        }
    }

    public class FingerAreaUnitConfig : IEntityTypeConfiguration<FingerAreaUnit>
    {
        public void Configure(EntityTypeBuilder<FingerAreaUnit> builder)
        {
            builder.ToTable("FingerAreaUnit", "dbo");
            builder.HasKey(c => c.FingerAreaUnitCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(250);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(250);
            builder.OwnsAudit();
        }
    }
}

namespace DAL.Workflow.DbConfiguration
{
    public class FingerAreaCheckPointLogConfig : IEntityTypeConfiguration<FingerAreaCheckPointLog>
    {
        public void Configure(EntityTypeBuilder<FingerAreaCheckPointLog> builder)
        {
            builder.ToTable("FingerAreaCheckPointLog", "dbo");
            // No relation is set up for the log, so FingerAreaCode and FingerAreaUnitCode are
            // plain nullable columns.
            builder.HasKey(c => c.FingerAreaCheckPointLogCode);
            // SQL Server datetime stores time to about 3 ms, more coarsely than the datetime2
            // default.
            builder.Property(c => c.LogDate).HasColumnType("datetime");
            builder.Property(c => c.WifiNetworkName).HasMaxLength(250);
            builder.OwnsAudit();
        }
    }
}
