/*
 * Describes, without changing the database, the complete Entity Framework Core model of the
 * archive as it stands once this migration is applied. Up and Down run no schema operations, so
 * applying or reverting only adds or removes this migration's row in the migrations history table.
 * BuildTargetModel fills the one ModelBuilder it receives in two passes. The first pass declares
 * the columns, keys and indexes of six entities. The second adds the document relationships, the
 * owned audit values kept inside the two document tables, and the collection navigations, which
 * depend on those relationships already being declared.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.Archive.ApplicationContext;
using DAL.Archive.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.Archive.Migrations
{
    /// <summary>
    /// Binds this migration to ArchiveContext, so the tools list it only for that context. The id
    /// in the Migration attribute is written to the history table and decides where this step sorts
    /// among the others, so changing the id makes the database treat the step as new and unapplied.
    /// </summary>
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(ArchiveContext))]
    [Migration("20210509150210_AddSecurityUserEmployee")]
    public class AddSecurityUserEmployee : Migration
    {
        /// <summary>
        /// Applying this step executes no SQL against the tables; EF still records this migration's
        /// id in the history table, so the database counts as being at this step.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        /// <summary>
        /// Reverting also executes no SQL; only the history row for this id is removed. Any
        /// operation later added to Up needs its inverse here, or a rollback leaves that change in
        /// place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
        /// <summary>
        /// Refers to entities by their full names as strings rather than by CLR types, so this
        /// description stays the same even if the entity classes are edited later.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Makes SQL Server IDENTITY the key strategy for the model, paired with the
            // UseIdentityColumn calls on each identity key below. MaxIdentifierLength 128 is the
            // SQL Server limit on object names; EF shortens any key, index or constraint name it
            // builds that would run longer.
            modelBuilder
                .UseIdentityColumns()
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.1");

            // One row per archived file, holding its name, extension and description, all capped
            // in length. The file content itself is not a column of this entity.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    // Identity key: SQL Server assigns the next value on insert, and EF copies it
                    // back into the entity after SaveChanges, so a new document is added with
                    // DocumentCode left at 0.
                    b.Property<int>("DocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Non-nullable int, so every document must name a type. The relationship to
                    // ArcEmp_DocumentTypes that uses this column is declared in the second pass
                    // below.
                    b.Property<int>("DocumentTypeCode")
                        .HasColumnType("int");

                    // Non-nullable link to Employees, declared as a required relationship below.
                    // The value must match an EmployeeCode that the application assigned, because
                    // Employees has no identity key.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // Strings without IsRequired map to columns that accept NULL, so a document
                    // may be saved without a description, extension or name.
                    b.Property<string>("FileDescription")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("FileExtension")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    // EF does not trim values to fit the limit. For example, a 60-character
                    // FileName sent to this nvarchar(50) column makes SQL Server reject the insert
                    // or update with a truncation error.
                    b.Property<string>("FileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // DocumentCode alone is the primary key, and the owned Audit part declared
                    // further down reuses this same column as its key.
                    b.HasKey("DocumentCode");

                    // One index per foreign-key column, so listing the documents of one type or
                    // one employee, and the reference check run when a type or employee is
                    // deleted, do not scan the whole table.
                    b.HasIndex("DocumentTypeCode");

                    b.HasIndex("EmployeeCode");

                    // The table name differs from the entity name, so it is set explicitly. The
                    // Audit columns declared later live in this same table.
                    b.ToTable("ArcEmp_Documents");
                });

            // Lookup of document kinds that documents reference through DocumentTypeCode. It
            // carries its own Audit values, declared in the second pass.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Here the property is itself named Arabic_Name and maps to a column of the
                    // same name. Employee instead maps a property called ArabicName onto an
                    // Arabic_Name column through HasColumnName.
                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // Non-nullable bool with no database default, so the column is NOT NULL and a
                    // type saved without setting this flag is stored as false.
                    b.Property<bool>("IsAvailableToEmployee")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("ShortName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.HasKey("DocumentTypeCode");

                    b.ToTable("ArcEmp_DocumentTypes");
                });

            // A wide employee record. Only its key and the Documents collection take part in
            // relationships in this model; every other field is a plain column.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    // Has no ValueGeneratedOnAdd, so this key is not an identity column. Code that
                    // creates an employee must set EmployeeCode itself, and a value already in the
                    // table fails the primary key on save.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // ValueGeneratedOnAdd combined with a SQL default works the same way for every
                    // such column below. When the property is null on insert, EF leaves the column
                    // out of the INSERT, the database applies its default, and EF reads the stored
                    // value back. Here, a null AccountCode is stored as the text '0'.
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // Traced through that rule: a new employee added with Active null is stored as
                    // 1 and reads back as 1, while an explicit 0 is sent unchanged and stays 0.
                    b.Property<byte?>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ArabicFullAddress")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    // Property and column names differ, so a query on ArabicName is translated to
                    // the Arabic_Name column. The later HasColumnName calls (EMail,
                    // EngPolice_Station, HRStatusCode, IDTypeCode, Police_Station, SpecialID and
                    // others) work the same way.
                    b.Property<string>("ArabicName")
                        .HasColumnName("Arabic_Name")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("Area")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<double?>("AutoGrossUpTo")
                        .HasColumnType("float");

                    b.Property<string>("BankAccountNumber")
                        .HasMaxLength(40)
                        .HasColumnType("nvarchar(40)");

                    b.Property<byte?>("BankCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("BasicSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("BirthCityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<DateTime?>("BirthDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("(((1)/(1))/(1970))");

                    // Hijri dates are kept as text of up to 10 characters beside their datetime
                    // column. No rule in the model ties the text column to the datetime next to
                    // it.
                    b.Property<string>("BirthDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("BirthDestination")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("BirthDestinationArabic")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("Blood")
                        .HasMaxLength(2)
                        .HasColumnType("nvarchar(2)");

                    b.Property<DateTime?>("ChainDate")
                        .HasColumnType("datetime");

                    // ChildrenNumber maps to the Children_Number column. As tinyint, it holds only
                    // 0 to 255, and a larger value fails on save.
                    b.Property<byte?>("ChildrenNumber")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("Children_Number")
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("Cola")
                        .HasColumnType("float");

                    // For the nullable bool columns that default to 0, a property left null on
                    // insert is stored as false and comes back as false, not null. A null appears
                    // only if a later update sets it explicitly.
                    b.Property<bool?>("ColleagueBox")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("ContractCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<DateTime?>("ContractDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ContractDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime?>("ContractExpireDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ContractExpireDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("CostCenter")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("CurrPercent")
                        .HasColumnType("float");

                    b.Property<byte?>("CurrencyCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("DayRate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("DepartmentCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("DivisionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    // The property is Email, but the column is spelled EMail.
                    b.Property<string>("Email")
                        .HasColumnName("EMail")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<int?>("EmployeeGradeCode")
                        .HasColumnType("int");

                    b.Property<byte?>("EmployeeType")
                        .HasColumnType("tinyint");

                    b.Property<string>("EngArea")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("EngFullAddress")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<string>("EngPoliceStation")
                        .HasColumnName("EngPolice_Station")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<double?>("ExSalary")
                        .HasColumnType("float");

                    b.Property<DateTime?>("ExperienceDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ExperienceDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<double?>("FixedServeCharge")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("GeneralTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<byte?>("GrossUpCode")
                        .HasColumnType("tinyint");

                    b.Property<byte?>("GuestCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("Hidden")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("Hirable")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<DateTime?>("HiringDate")
                        .HasColumnType("datetime");

                    b.Property<string>("HiringDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    // Maps the property HrstatusCode onto a column spelled HRStatusCode.
                    b.Property<int?>("HrstatusCode")
                        .HasColumnName("HRStatusCode")
                        .HasColumnType("int");

                    b.Property<int?>("IdCityCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("IdExpireDate")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("IdIssueDate")
                        .HasColumnType("datetime");

                    b.Property<string>("IdIssueFrom")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("IdIssueFromArabic")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("IdNumber")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("IdpoliceStation")
                        .HasColumnName("IDpolice_station")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // Maps the property IdtypeCode onto the IDTypeCode column, a tinyint holding 0
                    // to 255.
                    b.Property<byte?>("IdtypeCode")
                        .HasColumnName("IDTypeCode")
                        .HasColumnType("tinyint");

                    b.Property<byte?>("InsuranceCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("InsuranceNumber")
                        .HasColumnType("float");

                    b.Property<string>("InsureDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<bool?>("KeepHimActiveForOneMonth")
                        .HasColumnType("bit");

                    b.Property<double?>("LastMyoffsetBoll")
                        .HasColumnType("float");

                    b.Property<DateTime?>("LastWage")
                        .HasColumnType("datetime");

                    b.Property<string>("LastWageHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<byte?>("LevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("Liveinsurance")
                        .HasColumnType("float");

                    b.Property<byte?>("LocationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<double?>("LokerNumber")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("MaritalCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("MedicalId")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    b.Property<double?>("Minimum12")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Mobile")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("MotherName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Name")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<byte?>("NationalityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    // Same default-on-insert rule: a new employee with New left null is stored
                    // with 0, that is false.
                    b.Property<bool?>("New")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<DateTime?>("NextWageReviewDate")
                        .HasColumnType("datetime");

                    b.Property<bool?>("NoGrossForTaxes")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NoGrossForinsurance")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NoTaxAbsolution")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NoTaxes")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NotApplicableToHolidayAllowance")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("NotApplicableToTransportationAllowance")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("OldFullAddress")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<double?>("OldSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("OrganizationStructureCode")
                        .HasColumnType("int");

                    b.Property<double?>("Otherallowance")
                        .HasColumnType("float");

                    b.Property<bool?>("OutofattendanceMachine")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("PayStatusCode")
                        .HasColumnType("int");

                    b.Property<int?>("PensionCode")
                        .HasColumnType("int");

                    b.Property<string>("PoliceStation")
                        .HasColumnName("Police_Station")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("PositionCode")
                        .HasMaxLength(3)
                        .HasColumnType("nvarchar(3)");

                    b.Property<DateTime?>("PostingRecordDate")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("ProbationDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ProbationDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<int?>("ProjectCode")
                        .HasColumnType("int");

                    b.Property<byte?>("ReligionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<byte?>("ResignationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("ResignationComment")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<DateTime?>("ResignationDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("(((12)/(12))/(2112))");

                    b.Property<string>("ResignationDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime?>("ResignationPostingDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ResignationPostingDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<byte?>("RestaurantCode")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("RetestMedical")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("RoomNumber")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("SectionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<byte?>("Security")
                        .HasColumnType("tinyint");

                    b.Property<double?>("ServiceFixedFactor")
                        .HasColumnType("float");

                    b.Property<bool?>("Sex")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("SickOld")
                        .HasColumnType("float");

                    // The property is SpecialId, but the column is spelled SpecialID; this is text
                    // of up to 255 characters, not a number.
                    b.Property<string>("SpecialId")
                        .HasColumnName("SpecialID")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<bool?>("StopPayment")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("StopPaymentThisMonthOnly")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("StopSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("StopSalaryReason")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<bool?>("StopServiceCharge")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("TaskForce")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<int?>("TaxTypeCode")
                        .HasColumnType("int");

                    b.Property<bool?>("TaxsForNotResident")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Telephone")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<double?>("TempValue")
                        .HasColumnType("float");

                    b.Property<int?>("TimeRuleCode")
                        .HasColumnType("int");

                    b.Property<double?>("TotalSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<bool?>("Transfer")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<byte?>("VacationCalcCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("WorkHoures")
                        .HasColumnType("float");

                    // EmployeeCode is the only key, and the model declares no other index on this
                    // table.
                    b.HasKey("EmployeeCode");

                    b.ToTable("Employees");
                });

            // Login account of the archive. The three columns with database defaults
            // (IsFirstLogin, Lang, Skin) are filled in by SQL Server when left null on insert.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityUser", b =>
                {
                    // Identity key assigned by SQL Server on insert and read back by EF after
                    // SaveChanges.
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // IsRequired makes this column NOT NULL, so saving a user whose Arabic_Name is
                    // null fails at the database.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Plain nullable int: no relationship to SystemMenu is declared, so EF neither
                    // checks this code nor loads the menu through it.
                    b.Property<int?>("DefaultMenuCode")
                        .HasColumnType("int");

                    b.Property<string>("Email")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // Nullable and declared without a relationship, so a user need not be linked
                    // to an employee, and EF does not navigate from this code to Employees.
                    b.Property<int?>("EmployeeCode")
                        .HasColumnType("int");

                    // The non-nullable bools and ints of this entity have no database default, so
                    // any left unset on a new user are stored as false or 0.
                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsAdmin")
                        .HasColumnType("bit");

                    b.Property<bool>("IsEditable")
                        .HasColumnType("bit");

                    // Nullable in C#, but IsRequired makes the column NOT NULL. A null on insert
                    // is left out of the INSERT, so the default of 1 applies and a new user starts
                    // with IsFirstLogin true.
                    b.Property<bool?>("IsFirstLogin")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    // A new user saved with Lang null is given 'ar' by the database default.
                    // Explicit values are limited to 10 characters.
                    b.Property<string>("Lang")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10)
                        .HasDefaultValueSql("(N'ar')");

                    b.Property<int?>("MaxStorageSize")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // NOT NULL text of up to 250 characters; the column holds whatever string the
                    // application puts in the property.
                    b.Property<string>("Password")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<bool>("RecieveEmailNotifications")
                        .HasColumnType("bit");

                    b.Property<int>("SecurityGroupCode")
                        .HasColumnType("int");

                    b.Property<int>("SecurityLevel")
                        .HasColumnType("int");

                    // Non-Unicode varchar(max): text is kept one byte per character under the
                    // column's code page rather than as nvarchar, and has no length cap.
                    b.Property<string>("SignaturePhoto")
                        .IsUnicode(false)
                        .HasColumnType("varchar(max)");

                    // A new user saved with Skin null gets 'skin-2' from the database default.
                    // Explicit values are limited to 10 characters.
                    b.Property<string>("Skin")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10)
                        .HasDefaultValueSql("(N'skin-2')");

                    // nvarchar(max) has no declared length, so any size up to SQL Server's
                    // large-value limit is accepted.
                    b.Property<string>("UserImage")
                        .HasColumnType("nvarchar(max)");

                    // NOT NULL with at most 30 characters; the unique index below also forbids a
                    // value that already exists.
                    b.Property<string>("UserName")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<int?>("UserTypeCode")
                        .HasColumnType("int");

                    // The key constraint is named PK_SecurityUsers explicitly, so it does not
                    // follow the table name SecurityUser. A later rename has to keep the
                    // database's constraint name in step.
                    b.HasKey("SecurityUserCode")
                        .HasName("PK_SecurityUsers");

                    // Named unique index UC_UserName: inserting or renaming a user to a UserName
                    // that another row already has fails with a unique-key violation from SQL
                    // Server.
                    b.HasIndex(new[] { "UserName" }, "UC_UserName")
                        .IsUnique();

                    b.ToTable("SecurityUser");
                });

            // Each row links one SecurityUserCode to one EmployeeCode, together with a
            // LocationCode and a FullOption flag. All four value columns are NOT NULL with no
            // defaults, so unset values are stored as 0 or false.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityUserEmployee", b =>
                {
                    b.Property<int>("SecurityUserEmployeeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Plain int columns: the model declares no foreign key, navigation or index on
                    // EmployeeCode or SecurityUserCode. EF therefore checks neither against
                    // Employees or SecurityUser, loads neither through this entity, and accepts
                    // the same pair more than once.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<bool>("FullOption")
                        .HasColumnType("bit");

                    // A tinyint, so it holds 0 to 255, the same type as Employee.LocationCode.
                    b.Property<byte>("LocationCode")
                        .HasColumnType("tinyint");

                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("SecurityUserEmployeeCode");

                    b.ToTable("SecurityUserEmployee");
                });

            // Menu entries with their display names, image and routing text. All string columns
            // are nvarchar(max) and accept NULL.
            modelBuilder.Entity("DAL.Archive.Entities.SystemMenu", b =>
                {
                    b.Property<int>("SystemMenuCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("ActionName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Arabic_Name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ControllerName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("HTTPMethod")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ImageURL")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsVisible")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)");

                    // Plain nullable int: no self-relationship is declared, so EF does not resolve
                    // a parent entry from it, and a null ParentID is accepted.
                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    // Nullable, so an entry may have no Sequence value at all.
                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu");
                });

            // The second pass reopens ArcEmpDocument to add relationships and the owned audit
            // part, now that every entity it refers to has been declared above.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    // Required many-to-one link to the document type. Restrict means deleting a
                    // type neither deletes its documents nor clears their DocumentTypeCode, so a
                    // type still referenced by documents cannot be removed until those documents
                    // point elsewhere or are deleted.
                    b.HasOne("DAL.Archive.Entities.ArcEmpDocumentType", "DocumentType")
                        .WithMany("Documents")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Required many-to-one link to the employee. With NoAction, as with Restrict
                    // above, deleting an employee never deletes or changes that employee's
                    // documents; SQL Server gets a NO ACTION foreign key in both cases.
                    b.HasOne("DAL.Archive.Entities.Employee", "Employee")
                        .WithMany("Documents")
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Audit is an owned CreateModify value with no table of its own. Its fields
                    // are stored as extra columns of ArcEmp_Documents, named by EF convention with
                    // the Audit_ prefix, and are read and written together with the document row.
                    b.OwnsOne("DAL.Archive.Entities.CreateModify", "Audit", b1 =>
                        {
                            // Shadow key of the owned part, named from the owner type plus its
                            // key. It maps onto the same column as DocumentCode, so each document
                            // has exactly one set of audit values.
                            b1.Property<int>("ArcEmpDocumentDocumentCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // The C# type allows null, but the column is NOT NULL, so an insert or
                            // update whose Audit.CreationDate is null fails.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            // The modification fields accept NULL, so a document that was never
                            // changed keeps both ModificationDate and ModifiedBy empty.
                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ArcEmpDocumentDocumentCode");

                            b1.ToTable("ArcEmp_Documents");

                            // Ties the owned key back to the owning document, so removing a
                            // document also removes its audit values, which sit in the same row.
                            b1.WithOwner()
                                .HasForeignKey("ArcEmpDocumentDocumentCode");
                        });

                    // Registers the owned Audit and the two reference navigations; the
                    // relationships and the owned type they refer to are declared just above.
                    b.Navigation("Audit");

                    b.Navigation("DocumentType");

                    b.Navigation("Employee");
                });

            // Same owned audit pattern for document types, stored as Audit columns of
            // ArcEmp_DocumentTypes and keyed by DocumentTypeCode.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.OwnsOne("DAL.Archive.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ArcEmpDocumentTypeDocumentTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // NOT NULL column behind a nullable property, so a document type must
                            // be saved with Audit.CreationDate set.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ArcEmpDocumentTypeDocumentTypeCode");

                            b1.ToTable("ArcEmp_DocumentTypes");

                            b1.WithOwner()
                                .HasForeignKey("ArcEmpDocumentTypeDocumentTypeCode");
                        });

                    b.Navigation("Audit");
                });

            // Navigation only configures a navigation that already exists. Documents is created by
            // the WithMany call on the document relationship above, so this block has to stay
            // after it.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Navigation("Documents");
                });

            // Same ordering rule: Employee.Documents exists only because of the
            // WithMany("Documents") on the employee relationship declared earlier.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    b.Navigation("Documents");
                });
        }

    }
}
