/*
 * Changes the database default of ArcCorp.ProjectDocumentFiles.IsActive from true to false on SQL
 * Server, and records the EF Core model that results. Up and Down each issue one AlterColumn. Each
 * call restates the column as a non-null bit and swaps only the default, so running Up and then
 * Down returns the schema to where it started. BuildTargetModel runs no SQL. It rebuilds the whole
 * model in three passes: entity columns and keys, then relationships and owned Audit data, then
 * the collection side of each relationship. The migrations tooling compares against that model
 * when the next migration is added.
 */
using System;
using DAL.Archive.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace DAL.Archive.Migrations
{
    /// <summary>
    /// EF finds this migration through these two attributes. DbContext ties it to ArchiveContext,
    /// so it is applied only to that context's database. The Migration id is the key written to the
    /// migrations history table once Up succeeds. Ids sort by their timestamp prefix, and that
    /// order decides where this migration runs relative to the others for the same context.
    /// </summary>
    [DbContext(typeof(ArchiveContext))]
    [Migration("20250318131730_updateProjectDocumentDto")]
    public class updateProjectDocumentDto : Migration
    {
        /// <summary>
        /// Runs when the database is moved forward past this migration. Only the default changes.
        /// Rows already stored keep whatever IsActive value they have, so a table whose files are
        /// all true stays all true. The new default affects only INSERT statements that leave the
        /// IsActive column out.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Type bit and nullable false appear as both the new and the old values, so the column
            // definition itself is unchanged. The SQL Server provider drops the existing default
            // constraint on IsActive and creates one with the new value. Example: an INSERT that
            // names only FileName and ProjectDocumentCode now stores IsActive = 0; under the old
            // default of true it stored 1. The old* arguments describe the column as the previous
            // migration left it.
            migrationBuilder.AlterColumn<bool>(
                name: "IsActive",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles",
                type: "bit",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldDefaultValue: true);
        }

        /// <summary>
        /// Reverses Up when the database is rolled back to an earlier migration, after which the
        /// history row for this id is removed. Like Up, it leaves stored values alone and only
        /// swaps the default back. Files inserted with false while this migration was applied
        /// therefore stay false after the rollback.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirror image of the call in Up: defaultValue and oldDefaultValue trade places and
            // every other argument is identical, so Up followed by Down restores the column
            // exactly. Any other change made to IsActive in Up needs the opposite change here, or
            // a rollback leaves the column only partly restored.
            migrationBuilder.AlterColumn<bool>(
                name: "IsActive",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles",
                type: "bit",
                nullable: false,
                defaultValue: true,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldDefaultValue: false);
        }

        /// <summary>
        /// Describes the full model as it stands after Up. The migrations tooling uses it, not the
        /// running application. When a later migration is added, the difference between that model
        /// and this one decides which operations are generated. It never touches the database, and
        /// Up and Down do not read it. Entities are named by string, so this description does not
        /// depend on the current shape of the entity classes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // UseIdentityColumns makes SQL Server IDENTITY the key strategy for the model. Every
            // int key below that calls UseIdentityColumn gets database-assigned values. 128 is SQL
            // Server's limit on identifier length, and it bounds the constraint and index names EF
            // derives.
            modelBuilder
                .UseIdentityColumns()
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.1");

            // ArcCorpDocumentType maps to ArcCorp.DocumentTypes. Name, Arabic_Name and SerialNo
            // are IsRequired, so they are NOT NULL columns, and saving a document type with any of
            // them null fails in the database. Its Audit columns are added to this same table by
            // the owned-type declaration in the second pass.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    // Identity key. A new document type holds 0, the int default, until
                    // SaveChanges. EF then reads back the value SQL Server assigned, and that
                    // value becomes the key used by the foreign keys in ProjectDocuments and
                    // DocumentTypeUserTypes.
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // AllowMultipleFileUploads and the other plain bit columns of this entity have
                    // no database default and are not store-generated. EF always sends their
                    // current value, so a document type created without setting them is stored
                    // with false.
                    b.Property<bool>("AllowMultipleFileUploads")
                        .HasColumnType("bit");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // Nullable int, so a document type may store no value here. The model puts no
                    // range or check on it.
                    b.Property<int?>("ExpiredReminderDays")
                        .HasColumnType("int");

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

                    // SerialNo is required and limited to 100 characters. No index is declared on
                    // it, so the database does not enforce uniqueness between document types.
                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<bool>("StartAndEndDate")
                        .HasColumnType("bit");

                    b.HasKey("DocumentTypeCode");

                    b.ToTable("DocumentTypes", "ArcCorp");
                });

            // Link table between document types and user types. Only DocumentTypeCode takes part
            // in a relationship, and only it gets an index. UserTypeCode is a plain int with no
            // foreign key, so the database does not check it against UserType. No unique index
            // covers the pair, so the same combination can be stored twice.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentTypeUserType", b =>
                {
                    b.Property<int>("DocumentTypeUserTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("DocumentTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("UserTypeCode")
                        .HasColumnType("int");

                    b.HasKey("DocumentTypeUserTypeCode");

                    b.HasIndex("DocumentTypeCode");

                    b.ToTable("DocumentTypeUserTypes", "ArcCorp");
                });

            // ArcEmpDocument and ArcEmpDocumentType are mapped without a schema argument, so their
            // tables go to the connection's default schema, unlike the ArcCorp tables. Both
            // foreign-key columns are indexed.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    b.Property<int>("DocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("DocumentTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<string>("FileDescription")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("FileExtension")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    // The file columns are optional, but their lengths are fixed. A FileName
                    // longer than 50 characters or an extension longer than 10 is rejected by SQL
                    // Server when saved.
                    b.Property<string>("FileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.HasKey("DocumentCode");

                    b.HasIndex("DocumentTypeCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("ArcEmp_Documents");
                });

            // All of ArcEmpDocumentType's text columns are optional. IsAvailableToEmployee is a
            // non-null bit without a default, so EF always writes it. The Documents collection
            // declared in the third pass is the inverse of ArcEmpDocument.DocumentType.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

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

            // Category sits in ArcCorp and points at both a City and a Country, and both columns
            // are indexed. The two foreign keys are checked independently, so each value only has
            // to exist in its own table. The schema does not compare CityCode with that city's own
            // CountryCode.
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

                    b.HasIndex("CityCode");

                    b.HasIndex("CountryCode");

                    b.ToTable("Categories", "ArcCorp");
                });

            // City and Country live in the dbo schema. City.CountryCode is indexed and, unlike the
            // other relationships in this model, cascades on delete; that rule is set in the
            // second pass.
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

                    b.HasIndex("CountryCode");

                    b.ToTable("City", "dbo");
                });

            // Country holds only its identity key and two required names, each at most 100
            // characters. It is the principal for Cities, Categories, Projects and
            // ProjectDocuments.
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

            // Employees is in the default schema. Its key, EmployeeCode, has neither
            // ValueGeneratedOnAdd nor an identity, so the application must supply the key, and
            // saving two employees with the same code fails on the primary key. Many columns pair
            // HasDefaultValueSql with ValueGeneratedOnAdd, which tells EF the database fills them
            // when the insert leaves them out.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // AccountCode is a string column with a SQL default expression. Because of
                    // ValueGeneratedOnAdd, EF omits the column from the INSERT when the property
                    // is null and then reads the stored value back.
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // Active is a nullable tinyint with a database default of 1. Null is the CLR
                    // default for byte?, so a new Employee with Active left null is stored with 1,
                    // not null. Only a non-null value set in code is written as given.
                    b.Property<byte?>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ArabicFullAddress")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    // The property is ArabicName but the column is Arabic_Name, and HasColumnName
                    // links the two. LINQ queries use the property name, while raw SQL must use
                    // the column name.
                    b.Property<string>("ArabicName")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)")
                        .HasColumnName("Arabic_Name");

                    b.Property<string>("Area")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // AutoGrossUpTo has no default. A new row stores null here unless the property
                    // is set.
                    b.Property<double?>("AutoGrossUpTo")
                        .HasColumnType("float");

                    b.Property<string>("BankAccountNumber")
                        .HasMaxLength(40)
                        .HasColumnType("nvarchar(40)");

                    b.Property<byte?>("BankCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))");

                    // Nullable float with a database default of 0. A new Employee with BasicSalary
                    // left null is stored as 0, while an explicit value such as 1500 is sent as
                    // given.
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

                    // Another rename: the ChildrenNumber property maps to the Children_Number
                    // column, which defaults to 0 when the property is null on insert.
                    b.Property<byte?>("ChildrenNumber")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((0))")
                        .HasColumnName("Children_Number");

                    // Employee.CityCode is a plain column with a default of 0. No relationship is
                    // declared for it, so it is not checked against City.
                    b.Property<int?>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((0))");

                    b.Property<double?>("Cola")
                        .HasColumnType("float");

                    // The nullable bits with ValueGeneratedOnAdd and a 0 default work the same
                    // way. A property left null on a new row gets 0. Setting false in code writes
                    // false, because for bool? only null counts as unset.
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

                    // The Email property maps to the EMail column. Raw SQL has to use the column
                    // spelling.
                    b.Property<string>("Email")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("EMail");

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
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("EngPolice_Station");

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

                    // HrstatusCode is stored in HRStatusCode, and several nearby properties
                    // (IdpoliceStation, IdtypeCode, PoliceStation, SpecialId) are renamed the same
                    // way through HasColumnName.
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
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("IdIssueFromArabic")
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<string>("IdNumber")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("IdpoliceStation")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("IDpolice_station");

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

                    // OrganizationStructureCode, PayStatusCode, PensionCode and similar code
                    // columns on Employee are plain nullable ints. No relationships are declared
                    // for them.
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
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("Police_Station");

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

                    // Employee.ProjectCode has no relationship to Projects, so an employee can
                    // store a ProjectCode that no project row has.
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

                    b.Property<string>("SpecialId")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)")
                        .HasColumnName("SpecialID");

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

                    // EmployeeCode is the key. The only relationship Employee takes part in is the
                    // Documents collection from ArcEmpDocument, set to NoAction in the second
                    // pass.
                    b.HasKey("EmployeeCode");

                    b.ToTable("Employees");
                });

            // In PrivilegeGroup, only SecurityGroupCode is a foreign key, and it is indexed.
            // EntityCode and PrivilegeRelatedCode are plain values the database does not check.
            // PrivilegeRelatedCode is a tinyint, so it can hold only 0 to 255.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
                {
                    b.Property<int>("PrivilegeGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("AllUser")
                        .HasColumnType("bit");

                    b.Property<int>("EntityCode")
                        .HasColumnType("int");

                    b.Property<byte>("PrivilegeRelatedCode")
                        .HasColumnType("tinyint");

                    b.Property<int>("SecurityGroupCode")
                        .HasColumnType("int");

                    b.HasKey("PrivilegeGroupCode");

                    b.HasIndex("SecurityGroupCode");

                    b.ToTable("PrivilegeGroups", "ArcCorp");
                });

            // Each PrivilegeGroupUserDetail row ties a UserCode to a PrivilegeGroup. UserCode has
            // no relationship to SecurityUser. No unique index stops the same user from being
            // added to the same group twice.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
                {
                    b.Property<int>("PrivilegeGroupDetailUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("PrivilegeGroupCode")
                        .HasColumnType("int");

                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("PrivilegeGroupDetailUserCode");

                    b.HasIndex("PrivilegeGroupCode");

                    b.ToTable("PrivilegeGroupUserDetails", "ArcCorp");
                });

            // Project repeats the City and Country pair that Category has, plus a required
            // CategoryCode. All three are indexed, restricted on delete, and checked
            // independently. Nothing in the schema makes a project's city match its category's
            // city.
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

                    b.HasIndex("CategoryCode");

                    b.HasIndex("CityCode");

                    b.HasIndex("CountryCode");

                    b.ToTable("Projects", "ArcCorp");
                });

            // Each ProjectDocument belongs to a project and a document type. It also stores its
            // own CategoryCode, CityCode and CountryCode as separate foreign keys. Those three are
            // not derived from the project row, so they can differ from the project's values.
            // Files and approval requests attach to this table in the second pass.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
                {
                    b.Property<int>("ProjectDocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("CategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("CityCode")
                        .HasColumnType("int");

                    b.Property<int>("CountryCode")
                        .HasColumnType("int");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int>("DocumentTypeCode")
                        .HasColumnType("int");

                    // StartDate and EndDate are both nullable datetimes with no check constraint.
                    // The database accepts either one alone, or an EndDate earlier than StartDate.
                    b.Property<DateTime?>("EndDate")
                        .HasColumnType("datetime");

                    // IsBlocked uses the same store-generated pattern now recorded for
                    // ProjectDocumentFile.IsActive, with a database default of false. For a
                    // non-nullable bool, EF treats false as unset and leaves it out of the INSERT,
                    // so the default supplies false; true is sent explicitly. Either way the
                    // stored value matches the property.
                    b.Property<bool>("IsBlocked")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<string>("Note")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<int>("ProjectCode")
                        .HasColumnType("int");

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<DateTime?>("StartDate")
                        .HasColumnType("datetime");

                    b.HasKey("ProjectDocumentCode");

                    b.HasIndex("CategoryCode");

                    b.HasIndex("CityCode");

                    b.HasIndex("CountryCode");

                    b.HasIndex("DocumentTypeCode");

                    b.HasIndex("ProjectCode");

                    b.ToTable("ProjectDocuments", "ArcCorp");
                });

            // Each file belongs to exactly one ProjectDocument and may also point at a
            // RequestDocument. RequestDocumentCode is nullable, so a file not tied to a request
            // stores null there. Both foreign keys are indexed.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocumentFile", b =>
                {
                    b.Property<int>("ProjectDocumentFileCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // FileName is required and limited to 50 characters. A longer name is rejected
                    // by SQL Server on save.
                    b.Property<string>("FileName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // This is the state Up produces: the model now records a database default of
                    // false, matching the AlterColumn above. With that default, a new file saved
                    // with IsActive false is stored as false and one saved with true is stored as
                    // true. The next migration is computed against this value, so changing the
                    // default in the context again yields another AlterColumn that starts from
                    // false.
                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<int>("ProjectDocumentCode")
                        .HasColumnType("int");

                    b.Property<int?>("RequestDocumentCode")
                        .HasColumnType("int");

                    b.HasKey("ProjectDocumentFileCode");

                    b.HasIndex("ProjectDocumentCode");

                    b.HasIndex("RequestDocumentCode");

                    b.ToTable("ProjectDocumentFiles", "ArcCorp");
                });

            // RequestDocument records a request against a ProjectDocument, and ProjectDocumentCode
            // is its only foreign key. UserCode, ApproveRequestUserCode and ApproveUploadeUserCode
            // are plain ints that are not checked against SecurityUser. RequestDate is required,
            // while the approval and upload dates are nullable and remain null until written.
            modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
                {
                    b.Property<int>("RequestDocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<DateTime?>("ApproveRequestDate")
                        .HasColumnType("datetime");

                    b.Property<int?>("ApproveRequestUserCode")
                        .HasColumnType("int");

                    b.Property<DateTime?>("ApproveUploadeDate")
                        .HasColumnType("datetime");

                    b.Property<int?>("ApproveUploadeUserCode")
                        .HasColumnType("int");

                    b.Property<int>("ProjectDocumentCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("RequestDate")
                        .HasColumnType("datetime");

                    // RequestStatus is a non-null tinyint and UploadeStatus a nullable one. The
                    // model gives them no default and no range beyond 0 to 255, so their meaning
                    // is set only by the code that writes them.
                    b.Property<byte>("RequestStatus")
                        .HasColumnType("tinyint");

                    b.Property<bool>("SendToManager")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("UploadeDate")
                        .HasColumnType("datetime");

                    b.Property<byte?>("UploadeStatus")
                        .HasColumnType("tinyint");

                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("RequestDocumentCode");

                    b.HasIndex("ProjectDocumentCode");

                    b.ToTable("RequestDocuments", "ArcCorp");
                });

            // SecurityGroup lives in dbo. PasswordPolicyCode is a nullable int with no
            // relationship declared.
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

                    b.Property<int?>("PasswordPolicyCode")
                        .HasColumnType("int");

                    b.HasKey("SecurityGroupCode");

                    b.ToTable("SecurityGroup", "dbo");
                });

            // SecurityUser is in the default schema. EmployeeCode, SecurityGroupCode, UserTypeCode
            // and DefaultMenuCode are plain columns with no relationships, so the database checks
            // none of them.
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

                    // The CLR type is bool?, but IsRequired makes the column NOT NULL. With
                    // ValueGeneratedOnAdd and a default of 1, a new user with the property left
                    // null is stored with 1.
                    b.Property<bool?>("IsFirstLogin")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    // Lang and Skin are required strings with database defaults N'ar' and
                    // N'skin-2'. If either property is null on a new user, EF omits it from the
                    // INSERT and the default is stored, which satisfies NOT NULL without the
                    // caller setting them.
                    b.Property<string>("Lang")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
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

                    // IsUnicode(false) gives varchar(max), which stores characters in the
                    // database's code page. Only characters that code page can represent are kept.
                    // UserImage uses nvarchar(max) instead.
                    b.Property<string>("SignaturePhoto")
                        .IsUnicode(false)
                        .HasColumnType("varchar(max)");

                    b.Property<string>("Skin")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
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

                    // The primary key constraint has an explicit name. Without HasName, EF would
                    // name it PK_SecurityUser after the table.
                    b.HasKey("SecurityUserCode")
                        .HasName("PK_SecurityUsers");

                    // UC_UserName is a unique index on UserName. Inserting a user, or updating
                    // one, to a name another row already holds fails with a unique-key violation.
                    // Comparison follows the column's collation, so whether two names that differ
                    // only in case clash depends on that collation.
                    b.HasIndex(new[] { "UserName" }, "UC_UserName")
                        .IsUnique();

                    b.ToTable("SecurityUser");
                });

            // Pairs SecurityUserCode with EmployeeCode and carries FullOption and LocationCode. No
            // relationships or indexes are declared, so the database checks neither code, and
            // lookups by either code have no index to use.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityUserEmployee", b =>
                {
                    b.Property<int>("SecurityUserEmployeeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<bool>("FullOption")
                        .HasColumnType("bit");

                    b.Property<byte>("LocationCode")
                        .HasColumnType("tinyint");

                    b.Property<int>("SecurityUserCode")
                        .HasColumnType("int");

                    b.HasKey("SecurityUserEmployeeCode");

                    b.ToTable("SecurityUserEmployee");
                });

            // ParentID is a nullable int with no relationship declared, so the database does not
            // check it against SystemMenuCode. Every text column is optional nvarchar(max), and
            // Sequence is nullable.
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

            // UserType lives in dbo. It maps ArabicName to the Arabic_Name column and gives
            // IsVisible a store-generated default of 1. HaveEmployee and OrganizationCategoryCode
            // are nullable with no relationships.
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

                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("OrganizationCategoryCode")
                        .HasColumnType("int");

                    b.HasKey("UserTypeCode");

                    b.ToTable("UserType", "dbo");
                });

            // Second pass: relationships and owned types. Audit is a CreateModify value owned by
            // ArcCorpDocumentType and stored in the owner's table. Its CreatedBy, CreationDate,
            // ModificationDate and ModifiedBy become extra columns there, not a separate table.
            // Its key is also its foreign key to the owner, so each document type row has exactly
            // one Audit.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned type's key is a shadow property named after the owner type
                            // and its key. Because the table is shared, it maps to the owner's
                            // DocumentTypeCode column rather than adding a column of its own.
                            b1.Property<int>("ArcCorpDocumentTypeDocumentTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            // HasColumnName keeps these columns named CreatedBy and so on. Without
                            // it, EF's naming rule for owned types would add the navigation
                            // prefix, giving Audit_CreatedBy.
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

                            b1.HasKey("ArcCorpDocumentTypeDocumentTypeCode");

                            b1.ToTable("DocumentTypes");

                            b1.WithOwner()
                                .HasForeignKey("ArcCorpDocumentTypeDocumentTypeCode");
                        });

                    // A required navigation: every document type must carry Audit. CreatedBy and
                    // CreationDate are non-nullable. An unset CreationDate is DateTime.MinValue,
                    // which is below the datetime range that starts in 1753, so SQL Server rejects
                    // the save.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            // Each link row needs an existing document type. Restrict means deleting a document
            // type that still has user-type links fails rather than removing the links.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentTypeUserType", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ArcCorpDocumentType", "DocumentType")
                        .WithMany("DocumentTypeUserTypes")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("DocumentType");
                });

            // Both relationships are required. DocumentType uses Restrict and Employee uses
            // NoAction, and neither cascades in the database. Deleting a document type or an
            // employee that documents still reference is refused, so those documents must be
            // deleted or repointed first.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ArcEmpDocumentType", "DocumentType")
                        .WithMany("Documents")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.Employee", "Employee")
                        .WithMany("Documents")
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // These Audit properties have no HasColumnName, unlike those of the ArcCorp
                    // owners. EF's rule for owned types therefore names the columns in
                    // ArcEmp_Documents with the Audit_ prefix, such as Audit_CreatedBy.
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

                    // Audit is not marked required here, unlike on the ArcCorp owners.
                    b.Navigation("Audit");

                    b.Navigation("DocumentType");

                    b.Navigation("Employee");
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    // Same owned Audit shape for ArcEmpDocumentType, stored in
                    // ArcEmp_DocumentTypes with the default prefixed column names and not marked
                    // required.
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

                    b.Navigation("Audit");
                });

            // Category's City and Country relationships are required and restricted. A city or
            // country cannot be deleted while any category points at it.
            modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
                {
                    b.HasOne("DAL.Archive.Entities.City", "CityNavigation")
                        .WithMany("Categories")
                        .HasForeignKey("CityCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.Country", "CountryNavigation")
                        .WithMany("Categories")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The owned key is named CategoryCode, the same as the owner's key, so the
                    // Audit columns share the Categories row directly.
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

                    // Required Audit, as with the other ArcCorp owners. Every category row must
                    // carry creation data.
                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("CityNavigation");

                    b.Navigation("CountryNavigation");
                });

            // The only cascading relationship in the model: deleting a Country deletes its Cities.
            // Categories, Projects and ProjectDocuments reference both the country and its cities
            // with Restrict, so deleting a country that any of them uses still fails. A country
            // that has only cities and nothing else goes away in one step, together with its
            // cities.
            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    b.HasOne("DAL.Archive.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Country");
                });

            // A PrivilegeGroup needs an existing SecurityGroup. Deleting a security group that
            // still has privilege groups is refused.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
                {
                    b.HasOne("DAL.Archive.Entities.SecurityGroup", "SecurityGroup")
                        .WithMany("PrivilegeGroups")
                        .HasForeignKey("SecurityGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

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

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("SecurityGroup");
                });

            // Detail rows need an existing PrivilegeGroup. Because of Restrict, the details must
            // be deleted before their group.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
                {
                    b.HasOne("DAL.Archive.Entities.PrivilegeGroup", "PrivilegeGroup")
                        .WithMany("PrivilegeGroupUserDetails")
                        .HasForeignKey("PrivilegeGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("PrivilegeGroup");
                });

            // Project needs a category, a city and a country, all restricted. None of those can be
            // deleted while a project references it.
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

                    // Project's Audit shares the Projects row through ProjectCode and keeps the
                    // unprefixed column names.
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

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("Category");

                    b.Navigation("City");

                    b.Navigation("Country");
                });

            // ProjectDocument has five required, restricted relationships. Deleting a project,
            // category, city, country or document type is refused while any ProjectDocument points
            // at it.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
                {
                    b.HasOne("DAL.Archive.Entities.Category", "Category")
                        .WithMany("ProjectDocuments")
                        .HasForeignKey("CategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.City", "City")
                        .WithMany("ProjectDocuments")
                        .HasForeignKey("CityCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.Country", "Country")
                        .WithMany("ProjectDocuments")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.ArcCorpDocumentType", "DocumentType")
                        .WithMany("ProjectDocuments")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.Project", "Project")
                        .WithMany("ProjectDocuments")
                        .HasForeignKey("ProjectCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // ProjectDocument's Audit follows the same shared-row pattern through
                    // ProjectDocumentCode.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ProjectDocumentCode")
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

                            b1.HasKey("ProjectDocumentCode");

                            b1.ToTable("ProjectDocuments");

                            b1.WithOwner()
                                .HasForeignKey("ProjectDocumentCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("Category");

                    b.Navigation("City");

                    b.Navigation("Country");

                    b.Navigation("DocumentType");

                    b.Navigation("Project");
                });

            // The ProjectDocument relationship is required. The RequestDocument relationship has
            // no IsRequired, which matches the nullable RequestDocumentCode. Both are restricted,
            // so a ProjectDocument or RequestDocument that still has files cannot be deleted.
            // Before a request is removed, its files must have RequestDocumentCode cleared or be
            // deleted.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocumentFile", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ProjectDocument", "ProjectDocument")
                        .WithMany("ProjectDocumentFiles")
                        .HasForeignKey("ProjectDocumentCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.Archive.Entities.RequestDocument", "RequestDocument")
                        .WithMany("ProjectDocumentFiles")
                        .HasForeignKey("RequestDocumentCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("ProjectDocument");

                    b.Navigation("RequestDocument");
                });

            // Every RequestDocument needs an existing ProjectDocument. A project document with
            // outstanding requests cannot be deleted until those requests are removed.
            modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ProjectDocument", "ProjectDocument")
                        .WithMany("RequestDocuments")
                        .HasForeignKey("ProjectDocumentCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectDocument");
                });

            // Third pass: principal-side collections. Each Navigation names the collection that
            // the matching WithMany in the second pass declared, so each name here must stay in
            // step with its WithMany.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    b.Navigation("DocumentTypeUserTypes");

                    b.Navigation("ProjectDocuments");
                });

            // Inverse of ArcEmpDocument.DocumentType.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Navigation("Documents");
                });

            // Category exposes both the projects and the project documents that reference it. Each
            // is a separate foreign key, so a document can appear under a category its project
            // does not use.
            modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
                {
                    b.Navigation("ProjectDocuments");

                    b.Navigation("Projects");
                });

            // City is reached from categories, projects and project documents, each through its
            // own CityCode.
            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    b.Navigation("Categories");

                    b.Navigation("ProjectDocuments");

                    b.Navigation("Projects");
                });

            // Country has four collections. Cities is the only one that cascades on delete.
            modelBuilder.Entity("DAL.Archive.Entities.Country", b =>
                {
                    b.Navigation("Categories");

                    b.Navigation("Cities");

                    b.Navigation("ProjectDocuments");

                    b.Navigation("Projects");
                });

            // Inverse of ArcEmpDocument.Employee, the NoAction relationship.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    b.Navigation("Documents");
                });

            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
                {
                    b.Navigation("PrivilegeGroupUserDetails");
                });

            modelBuilder.Entity("DAL.Archive.Entities.Project", b =>
                {
                    b.Navigation("ProjectDocuments");
                });

            // A file appears in ProjectDocumentFiles here and, when its RequestDocumentCode is
            // set, also under that RequestDocument.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
                {
                    b.Navigation("ProjectDocumentFiles");

                    b.Navigation("RequestDocuments");
                });

            // Only the files whose RequestDocumentCode names this request. Files with null there
            // appear only under their ProjectDocument.
            modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
                {
                    b.Navigation("ProjectDocumentFiles");
                });

            // SecurityGroup lists its PrivilegeGroups. SecurityUser.SecurityGroupCode has no
            // relationship, so users do not appear in any collection here.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityGroup", b =>
                {
                    b.Navigation("PrivilegeGroups");
                });
        }
    }
}
