/*
 * Maps SecurityUser to dbo.SecurityUser keyed by SecurityUserCode; its links to user-employee and
 * user-privilege rows are configured from the dependent side in those configurations.
 */
using DAL.BasicData.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.BasicData.DbConfiguration
{
    public class SecurityUserConfig : IEntityTypeConfiguration<SecurityUser>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<SecurityUser> builder)
        {
            builder.ToTable("SecurityUser", "dbo");
            builder.HasKey(c => c.SecurityUserCode);
            
        }
         
    }
}
