/*
 * Moves corporate document types from one user-type text column to a link table, so each document
 * type can list any number of user type codes. Up drops the UserType column from
 * ArcCorp.DocumentTypes, creates ArcCorp.DocumentTypeUserTypes with an identity key and a foreign
 * key back to DocumentTypes, and indexes that foreign key. Down undoes this in reverse order.
 * BuildTargetModel records the whole model as it stands once Up has run, covering archive
 * documents, employees, projects, locations, menus and security users. EF compares that recorded
 * model with the entity classes when the next migration is created, so it must match the entity
 * configuration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DAL.Archive.Migrations
{
    /// <summary>
    /// The DbContext attribute ties the migration to ArchiveContext, so the EF tools only apply it
    /// to that context's database. The Migration attribute's id sorts by its leading timestamp, and
    /// that order decides where it runs among the other migrations.
    /// </summary>
    [DbContext(typeof(ApplicationContext.ArchiveContext))]
    [Migration("20250305101339_updateArcCorpDocumentTypeUserTypes")]
    public class updateArcCorpDocumentTypeUserTypes : Migration
    {
        /// <summary>
        /// Runs when the database is moved forward to this migration. Its three steps touch only
        /// the ArcCorp schema. The column drop does not depend on the new table, so the first two
        /// steps could be swapped. The index must come after CreateTable, because it names a column
        /// of that table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The UserType values are deleted along with the column and are not copied into the
            // new link table. Any user types already set on document types must be entered again
            // as DocumentTypeUserTypes rows after this step.
            migrationBuilder.DropColumn(
                name: "UserType",
                schema: "ArcCorp",
                table: "DocumentTypes");

            // Each row links one document type to one user type. Identity "1, 1" numbers the rows
            // 1, 2, 3 and so on. DocumentTypeCode and UserTypeCode are both required, so a link
            // row can never leave either side empty.
            migrationBuilder.CreateTable(
                name: "DocumentTypeUserTypes",
                schema: "ArcCorp",
                columns: table => new
                {
                    DocumentTypeUserTypeCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DocumentTypeCode = table.Column<int>(type: "int", nullable: false),
                    UserTypeCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the surrogate identity column, not the pair of codes. Nothing in
                    // this table stops the same document type and user type pair from being stored
                    // twice, and code that adds links has to check for that itself.
                    table.PrimaryKey("PK_DocumentTypeUserTypes", x => x.DocumentTypeUserTypeCode);
                    // Only DocumentTypeCode is enforced by the database. UserTypeCode has no
                    // foreign key, so the database accepts a user type code that has no row in
                    // dbo.UserType. Restrict means a document type that still has link rows cannot
                    // be deleted until those rows are removed.
                    table.ForeignKey(
                        name: "FK_DocumentTypeUserTypes_DocumentTypes_DocumentTypeCode",
                        column: x => x.DocumentTypeCode,
                        principalSchema: "ArcCorp",
                        principalTable: "DocumentTypes",
                        principalColumn: "DocumentTypeCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // This index backs the foreign key and speeds up loading all user types for one
            // document type. It is not unique, which is what lets a document type have many link
            // rows.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypeUserTypes_DocumentTypeCode",
                schema: "ArcCorp",
                table: "DocumentTypeUserTypes",
                column: "DocumentTypeCode");
        }

        /// <summary>
        /// Runs when the database is rolled back to the migration before this one. The table is
        /// dropped first and the column is added back after it, the reverse of Up's order. The two
        /// steps do not depend on each other.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // All link rows are lost with the table, because Down does not copy them back into the
            // restored column.
            migrationBuilder.DropTable(
                name: "DocumentTypeUserTypes",
                schema: "ArcCorp");

            // The column comes back as nullable nvarchar(150), so the existing DocumentTypes rows
            // can take it without a default. Every document type therefore has UserType null after
            // a rollback.
            migrationBuilder.AddColumn<string>(
                name: "UserType",
                schema: "ArcCorp",
                table: "DocumentTypes",
                type: "nvarchar(150)",
                maxLength: 150,
                nullable: true);
        }

        /// <summary>
        /// Describes the full model after Up has run, using entity names as strings, so it does not
        /// depend on the current entity classes. It has three phases. First each entity's columns,
        /// key, indexes and table. Then its relationships and owned audit parts. Last, the
        /// collection navigations on the principal side. Changing this method does not change the
        /// database; only Up and Down do that.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Identity columns in this model start at 1 and step by 1 unless an entity says
            // otherwise. The 128-character identifier limit is SQL Server's, and EF shortens
            // longer key, index and constraint names to fit it.
            modelBuilder
                .UseIdentityColumns(1L, 1)
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.1");

            // Corporate document types in ArcCorp.DocumentTypes. Their user types now come only
            // from the DocumentTypeUserTypes link rows that reference DocumentTypeCode. The audit
            // columns are added in the relationship phase further down.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    // The database assigns the identity value on insert, and EF reads it back into
                    // the entity after SaveChanges. A caller should leave the key at 0 when adding
                    // a document type.
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    // Non-nullable bit flags like this one map to plain bool. A row that never
                    // sets the flag is stored as false.
                    b.Property<bool>("AllowMultipleFileUploads")
                        .HasColumnType("bit");

                    // Name and Arabic_Name are both required and capped at 150 characters. A
                    // longer value or a null value fails at the database when the row is saved.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // This is the only nullable numeric column on the type, so a null here is
                    // different from 0. Code that reads it has to handle the no-value case
                    // separately.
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

                    // SerialNo is required but has no unique index. Two document types may carry
                    // the same serial number unless the code that saves them checks for it.
                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<bool>("StartAndEndDate")
                        .HasColumnType("bit");

                    b.HasKey("DocumentTypeCode");

                    b.ToTable("DocumentTypes", "ArcCorp");
                });

            // The link entity as the database has it after Up: an identity key, two int codes and
            // a non-unique index on DocumentTypeCode. Its relationship to ArcCorpDocumentType is
            // declared further down, in the relationship phase.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentTypeUserType", b =>
                {
                    b.Property<int>("DocumentTypeUserTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<int>("DocumentTypeCode")
                        .HasColumnType("int");

                    // UserTypeCode is a plain int in this model. It has no relationship to the
                    // UserType entity, which matches the missing foreign key in Up.
                    b.Property<int>("UserTypeCode")
                        .HasColumnType("int");

                    b.HasKey("DocumentTypeUserTypeCode");

                    b.HasIndex("DocumentTypeCode");

                    b.ToTable("DocumentTypeUserTypes", "ArcCorp");
                });

            // Employee document records, stored in ArcEmp_Documents in the default schema because
            // no schema is given. Each row points to one ArcEmpDocumentType and one Employee, and
            // both indexes back those foreign keys.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    b.Property<int>("DocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<int>("DocumentTypeCode")
                        .HasColumnType("int");

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // The three file fields are optional and capped at 250, 10 and 50 characters.
                    // A document row can exist with no file details at all.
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

                    b.HasIndex("DocumentTypeCode");

                    b.HasIndex("EmployeeCode");

                    b.ToTable("ArcEmp_Documents");
                });

            // Employee document types in ArcEmp_DocumentTypes. Unlike the corporate types, Name
            // and Arabic_Name here are optional and allow up to 250 characters.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // Non-nullable bit, so each employee document type is either shown to
                    // employees or not. A type saved without setting it is stored as false.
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

            // Categories in ArcCorp, each tied to a required city and a required country. The two
            // indexes back those foreign keys. Nothing in this model checks that the category's
            // city actually belongs to its country.
            modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
                {
                    b.Property<int>("CategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

            // Cities live in dbo, not ArcCorp. Each city needs a CountryCode, and the index on it
            // supports the cascade from Country declared below.
            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    b.Property<int>("CityCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

            // Countries in dbo.Country. They are the root of the location chain that cities,
            // categories, projects and project documents all point to.
            modelBuilder.Entity("DAL.Archive.Entities.Country", b =>
                {
                    b.Property<int>("CountryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

            // Employees map to dbo-default table Employees. Most columns are nullable and many
            // carry SQL defaults. Only the key and the Documents relationship tie this entity to
            // the rest of the model.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    // The key is not marked as database-generated, so EF sends whatever
                    // EmployeeCode the caller sets. Inserting two employees with the same code
                    // fails on the primary key.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // ValueGeneratedOnAdd together with a SQL default means EF leaves this column
                    // out of the INSERT when the property is null, and the database default fills
                    // it in. The default 0 is stored as the text "0", because the column is
                    // nvarchar(15).
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(15)")
                        .HasMaxLength(15)
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasColumnType("nvarchar(15)")
                        .HasMaxLength(15);

                    // Same pattern as AccountCode. An employee inserted with Active left null is
                    // stored as 1. Setting it to 0 explicitly stores 0, because EF only skips the
                    // column when the property is null.
                    b.Property<byte?>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ArabicFullAddress")
                        .HasColumnType("nvarchar(200)")
                        .HasMaxLength(200);

                    // The property name and the column name differ here, so queries and raw SQL
                    // must use Arabic_Name, not ArabicName. Several other properties below also
                    // rename their columns in the same way.
                    b.Property<string>("ArabicName")
                        .HasColumnName("Arabic_Name")
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<string>("Area")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<double?>("AutoGrossUpTo")
                        .HasColumnType("float");

                    b.Property<string>("BankAccountNumber")
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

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

                    b.Property<string>("BirthDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("BirthDestination")
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    b.Property<string>("BirthDestinationArabic")
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    b.Property<string>("Blood")
                        .HasColumnType("nvarchar(2)")
                        .HasMaxLength(2);

                    b.Property<DateTime?>("ChainDate")
                        .HasColumnType("datetime");

                    // Stored in the column Children_Number, with the same
                    // null-means-use-the-default rule as the other defaulted columns. An employee
                    // added with no value gets 0.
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
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<DateTime?>("ContractExpireDate")
                        .HasColumnType("datetime");

                    b.Property<string>("ContractExpireDateHijri")
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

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

                    // The column is named EMail, so any SQL that filters on it must use that name.
                    b.Property<string>("Email")
                        .HasColumnName("EMail")
                        .HasColumnType("nvarchar(100)")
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

                    b.Property<string>("EngPoliceStation")
                        .HasColumnName("EngPolice_Station")
                        .HasColumnType("nvarchar(50)")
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

                    // The property HrstatusCode is stored in the column HRStatusCode. The casing
                    // difference only matters to tools that compare names exactly.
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
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    b.Property<string>("IdIssueFromArabic")
                        .HasColumnType("nvarchar(30)")
                        .HasMaxLength(30);

                    b.Property<string>("IdNumber")
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    b.Property<string>("IdpoliceStation")
                        .HasColumnName("IDpolice_station")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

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
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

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
                        .HasColumnName("Police_Station")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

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
                        .HasColumnName("SpecialID")
                        .HasColumnType("nvarchar(255)")
                        .HasMaxLength(255);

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

                    // EmployeeCode alone is the key. There are no other indexes on Employees in
                    // this model, so lookups by name or ID number scan the table.
                    b.HasKey("EmployeeCode");

                    b.ToTable("Employees");
                });

            // Privilege groups in ArcCorp. Each one belongs to a required security group, through
            // the foreign key declared below. EntityCode and PrivilegeRelatedCode are plain values
            // with no relationship in this model.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
                {
                    b.Property<int>("PrivilegeGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<bool>("AllUser")
                        .HasColumnType("bit");

                    b.Property<int>("EntityCode")
                        .HasColumnType("int");

                    // A tinyint maps to byte, so values are limited to the range 0 to 255.
                    b.Property<byte>("PrivilegeRelatedCode")
                        .HasColumnType("tinyint");

                    b.Property<int>("SecurityGroupCode")
                        .HasColumnType("int");

                    b.HasKey("PrivilegeGroupCode");

                    // This index backs the required SecurityGroup foreign key, which has a
                    // Restrict delete rule.
                    b.HasIndex("SecurityGroupCode");

                    b.ToTable("PrivilegeGroups", "ArcCorp");
                });

            // Each row assigns one user to one privilege group. The index on PrivilegeGroupCode
            // backs the foreign key to PrivilegeGroups.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
                {
                    b.Property<int>("PrivilegeGroupDetailUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<int>("PrivilegeGroupCode")
                        .HasColumnType("int");

                    // UserCode has no relationship in this model. The database does not check that
                    // it matches a SecurityUser row.
                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("PrivilegeGroupDetailUserCode");

                    b.HasIndex("PrivilegeGroupCode");

                    b.ToTable("PrivilegeGroupUserDetails", "ArcCorp");
                });

            // Projects in ArcCorp, each requiring a category, a city and a country. There are
            // three indexes, one per foreign key. The columns mirror Category's, apart from
            // CategoryCode.
            modelBuilder.Entity("DAL.Archive.Entities.Project", b =>
                {
                    b.Property<int>("ProjectCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

            // A project document ties a corporate document type to a project, and also stores the
            // category, city and country separately. Each of those five codes is required and has
            // its own index and Restrict foreign key.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
                {
                    b.Property<int>("ProjectDocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

                    // Both dates are nullable, so a document can be stored without a validity
                    // range. Nothing here compares StartDate with EndDate.
                    b.Property<DateTime?>("EndDate")
                        .HasColumnType("datetime");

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

            // Files attached to a project document. FileName is required and limited to 50
            // characters, so any path or longer name has to be shortened before saving.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocumentFile", b =>
                {
                    b.Property<int>("ProjectDocumentFileCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("FileName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<int>("ProjectDocumentCode")
                        .HasColumnType("int");

                    b.HasKey("ProjectDocumentFileCode");

                    b.HasIndex("ProjectDocumentCode");

                    b.ToTable("ProjectDocumentFiles", "ArcCorp");
                });

            // Security groups in dbo.SecurityGroup. PasswordPolicyCode is a nullable int with no
            // relationship, so a group may have no policy at all.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityGroup", b =>
                {
                    b.Property<int>("SecurityGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

            // Application users. The table is SecurityUser in the default schema, and the key
            // constraint is named PK_SecurityUsers. EmployeeCode, SecurityGroupCode and
            // UserTypeCode are plain ints here, with no foreign keys in this model.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

                    // The column is NOT NULL with default 1. A new user inserted without a value
                    // starts with IsFirstLogin true, and the property type still allows null on
                    // the CLR side.
                    b.Property<bool?>("IsFirstLogin")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    // A new user whose Lang is left null gets the SQL default 'ar'. The column is
                    // still required, so setting it to null on an existing row fails on update.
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

                    // Declared non-Unicode varchar(max), so only characters in the column's code
                    // page survive being saved. UserImage below, by contrast, is nvarchar(max).
                    b.Property<string>("SignaturePhoto")
                        .IsUnicode(false)
                        .HasColumnType("varchar(max)");

                    // Works like Lang, with the default 'skin-2' for users created without a skin.
                    b.Property<string>("Skin")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10)
                        .HasDefaultValueSql("(N'skin-2')");

                    b.Property<string>("UserImage")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UserName")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("nvarchar(30)");

                    b.Property<int?>("UserTypeCode")
                        .HasColumnType("int");

                    // The constraint name is set here explicitly, so it stays PK_SecurityUsers
                    // even though the table is named SecurityUser.
                    b.HasKey("SecurityUserCode")
                        .HasName("PK_SecurityUsers");

                    // The unique index UC_UserName makes the database reject a second user with
                    // the same UserName. Whether two names that differ only in case count as equal
                    // depends on the column's collation.
                    b.HasIndex(new[] { "UserName" }, "UC_UserName")
                        .IsUnique();

                    b.ToTable("SecurityUser");
                });

            // Links a security user to an employee at a location. None of its three codes has a
            // foreign key or an index in this model, so the database does not enforce any of them.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityUserEmployee", b =>
                {
                    b.Property<int>("SecurityUserEmployeeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

            // Menu entries with controller, action and HTTP method names, stored as nvarchar(max).
            // Sequence is nullable, so code that sorts menus needs a rule for entries without one.
            modelBuilder.Entity("DAL.Archive.Entities.SystemMenu", b =>
                {
                    b.Property<int>("SystemMenuCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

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

                    // ParentID refers to another menu entry by value only. The model has no
                    // self-relationship, so nothing stops a parent from being missing or a loop
                    // from forming.
                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu");
                });

            // User types in dbo.UserType. Their UserTypeCode is the value stored in
            // DocumentTypeUserTypes and SecurityUser, but neither of those tables references it
            // with a foreign key.
            modelBuilder.Entity("DAL.Archive.Entities.UserType", b =>
                {
                    b.Property<int>("UserTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("ArabicName")
                        .IsRequired()
                        .HasColumnName("Arabic_Name")
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<bool?>("HaveEmployee")
                        .HasColumnType("bit");

                    // Non-nullable with SQL default 1. Because a CLR bool defaults to false, and
                    // EF treats false as "not set" when a store default exists, a new row saved
                    // with IsVisible false still ends up as 1.
                    b.Property<bool>("IsVisible")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<int?>("OrganizationCategoryCode")
                        .HasColumnType("int");

                    b.HasKey("UserTypeCode");

                    b.ToTable("UserType", "dbo");
                });

            // Relationship phase for corporate document types. It adds the owned audit part here.
            // The link-table collection is declared with the other collection navigations near the
            // end.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    // Audit is owned by its entity and mapped to the same table (table splitting).
                    // So CreatedBy, CreationDate, ModificationDate and ModifiedBy are columns of
                    // DocumentTypes, not a separate table.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned part's key is a shadow property that holds the owner's
                            // DocumentTypeCode. Through WithOwner it is also the foreign key, so
                            // each audit part is always the same row as its document type.
                            b1.Property<int>("ArcCorpDocumentTypeDocumentTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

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

                    // A required Audit means every document type row must carry audit values.
                    // CreatedBy and CreationDate are non-nullable, so a document type cannot be
                    // saved without them.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            // Registers the many-to-one link from DocumentTypeUserTypes to ArcCorpDocumentType.
            // The inverse collection DocumentTypeUserTypes replaces the old single UserType column
            // as the source of a type's user types.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentTypeUserType", b =>
                {
                    // Required with Restrict, which matches the constraint created in Up. EF will
                    // not delete the related link rows for you, so they must be removed before
                    // their document type is deleted.
                    b.HasOne("DAL.Archive.Entities.ArcCorpDocumentType", "DocumentType")
                        .WithMany("DocumentTypeUserTypes")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("DocumentType");
                });

            // Employee documents reference their type with Restrict and their employee with
            // NoAction. Either way, deleting a type or an employee that still has documents is
            // refused by the database.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ArcEmpDocumentType", "DocumentType")
                        .WithMany("Documents")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // NoAction leaves the check to SQL Server, which refuses the delete the same
                    // way Restrict does. The difference is that with NoAction EF does not itself
                    // stop the delete before it is sent to the database.
                    b.HasOne("DAL.Archive.Entities.Employee", "Employee")
                        .WithMany("Documents")
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Same table-splitting audit as above, but these audit columns keep their
                    // default names and are stored in ArcEmp_Documents.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ArcEmpDocumentDocumentCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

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

                    // Audit is not marked required here, unlike the ArcCorp entities. EF therefore
                    // treats an employee document's audit part as optional.
                    b.Navigation("Audit");

                    b.Navigation("DocumentType");

                    b.Navigation("Employee");
                });

            // Employee document types carry the same optional owned audit part, stored in
            // ArcEmp_DocumentTypes.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ArcEmpDocumentTypeDocumentTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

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

            // A category's city and country both use Restrict. A city or country that still has
            // categories cannot be deleted.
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

                    // The owned key is named CategoryCode, the same as the owner's key. Both
                    // properties therefore map to one column, and the audit columns are stored in
                    // Categories.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("CategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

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

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("CityNavigation");

                    b.Navigation("CountryNavigation");
                });

            // The only cascade in the model: deleting a country also deletes its cities in the
            // database. For example, deleting country 5 whose city 12 still has a Category fails
            // anyway. The Restrict keys from Categories, Projects and ProjectDocuments to City and
            // Country block the whole statement.
            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    b.HasOne("DAL.Archive.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Country");
                });

            // A privilege group requires its security group, and the Restrict rule stops a
            // security group that still has privilege groups from being deleted. The audit part is
            // required and is stored in PrivilegeGroups.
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
                                .UseIdentityColumn(1L, 1);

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

            // A user detail row requires its privilege group. With Restrict, a group's detail rows
            // must be removed before the group itself can be deleted.
            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
                {
                    b.HasOne("DAL.Archive.Entities.PrivilegeGroup", "PrivilegeGroup")
                        .WithMany("PrivilegeGroupUserDetails")
                        .HasForeignKey("PrivilegeGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("PrivilegeGroup");
                });

            // A project requires a category, a city and a country, all with Restrict. Deleting any
            // of them while projects still point to it is refused.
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

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ProjectCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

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

            // Project documents reference five principals, each with Restrict. Their required
            // audit part is stored in ProjectDocuments.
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

                    // This is the second relationship into ArcCorpDocumentType, next to the new
                    // link table. A document type that still has project documents or user type
                    // links cannot be deleted.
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

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ProjectDocumentCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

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

            // A file row requires its project document. With Restrict, a project document's files
            // must be deleted before the document itself.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocumentFile", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ProjectDocument", "ProjectDocument")
                        .WithMany("ProjectDocumentFiles")
                        .HasForeignKey("ProjectDocumentCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectDocument");
                });

            // From here on, each block only names the collection navigation on the principal side
            // of a relationship already defined above. These lines add no columns or constraints.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    // DocumentTypeUserTypes is the collection that code reads to find which user
                    // types a corporate document type is open to.
                    b.Navigation("DocumentTypeUserTypes");

                    b.Navigation("ProjectDocuments");
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Navigation("Documents");
                });

            modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
                {
                    b.Navigation("ProjectDocuments");

                    b.Navigation("Projects");
                });

            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    b.Navigation("Categories");

                    b.Navigation("ProjectDocuments");

                    b.Navigation("Projects");
                });

            // Country is the principal for four collections. Only Cities cascades; the other three
            // block deletes, as described above.
            modelBuilder.Entity("DAL.Archive.Entities.Country", b =>
                {
                    b.Navigation("Categories");

                    b.Navigation("Cities");

                    b.Navigation("ProjectDocuments");

                    b.Navigation("Projects");
                });

            // Employee's only navigation is its Documents collection, the inverse of the NoAction
            // relationship from ArcEmpDocument.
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

            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
                {
                    b.Navigation("ProjectDocumentFiles");
                });

            // SecurityGroup's PrivilegeGroups collection is the inverse of the Restrict
            // relationship defined in PrivilegeGroup's block.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityGroup", b =>
                {
                    b.Navigation("PrivilegeGroups");
                });
        }
    }
}
