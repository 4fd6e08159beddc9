/*
 * Moves the archive database forward by one step and back again. Up adds a blocking flag to
 * ProjectDocuments, adds an active flag and an optional request link to ProjectDocumentFiles, and
 * creates RequestDocuments; Down undoes these in reverse dependency order. Both methods only queue
 * operations on the MigrationBuilder, which EF Core turns into SQL Server statements and runs in
 * the order given, so the sequence inside each method matters. BuildTargetModel runs no SQL at
 * all. It rebuilds the whole model as it stands once Up has run, and the migrations tooling
 * compares against that model when it plans the next change.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using DAL.Archive.ApplicationContext;

namespace DAL.Archive.Migrations
{
    /// <summary>
    /// The DbContext attribute binds the class to ArchiveContext. The Migration attribute gives the
    /// id that EF Core writes to its history table once Up succeeds, and the timestamp prefix of
    /// that id decides where this step falls among the context's other migrations.
    /// </summary>
    [DbContext(typeof(ArchiveContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250311102553_AddProjectDocumentRequest")]
    public class AddProjectDocumentRequest : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Order matters here. The columns are added first, then the table is created, then the
        /// indexes. The foreign key from ProjectDocumentFiles to RequestDocuments comes last,
        /// because that constraint needs both the referencing column and the referenced primary key
        /// to exist before it can be declared.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // IsBlocked is NOT NULL, so SQL Server uses the default to fill rows already in
            // ProjectDocuments. For example, a table with three existing documents ends with all
            // three holding 0, so no document is blocked until code sets the flag.
            migrationBuilder.AddColumn<bool>(
                name: "IsBlocked",
                schema: "ArcCorp",
                table: "ProjectDocuments",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // IsActive defaults to true rather than false so that every file already stored stays
            // active when the column appears. A table with five existing files ends with five rows
            // holding 1, and no file drops out of queries that filter on the flag.
            migrationBuilder.AddColumn<bool>(
                name: "IsActive",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles",
                type: "bit",
                nullable: false,
                defaultValue: true);

            // RequestDocumentCode is nullable and has no default, so every existing file gets NULL
            // and is tied to no request. The column must exist before the index and the foreign
            // key that Up adds at the end both refer to it.
            migrationBuilder.AddColumn<int>(
                name: "RequestDocumentCode",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles",
                type: "int",
                nullable: true);

            // Each request row belongs to one project document through ProjectDocumentCode and
            // records a user, a date and a request status, all NOT NULL, plus SendToManager, which
            // is also NOT NULL. The approval, upload and upload-approval dates, user codes and
            // upload status are nullable, so a request row can be inserted without any of them.
            migrationBuilder.CreateTable(
                name: "RequestDocuments",
                schema: "ArcCorp",
                columns: table => new
                {
                    RequestDocumentCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ProjectDocumentCode = table.Column<int>(type: "int", nullable: false),
                    UserCode = table.Column<int>(type: "int", nullable: false),
                    RequestDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    RequestStatus = table.Column<byte>(type: "tinyint", nullable: false),
                    ApproveRequestDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ApproveRequestUserCode = table.Column<int>(type: "int", nullable: true),
                    UploadeStatus = table.Column<byte>(type: "tinyint", nullable: true),
                    UploadeDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ApproveUploadeDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ApproveUploadeUserCode = table.Column<int>(type: "int", nullable: true),
                    SendToManager = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the identity column declared with seed 1 and step 1, so the first
                    // request gets code 1 and the next gets 2. Inserts must leave the value to SQL
                    // Server and read back the value it assigns.
                    table.PrimaryKey("PK_RequestDocuments", x => x.RequestDocumentCode);
                    // Every request must point at an existing ProjectDocuments row. With Restrict,
                    // the database refuses to delete a project document that still has requests,
                    // so callers have to remove those requests first; no cascade will do it for
                    // them.
                    table.ForeignKey(
                        name: "FK_RequestDocuments_ProjectDocuments_ProjectDocumentCode",
                        column: x => x.ProjectDocumentCode,
                        principalSchema: "ArcCorp",
                        principalTable: "ProjectDocuments",
                        principalColumn: "ProjectDocumentCode",
                        onDelete: ReferentialAction.Restrict);
                });

            // This index sits on the new link column, so finding the files of one request does not
            // scan the whole file table. Down has to drop it explicitly before it can remove the
            // column.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectDocumentFiles_RequestDocumentCode",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles",
                column: "RequestDocumentCode");

            // This index on the request table matches the one the model declares for its foreign
            // key. Down needs no separate DropIndex for it, because dropping the table removes it
            // along with the table.
            migrationBuilder.CreateIndex(
                name: "IX_RequestDocuments_ProjectDocumentCode",
                schema: "ArcCorp",
                table: "RequestDocuments",
                column: "ProjectDocumentCode");

            // This step comes last because it references RequestDocuments.RequestDocumentCode,
            // which exists only after CreateTable has run. Restrict stops a request from being
            // deleted while files still link to it. A file whose RequestDocumentCode is NULL is
            // never checked, because SQL Server skips foreign key checks on NULL values.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectDocumentFiles_RequestDocuments_RequestDocumentCode",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles",
                column: "RequestDocumentCode",
                principalSchema: "ArcCorp",
                principalTable: "RequestDocuments",
                principalColumn: "RequestDocumentCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// Down reverts Up in reverse dependency order. Dropping RequestDocuments discards every
        /// request row, and dropping RequestDocumentCode loses which files came from which request.
        /// Running Up again therefore recreates the structure empty; it does not restore that data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This step must run first. SQL Server will not drop RequestDocuments while a foreign
            // key on ProjectDocumentFiles still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_ProjectDocumentFiles_RequestDocuments_RequestDocumentCode",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles");

            // Dropping the table also removes its primary key, its index on ProjectDocumentCode
            // and its own foreign key to ProjectDocuments, so none of these needs a step of its
            // own.
            migrationBuilder.DropTable(
                name: "RequestDocuments",
                schema: "ArcCorp");

            // This index lives on ProjectDocumentFiles, not on the table just dropped, so it
            // survives the DropTable. It has to go before its column, because SQL Server refuses
            // to drop a column that an index still uses.
            migrationBuilder.DropIndex(
                name: "IX_ProjectDocumentFiles_RequestDocumentCode",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles");

            // Removes the flag from project documents, and with it any blocked state stored there.
            migrationBuilder.DropColumn(
                name: "IsBlocked",
                schema: "ArcCorp",
                table: "ProjectDocuments");

            // After this drop, files that were marked inactive can no longer be told apart from
            // active ones.
            migrationBuilder.DropColumn(
                name: "IsActive",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles");

            // The column is dropped last, once the foreign key and the index that depended on it
            // are gone; in any other order SQL Server would reject the drop.
            migrationBuilder.DropColumn(
                name: "RequestDocumentCode",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles");
        }

        /// <summary>
        /// Builds, using entity names as strings, every entity ArchiveContext maps after Up has
        /// run, including the many entities this step never touches. It issues no SQL. It must
        /// agree with what Up leaves in the database: if the two drift apart, the next comparison
        /// the tooling makes will produce wrong operations.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            #pragma warning disable 612, 618
            modelBuilder
                .UseIdentityColumns()
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.1");

            // This first block defines only the columns and key of ArcCorpDocumentType. Later
            // blocks with the same entity name add its owned part and its navigations to this
            // definition rather than replacing it.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    // ValueGeneratedOnAdd plus an identity column means inserts send no key value
                    // and EF reads back the one SQL Server assigns. The same four calls mark every
                    // identity key in this model.
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<bool>("AllowMultipleFileUploads")
                        .HasColumnType("bit");

                    // IsRequired together with HasMaxLength(150) gives a NOT NULL nvarchar(150)
                    // column. A null Arabic_Name or one of 151 characters is refused by SQL Server
                    // when the row is saved.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // This is a nullable int with no range set in the model, so a type may have no
                    // reminder period, and zero or negative values are not rejected here.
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

                    b.Property<string>("SerialNo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    // StartAndEndDate is a non-nullable bit with no default, so EF always writes
                    // the property's value, which is false when code leaves it unset.
                    b.Property<bool>("StartAndEndDate")
                        .HasColumnType("bit");

                    // DocumentTypeCode is the only key. The owned Audit part configured further
                    // down uses the same key value, because its columns live in the same row.
                    b.HasKey("DocumentTypeCode");

                    b.ToTable("DocumentTypes", "ArcCorp");
                });

            // Each row links one document type to one user type. Only DocumentTypeCode gets an
            // index and a relationship. UserTypeCode is a plain int, so nothing in this model
            // checks it against the UserType table.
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

            // Employee documents go to ArcEmp_Documents with no schema argument, so they use the
            // context's default schema rather than ArcCorp. Both DocumentTypeCode and EmployeeCode
            // are indexed because each becomes a required foreign key in the relationship pass
            // below.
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

                    // FileDescription, FileExtension and FileName have no IsRequired, so any of
                    // them may be NULL, while each is capped at its stated length.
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

            // IsAvailableToEmployee is a non-nullable bit with no default, so every insert writes
            // the property's value. The names here are optional, unlike the required names on the
            // ArcCorp document types.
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

            // A category names both a country and a city through required ints. Both columns are
            // indexed for the relationships configured later, where deletes of either principal
            // are restricted.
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

            // Cities sit in the dbo schema and each names its country. The relationship from City
            // to Country, set later, is the only cascading delete in this model.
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

            // A country has only a key and two required names. The cities, categories, projects
            // and project documents that point at it are listed in the inverse navigations at the
            // end.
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

            // EmployeeCode has no ValueGeneratedOnAdd or identity call, so the database does not
            // generate it, and every insert must supply the code itself.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // When a property pairs ValueGeneratedOnAdd with HasDefaultValueSql, EF leaves
                    // the property out of the INSERT while it still holds its CLR default (null
                    // here) and reads back what SQL Server filled in. AccountCode is a string
                    // column whose default expression is a zero literal.
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // Active is a nullable tinyint, not a bit, so it can hold values from 0 to
                    // 255. A new row that leaves it null gets 1 from the database default.
                    b.Property<byte?>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ArabicFullAddress")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    // HasColumnName maps the property ArabicName to the column Arabic_Name. LINQ
                    // queries must use the property name, while raw SQL must use the column name.
                    b.Property<string>("ArabicName")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)")
                        .HasColumnName("Arabic_Name");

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

                    // The column name Children_Number differs from the property name. As a
                    // tinyint, the value ranges from 0 to 255.
                    b.Property<byte?>("ChildrenNumber")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasColumnName("Children_Number")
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

                    // The stored column name is EMail, which differs from the property only in
                    // letter case; HasColumnName keeps the two tied.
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

                    // Properties such as HrstatusCode, IdpoliceStation and IdtypeCode carry
                    // HasColumnName because their column spellings differ from their property
                    // names. Renaming one of these properties leaves its column unchanged only as
                    // long as the HasColumnName call stays.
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

                    // KeepHimActiveForOneMonth is a nullable bit with neither a default nor
                    // ValueGeneratedOnAdd, so null is stored as NULL. The flags around it that do
                    // have a zero default get 0 instead.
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

                    // EmployeeCode is the key. ArcEmp_Documents refers to it through a required
                    // relationship declared later, so an employee row with documents cannot be
                    // deleted.
                    b.HasKey("EmployeeCode");

                    // No schema argument is given, so Employees sits in the default schema. The
                    // ArcEmp tables depend on it, but this migration changes none of its columns.
                    b.ToTable("Employees");
                });

            // A privilege group belongs to a security group through SecurityGroupCode, the only
            // indexed column. EntityCode and PrivilegeRelatedCode are plain values with no
            // relationship in this model. As a tinyint, PrivilegeRelatedCode ranges from 0 to 255.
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

            // These are the per-user rows of a privilege group. UserCode has no relationship or
            // index here, so nothing in the model checks it against SecurityUser.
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

            // A project needs a category, a city and a country, each a required, indexed foreign
            // key. IsActive has no default, so every insert writes the property's value.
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

            // Project documents are the table this migration extends. Besides its five required
            // foreign keys, the entity now carries IsBlocked and, through navigations at the end,
            // both its files and its requests.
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

                    // StartDate and EndDate are both nullable datetime columns. The model has no
                    // rule that EndDate must fall after StartDate.
                    b.Property<DateTime?>("EndDate")
                        .HasColumnType("datetime");

                    // ValueGeneratedOnAdd with HasDefaultValue(false) records the default that
                    // AddColumn created in Up, so the model and the database agree that a new
                    // document starts unblocked.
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

            // Each file must belong to a project document. From this migration on, a file may also
            // belong to a single request.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocumentFile", b =>
                {
                    b.Property<int>("ProjectDocumentFileCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // FileName is required and capped at 50 characters, so a longer stored name is
                    // refused when the row is saved.
                    b.Property<string>("FileName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // This matches the default of true that Up gave the column, so the model's
                    // view of the database default lines up with the table.
                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(true);

                    b.Property<int>("ProjectDocumentCode")
                        .HasColumnType("int");

                    // The request link is a nullable int, so a file need not come from a request.
                    // The relationship near the end declares it optional to match.
                    b.Property<int?>("RequestDocumentCode")
                        .HasColumnType("int");

                    b.HasKey("ProjectDocumentFileCode");

                    b.HasIndex("ProjectDocumentCode");

                    // This is the same index that Up creates as
                    // IX_ProjectDocumentFiles_RequestDocumentCode; the model and the database must
                    // name the same column.
                    b.HasIndex("RequestDocumentCode");

                    b.ToTable("ProjectDocumentFiles", "ArcCorp");
                });

            // This is the entity Up creates. Its properties match the CreateTable columns one for
            // one, including which approval and upload fields are nullable, so the model and the
            // table agree.
            modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
                {
                    b.Property<int>("RequestDocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // ApproveRequestDate and ApproveRequestUserCode are both nullable and
                    // independent of each other. The model has no rule that one is set whenever
                    // the other is.
                    b.Property<DateTime?>("ApproveRequestDate")
                        .HasColumnType("datetime");

                    b.Property<int?>("ApproveRequestUserCode")
                        .HasColumnType("int");

                    // The upload-approval date and user code are nullable in the same way, with
                    // nothing in the model that ties them to UploadeStatus or UploadeDate.
                    b.Property<DateTime?>("ApproveUploadeDate")
                        .HasColumnType("datetime");

                    b.Property<int?>("ApproveUploadeUserCode")
                        .HasColumnType("int");

                    b.Property<int>("ProjectDocumentCode")
                        .HasColumnType("int");

                    // RequestDate is required and uses the datetime type, so it keeps SQL Server
                    // datetime precision rather than full DateTime precision.
                    b.Property<DateTime>("RequestDate")
                        .HasColumnType("datetime");

                    // RequestStatus is a required tinyint, so every request stores a status from 0
                    // to 255. The model defines no meaning or allowed set for the values.
                    b.Property<byte>("RequestStatus")
                        .HasColumnType("tinyint");

                    // SendToManager is a non-nullable bit without a default, so EF always writes
                    // the property's value, which is false when code leaves it unset.
                    b.Property<bool>("SendToManager")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("UploadeDate")
                        .HasColumnType("datetime");

                    // Unlike RequestStatus, UploadeStatus is nullable, so a request can exist
                    // without any upload status at all.
                    b.Property<byte?>("UploadeStatus")
                        .HasColumnType("tinyint");

                    // UserCode is required but, like the two approval user codes, has no
                    // relationship here, so no foreign key checks it against any user table.
                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("RequestDocumentCode");

                    // Only ProjectDocumentCode is indexed, which matches
                    // IX_RequestDocuments_ProjectDocumentCode in Up.
                    b.HasIndex("ProjectDocumentCode");

                    b.ToTable("RequestDocuments", "ArcCorp");
                });

            // Security groups live in dbo. PasswordPolicyCode is an optional int with no
            // relationship in this model.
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

            // Users map to SecurityUser with a named primary key and a unique user name. Several
            // of the required string settings have database defaults.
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

                    // EmployeeCode and UserTypeCode are optional ints with no relationship
                    // declared here. The user-to-employee link is kept in SecurityUserEmployee,
                    // without a foreign key.
                    b.Property<int?>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsAdmin")
                        .HasColumnType("bit");

                    b.Property<bool>("IsEditable")
                        .HasColumnType("bit");

                    // IsFirstLogin is a bool? marked required, so the column is NOT NULL while the
                    // CLR property may still be null. When it is null, EF leaves it out of the
                    // INSERT and the database default of 1 applies.
                    b.Property<bool?>("IsFirstLogin")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    // Lang and Skin are required and have SQL defaults, so a user saved with
                    // either one null gets the database value instead of breaking the NOT NULL
                    // rule.
                    b.Property<string>("Lang")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)")
                        .HasDefaultValueSql("(N'ar')");

                    // MaxStorageSize is an optional int with no range set in the model, so null,
                    // zero and negative values are all accepted.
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

                    // IsUnicode(false) with varchar(max) stores SignaturePhoto as single-byte text
                    // of any length, so characters outside the column's code page cannot be kept.
                    // UserImage below uses nvarchar(max) instead.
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

                    // The primary key constraint is named PK_SecurityUsers rather than the default
                    // derived from the table name, so any later operation on that key must use
                    // this name.
                    b.HasKey("SecurityUserCode")
                        .HasName("PK_SecurityUsers");

                    // The unique index UC_UserName stops two users from sharing a UserName; a
                    // second insert with an existing name fails in the database.
                    b.HasIndex(new[] { "UserName" }, "UC_UserName")
                        .IsUnique();

                    b.ToTable("SecurityUser");
                });

            // SecurityUserEmployee links a user to an employee with no relationships or indexes
            // declared. Its required tinyint LocationCode takes values from 0 to 255.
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

            // SystemMenu has no relationships. ParentID is a nullable int, so nothing in this
            // model checks it against SystemMenuCode.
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

            // User types live in dbo. HaveEmployee is a nullable bit, and OrganizationCategoryCode
            // is an optional int with no relationship here.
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

                    // IsVisible is a non-nullable bool with a SQL default of 1 and is generated on
                    // add.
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

            // This second pass over ArcCorpDocumentType adds only its owned Audit part; the
            // columns and key were set in the first pass.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    // Audit is an owned CreateModify stored in the owner's own table, so its four
                    // columns sit in the same DocumentTypes row and are read and written together
                    // with the type.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // The owned part's key is a shadow property that holds the owner's
                            // DocumentTypeCode. It repeats the identity configuration because it
                            // maps onto the owner's key column.
                            b1.Property<int>("ArcCorpDocumentTypeDocumentTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            // HasColumnName keeps the plain column names CreatedBy, CreationDate,
                            // ModificationDate and ModifiedBy, rather than EF's default of
                            // prefixing each with the navigation name.
                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int")
                                .HasColumnName("CreatedBy");

                            // CreatedBy and CreationDate are required. The modification pair is
                            // nullable, so a row that has never been modified can hold NULL in
                            // both.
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

                            // WithOwner ties the Audit part to its document type through the
                            // shared key, so it is always loaded and saved through the owner,
                            // never on its own.
                            b1.WithOwner()
                                .HasForeignKey("ArcCorpDocumentTypeDocumentTypeCode");
                        });

                    // Marking Audit required makes EF treat it as always present, which lets its
                    // non-nullable properties keep NOT NULL columns in the shared table.
                    b.Navigation("Audit")
                        .IsRequired();
                });

            // Relationship pass for the link entity: each link row needs an existing
            // ArcCorpDocumentType, reached through the DocumentType navigation.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentTypeUserType", b =>
                {
                    // Restrict keeps EF from cascading the delete of a document type to its
                    // user-type links, so that delete fails while any link remains.
                    b.HasOne("DAL.Archive.Entities.ArcCorpDocumentType", "DocumentType")
                        .WithMany("DocumentTypeUserTypes")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("DocumentType");
                });

            // An employee document needs both an ArcEmp document type and an employee, and both
            // relationships are required.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ArcEmpDocumentType", "DocumentType")
                        .WithMany("Documents")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This relationship uses NoAction rather than Restrict. Either way, the
                    // database keeps an employee who still has documents from being deleted.
                    b.HasOne("DAL.Archive.Entities.Employee", "Employee")
                        .WithMany("Documents")
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // No HasColumnName is given here, so by EF's convention these audit columns
                    // take the navigation name as a prefix, as in Audit_CreatedBy, unlike the
                    // plain names the ArcCorp owners use.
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

                    // Unlike the other owners, this Audit navigation is not marked required, so EF
                    // treats the owned part as optional within the shared table.
                    b.Navigation("Audit");

                    b.Navigation("DocumentType");

                    b.Navigation("Employee");
                });

            // ArcEmp_DocumentTypes gets the same optional Audit part, using the prefixed column
            // names, as ArcEmpDocument.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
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

            modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
                {
                    // A category must point at an existing city and country. Restrict keeps either
                    // one from being deleted while a category still names it.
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

                    // The category's Audit part uses plain column names and the category's own
                    // key, just as the document type's Audit part does.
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

                    b.Navigation("Audit")
                        .IsRequired();

                    b.Navigation("CityNavigation");

                    b.Navigation("CountryNavigation");
                });

            modelBuilder.Entity("DAL.Archive.Entities.City", b =>
                {
                    // Cascade means deleting a country deletes its cities. That delete still fails
                    // if a category, project or project document refers to one of those cities,
                    // because those relationships restrict deletes.
                    b.HasOne("DAL.Archive.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Country");
                });

            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
                {
                    // A privilege group needs an existing security group, and Restrict protects
                    // that group from deletion while any privilege group uses it.
                    b.HasOne("DAL.Archive.Entities.SecurityGroup", "SecurityGroup")
                        .WithMany("PrivilegeGroups")
                        .HasForeignKey("SecurityGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Required Audit part with plain column names, stored in PrivilegeGroups under
                    // the group's own key.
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

            modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
                {
                    // Each detail row needs its privilege group, so deleting a group that still
                    // has detail rows is refused.
                    b.HasOne("DAL.Archive.Entities.PrivilegeGroup", "PrivilegeGroup")
                        .WithMany("PrivilegeGroupUserDetails")
                        .HasForeignKey("PrivilegeGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("PrivilegeGroup");
                });

            modelBuilder.Entity("DAL.Archive.Entities.Project", b =>
                {
                    // A project's category, city and country are all required, and deletes of all
                    // three are restricted, so none of them can be removed while the project
                    // exists.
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

                    // The project's Audit part uses plain column names, lives in Projects and
                    // shares ProjectCode as its key.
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

            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
                {
                    // A project document stores its own required category, city and country
                    // alongside ProjectCode. The model has no rule that these match the project's
                    // own values.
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

                    // The document type comes from ArcCorpDocumentType, the ArcCorp types, not
                    // from the ArcEmp types used by employee documents.
                    b.HasOne("DAL.Archive.Entities.ArcCorpDocumentType", "DocumentType")
                        .WithMany("ProjectDocuments")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // ProjectCode is required, and a project cannot be deleted while documents
                    // still point at it.
                    b.HasOne("DAL.Archive.Entities.Project", "Project")
                        .WithMany("ProjectDocuments")
                        .HasForeignKey("ProjectCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The Audit columns of ProjectDocuments keep plain names, the same as on the
                    // other ArcCorp owners.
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

            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocumentFile", b =>
                {
                    // Each file needs a project document, which cannot be deleted while the file
                    // remains.
                    b.HasOne("DAL.Archive.Entities.ProjectDocument", "ProjectDocument")
                        .WithMany("ProjectDocumentFiles")
                        .HasForeignKey("ProjectDocumentCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The link to RequestDocument has no IsRequired, matching the nullable
                    // RequestDocumentCode, so a file without a request is valid. Restrict matches
                    // the ReferentialAction that Up set on the database constraint.
                    b.HasOne("DAL.Archive.Entities.RequestDocument", "RequestDocument")
                        .WithMany("ProjectDocumentFiles")
                        .HasForeignKey("RequestDocumentCode")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("ProjectDocument");

                    b.Navigation("RequestDocument");
                });

            modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
                {
                    // A request needs a project document, the same rule the foreign key added
                    // inside CreateTable enforces. The inverse collection, RequestDocuments, is
                    // declared in the final pass.
                    b.HasOne("DAL.Archive.Entities.ProjectDocument", "ProjectDocument")
                        .WithMany("RequestDocuments")
                        .HasForeignKey("ProjectDocumentCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectDocument");
                });

            // This final pass declares the collection navigations on the principal side of each
            // relationship above, so the model knows both ends of every link.
            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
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

            modelBuilder.Entity("DAL.Archive.Entities.Country", b =>
                {
                    b.Navigation("Categories");

                    b.Navigation("Cities");

                    b.Navigation("ProjectDocuments");

                    b.Navigation("Projects");
                });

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

            // ProjectDocument now exposes two collections: its files, and the requests made for
            // it, which this migration introduces.
            modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
                {
                    b.Navigation("ProjectDocumentFiles");

                    b.Navigation("RequestDocuments");
                });

            // A request lists the files linked through RequestDocumentCode. Because that column
            // holds one value per file, a file belongs to at most one request.
            modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
                {
                    b.Navigation("ProjectDocumentFiles");
                });

            // SecurityGroup lists its privilege groups, the inverse of the restricted relationship
            // from PrivilegeGroup.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityGroup", b =>
                {
                    b.Navigation("PrivilegeGroups");
                });
        }
    }
}
