using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.BasicData.ApplicationContext;

namespace DAL.BasicData.Migrations
{
    partial class AddOrganizationCategory
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
                {
                    b.Property<int>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<int>("CountryCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("CityCode");

                    b.HasIndex("CountryCode");

                    b.ToTable("City","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Condition", b =>
                {
                    b.Property<int>("ConditionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<int>("ConditioncategoryCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("ConditionCode");

                    b.HasIndex("ConditioncategoryCode");

                    b.ToTable("Condition","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.ConditionCategory", b =>
                {
                    b.Property<int>("ConditioncategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("ConditioncategoryCode");

                    b.ToTable("ConditionCategory","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Country", b =>
                {
                    b.Property<int>("CountryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("CountryCode");

                    b.ToTable("Country","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.JobCategory", b =>
                {
                    b.Property<int>("JobCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("JobCategoryCode");

                    b.ToTable("Rec_JobCategory","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
                {
                    b.Property<int>("OrganizationCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Color")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("FontColor")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("FontSize")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<byte>("ViewInOrgChart")
                        .HasColumnType("tinyint");

                    b.Property<int>("priority")
                        .HasColumnType("int");

                    b.HasKey("OrganizationCategoryCode");

                    b.ToTable("OrganizationCategory","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationGroup", b =>
                {
                    b.Property<int>("OrganizationGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<int>("RangeFrom")
                        .HasColumnType("int");

                    b.Property<int>("RangeTo")
                        .HasColumnType("int");

                    b.HasKey("OrganizationGroupCode");

                    b.ToTable("OrganizationGroup","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
                {
                    b.Property<string>("PositionCode")
                        .HasColumnType("nvarchar(450)");

                    b.Property<short?>("Actual")
                        .HasColumnType("smallint");

                    b.Property<double?>("ActualForeigner")
                        .HasColumnType("float");

                    b.Property<double?>("ActualLocal")
                        .HasColumnType("float");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<double?>("AutomaticRaiseAmount")
                        .HasColumnType("float");

                    b.Property<double?>("AutomaticRaiseTotalLessThan")
                        .HasColumnType("float");

                    b.Property<double?>("AverageSalary")
                        .HasColumnType("float");

                    b.Property<short?>("Budget")
                        .HasColumnType("smallint");

                    b.Property<double?>("BudgetForeigner")
                        .HasColumnType("float");

                    b.Property<double?>("BudgetLocal")
                        .HasColumnType("float");

                    b.Property<bool?>("CertificateOfMeasuringtheLevelOfSkillRequired")
                        .HasColumnType("bit");

                    b.Property<bool?>("Closed")
                        .HasColumnType("bit");

                    b.Property<bool?>("DrivingLicenceRequired")
                        .HasColumnType("bit");

                    b.Property<int?>("EnglishLanguageGradeCode")
                        .HasColumnType("int");

                    b.Property<int?>("Extra")
                        .HasColumnType("int");

                    b.Property<short?>("GradeCode")
                        .HasColumnType("smallint");

                    b.Property<byte?>("GuestCode")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("HealthCertificate")
                        .HasColumnType("bit");

                    b.Property<bool?>("HiddenInChart")
                        .HasColumnType("bit");

                    b.Property<bool?>("HideEmployees")
                        .HasColumnType("bit");

                    b.Property<bool?>("InFirstSlide")
                        .HasColumnType("bit");

                    b.Property<bool?>("IsDifferent")
                        .HasColumnType("bit");

                    b.Property<bool?>("IsFirstPosition")
                        .HasColumnType("bit");

                    b.Property<int?>("JobCategoryCode")
                        .HasColumnType("int");

                    b.Property<byte?>("LevelCode")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("MarineCertificateRequired")
                        .HasColumnType("bit");

                    b.Property<double?>("MaximumSalary")
                        .HasColumnType("float");

                    b.Property<double?>("MinimumSalary")
                        .HasColumnType("float");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("PerformanceFormType")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool?>("RescueCertificateRequired")
                        .HasColumnType("bit");

                    b.Property<int?>("Shape")
                        .HasColumnType("int");

                    b.Property<int?>("ShowEmployeeMax")
                        .HasColumnType("int");

                    b.Property<bool?>("SubPosition")
                        .HasColumnType("bit");

                    b.Property<string>("UpperPosition")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("WDName")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("PositionCode");

                    b.HasIndex("JobCategoryCode");

                    b.ToTable("Position","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.PositionCondition", b =>
                {
                    b.Property<int>("PositionConditionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("ConditionCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsMandatory")
                        .HasColumnType("bit");

                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("PositionConditionCode");

                    b.HasIndex("ConditionCode");

                    b.HasIndex("PositionCode");

                    b.ToTable("PositionCondition","dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
                {
                    b.HasOne("DAL.BasicData.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Condition", b =>
                {
                    b.HasOne("DAL.BasicData.Entities.ConditionCategory", "ConditionCategory")
                        .WithMany("Conditions")
                        .HasForeignKey("ConditioncategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
                {
                    b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("OrganizationCategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<System.DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<System.DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("OrganizationCategoryCode");

                            b1.ToTable("OrganizationCategory");

                            b1.WithOwner()
                                .HasForeignKey("OrganizationCategoryCode");
                        });
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationGroup", b =>
                {
                    b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("OrganizationGroupCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<System.DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<System.DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("OrganizationGroupCode");

                            b1.ToTable("OrganizationGroup");

                            b1.WithOwner()
                                .HasForeignKey("OrganizationGroupCode");
                        });
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
                {
                    b.HasOne("DAL.BasicData.Entities.JobCategory", "JobCategory")
                        .WithMany("Positions")
                        .HasForeignKey("JobCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DAL.BasicData.Entities.PositionCondition", b =>
                {
                    b.HasOne("DAL.BasicData.Entities.Condition", "Condition")
                        .WithMany("PositionCondition")
                        .HasForeignKey("ConditionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.BasicData.Entities.Position", "Positions")
                        .WithMany("PositionCondition")
                        .HasForeignKey("PositionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });
        #pragma warning restore 612, 618
        }
    }
}
