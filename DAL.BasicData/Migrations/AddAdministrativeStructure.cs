/*
 * Adds an OrganizationStructure table to the dbo schema of the database behind BasicDataContext,
 * and records the whole entity model as it stands once that table exists. Up creates the table
 * with an identity key, required English and Arabic names and nicknames, a nullable ParentId and
 * four nullable audit columns. Down drops the table again. BuildTargetModel sends nothing to the
 * database: it rebuilds, by string names, each entity, key, index, owned audit type and
 * relationship of the context as they are after Up. Up and Down have to stay mirror images, so
 * that applying and then reverting this migration leaves the schema as it was.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using DAL.BasicData.ApplicationContext;

namespace DAL.BasicData.Migrations
{
    /// <summary>
    /// Binds the migration to BasicDataContext, so the migrations tools list and apply it only for
    /// that context. The id in the Migration attribute sets its place among that context's
    /// migrations, which run in order of their ids. That id is also the value written to the
    /// migrations history table once Up has run.
    /// </summary>
    [DbContext(typeof(BasicDataContext))]
    [Migration("202004220802460_AddAdministrativeStructure")]
    public class AddAdministrativeStructure : Migration
    {
        /// <summary>
        /// Runs when the database is updated to this migration or beyond it. One CreateTable call
        /// declares the columns and the primary key together, so the table never exists without its
        /// key.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // OrganizationStructureId is an identity column seeded at 1 with a step of 1, so the
            // first inserted row gets 1 and the second gets 2, and inserts must leave the column
            // out. Name and Arabic_Name are capped at 250 characters. Nickname and Arabic_Nickname
            // have no maxLength, so on SQL Server they become nvarchar(max). All four are NOT
            // NULL. OrganizationStructureCode is required but has no unique index, so two rows can
            // share a code. ParentId is a plain nullable int with no foreign key, so the database
            // accepts any value, including one that matches no row.
            migrationBuilder.CreateTable(
                name: "OrganizationStructure",
                schema: "dbo",
                columns: table => new
                {
                    OrganizationStructureId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    OrganizationStructureCode = table.Column<int>(nullable: false),
                    Name = table.Column<string>(maxLength: 250, nullable: false),
                    Arabic_Name = table.Column<string>(maxLength: 250, nullable: false),
                    Nickname = table.Column<string>(nullable: false),
                    Arabic_Nickname = table.Column<string>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    CreatedBy = table.Column<int>(nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is the only constraint on the table. CreatedBy,
                    // CreationDate, ModifiedBy and ModificationDate all accept null. The two dates
                    // use the datetime type, which rounds times to steps of about 3 milliseconds,
                    // rather than the finer datetime2.
                    table.PrimaryKey("PK_OrganizationStructure", x => x.OrganizationStructureId);
                });
        }

        /// <summary>
        /// Reverses Up when the database is rolled back to the migration before this one. Dropping
        /// the table deletes every OrganizationStructure row with it, and nothing copies those rows
        /// anywhere first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The schema must match the "dbo" that Up used. Otherwise the drop looks for the table
            // under the connection's default schema.
            migrationBuilder.DropTable(
                name: "OrganizationStructure",
                schema: "dbo");
        }

        /// <summary>
        /// Describes the full model after Up through a ModelBuilder only, so changing this method
        /// alters no table. Entities and properties are named by strings rather than by typeof, so
        /// the description stays valid even if the entity classes change later. The obsolete-member
        /// warnings CS0612 and CS0618 are turned off for the whole method and turned back on after
        /// the last relationship.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // MaxIdentifierLength 128 is SQL Server's limit on object names, and long key and
            // index names are shortened to fit it. The IdentityColumn strategy makes int keys
            // identity columns by default.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // City has an identity key and a required CountryCode. A relationship block further
            // down turns CountryCode into a foreign key to Country.
            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
                {
                    // ValueGeneratedOnAdd together with the IdentityColumn annotation means the
                    // database assigns CityCode on insert. Every top-level int key in this model
                    // follows the same pattern; Position's string key does not.
                    b.Property<int>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Name and Arabic_Name take this required nvarchar(250) shape on every entity
                    // here except PositionCondition, which has neither.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // A non-nullable int, so every city has to give a country code. Zero is stored
                    // as given and then has to match a Country row.
                    b.Property<int>("CountryCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("CityCode");

                    // Indexing the foreign key column speeds up finding a country's cities,
                    // including the lookup that the cascade delete below performs.
                    b.HasIndex("CountryCode");

                    b.ToTable("City","dbo");
                });

            // Condition follows the same layout as City, with ConditioncategoryCode as the
            // required link to ConditionCategory.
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

                    // Properties are matched by exact spelling. This lowercase-c name must stay
                    // identical to the one in the relationship block further down, which refers to
                    // it by the same string.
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

            // ConditionCategory holds only a key and two names. It is the principal side of
            // Condition's Restrict relationship.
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

            // Country is the principal side of City's cascading relationship, so deleting a
            // country also removes its cities.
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

                    // The JobCategory entity lives in a table named Rec_JobCategory, not
                    // JobCategory. Raw SQL against this data has to use the table name.
                    b.ToTable("Rec_JobCategory","dbo");
                });

            // Besides its names, OrganizationCategory stores display settings and owns an Audit
            // value that shares its table, as described further down.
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

                    // Color and FontColor are required but have no length limit. FontSize and
                    // priority are non-null ints with no range set, so zero or negative values are
                    // stored as given.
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

                    // ViewInOrgChart is a byte mapped to tinyint, so it holds any value from 0 to
                    // 255, not only two states.
                    b.Property<byte>("ViewInOrgChart")
                        .HasColumnType("tinyint");

                    b.Property<int>("priority")
                        .HasColumnType("int");

                    b.HasKey("OrganizationCategoryCode");

                    b.ToTable("OrganizationCategory","dbo");
                });

            // RangeFrom and RangeTo are two required ints. The model sets no rule between them, so
            // a row whose RangeFrom is greater than its RangeTo is stored as given.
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

            // OrganizationStructure repeats the columns Up creates. Its four audit columns are not
            // listed here; they are described through the owned Audit type further down.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructure", b =>
                {
                    b.Property<int>("OrganizationStructureId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Arabic_Nickname")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Nickname")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("OrganizationStructureCode")
                        .HasColumnType("int");

                    // ParentId accepts null, and no relationship block names it. Entity Framework
                    // Core therefore treats it as a plain value and loads no parent entity through
                    // it.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("OrganizationStructureId");

                    b.ToTable("OrganizationStructure","dbo");
                });

            // PositionCode is a string key with no value generation, so callers must set it before
            // an insert. The nvarchar(450) type keeps the key within SQL Server's 900-byte index
            // key limit. Every other Position column except Name and Arabic_Name accepts null.
            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
                {
                    b.Property<string>("PositionCode")
                        .HasColumnType("nvarchar(450)");

                    // Actual and Budget are smallint, which holds whole numbers from -32768 to
                    // 32767. The Local, Foreigner and salary amounts are float, which can hold
                    // fractions.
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

                    // Each nullable bool column has three states: true, false and null. Code that
                    // reads these flags has to decide how to treat null.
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

                    // JobCategoryCode is a nullable int that matches the optional relationship to
                    // JobCategory below, so a position can exist without a category.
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

                    // UpperPosition is a free nvarchar(max) string with no relationship declared.
                    // The database does not check it against Position keys.
                    b.Property<string>("UpperPosition")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("WDName")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("PositionCode");

                    b.HasIndex("JobCategoryCode");

                    b.ToTable("Position","dbo");
                });

            // PositionCondition links one Position to one Condition and flags whether that
            // condition is mandatory. It has its own identity key and no unique index on the pair,
            // so the same position and condition can be linked more than once.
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

                    // PositionCode is required and has the same nvarchar(450) type as Position's
                    // key, which the foreign key needs in order to match.
                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("PositionConditionCode");

                    b.HasIndex("ConditionCode");

                    b.HasIndex("PositionCode");

                    b.ToTable("PositionCondition","dbo");
                });

            // Relationships are declared only after every entity block. A Cascade delete on
            // Country removes the country's cities in the database and also marks tracked City
            // entities as deleted.
            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
                {
                    b.HasOne("DAL.BasicData.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // With Restrict, deleting a ConditionCategory that still has conditions fails. Those
            // conditions have to be moved or deleted first.
            modelBuilder.Entity("DAL.BasicData.Entities.Condition", b =>
                {
                    b.HasOne("DAL.BasicData.Entities.ConditionCategory", "ConditionCategory")
                        .WithMany("Conditions")
                        .HasForeignKey("ConditioncategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Audit is an owned CreateModify value stored in the OrganizationCategory table
            // itself. It has no table of its own and is read and saved together with its owner's
            // row.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
                {
                    b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key is the owner's key under the same name. Both
                            // share one row, so its value is the one the owner's identity column
                            // produced.
                            b1.Property<int>("OrganizationCategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("OrganizationCategoryCode");

                            b1.ToTable("OrganizationCategory");

                            // WithOwner makes the shared key also the foreign key back to the
                            // owner, so each category has exactly one Audit row and the two cannot
                            // be separated.
                            b1.WithOwner()
                                .HasForeignKey("OrganizationCategoryCode");
                        });
                });

            // OrganizationGroup owns an Audit in the same way, with OrganizationGroupCode as both
            // the key and the link to its owner.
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

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("OrganizationGroupCode");

                            b1.ToTable("OrganizationGroup");

                            b1.WithOwner()
                                .HasForeignKey("OrganizationGroupCode");
                        });
                });

            // Here the four audit columns that Up created for OrganizationStructure are described
            // to the model, as an owned Audit keyed by OrganizationStructureId.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructure", b =>
                {
                    b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("OrganizationStructureId")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("OrganizationStructureId");

                            b1.ToTable("OrganizationStructure");

                            b1.WithOwner()
                                .HasForeignKey("OrganizationStructureId");
                        });
                });

            // Without IsRequired, this relationship stays optional, matching the nullable
            // JobCategoryCode. With Restrict, a job category that positions still point to cannot
            // be deleted, and deleting one never clears or removes positions.
            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
                {
                    b.HasOne("DAL.BasicData.Entities.JobCategory", "JobCategory")
                        .WithMany("Positions")
                        .HasForeignKey("JobCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Both links of PositionCondition are required and use Restrict. Before a Condition or
            // a Position can be deleted, its PositionCondition rows have to be deleted first, or
            // the delete fails.
            modelBuilder.Entity("DAL.BasicData.Entities.PositionCondition", b =>
                {
                    b.HasOne("DAL.BasicData.Entities.Condition", "Condition")
                        .WithMany("PositionCondition")
                        .HasForeignKey("ConditionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Both relationships use PositionCondition as the name of the inverse
                    // collection: one collection on Condition and one on Position.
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
