/*
 * Links archived employee documents to employee rows in the database. Up first indexes
 * ArcEmp_Documents.EmployeeCode and then adds a foreign key from that column to
 * Employees.EmployeeCode. Down removes both again in the opposite order. BuildTargetModel records
 * the whole model as it stands once Up has run: documents, document types, employees, security
 * users and system menus, with the audit fields of documents and document types held as owned
 * types in their owners' tables. Up and Down share no state except the index and key names, and
 * these must match exactly between the two methods.
 */
using System;
using DAL.Archive.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DAL.Archive.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this step to ArchiveContext, so only that context's migrations
    /// list includes it. The Migration id places the step among that context's migrations, since
    /// they are applied in id order. It is also the value written to the migrations history table
    /// once Up succeeds, and removed again when Down runs.
    /// </summary>
    [DbContext(typeof(ArchiveContext))]
    [Migration("20210509082852_AddDocumentRelationEmployee")]
    public class AddDocumentRelationEmployee : Migration
    {
        /// <summary>
        /// Runs when the database is moved forward past this step, and issues two schema changes in
        /// a fixed order: the index, then the constraint. If either statement fails, the step is
        /// not recorded as applied.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates a nonclustered index on the column the new foreign key uses. Lookups of an
            // employee's documents and the constraint checks made when an employee row is deleted
            // can then seek on EmployeeCode instead of scanning ArcEmp_Documents. BuildTargetModel
            // declares the same index, so the model and the schema agree after Up.
            migrationBuilder.CreateIndex(
                name: "IX_ArcEmp_Documents_EmployeeCode",
                table: "ArcEmp_Documents",
                column: "EmployeeCode");

            // Adds the constraint WITH CHECK, which is SQL Server's default for a new constraint,
            // so existing rows are validated at this point. A document whose EmployeeCode has no
            // match in Employees makes the ALTER fail, and the step is not applied. NoAction means
            // SQL Server rejects deleting or rekeying an employee who still has documents, rather
            // than cascading the change to them.
            migrationBuilder.AddForeignKey(
                name: "FK_ArcEmp_Documents_Employees_EmployeeCode",
                table: "ArcEmp_Documents",
                column: "EmployeeCode",
                principalTable: "Employees",
                principalColumn: "EmployeeCode",
                onDelete: ReferentialAction.NoAction);
        }

        /// <summary>
        /// Reverses Up so the schema returns to the state it was in before this step. The names
        /// here must be the same strings Up used, because the drops find the objects by name alone.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped first, which is the reverse of Up's creation order, so the
            // index is no longer tied to any key when it is removed next.
            migrationBuilder.DropForeignKey(
                name: "FK_ArcEmp_Documents_Employees_EmployeeCode",
                table: "ArcEmp_Documents");

            // Removes only the EmployeeCode index that Up created. The DocumentTypeCode index that
            // the model also lists is left in place.
            migrationBuilder.DropIndex(
                name: "IX_ArcEmp_Documents_EmployeeCode",
                table: "ArcEmp_Documents");
        }

        /// <summary>
        /// Describes the full model as it stands after Up. Entities are named by strings rather
        /// than CLR types, so this description stays fixed even when the entity classes change
        /// later. EF Core reads it instead of ArchiveContext's live model when it needs to know
        /// what this step produced.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // 128 is SQL Server's limit for identifier length, and EF Core shortens generated
            // constraint and index names to fit it. UseIdentityColumns makes int keys that are
            // generated on add into IDENTITY columns by default.
            modelBuilder
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.1")
                .UseIdentityColumns();

            // The document entity maps to ArcEmp_Documents. Its relationships and owned audit
            // fields are added further down, in a second block for the same entity name.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    // IDENTITY key: SQL Server assigns the value on insert and EF Core reads it
                    // back into the entity. The owned audit record below shares this key column.
                    b.Property<int>("DocumentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // Non-nullable foreign key to ArcEmp_DocumentTypes. The relationship further
                    // down makes it required, so every document must name an existing type.
                    b.Property<int>("DocumentTypeCode")
                        .HasColumnType("int");

                    // Non-nullable int: a document always carries an employee code. From this step
                    // on, the database requires that code to exist in Employees.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // No IsRequired, so this column and the other two file columns allow NULL. EF
                    // Core does not check HasMaxLength before saving, so a 251-character
                    // description reaches SQL Server and is rejected there.
                    b.Property<string>("FileDescription")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<string>("FileExtension")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("FileName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // DocumentCode alone is the primary key, so two documents can hold identical
                    // file names for the same employee.
                    b.HasKey("DocumentCode");

                    // Up does not create this index; only the EmployeeCode index below is new in
                    // this step.
                    b.HasIndex("DocumentTypeCode");

                    // Matches the IX_ArcEmp_Documents_EmployeeCode index that Up creates and Down
                    // drops.
                    b.HasIndex("EmployeeCode");

                    b.ToTable("ArcEmp_Documents");
                });

            // The document type maps to ArcEmp_DocumentTypes. Its audit fields and its Documents
            // collection are declared in later blocks for the same entity name.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    // IDENTITY key: the database numbers new types, and
                    // ArcEmp_Documents.DocumentTypeCode refers to these values.
                    b.Property<int>("DocumentTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // A plain bool with no default, so EF Core always sends a value on insert; an
                    // unset property is stored as false.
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

            // The employee entity maps to Employees, which is the principal table for the foreign
            // key that Up adds.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    // No ValueGeneratedOnAdd and no identity, so the caller must supply the code.
                    // An employee saved with EmployeeCode left at 0 is stored as 0, and a second
                    // such insert fails on the primary key.
                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    // ValueGeneratedOnAdd together with a SQL default means EF Core leaves the
                    // column out of the INSERT when the property holds its CLR default (null for a
                    // string), and SQL Server then fills in the default. Any non-null value, even
                    // an empty string, is sent as given.
                    b.Property<string>("AccountCode")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("AccountHours")
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // Nullable byte, stored as tinyint (0 to 255), with a server default. Trace:
                    // Active left null on insert is omitted from the statement and the database
                    // stores 1; Active set to 0 is sent and stored as 0.
                    b.Property<byte?>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint")
                        .HasDefaultValueSql("((1))");

                    b.Property<string>("ArabicFullAddress")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    // The property name and the column name differ here. The column is
                    // Arabic_Name, the same spelling that the document type and security user
                    // entities use as a property name.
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

                    // The default is a SQL expression that SQL Server evaluates only when the
                    // insert omits the column, that is, when BirthDate is null on the entity.
                    // ResignationDate further down works the same way.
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

                    // HasColumnName maps the property to the column Children_Number. Values are
                    // limited to the tinyint range of 0 to 255.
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

                    // The property's casing differs from the column's, and HasColumnName bridges
                    // the two. Renaming the property alone does not rename the column.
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

                    // Like BirthDate, a null ResignationDate on insert is left to the server's
                    // default expression instead of being stored as NULL.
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

                    // EmployeeCode is the principal key that
                    // FK_ArcEmp_Documents_Employees_EmployeeCode references. Changing an
                    // employee's code while documents point to it is rejected under NoAction.
                    b.HasKey("EmployeeCode");

                    // The table name must be the same as the principalTable string in Up.
                    b.ToTable("Employees");
                });

            // Security users map to SecurityUser. Its DefaultMenuCode and EmployeeCode columns
            // have no relationship declared in this model, so the database does not enforce links
            // for them.
            modelBuilder.Entity("DAL.Archive.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    // IsRequired makes this column, Name, Password and UserName NOT NULL, so an
                    // insert with any of them null is rejected.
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

                    // A nullable bool that is still required. Trace: IsFirstLogin left null is
                    // omitted from the insert, and the database default stores 1. Setting false
                    // stores false. NULL never reaches the column.
                    b.Property<bool?>("IsFirstLogin")
                        .ValueGeneratedOnAdd()
                        .IsRequired()
                        .HasColumnType("bit")
                        .HasDefaultValueSql("((1))");

                    // A null Lang is omitted on insert and stored as 'ar' by the server default.
                    // Skin further down works the same way with its own default.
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

                    // varchar(max) with IsUnicode(false): the column has no size limit but stores
                    // non-Unicode text, so characters outside the column's code page are not kept.
                    b.Property<string>("SignaturePhoto")
                        .HasColumnType("varchar(max)")
                        .IsUnicode(false);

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

                    // The primary key constraint is named PK_SecurityUsers, not after the
                    // SecurityUser table. Any later change to the key has to refer to it by this
                    // name.
                    b.HasKey("SecurityUserCode")
                        .HasName("PK_SecurityUsers");

                    // A unique index named UC_UserName: a second user with the same UserName fails
                    // on insert or update.
                    b.HasIndex(new[] { "UserName" }, "UC_UserName")
                        .IsUnique();

                    b.ToTable("SecurityUser");
                });

            // System menus map to SystemMenu, and every text column is nvarchar(max) with no
            // length limit.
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

                    // A nullable parent id with no relationship declared in this model, so the
                    // database does not check that it points to an existing menu.
                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu");
                });

            // A second block for the document entity adds its relationships and owned audit fields
            // after all the entity types have been declared.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocument", b =>
                {
                    // A required link to the document type, with Restrict. In SQL Server, Restrict
                    // and NoAction both block deleting a referenced type. They differ only in how
                    // EF Core treats dependents it is already tracking when the principal is
                    // deleted.
                    b.HasOne("DAL.Archive.Entities.ArcEmpDocumentType", "DocumentType")
                        .WithMany("Documents")
                        .HasForeignKey("DocumentTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The model side of the foreign key that Up creates: required, NoAction, and
                    // with Documents as the inverse collection on Employee.
                    b.HasOne("DAL.Archive.Entities.Employee", "Employee")
                        .WithMany("Documents")
                        .HasForeignKey("EmployeeCode")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Audit is an owned CreateModify mapped to the same table as the document, so
                    // its fields live in the document's row and are saved and loaded with it.
                    b.OwnsOne("DAL.Archive.Entities.CreateModify", "Audit", b1 =>
                        {
                            // Key of the owned audit record. Its name joins the owner's type and
                            // key names, and because the audit shares the owner's table, it uses
                            // the same identity column as DocumentCode.
                            b1.Property<int>("ArcEmpDocumentDocumentCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // DateTime? but required, so the column is NOT NULL. Saving a document
                            // whose audit CreationDate is null fails.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            // The owned record is keyed by its owner's key, which gives exactly
                            // one audit record per document row.
                            b1.HasKey("ArcEmpDocumentDocumentCode");

                            // The same table as the owner. This is what puts the audit columns
                            // inside ArcEmp_Documents instead of a table of their own.
                            b1.ToTable("ArcEmp_Documents");

                            // The owned key also serves as the foreign key back to the document,
                            // linking each audit record to its owner.
                            b1.WithOwner()
                                .HasForeignKey("ArcEmpDocumentDocumentCode");
                        });

                    // These Navigation calls register the Audit, DocumentType and Employee
                    // navigations on the document entity.
                    b.Navigation("Audit");

                    b.Navigation("DocumentType");

                    b.Navigation("Employee");
                });

            // Gives document types the same owned audit layout as documents, stored in
            // ArcEmp_DocumentTypes and keyed by DocumentTypeCode.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    // An owned CreateModify mapped to ArcEmp_DocumentTypes, so a type's audit
                    // fields are stored in its own row.
                    b.OwnsOne("DAL.Archive.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ArcEmpDocumentTypeDocumentTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // As for documents, CreationDate is NOT NULL even though the property
                            // type is nullable.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ArcEmpDocumentTypeDocumentTypeCode");

                            b1.ToTable("ArcEmp_DocumentTypes");

                            // The owner key links each audit record back to its document type, one
                            // record per type.
                            b1.WithOwner()
                                .HasForeignKey("ArcEmpDocumentTypeDocumentTypeCode");
                        });

                    b.Navigation("Audit");
                });

            // Registers the Documents collection, which is the inverse of the DocumentType
            // reference declared on ArcEmpDocument.
            modelBuilder.Entity("DAL.Archive.Entities.ArcEmpDocumentType", b =>
                {
                    b.Navigation("Documents");
                });

            // Registers the Documents collection on Employee, which is the inverse side of the
            // relationship this step enforces with a foreign key.
            modelBuilder.Entity("DAL.Archive.Entities.Employee", b =>
                {
                    b.Navigation("Documents");
                });
#pragma warning restore 612, 618
        }
    }
}
