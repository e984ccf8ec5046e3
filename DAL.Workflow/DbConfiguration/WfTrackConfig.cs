/*
 * Maps the approval-track, approver-type, delegation, disclaimer signature and overtime request
 * entities to their dbo tables. Most classes set only the table and key. WfTrackConfig adds the
 * one relation, from a track to its steps, and the others set SQL Server datetime columns where
 * they store dates.
 */
using DAL.Workflow.Entities;
using DAL.Workflow.Entities.AdministrativeRequests;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Workflow.DbConfiguration
{
    public class WfTrackConfig : IEntityTypeConfiguration<WfTrack>
    {
        public void Configure(EntityTypeBuilder<WfTrack> builder)
        {
            builder.ToTable("WfTrack", "dbo");
            builder.HasKey(c => c.WfTrackCode);
            // Steps link to their track by WfTrackCode and have no navigation back to the track.
            builder.HasMany(c => c.WfTrackDetails).WithOne().HasForeignKey(c => c.WfTrackCode);
        }
    }

    public class WfTrackDetailConfig : IEntityTypeConfiguration<WfTrackDetail>
    {
        public void Configure(EntityTypeBuilder<WfTrackDetail> builder)
        {
            builder.ToTable("WfTrackDetail", "dbo");
            // Only table and key are set here; WfTrackCode gets its foreign key from
            // WfTrackConfig.
            builder.HasKey(c => c.WfTrackDetailCode);
        }
    }

    public class WfUserTypeConfig : IEntityTypeConfiguration<WfUserType>
    {
        public void Configure(EntityTypeBuilder<WfUserType> builder)
        {
            builder.ToTable("WfUserType", "dbo");
            builder.HasKey(c => c.UserTypeId);
            // ValueGeneratedNever stops an int key from becoming an identity column, so each
            // insert must supply the id, such as WfUserTypes.User (1) or Requester (22).
            builder.Property(c => c.UserTypeId).ValueGeneratedNever();
        }
    }

    public class EmployeeDelegationConfig : IEntityTypeConfiguration<EmployeeDelegation>
    {
        public void Configure(EntityTypeBuilder<EmployeeDelegation> builder)
        {
            builder.ToTable("EmployeeDelegation", "dbo");
            builder.HasKey(c => c.EmployeeDelegationCode);
            // Both ends of the delegation period are stored as datetime.
            builder.Property(c => c.FromDate).HasColumnType("datetime");
            builder.Property(c => c.ToDate).HasColumnType("datetime");
        }
    }

    public class DisclaimerRequestSignatureConfig : IEntityTypeConfiguration<DisclaimerRequestSignature>
    {
        public void Configure(EntityTypeBuilder<DisclaimerRequestSignature> builder)
        {
            builder.ToTable("DisclaimerRequestSignature", "dbo");
            builder.HasKey(c => c.DisclaimerRequestSignatureCode);
        }
    }

    public class OverTimeRequestConfig : IEntityTypeConfiguration<OverTimeRequest>
    {
        public void Configure(EntityTypeBuilder<OverTimeRequest> builder)
        {
            builder.ToTable("OverTimeRequest", "dbo");
            builder.HasKey(c => c.OverTimeRequestCode);
            // Only RequestDate gets a set column type; OverTimeHours keeps the default mapping for
            // a double.
            builder.Property(c => c.RequestDate).HasColumnType("datetime");
        }
    }
}
