/*
 * Describes the complete archive data model that the database should match once the
 * privilege-group tables exist, for Entity Framework Core's migration tooling to read.
 * BuildTargetModel works in three passes. The first declares every entity's columns, keys, indexes
 * and table. The second reopens entities to wire relationships and the shared CreateModify audit
 * owned type. The third declares the reverse collection navigations. Reopening an entity name
 * extends the same entity type rather than adding another, so every relationship target already
 * exists when it is referenced. Nothing here runs SQL; Up and Down in the same partial class
 * change the schema.
 */
using System;
using DAL.Archive.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace DAL.Archive.Migrations
{
    partial class AddArcPrivilegeGroup
    {
        /// <summary>
        /// Builds the model only from string type names and column types, never from the entity
        /// classes themselves, so later edits to those classes do not change what is described
        /// here. Every call adds to the one modelBuilder, and the later passes rely on entities
        /// that earlier calls in this method declared.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Makes SQL Server identity the default value-generation strategy for integer keys,
            // which matches the "1, 1" seed and increment that Up gives the new key columns. The
            // 128-character limit caps the names EF builds for keys, indexes and constraints, and
            // it matches SQL Server's identifier length.
            modelBuilder.UseIdentityColumns()
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.1");

            // Corporate document types are stored in the ArcCorp schema. Their CreatedBy and
            // related audit columns are not listed here; the second pass attaches them as the
            // owned Audit object.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    // Identity key: SQL Server assigns DocumentTypeCode on insert. Until
                    // SaveChanges reads the assigned value back, EF holds a temporary value for a
                    // new entity.
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("AllowMultipleFileUploads")
                        .HasColumnType("bit");

                    // IsRequired on a string gives a NOT NULL column. HasMaxLength and
                    // nvarchar(150) agree, so a 151-character name makes the INSERT fail at the
                    // database instead of being cut short.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // An int? maps to a column that allows NULL. Leaving the property null stores
                    // NULL, because no default value is configured.
                    b.Property<int?>("ExpiredReminderDays")
                        .HasColumnType("int");

                    // Non-nullable bools with no default are always sent on insert, so an unset
                    // property is written as false (0).
                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsReminder")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("NeedApprove")
                        .HasColumnType("bit");

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<bool>("StartAndEndDate")
                        .HasColumnType("bit");

                    // Unlike Name and Arabic_Name, this string has no IsRequired, so the column
                    // accepts NULL, up to 150 characters.
                    b.Property<string>("UserType")
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("DocumentTypeCode");

                    // The second argument places the table in the ArcCorp schema. Without it, the
                    // table would fall into the context's default schema.
                    b.ToTable("DocumentTypes", "ArcCorp");
                });

            // ArcEmp_Documents gets no schema argument, so it sits in the context's default
            // schema. Its required links to an employee document type and to an employee are
            // declared in the second pass.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    b.Property<int>("DocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Stored as a plain int here; the second pass turns it into the required
                    // foreign key to ArcEmpDocumentType.
                    b.Property<int>("DocumentTypeCode")
                        .HasColumnType("int");

                    // Foreign key column for the owning Employee; that relationship is configured
                    // in the second pass with NoAction on delete.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // Description, extension and file name all allow NULL, with caps of 250, 10
                    // and 50 characters respectively.
                    b.Property<string>("FileDescription")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("FileExtension")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("FileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.HasKey("DocumentCode");

                    // EF adds an index for each foreign key column. Reads by type or by employee,
                    // and the checks made when a principal row is deleted, can then seek instead
                    // of scanning.
                    b.HasIndex("DocumentTypeCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("ArcEmp_Documents");
                });

            // Employee document types use the default schema. Unlike the corporate types, Name and
            // Arabic_Name here are optional and allow 250 characters.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // A non-null bit with no default: EF always sends the CLR value, so false is
                    // stored when the property is left unset.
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

            // Categories sit in ArcCorp. The second pass makes both CityCode and CountryCode
            // required foreign keys with Restrict on delete.
            modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
                {
                    b.Property<int>("CategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("CityCode")
                        .HasColumnType("int");

                    b.Property<int>("CountryCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("CategoryCode");

                    // One index per foreign key column, matching the two relationships declared
                    // later for Category.
                    b.HasIndex("CityCode");

                    b.HasIndex("CountryCode");

                    b.ToTable("Categories", "ArcCorp");
                });

            // Cities are stored in the dbo schema, apart from the ArcCorp tables that reference
            // them. Each city row carries the CountryCode of its country.
            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    b.Property<int>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<int>("CountryCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("CityCode");

                    // Index on the foreign key that the second pass binds to Country with cascade
                    // delete.
                    b.HasIndex("CountryCode");

                    b.ToTable("City", "dbo");
                });

            // Countries in dbo act as the principal for City, Category and Project; the third pass
            // declares all three collections on Country.
            modelBuilder.Entity("DAL.Archive.Entities.Country", b =>
                {
                    b.Property<int>("CountryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("CountryCode");

                    b.ToTable("Country", "dbo");
                });

            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    // EmployeeCode has neither ValueGeneratedOnAdd nor an identity, so the caller
                    // must supply the key. Two new employees with the same code collide on the
                    // primary key.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // ValueGeneratedOnAdd with a SQL default means EF leaves the column out of an
                    // INSERT when the property holds its CLR default. For a string that default is
                    // null, so an employee saved with AccountCode null gets the database default 0
                    // stored as text.
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(15)")
                        .HasMaxLength(15)
                        .HasDefaultValueSql("((0))");

                    // A plain nullable nvarchar(15) with no default: null stays NULL in the row.
                    b.Property<string>("AccountHours")
                        .HasColumnType("nvarchar(15)")
                        .HasMaxLength(15);

                    // Worked example: a new Employee with Active null is inserted without the
                    // Active column, so the row gets 1. Setting Active to 0 is not the CLR default
                    // for byte?, so EF sends 0 and the default is skipped.
                    b.Property<byte?>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ArabicFullAddress")
                        .HasColumnType("nvarchar(200)")
                        .HasMaxLength(200);

                    // The C# property ArabicName is mapped to the column Arabic_Name. LINQ queries
                    // use the property name, while the SQL uses the column name.
                    b.Property<string>("ArabicName")
                        .HasColumnType("nvarchar(500)")
                        .HasColumnName("Arabic_Name")
                        .HasMaxLength(500);

                    b.Property<string>("Area")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    // A C# double maps to SQL Server float; both are 64-bit binary floating point,
                    // so values round-trip without conversion.
                    b.Property<double?>("AutoGrossUpTo")
                        .HasColumnType("float");

                    b.Property<string>("BankAccountNumber")
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

                    // This byte? default works like Active: a null BankCode on insert leaves the
                    // column out, and the database writes 0.
                    b.Property<byte?>("BankCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    // A null BasicSalary at insert becomes 0 in the row, because the column is
                    // omitted and the SQL default applies. An explicit 0.0 is sent as is.
                    b.Property<double?>("BasicSalary")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    // A null BirthCityCode on insert is stored as 0, not NULL, through the SQL
                    // default. No relationship to City is configured for this column.
                    b.Property<int?>("BirthCityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<DateTime?>("BirthDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("(((1)/(1))/(1970))");

                    // Hijri dates are kept as nvarchar(10) text next to the datetime columns, so
                    // nothing in the model keeps the two in step.
                    b.Property<string>("BirthDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("BirthDestination")
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    b.Property<string>("BirthDestinationArabic")
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    // Only two characters fit; a longer blood value fails the insert at the
                    // database.
                    b.Property<string>("Blood")
                        .HasColumnType("nvarchar(2)")
                        .HasMaxLength(2);

                    b.Property<DateTime?>("ChainDate")
                        .HasColumnType("datetime");

                    // The property ChildrenNumber maps to the column Children_Number and defaults
                    // to 0 when left null on insert.
                    b.Property<byte?>("ChildrenNumber")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasColumnName("Children_Number")
                        .HasDefaultValueSql("((0))");

                    // CityCode on Employee has a SQL default of 0 and no relationship, so the
                    // database does not check it against the City table.
                    b.Property<int?>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("Cola")
                        .HasColumnType("float");

                    // Nullable bool with a SQL default: a null ColleagueBox on insert is stored as
                    // 0 (false), while an explicit true or false is always sent.
                    b.Property<bool?>("ColleagueBox")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    // ContractCode defaults to 1, not 0, when the property is null on insert.
                    b.Property<byte?>("ContractCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<DateTime?>("ContractDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ContractDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<DateTime?>("ContractExpireDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ContractExpireDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // CostCenter is text, yet its SQL default is the number 0, which SQL Server
                    // stores as the string "0" when the property is null on insert.
                    b.Property<string>("CostCenter")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30)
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
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    b.Property<string>("DivisionCode")
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    // The property Email maps to a column spelled EMail. SQL Server's usual
                    // case-insensitive collations make that spelling harmless in queries, but the
                    // mapping keeps it exact.
                    b.Property<string>("Email")
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("EMail")
                        .HasMaxLength(100);

                    b.Property<int?>("EmployeeGradeCode")
                        .HasColumnType("int");

                    b.Property<byte?>("EmployeeType")
                        .HasColumnType("tinyint");

                    b.Property<string>("EngArea")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("EngFullAddress")
                        .HasColumnType("nvarchar(200)")
                        .HasMaxLength(200);

                    // Column name EngPolice_Station differs from the property name
                    // EngPoliceStation; renaming the property alone leaves the column untouched.
                    b.Property<string>("EngPoliceStation")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("EngPolice_Station")
                        .HasMaxLength(50);

                    b.Property<double?>("ExSalary")
                        .HasColumnType("float");

                    b.Property<DateTime?>("ExperienceDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ExperienceDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<double?>("FixedServeCharge")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    // GeneralTypeCode defaults to 1 when left null on insert, like ContractCode
                    // and LocationCode.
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
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // Property HrstatusCode maps to the column HRStatusCode; only the case
                    // differs.
                    b.Property<int?>("HrstatusCode")
                        .HasColumnType("int")
                        .HasColumnName("HRStatusCode");

                    b.Property<int?>("IdCityCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("IdExpireDate")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("IdIssueDate")
                        .HasColumnType("datetime");

                    b.Property<string>("IdIssueFrom")
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    b.Property<string>("IdIssueFromArabic")
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    b.Property<string>("IdNumber")
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    // Property IdpoliceStation maps to the column IDpolice_station.
                    b.Property<string>("IdpoliceStation")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("IDpolice_station")
                        .HasMaxLength(50);

                    // Property IdtypeCode maps to IDTypeCode; as a tinyint it holds 0 to 255.
                    b.Property<byte?>("IdtypeCode")
                        .HasColumnType("tinyint")
                        .HasColumnName("IDTypeCode");

                    b.Property<byte?>("InsuranceCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("InsuranceNumber")
                        .HasColumnType("float");

                    b.Property<string>("InsureDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // No default is configured here, so a null KeepHimActiveForOneMonth is written
                    // as NULL, unlike the defaulted bit flags around it.
                    b.Property<bool?>("KeepHimActiveForOneMonth")
                        .HasColumnType("bit");

                    b.Property<double?>("LastMyoffsetBoll")
                        .HasColumnType("float");

                    b.Property<DateTime?>("LastWage")
                        .HasColumnType("datetime");

                    b.Property<string>("LastWageHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<byte?>("LevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("Liveinsurance")
                        .HasColumnType("float");

                    // LocationCode defaults to 1 on insert when null. The byte LocationCode on
                    // SecurityUserEmployee is a separate non-nullable column with no default.
                    b.Property<byte?>("LocationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<double?>("LokerNumber")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    // MaritalCode and, further down, NationalityCode and ReligionCode all default
                    // to 1, not 0, when left null on insert.
                    b.Property<byte?>("MaritalCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("MedicalId")
                        .HasColumnType("nvarchar(15)")
                        .HasMaxLength(15);

                    b.Property<double?>("Minimum12")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("float")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Mobile")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("MotherName")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<byte?>("NationalityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    // The property named New maps to a column named New; its null-on-insert
                    // default is 0.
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
                        .HasColumnType("nvarchar(255)")
                        .HasMaxLength(255);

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
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("Police_Station")
                        .HasMaxLength(50);

                    // PositionCode is a three-character string, not an int like most other codes
                    // in this table.
                    b.Property<string>("PositionCode")
                        .HasColumnType("nvarchar(3)")
                        .HasMaxLength(3);

                    b.Property<DateTime?>("PostingRecordDate")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("ProbationDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ProbationDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<int?>("ProjectCode")
                        .HasColumnType("int");

                    // ReligionCode defaults to 1 when null on insert.
                    b.Property<byte?>("ReligionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<byte?>("ResignationCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("ResignationComment")
                        .HasColumnType("nvarchar(255)")
                        .HasMaxLength(255);

                    b.Property<DateTime?>("ResignationDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("(((12)/(12))/(2112))");

                    b.Property<string>("ResignationDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<DateTime?>("ResignationPostingDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ResignationPostingDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<byte?>("RestaurantCode")
                        .HasColumnType("tinyint");

                    b.Property<bool?>("RetestMedical")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("RoomNumber")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("SectionCode")
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    // The property Security is a nullable tinyint with no default and no
                    // relationship to the security tables.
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

                    // Property SpecialId maps to the column SpecialID, up to 255 characters.
                    b.Property<string>("SpecialId")
                        .HasColumnType("nvarchar(255)")
                        .HasColumnName("SpecialID")
                        .HasMaxLength(255);

                    // StopPayment, StopPaymentThisMonthOnly and StopSalary each default to 0 when
                    // null on insert; the free-text StopSalaryReason has no default.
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
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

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
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    b.Property<double?>("TempValue")
                        .HasColumnType("float");

                    b.Property<int?>("TimeRuleCode")
                        .HasColumnType("int");

                    // TotalSalary is a stored column with default 0, not computed from BasicSalary
                    // or other values by the database.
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

                    // The key is the caller-supplied EmployeeCode, not an identity.
                    b.HasKey("EmployeeCode");

                    // The Employees table has no schema argument, so it lives in the default
                    // schema; documents reference it through EmployeeCode.
                    b.ToTable("Employees");
                });

            // Privilege groups: the first-pass shape of the table that Up creates. The four audit
            // columns Up adds come from the owned Audit object attached in the second pass.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
                {
                    // Identity key; this matches the Identity "1, 1" annotation on
                    // PrivilegeGroupCode in Up.
                    b.Property<int>("PrivilegeGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AllUser is a non-null bit with no default, so a new group stores whatever
                    // the property holds, and false when it is left unset.
                    b.Property<bool>("AllUser")
                        .HasColumnType("bit");

                    // EntityCode is a required int with no relationship in this model, so the
                    // database does not check it against any table.
                    b.Property<int>("EntityCode")
                        .HasColumnType("int");

                    // PrivilegeRelatedCode is a byte mapped to tinyint, so valid values run from 0
                    // to 255; a larger number cannot be assigned to the property in C#.
                    b.Property<byte>("PrivilegeRelatedCode")
                        .HasColumnType("tinyint");

                    // SecurityGroupCode becomes the required foreign key to dbo.SecurityGroup in
                    // the second pass.
                    b.Property<int>("SecurityGroupCode")
                        .HasColumnType("int");

                    b.HasKey("PrivilegeGroupCode");

                    // This index is the same one Up creates as
                    // IX_PrivilegeGroups_SecurityGroupCode.
                    b.HasIndex("SecurityGroupCode");

                    b.ToTable("PrivilegeGroups", "ArcCorp");
                });

            // Each row lists one user for one privilege group. No unique index covers
            // PrivilegeGroupCode together with UserCode, so the database accepts the same pair
            // twice.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
                {
                    b.Property<int>("PrivilegeGroupDetailUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // PrivilegeGroupCode is the required foreign key to PrivilegeGroups,
                    // configured with Restrict in the second pass.
                    b.Property<int>("PrivilegeGroupCode")
                        .HasColumnType("int");

                    // UserCode is a plain int with no relationship to SecurityUser in this model,
                    // so an unknown user code is not rejected by the database.
                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("PrivilegeGroupDetailUserCode");

                    // This index matches IX_PrivilegeGroupUserDetails_PrivilegeGroupCode in Up,
                    // and it supports loading a group's users.
                    b.HasIndex("PrivilegeGroupCode");

                    b.ToTable("PrivilegeGroupUserDetails", "ArcCorp");
                });

            // Projects sit in ArcCorp with three required foreign keys, to Category, City and
            // Country, each with Restrict on delete.
            modelBuilder.Entity("DAL.Archive.Entities.Project", b =>
                {
                    b.Property<int>("ProjectCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("CategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("CityCode")
                        .HasColumnType("int");

                    b.Property<int>("CountryCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.HasKey("ProjectCode");

                    // One index for each of the three foreign key columns.
                    b.HasIndex("CategoryCode");

                    b.HasIndex("CityCode");

                    b.HasIndex("CountryCode");

                    b.ToTable("Projects", "ArcCorp");
                });

            // SecurityGroup lives in dbo. The foreign key that Up creates points at
            // dbo.SecurityGroup, so that table must already exist, or the CREATE TABLE for
            // PrivilegeGroups fails.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityGroup", b =>
                {
                    b.Property<int>("SecurityGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<bool>("IsDefault")
                        .HasColumnType("bit");

                    b.Property<bool>("IsEditable")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // PasswordPolicyCode is nullable and has no relationship configured here.
                    b.Property<int?>("PasswordPolicyCode")
                        .HasColumnType("int");

                    b.HasKey("SecurityGroupCode");

                    b.ToTable("SecurityGroup", "dbo");
                });

            // SecurityUser sits in the default schema with an identity key. Its SecurityGroupCode
            // and UserTypeCode have no relationships in this model.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("DefaultMenuCode")
                        .HasColumnType("int");

                    b.Property<string>("Email")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int?>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsAdmin")
                        .HasColumnType("bit");

                    b.Property<bool>("IsEditable")
                        .HasColumnType("bit");

                    // IsFirstLogin is a bool? that is still IsRequired, so the column is NOT NULL
                    // with default 1. Null on insert leaves the column out and stores 1. The
                    // nullable CLR type lets EF tell "unset" from an explicit false, which it does
                    // send.
                    b.Property<bool?>("IsFirstLogin")
                        .ValueGeneratedOnAdd()
                        .IsRequired()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    // Lang is a required string with default N'ar'. A null Lang on insert is
                    // omitted and the row gets 'ar', while any explicit value, including an empty
                    // string, is sent.
                    b.Property<string>("Lang")
                        .ValueGeneratedOnAdd()
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)")
                        .HasDefaultValueSql("(N'ar')");

                    b.Property<int?>("MaxStorageSize")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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

                    // SignaturePhoto is varchar(max) with IsUnicode(false), so it holds
                    // single-byte text in the column's code page, unlike the nvarchar(max)
                    // UserImage.
                    b.Property<string>("SignaturePhoto")
                        .HasColumnType("varchar(max)")
                        .IsUnicode(false);

                    // Skin works the same way as Lang: left null on insert, it takes the database
                    // default.
                    b.Property<string>("Skin")
                        .ValueGeneratedOnAdd()
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)")
                        .HasDefaultValueSql("(N'skin-2')");

                    b.Property<string>("UserImage")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UserName")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<int?>("UserTypeCode")
                        .HasColumnType("int");

                    // The primary key constraint is named PK_SecurityUsers explicitly instead of
                    // the name EF would derive from the table.
                    b.HasKey("SecurityUserCode")
                        .HasName("PK_SecurityUsers");

                    // The unique index UC_UserName makes the database reject a second user with
                    // the same UserName. Whether names differing only in case count as duplicates
                    // depends on the column's collation.
                    b.HasIndex(new[] { "UserName" }, "UC_UserName")
                        .IsUnique();

                    b.ToTable("SecurityUser");
                });

            // SecurityUserEmployee pairs a user code with an employee code and a location. No
            // relationships are configured, so neither code is checked by a foreign key.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityUserEmployee", b =>
                {
                    b.Property<int>("SecurityUserEmployeeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // FullOption, LocationCode, SecurityUserCode and EmployeeCode are all non-null
                    // with no defaults, so each insert writes their CLR values, 0 or false when
                    // unset.
                    b.Property<bool>("FullOption")
                        .HasColumnType("bit");

                    b.Property<byte>("LocationCode")
                        .HasColumnType("tinyint");

                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("SecurityUserEmployeeCode");

                    b.ToTable("SecurityUserEmployee");
                });

            // SystemMenu keeps every text field as nullable nvarchar(max). ParentID and Sequence
            // are nullable ints with no relationship or index configured.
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

                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu");
                });

            // UserType is stored in dbo, with ArabicName mapped to the column Arabic_Name.
            modelBuilder.Entity("DAL.Archive.Entities.UserType", b =>
                {
                    b.Property<int>("UserTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("ArabicName")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)")
                        .HasColumnName("Arabic_Name");

                    b.Property<bool?>("HaveEmployee")
                        .HasColumnType("bit");

                    // IsVisible is a non-nullable bool with ValueGeneratedOnAdd and default 1.
                    // False is its CLR default, so a new row with IsVisible false is inserted
                    // without the column, and the database stores 1.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // OrganizationCategoryCode is nullable with no relationship configured.
                    b.Property<int?>("OrganizationCategoryCode")
                        .HasColumnType("int");

                    b.HasKey("UserTypeCode");

                    b.ToTable("UserType", "dbo");
                });

            // Second pass: reopens ArcCorpDocumentType to attach the owned CreateModify as Audit.
            // An owned type mapped to its owner's table adds its properties as columns of that
            // same row, so no separate audit table exists.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned object's key is also the owner's key column; the identity
                            // settings mirror the owner's key. WithOwner below makes that column
                            // the link back, so each document type has exactly one Audit row part.
                            b1.Property<int>("ArcCorpDocumentTypeDocumentTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            // HasColumnName pins plain names such as CreatedBy. Without it, EF
                            // names owned columns Audit_CreatedBy and so on, as the ArcEmp tables
                            // below show.
                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            // SQL Server datetime stores times rounded to .000, .003 or .007
                            // seconds and cannot hold dates before 1753. A DateTime.MinValue here
                            // therefore fails on save.
                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            // ModificationDate and ModifiedBy are nullable, so they stay NULL
                            // whenever the Audit object leaves them unset.
                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("ArcCorpDocumentTypeDocumentTypeCode");

                            // This names the owner's table, so the audit columns sit in the same
                            // DocumentTypes rows.
                            b1.ToTable("DocumentTypes");

                            b1.WithOwner()
                                .HasForeignKey("ArcCorpDocumentTypeDocumentTypeCode");
                        });

                    // Marking Audit required tells EF every document type must carry an Audit
                    // object, so its NOT NULL columns always receive values.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            // Reopens ArcEmpDocument to bind DocumentTypeCode and EmployeeCode as required foreign
            // keys and to attach its Audit.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    // Restrict: deleting an employee document type that still has documents fails,
                    // and EF does not remove them for you. Delete or reassign those documents
                    // first.
                    b.HasOne("DAL.Archive.Entities.ArcEmpDocumentType", "DocumentType")
                        .WithMany("Documents")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // NoAction: the constraint has no cascade, so deleting an employee who still
                    // has document rows is rejected by the database, and EF does not delete the
                    // documents itself.
                    b.HasOne("DAL.Archive.Entities.Employee", "Employee")
                        .WithMany("Documents")
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // There are no HasColumnName calls here, so by EF convention the columns in
                    // ArcEmp_Documents are Audit_CreatedBy, Audit_CreationDate,
                    // Audit_ModificationDate and Audit_ModifiedBy.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ArcEmpDocumentDocumentCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ArcEmpDocumentDocumentCode");

                            b1.ToTable("ArcEmp_Documents");

                            b1.WithOwner()
                                .HasForeignKey("ArcEmpDocumentDocumentCode");
                        });

                    // Audit is not marked required here, unlike the ArcCorp entities, so EF treats
                    // it as an optional dependent of the document.
                    b.Navigation("Audit");

                    b.Navigation("DocumentType");

                    b.Navigation("Employee");
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    // The same prefixed-column audit pattern as ArcEmpDocument, this time stored
                    // in ArcEmp_DocumentTypes.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ArcEmpDocumentTypeDocumentTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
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

                    // Audit is optional here as well, because no IsRequired follows the
                    // navigation.
                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
                {
                    // A category needs an existing city, and Restrict stops deleting a city while
                    // any category still references it.
                    b.HasOne("DAL.Archive.Entities.City", "CityNavigation")
                        .WithMany("Categories")
                        .HasForeignKey("CityCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict on Country likewise blocks deleting a country that still has
                    // categories, even though its cities would cascade.
                    b.HasOne("DAL.Archive.Entities.Country", "CountryNavigation")
                        .WithMany("Categories")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The category audit uses plain column names, stored in the Categories rows.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("CategoryCode");

                            b1.ToTable("Categories");

                            b1.WithOwner()
                                .HasForeignKey("CategoryCode");
                        });

                    // The category Audit is required, like those of the other ArcCorp entities.
                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("CityNavigation");

                    b.Navigation("CountryNavigation");
                });

            // Worked example: deleting a Country with three cities and nothing else referencing it
            // removes four rows. If any of those cities is used by a Category or Project, Restrict
            // there makes the whole delete fail.
            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    b.HasOne("DAL.Archive.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Country");
                });

            // PrivilegeGroup to SecurityGroup matches the Restrict foreign key in Up. A security
            // group that still has privilege groups cannot be deleted.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
                {
                    b.HasOne("DAL.Archive.Entities.SecurityGroup", "SecurityGroup")
                        .WithMany("PrivilegeGroups")
                        .HasForeignKey("SecurityGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // These four audit properties map to the CreatedBy, CreationDate, ModifiedBy
                    // and ModificationDate columns that Up creates in PrivilegeGroups, with the
                    // same nullability.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("PrivilegeGroupCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("PrivilegeGroupCode");

                            b1.ToTable("PrivilegeGroups");

                            b1.WithOwner()
                                .HasForeignKey("PrivilegeGroupCode");
                        });

                    // Required Audit: every privilege group is saved with a CreatedBy and a
                    // CreationDate.
                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("SecurityGroup");
                });

            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
                {
                    // Restrict: a privilege group's user detail rows must be deleted before the
                    // group itself. Down drops PrivilegeGroupUserDetails before PrivilegeGroups
                    // for the same dependency.
                    b.HasOne("DAL.Archive.Entities.PrivilegeGroup", "PrivilegeGroup")
                        .WithMany("PrivilegeGroupUserDetails")
                        .HasForeignKey("PrivilegeGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("PrivilegeGroup");
                });

            // Reopens Project to bind its three required foreign keys, each with Restrict, so no
            // referenced category, city or country can be deleted while the project exists.
            modelBuilder.Entity("DAL.Archive.Entities.Project", b =>
                {
                    b.HasOne("DAL.Archive.Entities.Category", "Category")
                        .WithMany("Projects")
                        .HasForeignKey("CategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.City", "City")
                        .WithMany("Projects")
                        .HasForeignKey("CityCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.Country", "Country")
                        .WithMany("Projects")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The project audit uses plain column names stored in Projects, following the
                    // ArcCorp pattern.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ProjectCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("CreationDate");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime")
                                .HasColumnName("ModificationDate");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int")
                                .HasColumnName("ModifiedBy");

                            b1.HasKey("ProjectCode");

                            b1.ToTable("Projects");

                            b1.WithOwner()
                                .HasForeignKey("ProjectCode");
                        });

                    // The project Audit is required.
                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("Category");

                    b.Navigation("City");

                    b.Navigation("Country");
                });

            // Third pass: declares the inverse collections only after every relationship above
            // exists. Documents here pairs with WithMany("Documents") on ArcEmpDocument.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Navigation("Documents");
                });

            // Category.Projects is the inverse of Project's Category relationship.
            modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
                {
                    b.Navigation("Projects");
                });

            // City exposes both collections that point back at it: categories and projects.
            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    b.Navigation("Categories");

                    b.Navigation("Projects");
                });

            // Country has three collections, each matching a WithMany declared above: Categories,
            // Cities and Projects.
            modelBuilder.Entity("DAL.Archive.Entities.Country", b =>
                {
                    b.Navigation("Categories");

                    b.Navigation("Cities");

                    b.Navigation("Projects");
                });

            // Employee.Documents is the inverse of the NoAction relationship from ArcEmpDocument.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    b.Navigation("Documents");
                });

            // This collection lets EF load a group's listed users, for example through Include,
            // from PrivilegeGroupUserDetails.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
                {
                    b.Navigation("PrivilegeGroupUserDetails");
                });

            // SecurityGroup.PrivilegeGroups is the inverse of the Restrict relationship declared
            // for PrivilegeGroup.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityGroup", b =>
                {
                    b.Navigation("PrivilegeGroups");
                });
#pragma warning restore 612, 618
        }
    }
}
