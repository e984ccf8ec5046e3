/*
 * Moves the link from OrgStructureUserEmployee and OrgStructureUserPrivilege to SecurityUser off a
 * second nullable int column, SecurityUserCode1, and onto the existing SecurityUserCode column. In
 * each table, Up drops the restrict-delete foreign key, then the index, then the SecurityUserCode1
 * column. It then indexes SecurityUserCode and adds a cascade-delete foreign key to SecurityUser
 * on it. Down undoes these steps in reverse order and restores restrict-delete keys on a recreated
 * SecurityUserCode1 that starts out empty. BuildTargetModel writes nothing to the database: it
 * describes the whole BasicDataContext model as it stands after Up, and EF Core diffs against that
 * description when it generates the following migration.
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
    /// The DbContext attribute binds this migration to BasicDataContext, so the tooling applies it
    /// only to that context's database. The Migration attribute's string is the migration ID. EF
    /// Core sorts IDs to place this step among the others and records the ID in the migrations
    /// history table once Up completes. If the string changes, a database that already ran this
    /// step sees it as not yet applied and tries to run it again.
    /// </summary>
    [DbContext(typeof(BasicDataContext))]
    [Migration("202006100929398_AddSecurityUserCodeFK")]
    public class AddSecurityUserCodeFK : Migration
    {
        /// <summary>
        /// SQL Server refuses to drop a column that a foreign key or an index still refers to, so
        /// each table loses its constraint and index before its column. The new index and
        /// constraint on SecurityUserCode are created only after both SecurityUserCode1 columns are
        /// gone. Both tables get identical treatment, which lets the employee and privilege steps
        /// be read as pairs.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // While this constraint exists, DropColumn on SecurityUserCode1 in the employee table
            // would fail, so it goes first.
            migrationBuilder.DropForeignKey(
                name: "FK_OrgStructureUserEmployee_SecurityUser_SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserEmployee");

            // Same removal for the privilege table. The privilege and employee orders only need to
            // stay consistent within each table, not across the two tables.
            migrationBuilder.DropForeignKey(
                name: "FK_OrgStructureUserPrivilege_SecurityUser_SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserPrivilege");

            // An index on a column also blocks DropColumn in SQL Server, so the index has to be
            // gone before the column.
            migrationBuilder.DropIndex(
                name: "IX_OrgStructureUserPrivilege_SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserPrivilege");

            // Removes the employee-table counterpart of the index above, for the same reason.
            migrationBuilder.DropIndex(
                name: "IX_OrgStructureUserEmployee_SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserEmployee");

            // Dropping the column discards whatever values it held, and nothing copies them into
            // SecurityUserCode first. A privilege row whose security user was recorded only in
            // SecurityUserCode1 keeps just the value already in SecurityUserCode.
            migrationBuilder.DropColumn(
                name: "SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserPrivilege");

            // Same loss applies to employee rows: after this step, SecurityUserCode is the only
            // place a row names its security user.
            migrationBuilder.DropColumn(
                name: "SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserEmployee");

            // The index lets lookups of one user's privilege rows, and the cascade deletes added
            // below, seek on SecurityUserCode instead of scanning the table. Its name follows the
            // IX_Table_Column pattern, which is the name the snapshot in BuildTargetModel gives
            // the same index.
            migrationBuilder.CreateIndex(
                name: "IX_OrgStructureUserPrivilege_SecurityUserCode",
                schema: "dbo",
                table: "OrgStructureUserPrivilege",
                column: "SecurityUserCode");

            // Same index for the employee table; Down drops it by this exact name, so the two must
            // stay in step.
            migrationBuilder.CreateIndex(
                name: "IX_OrgStructureUserEmployee_SecurityUserCode",
                schema: "dbo",
                table: "OrgStructureUserEmployee",
                column: "SecurityUserCode");

            // With Cascade, deleting a SecurityUser row also deletes every
            // OrgStructureUserEmployee row whose SecurityUserCode equals its key. Adding the
            // constraint checks the rows already in the table. A value with no matching
            // SecurityUser, such as a leftover 0 or the code of a user who no longer exists, makes
            // this statement and the migration fail, so such rows have to be corrected first.
            migrationBuilder.AddForeignKey(
                name: "FK_OrgStructureUserEmployee_SecurityUser_SecurityUserCode",
                schema: "dbo",
                table: "OrgStructureUserEmployee",
                column: "SecurityUserCode",
                principalSchema: "dbo",
                principalTable: "SecurityUser",
                principalColumn: "SecurityUserCode",
                onDelete: ReferentialAction.Cascade);

            // Same rule for the privilege table. Once both constraints exist, one delete of a
            // security user removes that user's rows from both tables as well.
            migrationBuilder.AddForeignKey(
                name: "FK_OrgStructureUserPrivilege_SecurityUser_SecurityUserCode",
                schema: "dbo",
                table: "OrgStructureUserPrivilege",
                column: "SecurityUserCode",
                principalSchema: "dbo",
                principalTable: "SecurityUser",
                principalColumn: "SecurityUserCode",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Down first removes the constraints on SecurityUserCode, then their indexes. It then
        /// recreates SecurityUserCode1, and only after that its index and foreign key, because both
        /// need the column to exist. SecurityUserCode itself stays with its values, but after Down
        /// it has neither an index nor a foreign key.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_OrgStructureUserEmployee_SecurityUser_SecurityUserCode",
                schema: "dbo",
                table: "OrgStructureUserEmployee");

            migrationBuilder.DropForeignKey(
                name: "FK_OrgStructureUserPrivilege_SecurityUser_SecurityUserCode",
                schema: "dbo",
                table: "OrgStructureUserPrivilege");

            migrationBuilder.DropIndex(
                name: "IX_OrgStructureUserPrivilege_SecurityUserCode",
                schema: "dbo",
                table: "OrgStructureUserPrivilege");

            migrationBuilder.DropIndex(
                name: "IX_OrgStructureUserEmployee_SecurityUserCode",
                schema: "dbo",
                table: "OrgStructureUserEmployee");

            // The column comes back nullable so it can be added to a table that already has rows:
            // every existing row gets NULL. The values discarded by Up are not recovered.
            migrationBuilder.AddColumn<int>(
                name: "SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserPrivilege",
                type: "int",
                nullable: true);

            // Same for the employee table. A non-nullable column with no default could not be
            // added here without supplying a value for every existing row.
            migrationBuilder.AddColumn<int>(
                name: "SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserEmployee",
                type: "int",
                nullable: true);

            // The index name matches the one Up drops, so running Up again after Down finds and
            // removes it.
            migrationBuilder.CreateIndex(
                name: "IX_OrgStructureUserPrivilege_SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserPrivilege",
                column: "SecurityUserCode1");

            // Recreates the employee-table index under the name Up expects to drop.
            migrationBuilder.CreateIndex(
                name: "IX_OrgStructureUserEmployee_SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserEmployee",
                column: "SecurityUserCode1");

            // Restrict makes SQL Server refuse to delete a SecurityUser that is still referenced
            // through SecurityUserCode1, instead of cascading. Because every row starts out NULL
            // and NULLs are not checked, adding this constraint cannot fail on existing data.
            migrationBuilder.AddForeignKey(
                name: "FK_OrgStructureUserEmployee_SecurityUser_SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserEmployee",
                column: "SecurityUserCode1",
                principalSchema: "dbo",
                principalTable: "SecurityUser",
                principalColumn: "SecurityUserCode",
                onDelete: ReferentialAction.Restrict);

            // After Down, a security user can be deleted unless some row has set SecurityUserCode1
            // to that user's code. SecurityUserCode values no longer block or cascade anything.
            migrationBuilder.AddForeignKey(
                name: "FK_OrgStructureUserPrivilege_SecurityUser_SecurityUserCode1",
                schema: "dbo",
                table: "OrgStructureUserPrivilege",
                column: "SecurityUserCode1",
                principalSchema: "dbo",
                principalTable: "SecurityUser",
                principalColumn: "SecurityUserCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// Rebuilds the full model as it stands after Up, naming entities by string instead of by
        /// CLR type. EF Core compares the next version of the model against it to decide what the
        /// following migration must add, alter or drop. Editing it leaves the database as it is,
        /// but a description that no longer matches the real schema makes the next generated
        /// migration wrong.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Model-wide settings. 128 is SQL Server's identifier length, and EF Core shortens
            // generated constraint and index names to fit it. IdentityColumn makes every integer
            // key marked ValueGeneratedOnAdd an identity column unless its entity overrides this,
            // which none below does.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // For City, IsRequired together with HasMaxLength(250) yields nvarchar(250) NOT NULL
            // for both names. A 251-character name is rejected by SQL Server at save time instead
            // of being cut short.
            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
                {
                    b.Property<int>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int>("CountryCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("CityCode");

                    // EF Core creates an index like this for each foreign key column by
                    // convention; it backs the required Country relationship configured further
                    // down.
                    b.HasIndex("CountryCode");

                    b.ToTable("City","dbo");
                });

            // The foreign key property is spelled ConditioncategoryCode with a lower-case c, the
            // same as ConditionCategory's key. The builder matches these names as exact strings,
            // so the property, the index and the relationship must all keep that spelling.
            modelBuilder.Entity("DAL.BasicData.Entities.Condition", b =>
                {
                    b.Property<int>("ConditionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int>("ConditioncategoryCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("ConditionCode");

                    b.HasIndex("ConditioncategoryCode");

                    b.ToTable("Condition","dbo");
                });

            // ConditionCategory has no foreign keys of its own. Its Condition relationship uses
            // Restrict, so a category that still has conditions cannot be deleted.
            modelBuilder.Entity("DAL.BasicData.Entities.ConditionCategory", b =>
                {
                    b.Property<int>("ConditioncategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("ConditioncategoryCode");

                    b.ToTable("ConditionCategory","dbo");
                });

            // Country is the principal of City. The cascade configured below means deleting a
            // country also deletes all of its cities.
            modelBuilder.Entity("DAL.BasicData.Entities.Country", b =>
                {
                    b.Property<int>("CountryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("CountryCode");

                    b.ToTable("Country","dbo");
                });

            // Apart from the identity key, every Employees column is nullable, and no relationship
            // is configured for this entity. Codes such as CityCode, OrganizationStructureCode or
            // PositionCode are therefore plain values the database never checks against another
            // table. Strings without a max length become nvarchar(max), which SQL Server cannot
            // use as an index key column.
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

                    b.Property<byte?>("Active")
                        .HasColumnType("tinyint");

                    b.Property<string>("ArabicFullAddress")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Arabic_Name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Area")
                        .HasColumnType("nvarchar(max)");

                    // double? maps to SQL float, a binary floating-point type, so amounts such as
                    // 0.1 are stored as the nearest binary value rather than exactly. The same
                    // holds for every float column in this entity.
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

                    // datetime2 accepts the full .NET DateTime range. The Audit columns of the
                    // owned types further down use the narrower datetime instead.
                    b.Property<DateTime?>("BirthDate")
                        .HasColumnType("datetime2");

                    // The Hijri dates are free text kept beside the DateTime columns, and nothing
                    // in the model keeps a text value and its matching DateTime in agreement.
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

                    // A nullable bit has three states, true, false and NULL, so code reading it
                    // must handle the missing case as well.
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

                    b.HasKey("EmployeeCode");

                    b.ToTable("Employees","dbo");
                });

            // The entity is stored in Rec_JobCategory rather than a table named after the entity,
            // so raw SQL has to use that table name.
            modelBuilder.Entity("DAL.BasicData.Entities.JobCategory", b =>
                {
                    b.Property<int>("JobCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.HasKey("JobCategoryCode");

                    b.ToTable("Rec_JobCategory","dbo");
                });

            // The snapshot shows the table as Up leaves it: SecurityUserCode is a non-null int
            // with an index, and SecurityUserCode1 is gone. If this block still listed
            // SecurityUserCode1, the next generated migration would add the column back.
            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserEmployee", b =>
                {
                    b.Property<int>("OrgStructureUserEmployeeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Unlike the nullable Audit columns elsewhere, these are non-nullable with no
                    // database default. An unset entity is therefore saved with CreatedBy 0 and
                    // CreationDate DateTime.MinValue, which datetime2 accepts.
                    b.Property<int>("CreatedBy")
                        .HasColumnType("int");

                    b.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime2");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<int>("OrganizationStructureCode")
                        .HasColumnType("int");

                    // Because this int cannot be NULL, every row names a security user. Combined
                    // with the required relationship below, this means the cascade constraint from
                    // Up covers every row.
                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("OrgStructureUserEmployeeId");

                    b.HasIndex("SecurityUserCode");

                    b.ToTable("OrgStructureUserEmployee","dbo");
                });

            // Same shape as the employee table without EmployeeCode. Its SecurityUserCode index
            // and relationship match what Up creates for the privilege table.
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

                    b.HasIndex("SecurityUserCode");

                    b.ToTable("OrgStructureUserPrivilege","dbo");
                });

            // Color and FontColor are NOT NULL nvarchar(max), so an empty string passes while NULL
            // is refused. ViewInOrgChart is a tinyint rather than a bit, and an unset value is
            // saved as 0.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
                {
                    b.Property<int>("OrganizationCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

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
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<byte>("ViewInOrgChart")
                        .HasColumnType("tinyint");

                    b.Property<int>("priority")
                        .HasColumnType("int");

                    b.HasKey("OrganizationCategoryCode");

                    b.ToTable("OrganizationCategory","dbo");
                });

            // RangeFrom and RangeTo are independent ints. The model puts no check between them, so
            // a group with RangeFrom 10 and RangeTo 5 is accepted.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationGroup", b =>
                {
                    b.Property<int>("OrganizationGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int>("RangeFrom")
                        .HasColumnType("int");

                    b.Property<int>("RangeTo")
                        .HasColumnType("int");

                    b.HasKey("OrganizationGroupCode");

                    b.ToTable("OrganizationGroup","dbo");
                });

            // OrganizationStructure is keyed by the identity OrganizationStructureId.
            // OrganizationStructureCode is a separate non-null int with no index or uniqueness,
            // and ParentId is a nullable int with no relationship. The database therefore enforces
            // neither unique codes nor a parent that exists.
            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationStructure", b =>
                {
                    b.Property<int>("OrganizationStructureId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Arabic_Nickname")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("Nickname")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // Because this column is nullable, the category relationship below is
                    // optional, and a structure may have no category.
                    b.Property<int?>("OrganizationCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("OrganizationStructureCode")
                        .HasColumnType("int");

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("OrganizationStructureId");

                    b.HasIndex("OrganizationCategoryCode");

                    b.ToTable("OrganizationStructure","dbo");
                });

            // Links groups to structures. Both foreign keys cascade, so deleting either a group or
            // a structure removes its link rows. ManagerCode is a plain int that is not tied to
            // any table.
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

                    b.Property<int>("OrganizationStructureId")
                        .HasColumnType("int");

                    b.HasKey("OrganizationStructureAndGroupsCode");

                    b.HasIndex("OrganizationGroupCode");

                    b.HasIndex("OrganizationStructureId");

                    b.ToTable("OrganizationStructureAndGroups","dbo");
                });

            // PositionCode is a string key with no value generation, so the caller must supply it
            // on insert. 450 characters times 2 bytes per nvarchar character gives 900 bytes,
            // which fits SQL Server's clustered index key limit.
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
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<double?>("AutomaticRaiseAmount")
                        .HasColumnType("float");

                    b.Property<double?>("AutomaticRaiseTotalLessThan")
                        .HasColumnType("float");

                    b.Property<double?>("AverageSalary")
                        .HasColumnType("float");

                    // Budget and Actual are smallint, limited to -32768 through 32767, while the
                    // Local and Foreigner variants are float.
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
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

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

                    // UpperPosition holds text with no relationship, so the database does not
                    // check that it names an existing PositionCode.
                    b.Property<string>("UpperPosition")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("WDName")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("PositionCode");

                    b.HasIndex("JobCategoryCode");

                    b.ToTable("Positions","dbo");
                });

            // No unique index covers the ConditionCode and PositionCode pair, so the same
            // condition can be linked to the same position more than once, with different
            // IsMandatory values.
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

                    // This column must use the same nvarchar(450) type as the Position key it
                    // references. IsRequired makes the Position relationship below required.
                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("PositionConditionCode");

                    b.HasIndex("ConditionCode");

                    b.HasIndex("PositionCode");

                    b.ToTable("PositionCondition","dbo");
                });

            // SecurityUser is the principal of both cascade relationships that Up creates. The
            // non-null bit flags such as IsActive and IsAdmin are saved as false when left unset.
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

                    b.HasKey("SecurityUserCode");

                    b.ToTable("SecurityUser","dbo");
                });

            // Relationships are declared in a second pass, after every entity's properties exist,
            // so each foreign key and navigation refers to properties already defined above.
            modelBuilder.Entity("DAL.BasicData.Entities.City", b =>
                {
                    // A required relationship with Cascade: deleting a Country deletes its City
                    // rows in the same statement.
                    b.HasOne("DAL.BasicData.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Condition", b =>
                {
                    // Restrict means a ConditionCategory cannot be deleted while any Condition
                    // still references it; those conditions must be removed or moved first.
                    b.HasOne("DAL.BasicData.Entities.ConditionCategory", "ConditionCategory")
                        .WithMany("Conditions")
                        .HasForeignKey("ConditioncategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserEmployee", b =>
                {
                    // Matches the constraint Up adds: the same column, required, with cascade. If
                    // the two disagreed, the next generated migration would try to alter this
                    // foreign key.
                    b.HasOne("DAL.BasicData.Entities.SecurityUser", "SecurityUser")
                        .WithMany("OrgStructureUserEmployees")
                        .HasForeignKey("SecurityUserCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrgStructureUserPrivilege", b =>
                {
                    // Same match for the privilege table, with the collection navigation
                    // OrgStructureUserPrivileges on SecurityUser.
                    b.HasOne("DAL.BasicData.Entities.SecurityUser", "SecurityUser")
                        .WithMany("OrgStructureUserPrivileges")
                        .HasForeignKey("SecurityUserCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationCategory", b =>
                {
                    // Audit is an owned CreateModify whose columns live in the
                    // OrganizationCategory table itself, since ToTable names the owner's table.
                    // The owned part uses the owner's key, so the identity annotation here
                    // describes that shared column, not a second identity.
                    b.OwnsOne("DAL.BasicData.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("OrganizationCategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // CreationDate is DateTime? in code, but IsRequired makes the datetime
                            // column NOT NULL, so a missing value fails at save time. datetime
                            // also has a narrower range than datetime2, so DateTime.MinValue is
                            // rejected here.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("OrganizationCategoryCode");

                            b1.ToTable("OrganizationCategory");

                            // WithOwner().HasForeignKey ties the owned Audit part to its owner by
                            // the shared key, so the two load and save as one row.
                            b1.WithOwner()
                                .HasForeignKey("OrganizationCategoryCode");
                        });
                });

            modelBuilder.Entity("DAL.BasicData.Entities.OrganizationGroup", b =>
                {
                    // Same owned Audit pattern for OrganizationGroup, with the same required
                    // datetime CreationDate.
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
                    // No delete behavior is set, so the default for an optional relationship
                    // applies. Deleting a category does not delete its structures.
                    b.HasOne("DAL.BasicData.Entities.OrganizationCategory", "OrganizationCategory")
                        .WithMany("OrganizationStructures")
                        .HasForeignKey("OrganizationCategoryCode");

                    // Same owned Audit part for OrganizationStructure, keyed by
                    // OrganizationStructureId rather than by OrganizationStructureCode.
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
                    // Deleting an OrganizationGroup cascades to its link rows in
                    // OrganizationStructureAndGroups.
                    b.HasOne("DAL.BasicData.Entities.OrganizationGroup", "OrganizationGroup")
                        .WithMany("OrganizationStructureAndGroups")
                        .HasForeignKey("OrganizationGroupCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting an OrganizationStructure likewise cascades to its link rows,
                    // whichever group they point to.
                    b.HasOne("DAL.BasicData.Entities.OrganizationStructure", "OrganizationStructure")
                        .WithMany("OrganizationStructureAndGroups")
                        .HasForeignKey("OrganizationStructureId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.BasicData.Entities.Position", b =>
                {
                    // Restrict without IsRequired, because JobCategoryCode is int?. A position may
                    // have no category, but a category still referenced by a position cannot be
                    // deleted.
                    b.HasOne("DAL.BasicData.Entities.JobCategory", "JobCategory")
                        .WithMany("Positions")
                        .HasForeignKey("JobCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DAL.BasicData.Entities.PositionCondition", b =>
                {
                    // Both PositionCondition links use Restrict. Deleting a Condition or a
                    // Position that still has PositionCondition rows is refused.
                    b.HasOne("DAL.BasicData.Entities.Condition", "Condition")
                        .WithMany("PositionCondition")
                        .HasForeignKey("ConditionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Deleting a category with its conditions and positions has to go bottom-up:
                    // first the PositionCondition rows, then the conditions and positions, and
                    // only then the ConditionCategory.
                    b.HasOne("DAL.BasicData.Entities.Position", "Positions")
                        .WithMany("PositionCondition")
                        .HasForeignKey("PositionCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });
        }
    }
}
