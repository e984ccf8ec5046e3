/*
 * Adds a dbo.OrgStructureUserEmployee table to BasicDataContext's schema as an Entity Framework
 * Core migration. The table holds an employee code, an organization structure code and a security
 * user code, plus CreatedBy and CreationDate. Up creates the table with an identity key and Down
 * drops it, so the two must stay exact inverses for rollbacks to work. BuildTargetModel never
 * touches the database; it rebuilds in memory the whole context model as it stands after this
 * step, and EF exposes that as the migration's target model. The three codes in the new table are
 * plain ints with no foreign keys or indexes.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.BasicData.ApplicationContext;
namespace DAL.BasicData.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to BasicDataContext, so tooling applies it only
    /// when that context is targeted. The Migration attribute's string is the identifier written to
    /// the migrations history table once Up succeeds. EF orders pending migrations by this
    /// identifier, so changing it makes an already migrated database treat the step as new.
    /// </summary>
    [DbContext(typeof(BasicDataContext))]
    [Migration("202006082109180_UpdateOrgStructureUserEmployee")]
    public class UpdateOrgStructureUserEmployee : Migration
    {
        /// <summary>
        /// Creates one table and changes nothing else. All six columns are NOT NULL with no
        /// database default, so every insert must supply all five non-key values. An unset CLR
        /// DateTime is still accepted, because datetime2 covers DateTime's full range, including
        /// its default value. If a table of this name already exists in dbo, the CREATE fails and
        /// the step is not recorded as applied.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No store types are given here, so the SQL Server provider maps int to int and
            // DateTime to datetime2, matching the OrgStructureUserEmployee entry in
            // BuildTargetModel. The identity annotation "1, 1" means seed 1 and increment 1, so
            // rows are numbered 1, 2, 3 and so on. SQL Server does not reuse values from failed or
            // rolled-back inserts, so gaps can appear.
            migrationBuilder.CreateTable(
                name: "OrgStructureUserEmployee",
                columns: table => new
                {
                    OrgStructureUserEmployeeId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedBy = table.Column<int>(nullable: false),
                    EmployeeCode = table.Column<int>(nullable: false),
                    OrganizationStructureCode = table.Column<int>(nullable: false),
                    SecurityUserCode = table.Column<int>(nullable: false),
                    CreationDate = table.Column<DateTime>(nullable: false)
                },
                schema: "dbo",
                constraints: table =>
                {
                    // The identity column is the only key. No unique constraint covers
                    // EmployeeCode, OrganizationStructureCode and SecurityUserCode together, so
                    // inserting the same three values twice yields two rows with ids such as 4 and
                    // 5. Code that expects one row per combination has to check for an existing
                    // row before inserting.
                    table.PrimaryKey("PK_OrgStructureUserEmployee", x => x.OrgStructureUserEmployeeId);
                });
        }

        /// <summary>
        /// Reverses Up by dropping the table, which discards every row in it; no other table is
        /// touched. EF removes this migration's history entry after Down runs, so a later Up starts
        /// with an empty table whose identity begins again at 1.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The dbo schema must match the one Up used. Without it, SQL Server would look for the
            // table in the connecting user's default schema.
            migrationBuilder.DropTable(
                name: "OrgStructureUserEmployee",
                schema: "dbo");
        }

        /// <summary>
        /// Describes every entity type in the context after this migration. A first pass gives each
        /// entity's properties, keys, indexes and table. A second pass adds relationships and owned
        /// types for the entities that have them. Up and Down are written out as explicit builder
        /// calls, so editing this method does not change the SQL they run; it should still stay in
        /// step with the entity classes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These are model-wide settings. Identifiers are capped at SQL Server's 128-character
            // limit, and integer keys marked ValueGeneratedOnAdd become IDENTITY columns unless an
            // entity overrides this. ProductVersion records the EF Core version used to build the
            // model.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // City has an identity key and required English and Arabic names. Its CountryCode
            // relationship is declared in the second pass. The index on CountryCode is the one EF
            // adds by convention for foreign key columns, so looking up a country's cities does
            // not need a full scan.
            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
                {
                    b.Property<int>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // IsRequired makes the column NOT NULL. With nvarchar(250), SQL Server raises
                    // a truncation error for a 251-character value rather than cutting it, and EF
                    // does not check the length before saving. The same pair of required
                    // 250-character name columns recurs on most entities below.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // CountryCode is a non-nullable int, so every city must name a country. The
                    // Cascade rule in the second pass means deleting that country deletes the
                    // city.
                    b.Property<int>("CountryCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("CityCode");

                    b.HasIndex("CountryCode");

                    b.ToTable("City", "dbo");
                });

            // Condition has the same shape as City: an identity key, two required names and an
            // indexed code pointing at ConditionCategory. That relationship uses Restrict,
            // however, so a category still used by any condition cannot be deleted.
            modelBuilder.Entity("DAL.BasicData.Entities.Condition", b =>
                {
                    b.Property<int>("ConditionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // Properties in this method are referenced by exact string, lowercase c
                    // included. The HasForeignKey call in the second pass must spell
                    // ConditioncategoryCode the same way.
                    b.Property<int>("ConditioncategoryCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("ConditionCode");

                    b.HasIndex("ConditioncategoryCode");

                    b.ToTable("Condition", "dbo");
                });

            // ConditionCategory has no foreign keys of its own. Condition rows reach it through
            // ConditioncategoryCode, which matches this key's name and int type.
            modelBuilder.Entity("DAL.BasicData.Entities.ConditionCategory", b =>
                {
                    b.Property<int>("ConditioncategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("ConditioncategoryCode");

                    b.ToTable("ConditionCategory", "dbo");
                });

            // Country is the principal for City. Because that relationship cascades, removing a
            // country row removes every city whose CountryCode equals its key.
            modelBuilder.Entity("DAL.BasicData.Entities.Country", b =>
                {
                    b.Property<int>("CountryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("CountryCode");

                    b.ToTable("Country", "dbo");
                });

            // Employee is keyed by an identity EmployeeCode. Every other column is nullable with
            // no length limit, so a row with only the key set is valid. None of its code columns,
            // such as CityCode, PositionCode, OrganizationStructureCode or EmployeeGradeCode, is
            // configured as a relationship or indexed, so the database does not check them against
            // any other table.
            modelBuilder.Entity("DAL.BasicData.Entities.Employee", b =>
                {
                    b.Property<int>("EmployeeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Strings with no maximum length map to nvarchar(max). SQL Server cannot use
                    // nvarchar(max) as an index key column, so indexing one of these properties
                    // requires a length limit first.
                    b.Property<string>("AccountCode")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("AccountHours")
                        .HasColumnType("nvarchar(max)");

                    // byte? maps to tinyint, whose range is 0 to 255, the same as the CLR byte.
                    // Every tinyint code column on this entity is therefore limited to those
                    // values.
                    b.Property<byte?>("Active")
                        .HasColumnType("tinyint");

                    b.Property<string>("ArabicFullAddress")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Arabic_Name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Area")
                        .HasColumnType("nvarchar(max)");

                    // double? maps to float, an approximate binary type. Values in these columns
                    // can carry rounding error; for example, 0.1 plus 0.2 reads back as
                    // 0.30000000000000004.
                    b.Property<double?>("AutoGrossUpTo")
                        .HasColumnType("float");

                    b.Property<string>("BankAccountNumber")
                        .HasColumnType("nvarchar(max)");

                    b.Property<byte?>("BankCode")
                        .HasColumnType("tinyint");

                    b.Property<double?>("BasicSalary")
                        .HasColumnType("float");

                    b.Property<int?>("BirthCityCode")
                        .HasColumnType("int");

                    // DateTime? here maps to datetime2, which covers the full DateTime range. The
                    // Audit columns of the owned CreateModify type further down use the narrower
                    // datetime type, so a value valid here can be rejected there.
                    b.Property<DateTime?>("BirthDate")
                        .HasColumnType("datetime2");

                    // The Hijri variants are free-text columns stored beside the DateTime columns.
                    // Nothing in the model links each pair, so the database does not keep them
                    // consistent.
                    b.Property<string>("BirthDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("BirthDestination")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("BirthDestinationArabic")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Blood")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("ChainDate")
                        .HasColumnType("datetime2");

                    b.Property<byte?>("Children_Number")
                        .HasColumnType("tinyint");

                    b.Property<int?>("CityCode")
                        .HasColumnType("int");

                    b.Property<double?>("Cola")
                        .HasColumnType("float");

                    b.Property<bool?>("ColleagueBox")
                        .HasColumnType("bit");

                    b.Property<byte?>("ContractCode")
                        .HasColumnType("tinyint");

                    b.Property<DateTime?>("ContractDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("ContractDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("ContractExpireDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("ContractExpireDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("CostCenter")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("CurrPercent")
                        .HasColumnType("float");

                    b.Property<byte?>("CurrencyCode")
                        .HasColumnType("tinyint");

                    b.Property<double?>("DayRate")
                        .HasColumnType("float");

                    // DepartmentCode, DivisionCode, PositionCode and SectionCode are strings,
                    // while CityCode and OrganizationStructureCode are ints. PositionCode here is
                    // nvarchar(max) but the Positions key is nvarchar(450), so making it a foreign
                    // key would need a type change, because the two sides of a foreign key must
                    // have matching types.
                    b.Property<string>("DepartmentCode")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DivisionCode")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("EMail")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("EmployeeGradeCode")
                        .HasColumnType("int");

                    b.Property<byte?>("EmployeeType")
                        .HasColumnType("tinyint");

                    b.Property<string>("EngArea")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("EngFullAddress")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("EngPolice_Station")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("ExSalary")
                        .HasColumnType("float");

                    b.Property<DateTime?>("ExperienceDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("ExperienceDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("FixedServeCharge")
                        .HasColumnType("float");

                    b.Property<byte?>("GeneralTypeCode")
                        .HasColumnType("tinyint");

                    b.Property<byte?>("GrossUpCode")
                        .HasColumnType("tinyint");

                    b.Property<byte?>("GuestCode")
                        .HasColumnType("tinyint");

                    b.Property<int?>("HRStatusCode")
                        .HasColumnType("int");

                    b.Property<bool?>("Hidden")
                        .HasColumnType("bit");

                    b.Property<bool?>("Hirable")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("HiringDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("HiringDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<byte?>("IDTypeCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("IDpolice_station")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("IdCityCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("IdExpireDate")
                        .HasColumnType("datetime2");

                    b.Property<DateTime?>("IdIssueDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("IdIssueFrom")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("IdIssueFromArabic")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("IdNumber")
                        .HasColumnType("nvarchar(max)");

                    b.Property<byte?>("InsuranceCode")
                        .HasColumnType("tinyint");

                    b.Property<double?>("InsuranceNumber")
                        .HasColumnType("float");

                    b.Property<string>("InsureDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool?>("KeepHimActiveForOneMonth")
                        .HasColumnType("bit");

                    b.Property<double?>("LastMyoffsetBoll")
                        .HasColumnType("float");

                    b.Property<DateTime?>("LastWage")
                        .HasColumnType("datetime2");

                    b.Property<string>("LastWageHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<byte?>("LevelCode")
                        .HasColumnType("tinyint");

                    b.Property<double?>("Liveinsurance")
                        .HasColumnType("float");

                    b.Property<byte?>("LocationCode")
                        .HasColumnType("tinyint");

                    b.Property<double?>("LokerNumber")
                        .HasColumnType("float");

                    b.Property<byte?>("MaritalCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("MedicalId")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("Minimum12")
                        .HasColumnType("float");

                    b.Property<string>("Mobile")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("MotherName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<byte?>("NationalityCode")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("New")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("NextWageReviewDate")
                        .HasColumnType("datetime2");

                    b.Property<bool?>("NoGrossForTaxes")
                        .HasColumnType("bit");

                    b.Property<bool?>("NoGrossForinsurance")
                        .HasColumnType("bit");

                    b.Property<bool?>("NoTaxAbsolution")
                        .HasColumnType("bit");

                    b.Property<bool?>("NoTaxes")
                        .HasColumnType("bit");

                    b.Property<bool?>("NotApplicableToHolidayAllowance")
                        .HasColumnType("bit");

                    b.Property<bool?>("NotApplicableToTransportationAllowance")
                        .HasColumnType("bit");

                    b.Property<string>("OldFullAddress")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("OldSalary")
                        .HasColumnType("float");

                    // This nullable int has no relationship. OrganizationStructure has both an
                    // identity OrganizationStructureId and a separate OrganizationStructureCode
                    // column, and the model relates neither of them to this one.
                    b.Property<int?>("OrganizationStructureCode")
                        .HasColumnType("int");

                    b.Property<double?>("Otherallowance")
                        .HasColumnType("float");

                    b.Property<bool?>("OutofattendanceMachine")
                        .HasColumnType("bit");

                    b.Property<int?>("PayStatusCode")
                        .HasColumnType("int");

                    b.Property<int?>("PensionCode")
                        .HasColumnType("int");

                    b.Property<string>("Police_Station")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("PositionCode")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("PostingRecordDate")
                        .HasColumnType("datetime2");

                    b.Property<DateTime?>("ProbationDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("ProbationDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("ProjectCode")
                        .HasColumnType("int");

                    b.Property<byte?>("ReligionCode")
                        .HasColumnType("tinyint");

                    b.Property<byte?>("ResignationCode")
                        .HasColumnType("tinyint");

                    b.Property<string>("ResignationComment")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("ResignationDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("ResignationDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("ResignationPostingDate")
                        .HasColumnType("datetime2");

                    b.Property<string>("ResignationPostingDateHijri")
                        .HasColumnType("nvarchar(max)");

                    b.Property<byte?>("RestaurantCode")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("RetestMedical")
                        .HasColumnType("bit");

                    b.Property<string>("RoomNumber")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("SectionCode")
                        .HasColumnType("nvarchar(max)");

                    b.Property<byte?>("Security")
                        .HasColumnType("tinyint");

                    b.Property<double?>("ServiceFixedFactor")
                        .HasColumnType("float");

                    b.Property<bool?>("Sex")
                        .HasColumnType("bit");

                    b.Property<double?>("SickOld")
                        .HasColumnType("float");

                    b.Property<string>("SpecialID")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool?>("StopPayment")
                        .HasColumnType("bit");

                    b.Property<bool?>("StopPaymentThisMonthOnly")
                        .HasColumnType("bit");

                    b.Property<bool?>("StopSalary")
                        .HasColumnType("bit");

                    b.Property<string>("StopSalaryReason")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool?>("StopServiceCharge")
                        .HasColumnType("bit");

                    b.Property<bool?>("TaskForce")
                        .HasColumnType("bit");

                    b.Property<int?>("TaxTypeCode")
                        .HasColumnType("int");

                    b.Property<bool?>("TaxsForNotResident")
                        .HasColumnType("bit");

                    b.Property<string>("Telephone")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("TempValue")
                        .HasColumnType("float");

                    b.Property<int?>("TimeRuleCode")
                        .HasColumnType("int");

                    b.Property<double?>("TotalSalary")
                        .HasColumnType("float");

                    b.Property<bool?>("Transfer")
                        .HasColumnType("bit");

                    b.Property<byte?>("VacationCalcCode")
                        .HasColumnType("tinyint");

                    b.Property<double?>("WorkHoures")
                        .HasColumnType("float");

                    // OrgStructureUserEmployee has an EmployeeCode column of the same int type as
                    // this key, but no foreign key joins them. Deleting an employee therefore
                    // leaves those rows in place.
                    b.HasKey("EmployeeCode");

                    // This entity maps to the table Employees rather than its class name.
                    // JobCategory and Position below are the other two entities whose table name
                    // differs from the class name.
                    b.ToTable("Employees", "dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.JobCategory", b =>
                {
                    b.Property<int>("JobCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("JobCategoryCode");

                    // The table is Rec_JobCategory, so raw SQL must use that name rather than the
                    // entity name.
                    b.ToTable("Rec_JobCategory", "dbo");
                });

            // This entry matches the table Up creates: the same six columns, identity key and dbo
            // schema, with no indexes or relationships. Once the migration has run, the model and
            // the database agree on this table.
            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserEmployee", b =>
                {
                    b.Property<int>("OrgStructureUserEmployeeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    // CreationDate here is a non-nullable DateTime stored as datetime2. The owned
                    // Audit.CreationDate on the organization entities is a nullable datetime, so
                    // the two kinds of creation stamp do not share a type.
                    b.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<int>("OrganizationStructureCode")
                        .HasColumnType("int");

                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("OrgStructureUserEmployeeId");

                    b.ToTable("OrgStructureUserEmployee", "dbo");
                });

            // OrgStructureUserPrivilege has the same shape as OrgStructureUserEmployee without
            // EmployeeCode. It is part of the model, but Up and Down leave its table alone. It
            // likewise has no foreign keys and no unique constraint on OrganizationStructureCode
            // and SecurityUserCode.
            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserPrivilege", b =>
                {
                    b.Property<int>("OrgStructureUserPrivilegeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("OrganizationStructureCode")
                        .HasColumnType("int");

                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("OrgStructureUserPrivilegeId");

                    b.ToTable("OrgStructureUserPrivilege", "dbo");
                });

            // Besides its names, each category has NOT NULL Color, FontColor, FontSize,
            // ViewInOrgChart and priority columns. It also owns an Audit block, declared in the
            // second pass, whose columns sit in the same table row.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
                {
                    b.Property<int>("OrganizationCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // Color and FontColor are required but unbounded nvarchar(max). Only null is
                    // rejected; an empty string passes.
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

                    // ViewInOrgChart is a non-nullable byte stored as tinyint, not bit, so it
                    // accepts 0 to 255. The property name priority keeps its lowercase spelling,
                    // and so does its column.
                    b.Property<byte>("ViewInOrgChart")
                        .HasColumnType("tinyint");

                    b.Property<int>("priority")
                        .HasColumnType("int");

                    b.HasKey("OrganizationCategoryCode");

                    b.ToTable("OrganizationCategory", "dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationGroup", b =>
                {
                    b.Property<int>("OrganizationGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // RangeFrom and RangeTo are independent non-null ints with no check constraint
                    // between them. A row with RangeFrom 50 and RangeTo 10 is accepted by the
                    // database.
                    b.Property<int>("RangeFrom")
                        .HasColumnType("int");

                    b.Property<int>("RangeTo")
                        .HasColumnType("int");

                    b.HasKey("OrganizationGroupCode");

                    b.ToTable("OrganizationGroup", "dbo");
                });

            // OrganizationStructure has an identity OrganizationStructureId key and a separate
            // non-key OrganizationStructureCode with no unique index, so two structures can share
            // a code. ParentId is a nullable int with no relationship, so the database does not
            // check that it names an existing structure.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructure", b =>
                {
                    b.Property<int>("OrganizationStructureId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // Nickname and Arabic_Nickname are NOT NULL like the names, but they have no
                    // 250-character limit.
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

                    // A nullable OrganizationCategoryCode makes the category optional. The HasOne
                    // call in the second pass sets no OnDelete, so EF's default for optional
                    // relationships applies. Deleting a category does not cascade to its
                    // structures; EF only nulls this value on structures it is tracking.
                    b.Property<int?>("OrganizationCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("OrganizationStructureCode")
                        .HasColumnType("int");

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("OrganizationStructureId");

                    b.HasIndex("OrganizationCategoryCode");

                    b.ToTable("OrganizationStructure", "dbo");
                });

            // This entity links one OrganizationStructure to one OrganizationGroup through two
            // required, indexed ints, and has its own identity key. Nothing prevents the same pair
            // from appearing in several rows. ManagerCode is a required int with no relationship.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructureAndGroups", b =>
                {
                    b.Property<int>("OrganizationStructureAndGroupsCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("ManagerCode")
                        .HasColumnType("int");

                    b.Property<int>("OrganizationGroupCode")
                        .HasColumnType("int");

                    // The link uses OrganizationStructureId, the identity key of
                    // OrganizationStructure, not its OrganizationStructureCode column.
                    b.Property<int>("OrganizationStructureId")
                        .HasColumnType("int");

                    b.HasKey("OrganizationStructureAndGroupsCode");

                    b.HasIndex("OrganizationGroupCode");

                    b.HasIndex("OrganizationStructureId");

                    b.ToTable("OrganizationStructureAndGroups", "dbo");
                });

            // Position is keyed by a string PositionCode with no value generation, so callers must
            // supply it. As a key it maps to nvarchar(450) rather than nvarchar(max). At two bytes
            // per character, 450 characters exactly fill SQL Server's 900-byte limit for clustered
            // index keys.
            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
                {
                    b.Property<string>("PositionCode")
                        .HasColumnType("nvarchar(450)");

                    // Actual and Budget are smallint, limited to -32768 through 32767.
                    // ActualLocal, ActualForeigner, BudgetLocal and BudgetForeigner are float.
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

                    // UpperPosition is an nvarchar(max) string with no relationship to
                    // PositionCode, so the database does not require it to match an existing
                    // position.
                    b.Property<string>("UpperPosition")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("WDName")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("PositionCode");

                    // This index on JobCategoryCode backs Position's only configured relationship,
                    // the optional link to JobCategory declared in the second pass.
                    b.HasIndex("JobCategoryCode");

                    b.ToTable("Positions", "dbo");
                });

            // PositionCondition links a Position to a Condition with a required IsMandatory flag.
            // Its PositionCode is required nvarchar(450) so that its type matches the Positions
            // key it references. Both foreign keys are indexed and both use Restrict.
            modelBuilder.Entity("DAL.BasicData.Entities.PositionCondition", b =>
                {
                    b.Property<int>("PositionConditionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.ToTable("PositionCondition", "dbo");
                });

            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
                {
                    // A City requires a Country. With Cascade, the database deletes a deleted
                    // country's city rows, and EF also deletes the City entities it is tracking
                    // for that Country when the change is saved.
                    b.HasOne("DAL.BasicData.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Condition", b =>
                {
                    // With Restrict, deleting a ConditionCategory that still has conditions fails.
                    // EF throws if those conditions are tracked; otherwise the database rejects
                    // the delete through the foreign key.
                    b.HasOne("DAL.BasicData.Entities.ConditionCategory", "ConditionCategory")
                        .WithMany("Conditions")
                        .HasForeignKey("ConditioncategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
                {
                    // OwnsOne maps CreateModify as the Audit property of OrganizationCategory.
                    // Because ToTable names the owner's table, its columns live in the owner's row
                    // instead of a separate table. No column names are set, so EF names them after
                    // the navigation and property, giving columns such as Audit_CreatedBy and
                    // Audit_CreationDate.
                    b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key is the owner's key column itself. WithOwner
                            // further down makes the same column the link back to the category, so
                            // each category row holds exactly one Audit.
                            b1.Property<int>("OrganizationCategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // CreationDate is a nullable DateTime in C#, but IsRequired makes its
                            // column NOT NULL, so saving a category whose Audit.CreationDate is
                            // null fails at the database. CreatedBy, ModifiedBy and
                            // ModificationDate stay nullable.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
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
                    // OrganizationGroup uses the same Audit mapping as OrganizationCategory. It is
                    // keyed by OrganizationGroupCode and stored in the OrganizationGroup row.
                    b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("OrganizationGroupCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructure", b =>
                {
                    // This is the optional category link, with OrganizationStructures as the
                    // collection on the category side. No OnDelete is given, so the default for
                    // optional relationships applies, as noted on OrganizationCategoryCode.
                    b.HasOne("DAL.BasicData.Entities.OrganizationCategory", "OrganizationCategory")
                        .WithMany("OrganizationStructures")
                        .HasForeignKey("OrganizationCategoryCode");

                    // OrganizationStructure's Audit follows the same table-sharing pattern, keyed
                    // by OrganizationStructureId. In this model only OrganizationCategory,
                    // OrganizationGroup and OrganizationStructure own an Audit.
                    b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("OrganizationStructureId")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructureAndGroups", b =>
                {
                    // Both sides of the link cascade. Deleting an OrganizationGroup or an
                    // OrganizationStructure deletes every OrganizationStructureAndGroups row that
                    // refers to it, so no link row outlives either end.
                    b.HasOne("DAL.BasicData.Entities.OrganizationGroup", "OrganizationGroup")
                        .WithMany("OrganizationStructureAndGroups")
                        .HasForeignKey("OrganizationGroupCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DAL.BasicData.Entities.OrganizationStructure", "OrganizationStructure")
                        .WithMany("OrganizationStructureAndGroups")
                        .HasForeignKey("OrganizationStructureId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
                {
                    // JobCategoryCode is nullable, so a position may have no category. Restrict
                    // still blocks deleting a category that positions refer to, and EF does not
                    // null their foreign key on its own.
                    b.HasOne("DAL.BasicData.Entities.JobCategory", "JobCategory")
                        .WithMany("Positions")
                        .HasForeignKey("JobCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DAL.BasicData.Entities.PositionCondition", b =>
                {
                    // Both required links use Restrict. Removing a Condition or a Position
                    // requires deleting its PositionCondition rows first; otherwise the delete
                    // fails.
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
