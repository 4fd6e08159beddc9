/*
 * Defines an Entity Framework Core migration for the archive context. Its Up and Down run no
 * schema operations. BuildTargetModel rebuilds, by string entity and property names, the full
 * relational model the database is meant to match once the migration is applied. The model is
 * declared in three passes: first each entity's columns, key, indexes and table; then its
 * relationships and owned Audit part; last the collection navigations on the principal side. Every
 * name passed here must match an entity class, property or navigation that the context maps, or EF
 * cannot line the model up with the runtime types.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace DAL.Archive.Migrations;

/// <summary>
/// The DbContext attribute binds this migration to ArchiveContext, so EF tooling lists and applies
/// it only for that context. The Migration attribute supplies the ID that EF writes to its history
/// table. EF orders the context's migrations by that ID string, so its numeric prefix fixes where
/// this one runs in sequence.
/// </summary>
[DbContext(typeof(DAL.Archive.ApplicationContext.ArchiveContext))]
[Migration("20260430105115_UpdateArcUsersArchive")]
public class UpdateArcUsersArchive : Migration
{
    /// <summary>
    /// Applying this migration issues no DDL. EF still inserts the migration ID into the history
    /// table, so the database is recorded as being at this model state while its tables are left as
    /// they were.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
    }

    /// <summary>
    /// Reverting runs no table changes either; EF only removes this migration's ID from the history
    /// table, so Up and Down stay symmetric.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }

    /// <summary>
    /// EF calls this to build the migration's TargetModel, the model the database should match
    /// after Up. Entities and properties are named by string and typed through Property&lt;T&gt;,
    /// so the method compiles without referencing the entity classes themselves.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        // ProductVersion records the EF Core release the model was built with. MaxIdentifierLength
        // 128 is SQL Server's identifier limit; EF shortens any generated key, index or constraint
        // name longer than that so it still fits.
        modelBuilder
            .HasAnnotation("ProductVersion", "9.0.9")
            .HasAnnotation("Relational:MaxIdentifierLength", 128);

        // Sets IDENTITY as the model-wide value generation strategy, so integer keys marked
        // ValueGeneratedOnAdd below get a database-assigned value on insert.
        SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

        // Maps to ArcCorp.DocumentTypes. The owned Audit columns configured in the second pass
        // live in this same table, so each row carries both the document type settings and its
        // audit values.
        modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
        {
            // ValueGeneratedOnAdd with the identity call that follows means SQL Server assigns
            // DocumentTypeCode. An insert leaves the property at 0, and after SaveChanges EF reads
            // the generated number back into the entity.
            b.Property<int>("DocumentTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DocumentTypeCode"));

            // Plain non-nullable bit flags map to bool properties. A missing value on insert is
            // sent as false, because none of these flags declares a database default.
            b.Property<bool>("AllowMultipleFileUploads")
                .HasColumnType("bit");

            // IsRequired with max length 150 produces a NOT NULL nvarchar(150) column. A null
            // value fails on save, and SQL Server rejects a string longer than 150 characters with
            // a truncation error.
            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            // ExpiredReminderDays is the only nullable number in this entity, so a stored null and
            // a stored 0 stay distinct values.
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

            // SerialNo is required and capped at 100 characters. No unique index is declared for
            // it, so the model itself allows two document types with the same serial.
            b.Property<string>("SerialNo")
                .IsRequired()
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<bool>("StartAndEndDate")
                .HasColumnType("bit");

            b.HasKey("DocumentTypeCode");

            // The second argument places the table in the ArcCorp schema instead of the
            // connection's default schema.
            b.ToTable("DocumentTypes", "ArcCorp");
        });

        // Each row links one ArcCorp document type to a UserTypeCode and has its own identity key.
        // Only DocumentTypeCode is tied to another entity by a relationship; UserTypeCode is a
        // plain int column here.
        modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentTypeUserType", b =>
        {
            b.Property<int>("DocumentTypeUserTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DocumentTypeUserTypeCode"));

            b.Property<int>("DocumentTypeCode")
                .HasColumnType("int");

            b.Property<int>("UserTypeCode")
                .HasColumnType("int");

            b.HasKey("DocumentTypeUserTypeCode");

            // This non-unique index backs the DocumentTypeCode foreign key configured later. It
            // speeds up joins from document types and lets the same type appear with many user
            // types.
            b.HasIndex("DocumentTypeCode");

            b.ToTable("DocumentTypeUserTypes", "ArcCorp");
        });

        // ArcDelegation maps to Arc_Delegation. It holds a user, a delegator code and a date
        // range; the relationship to SecurityUser and the owned Audit part are added in the second
        // pass.
        modelBuilder.Entity("DAL.Archive.Entities.ArcDelegation", b =>
        {
            b.Property<int>("DelegationId")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DelegationId"));

            // DelegatorUserCode is a plain int. Only UserCode is joined to SecurityUser by the
            // relationship configured later.
            b.Property<int>("DelegatorUserCode")
                .HasColumnType("int");

            // SQL Server datetime rounds fractional seconds to steps of about 1/300 second. A
            // DateTime with finer ticks therefore reads back slightly changed, which matters when
            // FromDate or ToDate is compared for equality after a round trip.
            b.Property<DateTime>("FromDate")
                .HasColumnType("datetime");

            b.Property<DateTime>("ToDate")
                .HasColumnType("datetime");

            b.Property<int>("UserCode")
                .HasColumnType("int");

            b.HasKey("DelegationId");

            // This index covers the UserCode foreign key to SecurityUser, used when a user's
            // delegations are loaded.
            b.HasIndex("UserCode");

            // Passing a null schema gives no explicit schema. SQL Server then resolves
            // Arc_Delegation in the connection's default schema, unlike the tables placed in
            // ArcCorp or dbo.
            b.ToTable("Arc_Delegation", (string)null);
        });

        // ArcEmpDocument records one file entry per employee and document type. Both foreign key
        // columns are indexed, and the relationships configured later require a matching
        // ArcEmpDocumentType and Employee row.
        modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
        {
            b.Property<int>("DocumentCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DocumentCode"));

            b.Property<int>("DocumentTypeCode")
                .HasColumnType("int");

            b.Property<int>("EmployeeCode")
                .HasColumnType("int");

            // The file description, extension and name columns are nullable with caps of 250, 10
            // and 50 characters, so a longer value fails when saved.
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

            b.ToTable("ArcEmp_Documents", (string)null);
        });

        // Every text column of ArcEmpDocumentType is nullable, unlike ArcCorpDocumentType, where
        // Name and Arabic_Name are required.
        modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
        {
            b.Property<int>("DocumentTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DocumentTypeCode"));

            b.Property<string>("Arabic_Name")
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            // A non-nullable bit with no default; an entity left at false is stored as 0.
            b.Property<bool>("IsAvailableToEmployee")
                .HasColumnType("bit");

            b.Property<string>("Name")
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<string>("ShortName")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.HasKey("DocumentTypeCode");

            b.ToTable("ArcEmp_DocumentTypes", (string)null);
        });

        // ArcFile belongs to exactly one folder through the required FolderCode foreign key. Its
        // creation and modification datetimes are nullable, while FileDate is required.
        modelBuilder.Entity("DAL.Archive.Entities.ArcFile", b =>
        {
            b.Property<int>("FileCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FileCode"));

            b.Property<DateTime?>("CreationDate")
                .HasColumnType("datetime");

            // Each Gregorian date in this entity is paired with a separate 10-character string
            // column. Nothing in the model keeps the string and the datetime in step, so code that
            // writes one has to write the other.
            b.Property<string>("CreationDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<DateTime>("FileDate")
                .HasColumnType("datetime");

            b.Property<string>("FileDescription")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            // FileName is the only required text column of ArcFile; FileDescription may be null
            // and holds up to 500 characters.
            b.Property<string>("FileName")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<int>("FileSerial")
                .HasColumnType("int");

            // FileSerial and FileSize are 32-bit int columns, so neither can hold a value above
            // 2,147,483,647.
            b.Property<int>("FileSize")
                .HasColumnType("int");

            b.Property<int>("FolderCode")
                .HasColumnType("int");

            b.Property<DateTime?>("ModificationDate")
                .HasColumnType("datetime");

            b.Property<string>("ModificationDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.HasKey("FileCode");

            // The index on FolderCode backs the FK_Arc_File_Arc_Folder relationship and speeds up
            // listing a folder's files.
            b.HasIndex("FolderCode");

            b.ToTable("Arc_File", (string)null);
        });

        // ArcFileTage is a link table between Arc_File and Arc_Tages with its own identity key
        // rather than a composite one.
        modelBuilder.Entity("DAL.Archive.Entities.ArcFileTage", b =>
        {
            b.Property<int>("FileTageCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FileTageCode"));

            b.Property<int>("FileCode")
                .HasColumnType("int");

            b.Property<int>("TageCode")
                .HasColumnType("int");

            b.HasKey("FileTageCode");

            // Both indexes are non-unique, so the model lets the same file and tag pair be
            // inserted more than once.
            b.HasIndex("FileCode");

            b.HasIndex("TageCode");

            b.ToTable("Arc_FileTages", (string)null);
        });

        // ArcFolder forms a tree through ParentID and belongs to a SecurityUser through UserCode.
        // CreatedBy is a plain int column with no relationship of its own in this model.
        modelBuilder.Entity("DAL.Archive.Entities.ArcFolder", b =>
        {
            b.Property<int>("FolderCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FolderCode"));

            b.Property<int>("CreatedBy")
                .HasColumnType("int");

            b.Property<DateTime?>("CreationDate")
                .HasColumnType("datetime");

            b.Property<string>("CreationDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("FolderName")
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<DateTime?>("ModificationDate")
                .HasColumnType("datetime");

            b.Property<string>("ModificationDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            // A null ParentID marks a top-level folder. A non-null value must match an existing
            // FolderCode under the self-referencing foreign key configured later.
            b.Property<int?>("ParentID")
                .HasColumnType("int");

            b.Property<int>("UserCode")
                .HasColumnType("int");

            b.HasKey("FolderCode");

            // The ParentID index serves the InverseParents collection, which finds a folder's
            // direct children by their parent's code.
            b.HasIndex("ParentID");

            b.HasIndex("UserCode");

            b.ToTable("Arc_Folder", (string)null);
        });

        // ArcFolderPrivilege grants view and edit flags on one folder to one security group.
        // AllUsers sits next to these flags as a separate bit.
        modelBuilder.Entity("DAL.Archive.Entities.ArcFolderPrivilege", b =>
        {
            b.Property<int>("FolderPrivilegeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FolderPrivilegeCode"));

            b.Property<bool>("AllUsers")
                .HasColumnType("bit");

            b.Property<bool>("EditFolder")
                .HasColumnType("bit");

            b.Property<int>("FolderCode")
                .HasColumnType("int");

            // UserGroupCode holds a SecurityGroupCode; the second pass joins it to SecurityGroup
            // under the constraint FK_Arc_FolderPrivilege_SecurityGroup.
            b.Property<int>("UserGroupCode")
                .HasColumnType("int");

            b.Property<bool>("ViewFolder")
                .HasColumnType("bit");

            b.HasKey("FolderPrivilegeCode");

            b.HasIndex("FolderCode");

            b.HasIndex("UserGroupCode");

            b.ToTable("Arc_FolderPrivilege", (string)null);
        });

        // ArcFolderPrivilegeDetail repeats the view and edit flags per user beneath one
        // ArcFolderPrivilege row, so one group grant can carry several user-level rows.
        modelBuilder.Entity("DAL.Archive.Entities.ArcFolderPrivilegeDetail", b =>
        {
            b.Property<int>("FolderPrivilegeDetailCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FolderPrivilegeDetailCode"));

            b.Property<bool>("EditFolder")
                .HasColumnType("bit");

            b.Property<int>("FolderPrivilegeCode")
                .HasColumnType("int");

            b.Property<int>("UserCode")
                .HasColumnType("int");

            b.Property<bool>("ViewFolder")
                .HasColumnType("bit");

            b.HasKey("FolderPrivilegeDetailCode");

            b.HasIndex("FolderPrivilegeCode");

            b.HasIndex("UserCode");

            b.ToTable("Arc_FolderPrivilegeDetail", (string)null);
        });

        // ArcTage requires both Name and Description, and nothing here makes Name unique. Its
        // audit values are added through the owned Audit part in the second pass.
        modelBuilder.Entity("DAL.Archive.Entities.ArcTage", b =>
        {
            b.Property<int>("TageCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("TageCode"));

            b.Property<string>("Description")
                .IsRequired()
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.HasKey("TageCode");

            b.ToTable("Arc_Tages", (string)null);
        });

        // Category stores CityCode and CountryCode as two independent required foreign keys. The
        // model does not link them, so a category's CountryCode is not derived from its city's
        // country.
        modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
        {
            b.Property<int>("CategoryCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CategoryCode"));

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

            // Categories sits in the ArcCorp schema, while the City and Country tables it points
            // to are in dbo, so foreign keys here cross schemas.
            b.ToTable("Categories", "ArcCorp");
        });

        // City maps to dbo.City. Its required CountryCode is the one relationship in this model
        // configured with cascade delete.
        modelBuilder.Entity("DAL.Archive.Entities.City", b =>
        {
            b.Property<int>("CityCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CityCode"));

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

        // Country holds only its key and two required 100-character names. Cities, categories,
        // projects and project documents all point at it.
        modelBuilder.Entity("DAL.Archive.Entities.Country", b =>
        {
            b.Property<int>("CountryCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("CountryCode"));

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

        // Employee maps to Employees with no schema argument and carries no owned Audit part. Many
        // columns declare SQL defaults, which apply only when EF leaves the column out of an
        // INSERT.
        modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
        {
            // EmployeeCode has no ValueGeneratedOnAdd and no identity call, so the database does
            // not generate it. Every insert must supply a unique value, and a property left at 0
            // is sent as 0.
            b.Property<int>("EmployeeCode")
                .HasColumnType("int");

            // The default ((0)) on an nvarchar column is an int literal that SQL Server converts
            // to the string "0". A null AccountCode on insert is left out of the INSERT and is
            // stored as "0".
            b.Property<string>("AccountCode")
                .ValueGeneratedOnAdd()
                .HasMaxLength(15)
                .HasColumnType("nvarchar(15)")
                .HasDefaultValueSql("((0))");

            b.Property<string>("AccountHours")
                .HasMaxLength(15)
                .HasColumnType("nvarchar(15)");

            // For nullable properties with a SQL default, EF sends the value only when it is not
            // null. For example, Active left null is stored as 1 by the database, while an
            // explicit 0 is sent and stored as 0.
            b.Property<byte?>("Active")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((1))");

            b.Property<string>("ArabicFullAddress")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            // HasColumnName maps ArabicName to the Arabic_Name column, so raw SQL and views must
            // use the column name, not the property name.
            b.Property<string>("ArabicName")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)")
                .HasColumnName("Arabic_Name");

            b.Property<string>("Area")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            // SQL float maps to a .NET double, an 8-byte binary floating point type, so decimal
            // amounts such as salaries may not be stored exactly.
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

            // SQL Server evaluates this default with integer division: 1/1 is 1 and 1/1970 is 0.
            // The int 0 then converts to datetime's base value, which becomes the stored default
            // whenever BirthDate is null on insert.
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

            // tinyint maps to byte and holds 0 to 255. The column is named Children_Number in the
            // database.
            b.Property<byte?>("ChildrenNumber")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))")
                .HasColumnName("Children_Number");

            b.Property<int?>("CityCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("Cola")
                .HasColumnType("float");

            // Nullable bit columns with default ((0)) store false when the property is null on
            // insert. Setting true or false explicitly sends that value instead.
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

            // CostCenter is nvarchar(30) with the same int literal default as AccountCode, so a
            // null becomes the string "0".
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

            // The property Email maps to a column spelled EMail. Queries written in SQL must use
            // the column name.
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

            // This maps EngPoliceStation to the column EngPolice_Station; PoliceStation and
            // IdpoliceStation below are renamed the same way.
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

            // The property HrstatusCode maps to the column HRStatusCode, and the same holds for
            // IdtypeCode and IDTypeCode below.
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

            // OldSalary and the other float columns with default ((0)) store 0.0 when the property
            // is null on insert.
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

            // Integer division again: 12/12 is 1 and 1/2112 is 0. So this default converts 0 to
            // datetime and yields the same stored value as the BirthDate default.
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

            // SpecialId maps to the SpecialID column and allows up to 255 characters.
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

            // TotalSalary defaults to 0 when null on insert. The model does not derive it from
            // BasicSalary or any other column; whatever value the code sets is stored as given.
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

            // EmployeeCode is the sole key. ArcEmpDocument.EmployeeCode refers to it through the
            // relationship configured in the second pass.
            b.HasKey("EmployeeCode");

            b.ToTable("Employees");
        });

        // PrivilegeGroup ties a SecurityGroup to an EntityCode and a PrivilegeRelatedCode, with an
        // AllUser flag. Only SecurityGroupCode is joined to another entity by a relationship here.
        modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
        {
            b.Property<int>("PrivilegeGroupCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PrivilegeGroupCode"));

            b.Property<bool>("AllUser")
                .HasColumnType("bit");

            b.Property<int>("EntityCode")
                .HasColumnType("int");

            // PrivilegeRelatedCode is a non-nullable tinyint, so the byte property holds 0 to 255
            // and is stored as 0 when left unset.
            b.Property<byte>("PrivilegeRelatedCode")
                .HasColumnType("tinyint");

            b.Property<int>("SecurityGroupCode")
                .HasColumnType("int");

            b.HasKey("PrivilegeGroupCode");

            b.HasIndex("SecurityGroupCode");

            b.ToTable("PrivilegeGroups", "ArcCorp");
        });

        // PrivilegeGroupUserDetail lists individual UserCode values under a PrivilegeGroup.
        // UserCode has no relationship or index of its own in this model.
        modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
        {
            b.Property<int>("PrivilegeGroupDetailUserCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("PrivilegeGroupDetailUserCode"));

            b.Property<int>("PrivilegeGroupCode")
                .HasColumnType("int");

            b.Property<int>("UserCode")
                .HasColumnType("int");

            b.HasKey("PrivilegeGroupDetailUserCode");

            b.HasIndex("PrivilegeGroupCode");

            b.ToTable("PrivilegeGroupUserDetails", "ArcCorp");
        });

        // Project belongs to a category, a city and a country through three required foreign keys,
        // each indexed and each restricted on delete.
        modelBuilder.Entity("DAL.Archive.Entities.Project", b =>
        {
            b.Property<int>("ProjectCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ProjectCode"));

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

        // ProjectDocument points to five principals: Category, City, Country, ArcCorpDocumentType
        // and Project. Each key is indexed, and the second pass configures all five relationships
        // as required with restricted delete.
        modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
        {
            b.Property<int>("ProjectDocumentCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ProjectDocumentCode"));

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

            // StartDate and EndDate are both nullable. The model places no constraint between
            // them, so a row may carry either date alone.
            b.Property<DateTime?>("EndDate")
                .HasColumnType("datetime");

            // HasDefaultValue(false) gives the column a database default of 0. EF leaves IsBlocked
            // out of the INSERT when it equals false, and the database then stores 0 anyway, so
            // either path yields false.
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

        // ProjectDocumentFile always belongs to one ProjectDocument and may also belong to one
        // RequestDocument.
        modelBuilder.Entity("DAL.Archive.Entities.ProjectDocumentFile", b =>
        {
            b.Property<int>("ProjectDocumentFileCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ProjectDocumentFileCode"));

            b.Property<string>("FileDescription")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("FileName")
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            // As with IsBlocked, a false IsActive is left out of the INSERT and the database
            // default also stores false.
            b.Property<bool>("IsActive")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            b.Property<int>("ProjectDocumentCode")
                .HasColumnType("int");

            // A nullable RequestDocumentCode lets a file exist without any request; the
            // relationship configured later is optional to match.
            b.Property<int?>("RequestDocumentCode")
                .HasColumnType("int");

            b.HasKey("ProjectDocumentFileCode");

            b.HasIndex("ProjectDocumentCode");

            b.HasIndex("RequestDocumentCode");

            b.ToTable("ProjectDocumentFiles", "ArcCorp");
        });

        // RequestDocument records a request against a ProjectDocument. Two approval stages each
        // keep a nullable date and a nullable user code, and there are request and upload status
        // bytes. RequestStatus is required, while UploadeStatus may be null.
        modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
        {
            b.Property<int>("RequestDocumentCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RequestDocumentCode"));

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

            // RequestStatus is a non-nullable tinyint, so an unset byte is stored as 0.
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

        // Section's key is the string SectionCode, at most 20 characters. It has no value
        // generation, so every insert must supply it.
        modelBuilder.Entity("DAL.Archive.Entities.Section", b =>
        {
            b.Property<string>("SectionCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            // HasDefaultValue(0) sets a database default of 0. EF leaves a null Actual out of the
            // INSERT, so it is stored as 0, while an explicit value is sent as given.
            b.Property<int?>("Actual")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValue(0);

            b.Property<double?>("ActualForeigner")
                .HasColumnType("float");

            b.Property<double?>("ActualLocal")
                .HasColumnType("float");

            b.Property<int?>("ActualManager")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValue(0);

            b.Property<int?>("ActualNormal")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValue(0);

            b.Property<bool?>("AllowedCreditHours")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            b.Property<string>("ArabicName")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)")
                .HasColumnName("Arabic_Name");

            b.Property<int?>("Budget")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValue(0);

            b.Property<double?>("BudgetForeigner")
                .HasColumnType("float");

            b.Property<double?>("BudgetLocal")
                .HasColumnType("float");

            b.Property<int?>("BudgetManager")
                .HasColumnType("int");

            b.Property<int?>("BudgetNormal")
                .HasColumnType("int");

            // The property CagualActual maps to the column Cagual_Actual and defaults to 0 like
            // the other actual counts.
            b.Property<int?>("CagualActual")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValue(0)
                .HasColumnName("Cagual_Actual");

            // UseCollation applies Arabic_CI_AS to this column only. In SQL Server's naming, CI
            // means case-insensitive comparison and AS means accent-sensitive, which affects
            // equality, sorting and joins on CentralCode.
            b.Property<string>("CentralCode")
                .UseCollation("Arabic_CI_AS")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<bool?>("Closed")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            b.Property<int?>("CollegeMappingCode")
                .HasColumnType("int");

            b.Property<string>("CostCenter")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("DepartmentCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<int?>("DepartmentMappingCode")
                .HasColumnType("int");

            b.Property<int?>("Fpcode")
                .HasColumnType("int")
                .HasColumnName("FPCode");

            b.Property<DateTime?>("LastTimeCheckDate")
                .HasColumnType("datetime");

            // ManagerCode and ManagerCode2 are plain nullable ints, not joined to Employee or
            // SecurityUser by any relationship in this model.
            b.Property<int?>("ManagerCode")
                .HasColumnType("int");

            b.Property<int?>("ManagerCode2")
                .HasColumnType("int");

            b.Property<int?>("MandatoryLocation")
                .HasColumnType("int");

            b.Property<string>("Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int?>("OccupancyTypeCode")
                .HasColumnType("int");

            b.Property<int?>("ProgramMappingCode")
                .HasColumnType("int");

            b.Property<int?>("SectionGroupCode")
                .HasColumnType("int");

            b.Property<string>("TempSort")
                .HasMaxLength(2)
                .HasColumnType("nvarchar(2)");

            b.Property<string>("Wdname")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)")
                .HasColumnName("WDName");

            // SectionCode is the primary key, and the table Sections has no schema argument.
            b.HasKey("SectionCode");

            b.ToTable("Sections");
        });

        // SecurityGroup maps to dbo.SecurityGroup. Folder privileges and privilege groups hang off
        // it through the collections listed in the last pass.
        modelBuilder.Entity("DAL.Archive.Entities.SecurityGroup", b =>
        {
            b.Property<int>("SecurityGroupCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityGroupCode"));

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

        // SecurityUser holds login settings and profile data and is the principal for delegations,
        // folders and folder privilege details. SecurityGroupCode, EmployeeCode and UserTypeCode
        // are stored here as plain columns without relationships in this model.
        modelBuilder.Entity("DAL.Archive.Entities.SecurityUser", b =>
        {
            b.Property<int>("SecurityUserCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"));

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

            // IsFirstLogin is a non-nullable bool with database default 1. EF treats false, the
            // CLR default, as unset and leaves the column out of the INSERT, so inserting a user
            // with false still stores true.
            b.Property<bool>("IsFirstLogin")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((1))");

            // Lang is required but has a database default, so EF sends it only when it is not
            // null. A null Lang on insert is stored as the default string.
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

            // IsUnicode(false) maps SignaturePhoto to varchar(max), which stores single-byte text
            // in the column's code page, unlike UserImage's nvarchar(max).
            b.Property<string>("SignaturePhoto")
                .IsUnicode(false)
                .HasColumnType("varchar(max)");

            // Skin works like Lang: a null value on insert is replaced by the database default,
            // and any other value up to 10 characters is sent as given.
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

            // HasName fixes the primary key constraint name as PK_SecurityUsers, which differs
            // from the table name SecurityUser. Schema operations that touch the key must use this
            // exact name.
            b.HasKey("SecurityUserCode")
                .HasName("PK_SecurityUsers");

            // UC_UserName is a unique index on UserName, so inserting or renaming to an existing
            // user name fails in the database with a constraint violation when SaveChanges runs.
            b.HasIndex(new[] { "UserName" }, "UC_UserName")
                .IsUnique();

            b.ToTable("SecurityUser", (string)null);
        });

        // SecurityUserEmployee links a SecurityUserCode to an EmployeeCode with a location byte
        // and a FullOption flag. No index or relationship is declared on either code in this
        // model.
        modelBuilder.Entity("DAL.Archive.Entities.SecurityUserEmployee", b =>
        {
            b.Property<int>("SecurityUserEmployeeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserEmployeeCode"));

            b.Property<int>("EmployeeCode")
                .HasColumnType("int");

            b.Property<bool>("FullOption")
                .HasColumnType("bit");

            b.Property<byte>("LocationCode")
                .HasColumnType("tinyint");

            b.Property<int>("SecurityUserCode")
                .HasColumnType("int");

            b.HasKey("SecurityUserEmployeeCode");

            b.ToTable("SecurityUserEmployee", (string)null);
        });

        // SystemMenu entries hold controller, action and HTTP method strings as unbounded
        // nvarchar(max). ParentID and Sequence are nullable ints with no self-reference
        // configured.
        modelBuilder.Entity("DAL.Archive.Entities.SystemMenu", b =>
        {
            b.Property<int>("SystemMenuCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SystemMenuCode"));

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

        // UserType maps to dbo.UserType and stores its ArabicName property in the Arabic_Name
        // column.
        modelBuilder.Entity("DAL.Archive.Entities.UserType", b =>
        {
            b.Property<int>("UserTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("UserTypeCode"));

            b.Property<string>("ArabicName")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)")
                .HasColumnName("Arabic_Name");

            b.Property<bool?>("HaveEmployee")
                .HasColumnType("bit");

            // IsVisible follows the same insert rule as IsFirstLogin: false is treated as unset,
            // so a new row stores the database default 1.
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

        // The second pass adds relationships and owned types to entities already declared above.
        // Calling Entity again with the same name reopens that entity's configuration rather than
        // creating a new one.
        modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
        {
// OwnsOne maps the CreateModify value held in the Audit property into the owner's own table, so
// the audit columns sit in the same DocumentTypes row as the document type.
b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    // This shadow key carries the owner's key value, with a name built from the
                    // owner type and key property. Because the table is shared, it maps onto the
                    // DocumentTypeCode column of the same row.
                    b1.Property<int>("ArcCorpDocumentTypeDocumentTypeCode")
                        .HasColumnType("int");

                    // HasColumnName keeps the plain column name CreatedBy. Without it EF would
                    // name the column Audit_CreatedBy after the navigation.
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

                    b1.ToTable("DocumentTypes", "ArcCorp");

                    // WithOwner makes the shadow key a foreign key back to the owning row, so the
                    // audit part is loaded and saved together with its owner.
                    b1.WithOwner()
                        .HasForeignKey("ArcCorpDocumentTypeDocumentTypeCode");
                });

            // Marking Audit required makes its columns NOT NULL and means every
            // ArcCorpDocumentType must carry an Audit value when it is saved.
            b.Navigation("Audit")
                .IsRequired();
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentTypeUserType", b =>
        {
            // Restrict means the database refuses to delete a document type that still has
            // DocumentTypeUserTypes rows, and EF does not delete or null those rows for the
            // caller.
            b.HasOne("DAL.Archive.Entities.ArcCorpDocumentType", "DocumentType")
                .WithMany("DocumentTypeUserTypes")
                .HasForeignKey("DocumentTypeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("DocumentType");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcDelegation", b =>
        {
            // A required link from each delegation's UserCode to SecurityUser. Deleting a user who
            // still owns delegations fails under Restrict.
            b.HasOne("DAL.Archive.Entities.SecurityUser", "SecurityUserNavigation")
                .WithMany("ArcDelegations")
                .HasForeignKey("UserCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("ArcDelegationDelegationId")
                        .HasColumnType("int");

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

                    b1.HasKey("ArcDelegationDelegationId");

                    // ToTable without a schema keeps the Audit columns in the same Arc_Delegation
                    // table as their owner.
                    b1.ToTable("Arc_Delegation");

                    b1.WithOwner()
                        .HasForeignKey("ArcDelegationDelegationId");
                });

            b.Navigation("Audit")
                .IsRequired();

            b.Navigation("SecurityUserNavigation");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
        {
            b.HasOne("DAL.Archive.Entities.ArcEmpDocumentType", "DocumentType")
                .WithMany("Documents")
                .HasForeignKey("DocumentTypeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // NoAction leaves the database foreign key without cascade. Deleting an employee who
            // still has ArcEmpDocuments fails, unless those documents are removed first.
            b.HasOne("DAL.Archive.Entities.Employee", "Employee")
                .WithMany("Documents")
                .HasForeignKey("EmployeeCode")
                .OnDelete(DeleteBehavior.NoAction)
                .IsRequired();

            // These audit properties have no HasColumnName, so EF names their columns after the
            // navigation, for example Audit_CreatedBy in ArcEmp_Documents.
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("ArcEmpDocumentDocumentCode")
                        .HasColumnType("int");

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

            // Audit is not marked required here, so it is an optional dependent: its columns in
            // ArcEmp_Documents are nullable, and a row with no audit values loads with Audit set
            // to null.
            b.Navigation("Audit");

            b.Navigation("DocumentType");

            b.Navigation("Employee");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
        {
b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("ArcEmpDocumentTypeDocumentTypeCode")
                        .HasColumnType("int");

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

            // Like ArcEmpDocument, this Audit is optional, and its columns get the Audit_ prefix
            // in ArcEmp_DocumentTypes.
            b.Navigation("Audit");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcFile", b =>
        {
            // HasConstraintName makes this relationship use the database constraint
            // FK_Arc_File_Arc_Folder, so schema changes to the key must refer to that exact name.
            b.HasOne("DAL.Archive.Entities.ArcFolder", "FolderCodeNavigation")
                .WithMany("ArcFiles")
                .HasForeignKey("FolderCode")
                .IsRequired()
                .HasConstraintName("FK_Arc_File_Arc_Folder");

            b.Navigation("FolderCodeNavigation");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcFileTage", b =>
        {
            b.HasOne("DAL.Archive.Entities.ArcFile", "FileCodeNavigation")
                .WithMany("ArcFileTages")
                .HasForeignKey("FileCode")
                .IsRequired()
                .HasConstraintName("FK_Arc_FileTages_Arc_File");

            // Each ArcFileTage must reference both an existing file and an existing tag, each
            // through its own named constraint.
            b.HasOne("DAL.Archive.Entities.ArcTage", "TageCodeNavigation")
                .WithMany("ArcFileTages")
                .HasForeignKey("TageCode")
                .IsRequired()
                .HasConstraintName("FK_Arc_FileTages_Arc_Tages");

            b.Navigation("FileCodeNavigation");

            b.Navigation("TageCodeNavigation");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcFolder", b =>
        {
            // The self-referencing relationship has no IsRequired, matching the nullable ParentID.
            // Each folder's children appear in InverseParents, and a top-level folder has a null
            // ParentNavigation.
            b.HasOne("DAL.Archive.Entities.ArcFolder", "ParentNavigation")
                .WithMany("InverseParents")
                .HasForeignKey("ParentID")
                .HasConstraintName("FK_Arc_Folder_SubFolders");

            // A folder must belong to a SecurityUser through UserCode; the constraint
            // FK_Arc_Folder_SecurityUser enforces it in the database.
            b.HasOne("DAL.Archive.Entities.SecurityUser", "SecurityUserNavigation")
                .WithMany("ArcFolders")
                .HasForeignKey("UserCode")
                .IsRequired()
                .HasConstraintName("FK_Arc_Folder_SecurityUser");

            b.Navigation("ParentNavigation");

            b.Navigation("SecurityUserNavigation");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcFolderPrivilege", b =>
        {
            // The inverse collection on ArcFolder is named privilegeGroupLst, so the folder class
            // must expose a navigation with exactly that spelling.
            b.HasOne("DAL.Archive.Entities.ArcFolder", "FolderCodeNavigation")
                .WithMany("privilegeGroupLst")
                .HasForeignKey("FolderCode")
                .IsRequired()
                .HasConstraintName("FK_Arc_FolderPrivilege_Arc_Folder");

            // UserGroupCode is the dependent key here, even though the principal's key is
            // SecurityGroupCode; EF matches them by position, not by name.
            b.HasOne("DAL.Archive.Entities.SecurityGroup", "SecurityGroupNavigation")
                .WithMany("FolderPrivileges")
                .HasForeignKey("UserGroupCode")
                .IsRequired()
                .HasConstraintName("FK_Arc_FolderPrivilege_SecurityGroup");

            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("ArcFolderPrivilegeFolderPrivilegeCode")
                        .HasColumnType("int");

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

                    b1.HasKey("ArcFolderPrivilegeFolderPrivilegeCode");

                    b1.ToTable("Arc_FolderPrivilege");

                    b1.WithOwner()
                        .HasForeignKey("ArcFolderPrivilegeFolderPrivilegeCode");
                });

            b.Navigation("Audit")
                .IsRequired();

            b.Navigation("FolderCodeNavigation");

            b.Navigation("SecurityGroupNavigation");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcFolderPrivilegeDetail", b =>
        {
            // Each detail row must point to an existing ArcFolderPrivilege and an existing
            // SecurityUser. The collection on ArcFolderPrivilege is named
            // Arc_FolderPrivilegeDetail.
            b.HasOne("DAL.Archive.Entities.ArcFolderPrivilege", "FolderPrivilegeCodeNavigation")
                .WithMany("Arc_FolderPrivilegeDetail")
                .HasForeignKey("FolderPrivilegeCode")
                .IsRequired()
                .HasConstraintName("FK_Arc_FolderPrivilegeDetail_Arc_FolderPrivilege");

            b.HasOne("DAL.Archive.Entities.SecurityUser", "SecurityUserCodeNavigation")
                .WithMany("ArcFolderPrivilegeDetails")
                .HasForeignKey("UserCode")
                .IsRequired()
                .HasConstraintName("FK_Arc_FolderPrivilegeDetail_SecurityUser");

            b.Navigation("FolderPrivilegeCodeNavigation");

            b.Navigation("SecurityUserCodeNavigation");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcTage", b =>
        {
b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("ArcTageTageCode")
                        .HasColumnType("int");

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

                    b1.HasKey("ArcTageTageCode");

                    b1.ToTable("Arc_Tages");

                    b1.WithOwner()
                        .HasForeignKey("ArcTageTageCode");
                });

            // Requiring Audit on ArcTage makes its audit columns in Arc_Tages NOT NULL.
            b.Navigation("Audit")
                .IsRequired();
        });

        modelBuilder.Entity("DAL.Archive.Entities.Category", b =>
        {
            // Category's city and country links are both required and restricted, so neither a
            // City nor a Country referenced by a category can be deleted while that category
            // exists.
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

            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    // Here the owned type's shadow key is named CategoryCode, the same as the
                    // owner's key, and shares that column in the Categories table.
                    b1.Property<int>("CategoryCode")
                        .HasColumnType("int");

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

                    b1.ToTable("Categories", "ArcCorp");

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
            // Cascade lets the database delete a country's cities along with the country. For
            // example, deleting a country whose city has a Category still fails, because Category
            // restricts deletes of both the city and the country.
            b.HasOne("DAL.Archive.Entities.Country", "Country")
                .WithMany("Cities")
                .HasForeignKey("CountryCode")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Country");
        });

        modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroup", b =>
        {
            // PrivilegeGroup requires an existing SecurityGroup. Restrict blocks deleting a
            // security group that still has privilege groups.
            b.HasOne("DAL.Archive.Entities.SecurityGroup", "SecurityGroup")
                .WithMany("PrivilegeGroups")
                .HasForeignKey("SecurityGroupCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("PrivilegeGroupCode")
                        .HasColumnType("int");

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

                    b1.ToTable("PrivilegeGroups", "ArcCorp");

                    b1.WithOwner()
                        .HasForeignKey("PrivilegeGroupCode");
                });

            b.Navigation("Audit")
                .IsRequired();

            b.Navigation("SecurityGroup");
        });

        modelBuilder.Entity("DAL.Archive.Entities.PrivilegeGroupUserDetail", b =>
        {
            // Each PrivilegeGroupUserDetail must point to an existing PrivilegeGroup, and a group
            // with detail rows cannot be deleted.
            b.HasOne("DAL.Archive.Entities.PrivilegeGroup", "PrivilegeGroup")
                .WithMany("PrivilegeGroupUserDetails")
                .HasForeignKey("PrivilegeGroupCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("PrivilegeGroup");
        });

        modelBuilder.Entity("DAL.Archive.Entities.Project", b =>
        {
            // Project requires an existing Category, City and Country, each restricted on delete.
            // Removing any of them means first removing or repointing the projects that use it.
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

            // The Project owned Audit is keyed by a shadow ProjectCode that shares the owner's key
            // column in ArcCorp.Projects, and its columns keep plain names.
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("ProjectCode")
                        .HasColumnType("int");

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

                    b1.ToTable("Projects", "ArcCorp");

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
            // ProjectDocument repeats the category, city and country links that Project already
            // has. The model does not require them to agree with the linked project's values.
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

            // Each project document must reference an existing ArcCorpDocumentType, so document
            // types in use cannot be deleted.
            b.HasOne("DAL.Archive.Entities.ArcCorpDocumentType", "DocumentType")
                .WithMany("ProjectDocuments")
                .HasForeignKey("DocumentTypeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // The required Project link with Restrict means a project with any ProjectDocuments
            // cannot be deleted until those documents are removed.
            b.HasOne("DAL.Archive.Entities.Project", "Project")
                .WithMany("ProjectDocuments")
                .HasForeignKey("ProjectCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                {
                    b1.Property<int>("ProjectDocumentCode")
                        .HasColumnType("int");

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

                    b1.ToTable("ProjectDocuments", "ArcCorp");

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
            // Files belong to a ProjectDocument through a required restricted link, so a project
            // document with files cannot be deleted while the files remain.
            b.HasOne("DAL.Archive.Entities.ProjectDocument", "ProjectDocument")
                .WithMany("ProjectDocumentFiles")
                .HasForeignKey("ProjectDocumentCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // No IsRequired here, matching the nullable RequestDocumentCode. A file may have no
            // request, and deleting a request that still has files is restricted.
            b.HasOne("DAL.Archive.Entities.RequestDocument", "RequestDocument")
                .WithMany("ProjectDocumentFiles")
                .HasForeignKey("RequestDocumentCode")
                .OnDelete(DeleteBehavior.Restrict);

            b.Navigation("ProjectDocument");

            b.Navigation("RequestDocument");
        });

        modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
        {
            // Every RequestDocument must point to an existing ProjectDocument, which then lists it
            // in RequestDocuments.
            b.HasOne("DAL.Archive.Entities.ProjectDocument", "ProjectDocument")
                .WithMany("RequestDocuments")
                .HasForeignKey("ProjectDocumentCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("ProjectDocument");
        });

        // The third pass declares the collection navigations named in the WithMany calls above, so
        // each principal exposes its dependents for loading and relationship fix-up.
        modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
        {
            b.Navigation("DocumentTypeUserTypes");

            b.Navigation("ProjectDocuments");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
        {
            b.Navigation("Documents");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcFile", b =>
        {
            b.Navigation("ArcFileTages");
        });

        // ArcFolder exposes three collections: its files, its child folders through
        // InverseParents, and its group privileges through privilegeGroupLst.
        modelBuilder.Entity("DAL.Archive.Entities.ArcFolder", b =>
        {
            b.Navigation("ArcFiles");

            b.Navigation("InverseParents");

            b.Navigation("privilegeGroupLst");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcFolderPrivilege", b =>
        {
            b.Navigation("Arc_FolderPrivilegeDetail");
        });

        modelBuilder.Entity("DAL.Archive.Entities.ArcTage", b =>
        {
            b.Navigation("ArcFileTages");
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

        // Country is the principal for four collections; only Cities cascades on delete, while the
        // other three restrict.
        modelBuilder.Entity("DAL.Archive.Entities.Country", b =>
        {
            b.Navigation("Categories");

            b.Navigation("Cities");

            b.Navigation("ProjectDocuments");

            b.Navigation("Projects");
        });

        // Employee.Documents is the inverse of ArcEmpDocument.Employee, whose NoAction delete
        // keeps documents from vanishing with their employee.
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

        // ProjectDocument exposes both its files and its requests, and a file may also appear in a
        // request's ProjectDocumentFiles.
        modelBuilder.Entity("DAL.Archive.Entities.ProjectDocument", b =>
        {
            b.Navigation("ProjectDocumentFiles");

            b.Navigation("RequestDocuments");
        });

        modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
        {
            b.Navigation("ProjectDocumentFiles");
        });

        modelBuilder.Entity("DAL.Archive.Entities.SecurityGroup", b =>
        {
            b.Navigation("FolderPrivileges");

            b.Navigation("PrivilegeGroups");
        });

        // SecurityUser is the principal for delegations, folder privilege details and folders. All
        // three relationships are required, so a user referenced by any of them cannot be deleted.
        modelBuilder.Entity("DAL.Archive.Entities.SecurityUser", b =>
        {
            b.Navigation("ArcDelegations");

            b.Navigation("ArcFolderPrivilegeDetails");

            b.Navigation("ArcFolders");
        });
#pragma warning restore 612, 618
    }
}
