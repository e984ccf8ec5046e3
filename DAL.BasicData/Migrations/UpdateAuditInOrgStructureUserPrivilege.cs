/*
 * Renames the OrgStructureUserPrivilege creation columns to the Audit_ prefix, so they match the
 * owned Audit type that EF Core maps into that table. It then makes both columns nullable, turning
 * CreationDate from datetime2 into datetime. Last, it inserts a root OrganizationStructure row if
 * none exists. Up runs in order: renames, column changes, then the raw SQL, and each step uses the
 * column names the previous one left behind. Down undoes the renames and type changes but leaves
 * the inserted row. BuildTargetModel only describes the entity model as it stands after Up and
 * does not touch the database.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using System.Text;

namespace DAL.BasicData.Migrations
{
    /// <summary>
    /// Binds this migration to BasicDataContext, so only that context's migrator applies it. The
    /// Migration id is written to the migrations history table once Up succeeds, and its leading
    /// number orders it among the other migrations.
    /// </summary>
    [DbContext(typeof(ApplicationContext.BasicDataContext))]
    [Migration("20200817104706_UpdateAuditInOrgStructureUserPrivilege")]
    public class UpdateAuditInOrgStructureUserPrivilege : Migration
    {
        /// <summary>
        /// The renames must come before the AlterColumn calls, because those calls name the columns
        /// by their new Audit_ names. With the order reversed, the ALTER would look for a column
        /// that does not exist yet and the migration would fail.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            //CreationDate, CreatedBy

            migrationBuilder.RenameColumn(
                table: "OrgStructureUserPrivilege",
                newName: "Audit_CreationDate",
                name: "CreationDate",
                schema: "dbo");

            // The arguments are named, so their order does not matter: name is the existing column
            // and newName the target. If a column named Audit_CreatedBy already existed in the
            // table, the rename would fail and the migration would stop at this point.
            migrationBuilder.RenameColumn(
                table: "OrgStructureUserPrivilege",
                newName: "Audit_CreatedBy",
                name: "CreatedBy",
                schema: "dbo");

            // This converts the column from datetime2 to datetime and allows NULL. datetime stores
            // fractions in steps of about a third of a millisecond, so a stored 10:15:30.1234567
            // comes back as 10:15:30.123. A value earlier than the datetime type's lower bound
            // makes the whole ALTER fail.
            migrationBuilder.AlterColumn<System.DateTime>(
                name: "Audit_CreationDate",
                table: "OrgStructureUserPrivilege",
                type: "datetime",
                nullable: true,
                oldClrType: typeof(System.DateTime),
                oldType: "datetime2"
                ,
                schema: "dbo");

            // No store type is given here, so EF Core takes the int mapping from the CLR type and
            // the column stays int. The only change is from NOT NULL to NULL, and existing values
            // are kept as they are.
            migrationBuilder.AlterColumn<int>(
                name: "Audit_CreatedBy",
                table: "OrgStructureUserPrivilege",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int"
                ,
                schema:  "dbo");


            // The INSERT is built as text because it writes the Audit_ and Nickname columns
            // directly, with values the model cannot supply as seed data. AppendLine adds a line
            // break after each piece, so the pieces join into one batch without running words
            // together.
            var migrationBuilderSql = new StringBuilder();

            // A T-SQL IF without BEGIN/END guards only the single statement that follows it. Here
            // that statement is the whole INSERT, even though it spans several appended lines. Any
            // further statement added after the INSERT would run on every Up, whether or not the
            // root exists.
            migrationBuilderSql.AppendLine(@"IF NOT EXISTS (SELECT 1 FROM [dbo].[OrganizationStructure] WHERE [OrganizationStructureCode] = 1 AND [ParentId] = 0)");
            // OrganizationStructureId is left out of the column list because it is an identity
            // column, so SQL Server assigns it. The N prefix on the literals keeps the Arabic text
            // as Unicode nvarchar rather than converting it through a single-byte code page.
            // Nickname and Arabic_Nickname are filled because the model marks them required. The
            // guard matches only ParentId = 0, so an existing row with code 1 and a NULL ParentId
            // does not stop a second insert.
            migrationBuilderSql.AppendLine(@" INSERT [dbo].[OrganizationStructure] ( [OrganizationStructureCode], [Name], [Arabic_Name], [ParentId], [Audit_CreatedBy], [Audit_CreationDate], [Audit_ModifiedBy],[Audit_ModificationDate], [OrganizationCategoryCode], [Nickname], [Arabic_Nickname]) ");
            // The row is added only where no root with this code stands, since only
            // OrganizationStructureId is the key. Audit_CreationDate takes the server clock via
            // GETDATE(), not the client clock, and OrganizationCategoryCode stays NULL, which the
            // optional category relationship allows.
            migrationBuilderSql.AppendLine(@"VALUES ( 1, N'daltato', N'مؤسسة النموذج', 0, 1, GETDATE(),  NULL, NULL,NULL, N'daltato', N'مؤسسة النموذج') ");

            // The raw SQL runs after the column changes in this same Up. Down never deletes this
            // row, and re-applying Up after a rollback finds it and adds no second one.
            migrationBuilder.Sql(migrationBuilderSql.ToString());
        }

        /// <summary>
        /// Down reverses Up in the same order: rename back first, then alter the columns using
        /// their restored names.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            //CreationDate, CreatedBy

            migrationBuilder.RenameColumn(
                table: "OrgStructureUserPrivilege",
                newName: "CreationDate",
                name: "Audit_CreationDate",
                schema: "dbo");

            // This restores CreatedBy. It fails if a column with that plain name was added to the
            // table after Up ran.
            migrationBuilder.RenameColumn(
                table: "OrgStructureUserPrivilege",
                newName: "CreatedBy",
                name: "Audit_CreatedBy",
                schema: "dbo");

            // With no nullable argument, the column becomes NOT NULL again, and oldNullable true
            // records that it was nullable. Every row must therefore hold a CreationDate before
            // Down runs; a single NULL makes the ALTER fail. Values go back to datetime2 without
            // loss, because datetime2 covers datetime's whole range.
            migrationBuilder.AlterColumn<System.DateTime>(
                name: "CreationDate",
                table: "OrgStructureUserPrivilege",
                type: "datetime2",
                oldClrType: typeof(System.DateTime),
                oldType: "datetime"
                ,
                schema: "dbo",
                oldNullable: true);



            // As in the previous step, leaving out nullable makes CreatedBy NOT NULL again. Rows
            // written after Up with a NULL CreatedBy stop this statement until they are given a
            // value.
            migrationBuilder.AlterColumn<int>(
                name: "CreatedBy",
                table: "OrgStructureUserPrivilege",
                type: "int",
                oldClrType: typeof(int)
                ,
                schema: "dbo",
                oldNullable: true);



        }

        /// <summary>
        /// This describes the complete model this migration leads to, one entity at a time,
        /// followed by the relationships and owned types. It issues no SQL of its own.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Entities are referred to by their full type name as a string, so this description
            // does not depend on the entity classes still matching it.
            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
            {
                // ValueGeneratedOnAdd together with the identity annotation means the database
                // assigns CityCode on insert. Inserts should therefore leave it unset, as the raw
                // SQL in Up does for its own identity key.
                b.Property<int>("CityCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // IsRequired maps to NOT NULL. HasMaxLength(250) matches nvarchar(250), so a name
                // longer than 250 characters is rejected by SQL Server with a truncation error
                // instead of being shortened.
                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                // CountryCode is a plain int, so it is NOT NULL; every city must point at a
                // country, and the relationship further down enforces that.
                b.Property<int>("CountryCode")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                // HasKey names the primary key explicitly, because CityCode does not follow the Id
                // naming convention.
                b.HasKey("CityCode");

                // This index backs the CountryCode foreign key, so lookups of a country's cities
                // and the cascade delete do not scan the whole table.
                b.HasIndex("CountryCode");

                b.ToTable("City", "dbo");
            });

            // Condition has the same shape as City: an identity key, two required names of up to
            // 250 characters, and a required foreign key, here to ConditionCategory.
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

                // The property is spelled ConditioncategoryCode with a lowercase c. The foreign
                // key further down refers to this exact spelling, so the two must change together.
                b.Property<int>("ConditioncategoryCode")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("ConditionCode");

                // This indexes the foreign key to ConditionCategory, which is also checked
                // whenever a category delete is refused.
                b.HasIndex("ConditioncategoryCode");

                b.ToTable("Condition", "dbo");
            });

            // ConditionCategory is the principal of Condition; the relationship near the end
            // blocks deleting a category while conditions still refer to it.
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

            // Country is the principal of City. Deleting a country cascades to its cities through
            // the relationship declared further down.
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

            // Employee maps to the Employees table and declares no relationships or indexes here.
            // Its many code columns, such as CityCode, PositionCode and OrganizationStructureCode,
            // are plain values that the database does not check against other tables.
            modelBuilder.Entity("DAL.BasicData.Entities.Employee", b =>
            {
                b.Property<int>("EmployeeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("AccountCode")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("AccountHours")
                    .HasColumnType("nvarchar(max)");

                // Nullable byte properties map to tinyint, so these fields hold 0 to 255 or NULL.
                b.Property<byte?>("Active")
                    .HasColumnType("tinyint");

                b.Property<string>("ArabicFullAddress")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Arabic_Name")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Area")
                    .HasColumnType("nvarchar(max)");

                // Money-like amounts in this entity are float, so sums and comparisons are
                // approximate; a stored 0.1 is not exactly 0.1.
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

                // Dates here stay datetime2, unlike the audit columns that this migration moves to
                // datetime.
                b.Property<DateTime?>("BirthDate")
                    .HasColumnType("datetime2");

                // Each Hijri field is free text next to its datetime2 counterpart. Nothing in the
                // model keeps the two values in agreement.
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

                // DepartmentCode, DivisionCode, PositionCode and SectionCode are nvarchar(max)
                // strings with no foreign key, so any text is accepted.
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

                // Position's key is nvarchar(450), but this column is nvarchar(max) and has no
                // relationship to Position. An employee's PositionCode is therefore not checked
                // against the Positions table.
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

                // EmployeeCode is the only key. Every other column is nullable, so a row needs
                // nothing beyond the identity value the database assigns.
                b.HasKey("EmployeeCode");

                b.ToTable("Employees", "dbo");
            });

            // JobCategory is the optional principal for Position, and the Restrict rule further
            // down blocks deleting a category that positions still use.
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

                // The CLR entity name and the table name differ: JobCategory is stored in
                // Rec_JobCategory.
                b.ToTable("Rec_JobCategory", "dbo");
            });

            // OrgStructureUserEmployee holds three int codes. Only SecurityUserCode is tied to
            // another table; EmployeeCode and OrganizationStructureCode are not checked by the
            // database.
            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserEmployee", b =>
            {
                b.Property<int>("OrgStructureUserEmployeeId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("EmployeeCode")
                    .HasColumnType("int");

                b.Property<int>("OrganizationStructureCode")
                    .HasColumnType("int");

                b.Property<int>("SecurityUserCode")
                    .HasColumnType("int");

                // The identity column OrgStructureUserEmployeeId is also the key that the owned
                // Audit type shares, as set up in its OwnsOne section.
                b.HasKey("OrgStructureUserEmployeeId");

                // Only SecurityUserCode is indexed, because it is the only foreign key; the same
                // user and structure pair can appear in more than one row.
                b.HasIndex("SecurityUserCode");

                b.ToTable("OrgStructureUserEmployee", "dbo");
            });

            // This is the entity whose table Up changes. Its audit columns do not appear here
            // because they belong to the owned Audit type defined further down.
            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserPrivilege", b =>
            {
                b.Property<int>("OrgStructureUserPrivilegeId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("OrganizationStructureCode")
                    .HasColumnType("int");

                b.Property<int>("SecurityUserCode")
                    .HasColumnType("int");

                // The owned Audit type reuses this key as both its own key and its link to the
                // owner.
                b.HasKey("OrgStructureUserPrivilegeId");

                b.HasIndex("SecurityUserCode");

                b.ToTable("OrgStructureUserPrivilege", "dbo");
            });

            // OrganizationCategory holds display settings. Color and FontColor are required text
            // of any length, and the audit columns come from the owned CreateModify type.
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

                // ViewInOrgChart is a non-null byte mapped to tinyint, so it holds 0 to 255 rather
                // than a true or false bit.
                b.Property<byte>("ViewInOrgChart")
                    .HasColumnType("tinyint");

                b.Property<int>("priority")
                    .HasColumnType("int");

                b.HasKey("OrganizationCategoryCode");

                b.ToTable("OrganizationCategory", "dbo");
            });

            // OrganizationGroup is one principal of OrganizationStructureAndGroups; deleting a
            // group cascades to its link rows.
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

                // RangeFrom and RangeTo are plain NOT NULL ints; the model itself does not relate
                // the two.
                b.Property<int>("RangeFrom")
                    .HasColumnType("int");

                b.Property<int>("RangeTo")
                    .HasColumnType("int");

                b.HasKey("OrganizationGroupCode");

                b.ToTable("OrganizationGroup", "dbo");
            });

            // OrganizationStructure is the table the raw SQL in Up fills. Its required Name,
            // Arabic_Name, Nickname and Arabic_Nickname are why the INSERT supplies all four.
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

                // The category link is nullable, which is why the inserted root row can leave
                // OrganizationCategoryCode NULL without breaking the foreign key.
                b.Property<int?>("OrganizationCategoryCode")
                    .HasColumnType("int");

                // OrganizationStructureCode is a required int with no unique index, so two rows
                // can share a code. The IF NOT EXISTS check in Up is the only guard against a
                // duplicate root.
                b.Property<int>("OrganizationStructureCode")
                    .HasColumnType("int");

                // ParentId is a nullable int with no relationship defined here, so the database
                // does not check that a parent row exists. The root row in Up uses 0, which
                // matches no identity value.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                // The key is the identity OrganizationStructureId, not OrganizationStructureCode.
                // Other tables that refer to structures by code therefore rely on that code's
                // value rather than on a database-enforced key.
                b.HasKey("OrganizationStructureId");

                b.HasIndex("OrganizationCategoryCode");

                b.ToTable("OrganizationStructure", "dbo");
            });

            // OrganizationStructureAndGroups links a structure to a group, with ManagerCode as an
            // unchecked int alongside.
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

                // Here a structure is referenced by OrganizationStructureId, its identity key,
                // whereas other tables use OrganizationStructureCode.
                b.Property<int>("OrganizationStructureId")
                    .HasColumnType("int");

                b.HasKey("OrganizationStructureAndGroupsCode");

                b.HasIndex("OrganizationGroupCode");

                b.HasIndex("OrganizationStructureId");

                b.ToTable("OrganizationStructureAndGroups", "dbo");
            });

            // Position is the only entity in this model whose key is a string the caller must
            // supply. It has no ValueGeneratedOnAdd, so an insert without a PositionCode fails.
            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
            {
                // nvarchar(450) keeps the key within SQL Server's 900-byte index key limit, since
                // each character takes two bytes.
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

                // HasKey on a string property makes PositionCode the clustered primary key. Codes
                // are compared with the column's collation, so their case sensitivity follows the
                // database setting.
                b.HasKey("PositionCode");

                b.HasIndex("JobCategoryCode");

                b.ToTable("Positions", "dbo");
            });

            // PositionCondition links positions to conditions. IsMandatory records, for each pair,
            // whether that condition is required for that position.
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

                // PositionCode is required nvarchar(450) so that it matches Position's key type
                // exactly, which the foreign key needs.
                b.Property<string>("PositionCode")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                b.HasKey("PositionConditionCode");

                b.HasIndex("ConditionCode");

                b.HasIndex("PositionCode");

                b.ToTable("PositionCondition", "dbo");
            });

            // SecurityUser is the principal for both OrgStructureUser tables. Removing a user
            // cascades to its rows in each of them.
            modelBuilder.Entity("DAL.BasicData.Entities.SecurityUser", b =>
            {
                b.Property<int>("SecurityUserCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("DefaultMenuCode")
                    .HasColumnType("int");

                b.Property<string>("Email")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("EmployeeCode")
                    .HasColumnType("int");

                // Non-nullable bools map to NOT NULL bit columns, so these flags need a value on
                // every insert.
                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<bool>("IsAdmin")
                    .HasColumnType("bit");

                b.Property<bool>("IsEditable")
                    .HasColumnType("bit");

                b.Property<string>("Lang")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("MaxStorageSize")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Password")
                    .HasColumnType("nvarchar(max)");

                b.Property<bool>("RecieveEmailNotifications")
                    .HasColumnType("bit");

                // SecurityGroupCode and SecurityLevel are required ints with no relationship in
                // this model.
                b.Property<int>("SecurityGroupCode")
                    .HasColumnType("int");

                b.Property<int>("SecurityLevel")
                    .HasColumnType("int");

                b.Property<string>("SignaturePhoto")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Skin")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("UserImage")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("UserName")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("UserTypeCode")
                    .HasColumnType("int");

                // SecurityUserCode is the identity key that the two OrgStructureUser tables point
                // to.
                b.HasKey("SecurityUserCode");

                b.ToTable("SecurityUser", "dbo");
            });

            // Relationships are declared apart from the properties so every entity already exists
            // when they are linked. Deleting a Country cascades to all of its Cities.
            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
            {
                b.HasOne("DAL.BasicData.Entities.Country", "Country")
                    .WithMany("Cities")
                    .HasForeignKey("CountryCode")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Restrict makes SQL Server refuse to delete a ConditionCategory while any Condition
            // still points to it. Such conditions must be removed or moved first.
            modelBuilder.Entity("DAL.BasicData.Entities.Condition", b =>
            {
                b.HasOne("DAL.BasicData.Entities.ConditionCategory", "ConditionCategory")
                    .WithMany("Conditions")
                    .HasForeignKey("ConditioncategoryCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // Deleting a SecurityUser cascades to that user's OrgStructureUserEmployee rows.
            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserEmployee", b =>
            {
                b.HasOne("DAL.BasicData.Entities.SecurityUser", "SecurityUser")
                    .WithMany("OrgStructureUserEmployees")
                    .HasForeignKey("SecurityUserCode")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // The owned Creation type stores CreatedBy and CreationDate in the owner's own
                // table. By EF Core's default owned-type naming, it reads them from columns
                // prefixed with the navigation name, here Audit_CreatedBy and Audit_CreationDate.
                b.OwnsOne("DAL.BasicData.Entities.Creation", "Audit", b1 =>
                    {
                        // The owned type's key repeats the owner's identity key, so each
                        // OrgStructureUserEmployee row carries exactly one Audit value in the same
                        // row.
                        b1.Property<int>("OrgStructureUserEmployeeId")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        // CreationDate is declared required here, and it maps to datetime, the
                        // type that Up gives the matching column in OrgStructureUserPrivilege.
                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        // The owner's key doubles as the owned type's key, which ties one Audit
                        // value to each owner row.
                        b1.HasKey("OrgStructureUserEmployeeId");

                        b1.ToTable("OrgStructureUserEmployee");

                        // WithOwner links the owned part back to its owner through the shared key
                        // column, so no separate foreign key column is added.
                        b1.WithOwner()
                            .HasForeignKey("OrgStructureUserEmployeeId");
                    });
            });

            // This block is what Up brings the table into line with: the owned Audit properties
            // expect columns named Audit_CreatedBy and Audit_CreationDate, the names the renames
            // produce.
            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserPrivilege", b =>
            {
                b.HasOne("DAL.BasicData.Entities.SecurityUser", "SecurityUser")
                    .WithMany("OrgStructureUserPrivileges")
                    .HasForeignKey("SecurityUserCode")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Creation holds only CreatedBy and CreationDate, which is why this table gets no
                // ModifiedBy or ModificationDate columns, unlike the CreateModify owners below.
                b.OwnsOne("DAL.BasicData.Entities.Creation", "Audit", b1 =>
                    {
                        // The owned type shares OrgStructureUserPrivilegeId with its owner, so the
                        // audit values live in the same row as the privilege they describe.
                        b1.Property<int>("OrgStructureUserPrivilegeId")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        // CreationDate maps to datetime here, matching the type the AlterColumn in
                        // Up sets for Audit_CreationDate.
                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.HasKey("OrgStructureUserPrivilegeId");

                        b1.ToTable("OrgStructureUserPrivilege");

                        // WithOwner joins the owned Audit back to OrgStructureUserPrivilege by its
                        // key, so it needs no separate table or join.
                        b1.WithOwner()
                            .HasForeignKey("OrgStructureUserPrivilegeId");
                    });
            });

            // OrganizationCategory uses CreateModify, which adds ModificationDate and ModifiedBy
            // to the creation fields.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
            {
                // CreateModify's columns are stored in OrganizationCategory itself as
                // Audit_CreatedBy, Audit_CreationDate, Audit_ModificationDate and
                // Audit_ModifiedBy.
                b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("OrganizationCategoryCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        // The modification fields have no IsRequired, so they stay NULL until a
                        // row is changed. The raw INSERT in Up relies on this by writing NULL into
                        // both.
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

            // OrganizationGroup keeps the same four CreateModify audit columns inside its own
            // table.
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

            // OrganizationStructure's audit columns are the Audit_ names that the raw INSERT in Up
            // writes to directly.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructure", b =>
            {
                // No OnDelete is given and the key is nullable, so the relationship is optional
                // and EF Core's default delete rule for optional relationships applies.
                b.HasOne("DAL.BasicData.Entities.OrganizationCategory", "OrganizationCategory")
                    .WithMany("OrganizationStructures")
                    .HasForeignKey("OrganizationCategoryCode");

                // The owned CreateModify supplies Audit_CreatedBy, Audit_CreationDate,
                // Audit_ModifiedBy and Audit_ModificationDate. The INSERT in Up fills the first
                // two and leaves the other two NULL.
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

            // Both foreign keys here cascade, so a link row is deleted when either its group or
            // its structure is deleted.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructureAndGroups", b =>
            {
                b.HasOne("DAL.BasicData.Entities.OrganizationGroup", "OrganizationGroup")
                    .WithMany("OrganizationStructureAndGroups")
                    .HasForeignKey("OrganizationGroupCode")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // This link uses OrganizationStructureId, the identity key, so deleting a
                // structure row removes its group links as well.
                b.HasOne("DAL.BasicData.Entities.OrganizationStructure", "OrganizationStructure")
                    .WithMany("OrganizationStructureAndGroups")
                    .HasForeignKey("OrganizationStructureId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // JobCategoryCode is nullable and the rule is Restrict, so a Position may have no
            // category. A JobCategory still in use by a Position cannot be deleted.
            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
            {
                b.HasOne("DAL.BasicData.Entities.JobCategory", "JobCategory")
                    .WithMany("Positions")
                    .HasForeignKey("JobCategoryCode")
                    .OnDelete(DeleteBehavior.Restrict);
            });

            // Both sides use Restrict: neither a Condition nor a Position can be deleted while a
            // PositionCondition row still refers to it.
            modelBuilder.Entity("DAL.BasicData.Entities.PositionCondition", b =>
            {
                b.HasOne("DAL.BasicData.Entities.Condition", "Condition")
                    .WithMany("PositionCondition")
                    .HasForeignKey("ConditionCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The navigation is named Positions although it points to a single Position; it is
                // keyed by the string PositionCode.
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
