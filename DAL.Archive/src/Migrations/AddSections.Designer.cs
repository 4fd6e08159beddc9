using System;
using DAL.Archive.ApplicationContext;
using DAL.Archive.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace DAL.Archive.Migrations
{
    [DbContext(typeof(ArchiveContext))]
    [Migration("20260422123534_AddSections")]
    partial class AddSections
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.9")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DocumentTypeCode"));

                    b.Property<bool>("AllowMultipleFileUploads")
                        .HasColumnType("bit");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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

                    b.Property<bool>("StartAndEndDate")
                        .HasColumnType("bit");

                    b.HasKey("DocumentTypeCode");

                    b.ToTable("DocumentTypes", "ArcCorp");
                });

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

                    b.HasIndex("DocumentTypeCode");

                    b.ToTable("DocumentTypeUserTypes", "ArcCorp");
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcDelegation", b =>
                {
                    b.Property<int>("DelegationId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DelegationId"));

                    b.Property<int>("DelegatorUserCode")
                        .HasColumnType("int");

                    b.Property<DateTime>("FromDate")
                        .HasColumnType("datetime");

                    b.Property<DateTime>("ToDate")
                        .HasColumnType("datetime");

                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("DelegationId");

                    b.HasIndex("UserCode");

                    b.ToTable("Arc_Delegation", (string)null);
                });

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

            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DocumentTypeCode"));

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

                    b.ToTable("ArcEmp_DocumentTypes", (string)null);
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcFile", b =>
                {
                    b.Property<int>("FileCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FileCode"));

                    b.Property<DateTime?>("CreationDate")
                        .HasColumnType("datetime");

                    b.Property<string>("CreationDateHijri")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime>("FileDate")
                        .HasColumnType("datetime");

                    b.Property<string>("FileDescription")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("FileName")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<int>("FileSerial")
                        .HasColumnType("int");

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

                    b.HasIndex("FolderCode");

                    b.ToTable("Arc_File", (string)null);
                });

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

                    b.HasIndex("FileCode");

                    b.HasIndex("TageCode");

                    b.ToTable("Arc_FileTages", (string)null);
                });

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

                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.HasKey("FolderCode");

                    b.HasIndex("ParentID");

                    b.HasIndex("UserCode");

                    b.ToTable("Arc_Folder", (string)null);
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcFolderPrivilege", b =>
                {
                    b.Property<int>("FolderPrivilegeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FolderPrivilegeCode"));

                    b.Property<bool>("AllUsers")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<bool>("EditFolder")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<int>("FolderCode")
                        .HasColumnType("int");

                    b.Property<int>("UserGroupCode")
                        .HasColumnType("int");

                    b.Property<bool>("ViewFolder")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.HasKey("FolderPrivilegeCode");

                    b.HasIndex("FolderCode");

                    b.HasIndex("UserGroupCode");

                    b.ToTable("Arc_FolderPrivilege", (string)null);
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcFolderPrivilegeDetail", b =>
                {
                    b.Property<int>("FolderPrivilegeDetailCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("FolderPrivilegeDetailCode"));

                    b.Property<bool>("EditFolder")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<int>("FolderPrivilegeCode")
                        .HasColumnType("int");

                    b.Property<int>("UserCode")
                        .HasColumnType("int");

                    b.Property<bool>("ViewFolder")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.HasKey("FolderPrivilegeDetailCode");

                    b.HasIndex("FolderPrivilegeCode");

                    b.HasIndex("UserCode");

                    b.ToTable("Arc_FolderPrivilegeDetail", (string)null);
                });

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

                    b.ToTable("Categories", "ArcCorp");
                });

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

            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    b.Property<byte?>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ArabicFullAddress")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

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

                    b.HasKey("EmployeeCode");

                    b.ToTable("Employees");
                });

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

                    b.Property<byte>("PrivilegeRelatedCode")
                        .HasColumnType("tinyint");

                    b.Property<int>("SecurityGroupCode")
                        .HasColumnType("int");

                    b.HasKey("PrivilegeGroupCode");

                    b.HasIndex("SecurityGroupCode");

                    b.ToTable("PrivilegeGroups", "ArcCorp");
                });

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

                    b.Property<DateTime?>("EndDate")
                        .HasColumnType("datetime");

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

            modelBuilder.Entity("DAL.Archive.Entities.Section", b =>
                {
                    b.Property<string>("SectionCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)");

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

                    b.Property<int?>("CagualActual")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValue(0)
                        .HasColumnName("Cagual_Actual");

                    b.Property<string>("CentralCode")
                        .HasMaxLength(20)
                        .HasColumnType("nvarchar(20)")
                        .UseCollation("Arabic_CI_AS");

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

                    b.HasKey("SectionCode");

                    b.ToTable("Sections");
                });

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

                    b.Property<bool>("IsFirstLogin")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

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

                    b.HasKey("SecurityUserCode")
                        .HasName("PK_SecurityUsers");

                    b.HasIndex(new[] { "UserName" }, "UC_UserName")
                        .IsUnique();

                    b.ToTable("SecurityUser", (string)null);
                });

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

            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentType", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ArcCorpDocumentTypeDocumentTypeCode")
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

                            b1.HasKey("ArcCorpDocumentTypeDocumentTypeCode");

                            b1.ToTable("DocumentTypes", "ArcCorp");

                            b1.WithOwner()
                                .HasForeignKey("ArcCorpDocumentTypeDocumentTypeCode");
                        });

                    b.Navigation("Audit")
                        .IsRequired();
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcCorpDocumentTypeUserType", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ArcCorpDocumentType", "DocumentType")
                        .WithMany("DocumentTypeUserTypes")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("DocumentType");
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcDelegation", b =>
                {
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

                    b.HasOne("DAL.Archive.Entities.Employee", "Employee")
                        .WithMany("Documents")
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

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

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcFile", b =>
                {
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
                    b.HasOne("DAL.Archive.Entities.ArcFolder", "ParentNavigation")
                        .WithMany("InverseParents")
                        .HasForeignKey("ParentID")
                        .HasConstraintName("FK_Arc_Folder_SubFolders");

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
                    b.HasOne("DAL.Archive.Entities.ArcFolder", "FolderCodeNavigation")
                        .WithMany("ArcFolderPrivileges")
                        .HasForeignKey("FolderCode")
                        .IsRequired()
                        .HasConstraintName("FK_Arc_FolderPrivilege_Arc_Folder");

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
                    b.HasOne("DAL.Archive.Entities.ArcFolderPrivilege", "FolderPrivilegeCodeNavigation")
                        .WithMany("ArcFolderPrivilegeDetails")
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

                    b.Navigation("Audit")
                        .IsRequired();
                });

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

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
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
                    b.HasOne("DAL.Archive.Entities.Country", "Country")
                        .WithMany("Cities")
                        .HasForeignKey("CountryCode")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Country");
                });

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
                    b.HasOne("DAL.Archive.Entities.PrivilegeGroup", "PrivilegeGroup")
                        .WithMany("PrivilegeGroupUserDetails")
                        .HasForeignKey("PrivilegeGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("PrivilegeGroup");
                });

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

            modelBuilder.Entity("DAL.Archive.Entities.RequestDocument", b =>
                {
                    b.HasOne("DAL.Archive.Entities.ProjectDocument", "ProjectDocument")
                        .WithMany("RequestDocuments")
                        .HasForeignKey("ProjectDocumentCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectDocument");
                });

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

            modelBuilder.Entity("DAL.Archive.Entities.ArcFolder", b =>
                {
                    b.Navigation("ArcFiles");

                    b.Navigation("ArcFolderPrivileges");

                    b.Navigation("InverseParents");
                });

            modelBuilder.Entity("DAL.Archive.Entities.ArcFolderPrivilege", b =>
                {
                    b.Navigation("ArcFolderPrivilegeDetails");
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

            modelBuilder.Entity("DAL.Archive.Entities.SecurityUser", b =>
                {
                    b.Navigation("ArcDelegations");

                    b.Navigation("ArcFolderPrivilegeDetails");

                    b.Navigation("ArcFolders");
                });

#pragma warning restore 612, 618
        }
    }
}
