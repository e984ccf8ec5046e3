/*
 * Records one step in the schema history of BasicDataContext, with a full description of the model
 * the database should match once that step is applied. The Up and Down methods issue no schema
 * operations, so applying or reverting this step only adds or removes its id in the migrations
 * history table. BuildTargetModel describes, in order, every entity's columns, keys and indexes,
 * then the relationships and owned audit data that link them. The migrations runtime reads that
 * description through the migration's TargetModel, separately from the live context model.
 */
namespace DAL.BasicData.Migrations
{
    using System;
    using DAL.BasicData.ApplicationContext;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;

    /// <summary>
    /// The DbContext attribute ties the migration to BasicDataContext, so only that context's
    /// migrator lists it. The Migration id is the key stored in the history table, and migrations
    /// are ordered by comparing ids as strings. Renaming the id makes an already applied database
    /// treat this step as pending.
    /// </summary>
    [DbContext(typeof(BasicDataContext))]
    [Migration("202006081425490_AddEmployee")]
    public class AddEmployee : Migration
    {
        /// <summary>
        /// Up is empty, so applying the step runs no DDL and only writes the id to the history
        /// table. Any table or column change must be added here and reversed in Down, or the two
        /// directions will no longer match.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }
        
        /// <summary>
        /// Down makes no schema change either: the Employees table was there before this step, so
        /// undoing it leaves the table and its rows in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }

        /// <summary>
        /// Builds the complete model as it stands after this migration, with every entity named by
        /// string rather than by CLR type. Renaming or moving an entity class therefore does not
        /// change this description. Each entity's columns are declared in one block, and its
        /// relationships and owned types follow in a second block further down.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Model-wide defaults. Identity columns are the default way SQL Server generates key
            // values, and 128 is the longest name EF may give a generated key, index or constraint
            // before truncating it.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // City is referenced by name again below, where its required link to Country is
            // declared. The index on CountryCode serves that foreign key.
            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
            {
                // With ValueGeneratedOnAdd and an identity strategy, an insert sends no key value
                // and the database assigns the next number. The same pattern is used for every
                // integer key in this model.
                b.Property<int>("CityCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // IsRequired makes the column NOT NULL. The length 250 is given twice, once in the
                // column type and once as the max length, so both must change together.
                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                // Non-nullable int, so every city must carry a country code. The relationship
                // using it is configured at the Country link below.
                b.Property<int>("CountryCode")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("CityCode");

                // Non-unique index on the foreign key column, so many cities may share one
                // country.
                b.HasIndex("CountryCode");

                b.ToTable("City", "dbo");
            });

            // The property name ConditioncategoryCode, with its lower-case c, must match exactly
            // the key of ConditionCategory and the foreign key declared further down. Names are
            // compared as given.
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

                // Required int foreign key to ConditionCategory; the delete rule for that link is
                // Restrict, set further down.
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

            // ConditionCategory has only a key and two required names. Its conditions are reached
            // through the Conditions navigation declared on the Condition side.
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

            // Country is the parent of City. Deleting a country cascades to its cities through the
            // relationship declared further down.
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

            // Employee maps to the Employees table with an identity key. Every other column uses a
            // nullable type with no IsRequired, so any of them may be null. None of its code
            // columns, such as CityCode or PositionCode, is tied to another entity here, so no
            // foreign key or index is created for them.
            modelBuilder.Entity("DAL.BasicData.Entities.Employee", b =>
            {
                b.Property<int>("EmployeeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Text columns on this entity are all nvarchar(max), without a length limit,
                // unlike the 250-character names elsewhere.
                b.Property<string>("AccountCode").HasColumnType("nvarchar(max)");
                b.Property<string>("AccountHours").HasColumnType("nvarchar(max)");
                // byte maps to tinyint, so values are limited to 0 through 255. The same holds for
                // the other byte? columns such as BankCode and NationalityCode.
                b.Property<byte?>("Active").HasColumnType("tinyint");
                b.Property<string>("ArabicFullAddress").HasColumnType("nvarchar(max)");
                b.Property<string>("Arabic_Name").HasColumnType("nvarchar(max)");
                b.Property<string>("Area").HasColumnType("nvarchar(max)");
                // double? maps to SQL Server float, an 8-byte binary floating-point value. Amounts
                // such as BasicSalary and TotalSalary are stored in that form.
                b.Property<double?>("AutoGrossUpTo").HasColumnType("float");
                b.Property<string>("BankAccountNumber").HasColumnType("nvarchar(max)");
                b.Property<byte?>("BankCode").HasColumnType("tinyint");
                b.Property<double?>("BasicSalary").HasColumnType("float");
                b.Property<int?>("BirthCityCode").HasColumnType("int");
                // BirthDate and BirthDateHijri are independent columns. Nothing in the model keeps
                // the datetime2 value and the text value in step, and the same is true of the
                // other date and Hijri pairs.
                b.Property<DateTime?>("BirthDate").HasColumnType("datetime2");
                b.Property<string>("BirthDateHijri").HasColumnType("nvarchar(max)");
                b.Property<string>("BirthDestination").HasColumnType("nvarchar(max)");
                b.Property<string>("BirthDestinationArabic").HasColumnType("nvarchar(max)");
                b.Property<string>("Blood").HasColumnType("nvarchar(max)");
                b.Property<DateTime?>("ChainDate").HasColumnType("datetime2");
                b.Property<byte?>("Children_Number").HasColumnType("tinyint");
                b.Property<int?>("CityCode").HasColumnType("int");
                b.Property<double?>("Cola").HasColumnType("float");
                b.Property<bool?>("ColleagueBox").HasColumnType("bit");
                b.Property<byte?>("ContractCode").HasColumnType("tinyint");
                b.Property<DateTime?>("ContractDate").HasColumnType("datetime2");
                b.Property<string>("ContractDateHijri").HasColumnType("nvarchar(max)");
                b.Property<DateTime?>("ContractExpireDate").HasColumnType("datetime2");
                b.Property<string>("ContractExpireDateHijri").HasColumnType("nvarchar(max)");
                b.Property<string>("CostCenter").HasColumnType("nvarchar(max)");
                b.Property<double?>("CurrPercent").HasColumnType("float");
                b.Property<byte?>("CurrencyCode").HasColumnType("tinyint");
                b.Property<double?>("DayRate").HasColumnType("float");
                // DepartmentCode, DivisionCode, PositionCode and SectionCode are stored as text.
                // PositionCode here is nvarchar(max), while the Positions key is nvarchar(450).
                b.Property<string>("DepartmentCode").HasColumnType("nvarchar(max)");
                b.Property<string>("DivisionCode").HasColumnType("nvarchar(max)");
                b.Property<string>("EMail").HasColumnType("nvarchar(max)");
                b.Property<int?>("EmployeeGradeCode").HasColumnType("int");
                b.Property<byte?>("EmployeeType").HasColumnType("tinyint");
                b.Property<string>("EngArea").HasColumnType("nvarchar(max)");
                b.Property<string>("EngFullAddress").HasColumnType("nvarchar(max)");
                b.Property<string>("EngPolice_Station").HasColumnType("nvarchar(max)");
                b.Property<double?>("ExSalary").HasColumnType("float");
                b.Property<DateTime?>("ExperienceDate").HasColumnType("datetime2");
                b.Property<string>("ExperienceDateHijri").HasColumnType("nvarchar(max)");
                b.Property<double?>("FixedServeCharge").HasColumnType("float");
                b.Property<byte?>("GeneralTypeCode").HasColumnType("tinyint");
                b.Property<byte?>("GrossUpCode").HasColumnType("tinyint");
                b.Property<byte?>("GuestCode").HasColumnType("tinyint");
                // HRStatusCode is an int while most other status-like codes are byte. Values above
                // 255 fit here but not in the tinyint columns.
                b.Property<int?>("HRStatusCode").HasColumnType("int");
                b.Property<bool?>("Hidden").HasColumnType("bit");
                b.Property<bool?>("Hirable").HasColumnType("bit");
                b.Property<DateTime?>("HiringDate").HasColumnType("datetime2");
                b.Property<string>("HiringDateHijri").HasColumnType("nvarchar(max)");
                b.Property<byte?>("IDTypeCode").HasColumnType("tinyint");
                b.Property<string>("IDpolice_station").HasColumnType("nvarchar(max)");
                b.Property<int?>("IdCityCode").HasColumnType("int");
                b.Property<DateTime?>("IdExpireDate").HasColumnType("datetime2");
                b.Property<DateTime?>("IdIssueDate").HasColumnType("datetime2");
                b.Property<string>("IdIssueFrom").HasColumnType("nvarchar(max)");
                b.Property<string>("IdIssueFromArabic").HasColumnType("nvarchar(max)");
                b.Property<string>("IdNumber").HasColumnType("nvarchar(max)");
                b.Property<byte?>("InsuranceCode").HasColumnType("tinyint");
                b.Property<double?>("InsuranceNumber").HasColumnType("float");
                b.Property<string>("InsureDateHijri").HasColumnType("nvarchar(max)");
                b.Property<bool?>("KeepHimActiveForOneMonth").HasColumnType("bit");
                b.Property<double?>("LastMyoffsetBoll").HasColumnType("float");
                b.Property<DateTime?>("LastWage").HasColumnType("datetime2");
                b.Property<string>("LastWageHijri").HasColumnType("nvarchar(max)");
                b.Property<byte?>("LevelCode").HasColumnType("tinyint");
                b.Property<double?>("Liveinsurance").HasColumnType("float");
                b.Property<byte?>("LocationCode").HasColumnType("tinyint");
                b.Property<double?>("LokerNumber").HasColumnType("float");
                b.Property<byte?>("MaritalCode").HasColumnType("tinyint");
                b.Property<string>("MedicalId").HasColumnType("nvarchar(max)");
                b.Property<double?>("Minimum12").HasColumnType("float");
                b.Property<string>("Mobile").HasColumnType("nvarchar(max)");
                b.Property<string>("MotherName").HasColumnType("nvarchar(max)");
                b.Property<string>("Name").HasColumnType("nvarchar(max)");
                b.Property<byte?>("NationalityCode").HasColumnType("tinyint");
                b.Property<bool?>("New").HasColumnType("bit");
                b.Property<DateTime?>("NextWageReviewDate").HasColumnType("datetime2");
                b.Property<bool?>("NoGrossForTaxes").HasColumnType("bit");
                b.Property<bool?>("NoGrossForinsurance").HasColumnType("bit");
                b.Property<bool?>("NoTaxAbsolution").HasColumnType("bit");
                b.Property<bool?>("NoTaxes").HasColumnType("bit");
                b.Property<bool?>("NotApplicableToHolidayAllowance").HasColumnType("bit");
                b.Property<bool?>("NotApplicableToTransportationAllowance").HasColumnType("bit");
                b.Property<string>("OldFullAddress").HasColumnType("nvarchar(max)");
                b.Property<double?>("OldSalary").HasColumnType("float");
                b.Property<int?>("OrganizationStructureCode").HasColumnType("int");
                b.Property<double?>("Otherallowance").HasColumnType("float");
                b.Property<bool?>("OutofattendanceMachine").HasColumnType("bit");
                b.Property<int?>("PayStatusCode").HasColumnType("int");
                b.Property<int?>("PensionCode").HasColumnType("int");
                b.Property<string>("Police_Station").HasColumnType("nvarchar(max)");
                b.Property<string>("PositionCode").HasColumnType("nvarchar(max)");
                b.Property<DateTime?>("PostingRecordDate").HasColumnType("datetime2");
                b.Property<DateTime?>("ProbationDate").HasColumnType("datetime2");
                b.Property<string>("ProbationDateHijri").HasColumnType("nvarchar(max)");
                b.Property<int?>("ProjectCode").HasColumnType("int");
                b.Property<byte?>("ReligionCode").HasColumnType("tinyint");
                b.Property<byte?>("ResignationCode").HasColumnType("tinyint");
                b.Property<string>("ResignationComment").HasColumnType("nvarchar(max)");
                b.Property<DateTime?>("ResignationDate").HasColumnType("datetime2");
                b.Property<string>("ResignationDateHijri").HasColumnType("nvarchar(max)");
                b.Property<DateTime?>("ResignationPostingDate").HasColumnType("datetime2");
                b.Property<string>("ResignationPostingDateHijri").HasColumnType("nvarchar(max)");
                b.Property<byte?>("RestaurantCode").HasColumnType("tinyint");
                b.Property<bool?>("RetestMedical").HasColumnType("bit");
                b.Property<string>("RoomNumber").HasColumnType("nvarchar(max)");
                b.Property<string>("SectionCode").HasColumnType("nvarchar(max)");
                b.Property<byte?>("Security").HasColumnType("tinyint");
                b.Property<double?>("ServiceFixedFactor").HasColumnType("float");
                // bool? maps to a nullable bit, so each of these flags has three states: null,
                // false and true.
                b.Property<bool?>("Sex").HasColumnType("bit");
                b.Property<double?>("SickOld").HasColumnType("float");
                b.Property<string>("SpecialID").HasColumnType("nvarchar(max)");
                b.Property<bool?>("StopPayment").HasColumnType("bit");
                b.Property<bool?>("StopPaymentThisMonthOnly").HasColumnType("bit");
                b.Property<bool?>("StopSalary").HasColumnType("bit");
                b.Property<string>("StopSalaryReason").HasColumnType("nvarchar(max)");
                b.Property<bool?>("StopServiceCharge").HasColumnType("bit");
                b.Property<bool?>("TaskForce").HasColumnType("bit");
                b.Property<int?>("TaxTypeCode").HasColumnType("int");
                b.Property<bool?>("TaxsForNotResident").HasColumnType("bit");
                b.Property<string>("Telephone").HasColumnType("nvarchar(max)");
                b.Property<double?>("TempValue").HasColumnType("float");
                b.Property<int?>("TimeRuleCode").HasColumnType("int");
                b.Property<double?>("TotalSalary").HasColumnType("float");
                b.Property<bool?>("Transfer").HasColumnType("bit");
                b.Property<byte?>("VacationCalcCode").HasColumnType("tinyint");
                b.Property<double?>("WorkHoures").HasColumnType("float");

                // EmployeeCode is the only key; no other column on this entity is indexed.
                b.HasKey("EmployeeCode");

                // The table name is plural here, while most other tables in this model take the
                // entity name as it is.
                b.ToTable("Employees", "dbo");
            });

            // JobCategory is stored in a table whose name differs from the entity name,
            // Rec_JobCategory. Code that queries the table directly must use that name.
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

                b.ToTable("Rec_JobCategory", "dbo");
            });

            // Every column here is non-nullable. OrganizationStructureCode and SecurityUserCode
            // are plain ints with no relationship, so the database does not check that they point
            // at existing rows.
            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserPrivilege", b =>
            {
                b.Property<int>("OrgStructureUserPrivilegeId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("CreatedBy")
                    .HasColumnType("int");

                // Unlike the owned Audit data on other entities, this creation date is datetime2
                // and is stored in the entity's own column.
                b.Property<DateTime>("CreationDate")
                    .HasColumnType("datetime2");

                b.Property<int>("OrganizationStructureCode")
                    .HasColumnType("int");

                b.Property<int>("SecurityUserCode")
                    .HasColumnType("int");

                b.HasKey("OrgStructureUserPrivilegeId");

                b.ToTable("OrgStructureUserPrivilege", "dbo");
            });

            // OrganizationCategory holds display settings as well as names. Color and FontColor
            // are required but unbounded text.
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

                // ViewInOrgChart is a byte (tinyint), not a bit, so it can hold any value from 0
                // to 255.
                b.Property<byte>("ViewInOrgChart")
                    .HasColumnType("tinyint");

                // The property name is lower-case priority, and the column takes that spelling.
                b.Property<int>("priority")
                    .HasColumnType("int");

                b.HasKey("OrganizationCategoryCode");

                b.ToTable("OrganizationCategory", "dbo");
            });

            // OrganizationGroup stores a numeric range in RangeFrom and RangeTo. No constraint in
            // the model requires RangeFrom to be at most RangeTo, or ranges of different groups
            // not to overlap.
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

                b.Property<int>("RangeFrom")
                    .HasColumnType("int");

                b.Property<int>("RangeTo")
                    .HasColumnType("int");

                b.HasKey("OrganizationGroupCode");

                b.ToTable("OrganizationGroup", "dbo");
            });

            // OrganizationStructure is keyed by the identity OrganizationStructureId.
            // OrganizationStructureCode is a separate required int with no unique index, so two
            // rows may share a code.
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

                // Arabic_Nickname and Nickname are required but have no length limit, unlike the
                // 250-character names beside them.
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

                // Nullable, so a structure may have no category. That makes the link to
                // OrganizationCategory further down optional.
                b.Property<int?>("OrganizationCategoryCode")
                    .HasColumnType("int");

                b.Property<int>("OrganizationStructureCode")
                    .HasColumnType("int");

                // ParentId is a nullable int with no relationship or index configured. A parent
                // row is therefore not enforced by the database, and a null ParentId is allowed.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.HasKey("OrganizationStructureId");

                b.HasIndex("OrganizationCategoryCode");

                b.ToTable("OrganizationStructure", "dbo");
            });

            // Links an organization structure to an organization group through its own identity
            // key. There is no unique index on the pair, so the same structure and group may be
            // linked more than once.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructureAndGroups", b =>
            {
                b.Property<int>("OrganizationStructureAndGroupsCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // ManagerCode is a required int but is not tied to Employee or any other entity in
                // this model.
                b.Property<int>("ManagerCode")
                    .HasColumnType("int");

                b.Property<int>("OrganizationGroupCode")
                    .HasColumnType("int");

                b.Property<int>("OrganizationStructureId")
                    .HasColumnType("int");

                b.HasKey("OrganizationStructureAndGroupsCode");

                b.HasIndex("OrganizationGroupCode");

                b.HasIndex("OrganizationStructureId");

                b.ToTable("OrganizationStructureAndGroups", "dbo");
            });

            // Position is keyed by text, not an identity, so the caller must supply PositionCode
            // on insert. The 450-character limit keeps the key within SQL Server's 900-byte index
            // key size, at 2 bytes per nvarchar character.
            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
            {
                b.Property<string>("PositionCode").HasColumnType("nvarchar(450)");
                // Actual and Budget are smallint, which holds -32768 to 32767. ActualForeigner,
                // ActualLocal, BudgetForeigner and BudgetLocal are float.
                b.Property<short?>("Actual").HasColumnType("smallint");
                b.Property<double?>("ActualForeigner").HasColumnType("float");
                b.Property<double?>("ActualLocal").HasColumnType("float");

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<double?>("AutomaticRaiseAmount").HasColumnType("float");
                b.Property<double?>("AutomaticRaiseTotalLessThan").HasColumnType("float");
                b.Property<double?>("AverageSalary").HasColumnType("float");
                b.Property<short?>("Budget").HasColumnType("smallint");
                b.Property<double?>("BudgetForeigner").HasColumnType("float");
                b.Property<double?>("BudgetLocal").HasColumnType("float");
                b.Property<bool?>("CertificateOfMeasuringtheLevelOfSkillRequired").HasColumnType("bit");
                b.Property<bool?>("Closed").HasColumnType("bit");
                b.Property<bool?>("DrivingLicenceRequired").HasColumnType("bit");
                b.Property<int?>("EnglishLanguageGradeCode").HasColumnType("int");
                b.Property<int?>("Extra").HasColumnType("int");
                b.Property<short?>("GradeCode").HasColumnType("smallint");
                b.Property<byte?>("GuestCode").HasColumnType("tinyint");
                b.Property<bool?>("HealthCertificate").HasColumnType("bit");
                b.Property<bool?>("HiddenInChart").HasColumnType("bit");
                b.Property<bool?>("HideEmployees").HasColumnType("bit");
                b.Property<bool?>("InFirstSlide").HasColumnType("bit");
                b.Property<bool?>("IsDifferent").HasColumnType("bit");
                b.Property<bool?>("IsFirstPosition").HasColumnType("bit");
                // Nullable foreign key to JobCategory, so a position may have no job category. It
                // is indexed at the HasIndex call below.
                b.Property<int?>("JobCategoryCode").HasColumnType("int");
                b.Property<byte?>("LevelCode").HasColumnType("tinyint");
                b.Property<bool?>("MarineCertificateRequired").HasColumnType("bit");
                b.Property<double?>("MaximumSalary").HasColumnType("float");
                b.Property<double?>("MinimumSalary").HasColumnType("float");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("PerformanceFormType").HasColumnType("nvarchar(max)");
                b.Property<bool?>("RescueCertificateRequired").HasColumnType("bit");
                b.Property<int?>("Shape").HasColumnType("int");
                b.Property<int?>("ShowEmployeeMax").HasColumnType("int");
                b.Property<bool?>("SubPosition").HasColumnType("bit");
                // UpperPosition is text with no relationship, so the database does not check that
                // it names an existing position.
                b.Property<string>("UpperPosition").HasColumnType("nvarchar(max)");
                b.Property<string>("WDName").HasColumnType("nvarchar(max)");

                b.HasKey("PositionCode");

                b.HasIndex("JobCategoryCode");

                b.ToTable("Positions", "dbo");
            });

            // Joins a Position to a Condition, with IsMandatory saying whether that condition is
            // required for that position. There is no unique index on the pair, so a duplicate
            // pair can be inserted.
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

                // The type must stay nvarchar(450) to match the Positions key it references.
                // IsRequired makes every row name a position.
                b.Property<string>("PositionCode")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                b.HasKey("PositionConditionCode");

                b.HasIndex("ConditionCode");

                b.HasIndex("PositionCode");

                b.ToTable("PositionCondition", "dbo");
            });

            // Required link with cascade delete: deleting a Country row also deletes every City
            // row that references it.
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
                // Restrict delete: a ConditionCategory that still has conditions cannot be
                // deleted. Its conditions must be removed or moved first.
                b.HasOne("DAL.BasicData.Entities.ConditionCategory", "ConditionCategory")
                    .WithMany("Conditions")
                    .HasForeignKey("ConditioncategoryCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // Audit is an owned CreateModify value stored in the OrganizationCategory table
            // itself. This is table splitting, so it has no table of its own and is loaded with
            // its owner.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
            {
                b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                {
                    // The owned type's key shares the owner's key column. Its value is the owning
                    // row's OrganizationCategoryCode, not a second identity.
                    b1.Property<int>("OrganizationCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b1.Property<int?>("CreatedBy")
                        .HasColumnType("int");

                    // The CLR type is DateTime? but IsRequired makes the column NOT NULL, so
                    // saving a row whose Audit.CreationDate is null fails at the database. The
                    // datetime type has a narrower range than datetime2, so a default DateTime
                    // value cannot be stored.
                    b1.Property<DateTime?>("CreationDate")
                        .IsRequired()
                        .HasColumnType("datetime");

                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int");

                    b1.HasKey("OrganizationCategoryCode");

                    // Naming the owner's table is what places the audit columns in the same table
                    // as the category columns.
                    b1.ToTable("OrganizationCategory");

                    // The owner's key is also the foreign key, giving exactly one Audit per
                    // OrganizationCategory.
                    b1.WithOwner()
                        .HasForeignKey("OrganizationCategoryCode");
                });
            });

            // Same owned Audit layout as OrganizationCategory, here split into the
            // OrganizationGroup table with OrganizationGroupCode as the shared key.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationGroup", b =>
            {
                b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("OrganizationGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b1.Property<int?>("CreatedBy")
                        .HasColumnType("int");

                    // Required datetime again: the column is NOT NULL even though the property
                    // type allows null.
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

            // Optional link to OrganizationCategory, because OrganizationCategoryCode is nullable.
            // No OnDelete is given, so EF's default for optional links applies. When a category is
            // deleted, tracked structures have the key set to null, while the database constraint
            // takes no action of its own.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructure", b =>
            {
                b.HasOne("DAL.BasicData.Entities.OrganizationCategory", "OrganizationCategory")
                    .WithMany("OrganizationStructures")
                    .HasForeignKey("OrganizationCategoryCode");

                // Owned Audit stored in the OrganizationStructure table, keyed by
                // OrganizationStructureId, the identity key rather than OrganizationStructureCode.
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

            // Both links are required and cascade. Deleting either the group or the structure
            // deletes the linking rows that reference it.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructureAndGroups", b =>
            {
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

            // Optional link with Restrict: a JobCategory still referenced by any position cannot
            // be deleted. Positions with a null JobCategoryCode are unaffected.
            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
            {
                b.HasOne("DAL.BasicData.Entities.JobCategory", "JobCategory")
                    .WithMany("Positions")
                    .HasForeignKey("JobCategoryCode")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            // Both links are required and Restrict. A Condition or a Position that still has
            // PositionCondition rows cannot be deleted until those rows are removed.
            modelBuilder.Entity("DAL.BasicData.Entities.PositionCondition", b =>
            {
                b.HasOne("DAL.BasicData.Entities.Condition", "Condition")
                    .WithMany("PositionCondition")
                    .HasForeignKey("ConditionCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The reference navigation is named Positions and the collection on Position is
                // PositionCondition. The names are used as they stand, and both are matched
                // exactly when the model is built.
                b.HasOne("DAL.BasicData.Entities.Position", "Positions")
                    .WithMany("PositionCondition")
                    .HasForeignKey("PositionCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });
        }
    }
}
