/*
 * A wide employee record covering identity, birth and ID details, organisational placement by
 * string codes, contract and resignation dates, pay and tax settings, contact data and filed
 * documents. Almost every value-type column is nullable. Dates often come paired with a Hijri
 * string, and Documents is the only navigation; every other reference is a bare code.
 */
using System;
using System.Collections.Generic;
namespace DAL.Archive.Entities;

public partial class Employee
{
    public int EmployeeCode { get; set; }
    public string Name { get; set; }
    public string ArabicName { get; set; }
    /// <summary>
    /// A nullable bool has three states: true, false or null; this class does not define which
    /// value means what.
    /// </summary>
    public bool? Sex { get; set; }
    public DateTime? BirthDate { get; set; }
    /// <summary>
    /// The Hijri date is held as free text beside BirthDate, and neither is derived from the other,
    /// so changing one leaves the other as it was.
    /// </summary>
    public string BirthDateHijri { get; set; }
    public int? BirthCityCode { get; set; }
    public string BirthDestination { get; set; }
    public string BirthDestinationArabic { get; set; }
    /// <summary>
    /// A byte code, so values range from 0 to 255, and no navigation leads to what it refers to.
    /// </summary>
    public byte? LocationCode { get; set; }
    /// <summary>
    /// Division, department, section and position are string codes; SectionCode and DepartmentCode
    /// share the string type of Section's own columns.
    /// </summary>
    public string DivisionCode { get; set; }
    public string DepartmentCode { get; set; }
    public string SectionCode { get; set; }
    public string PositionCode { get; set; }
    public byte? LevelCode { get; set; }
    public double? LokerNumber { get; set; }
    public byte? IdtypeCode { get; set; }
    public string IdIssueFrom { get; set; }
    public string IdIssueFromArabic { get; set; }
    /// <summary>
    /// Held as a string, unlike InsuranceNumber, so leading zeros and letters are kept.
    /// </summary>
    public string IdNumber { get; set; }
    public string IdpoliceStation { get; set; }
    public int? IdCityCode { get; set; }
    public DateTime? IdIssueDate { get; set; }
    public DateTime? IdExpireDate { get; set; }
    public string Blood { get; set; }
    public byte? ChildrenNumber { get; set; }
    public byte? ContractCode { get; set; }
    /// <summary>
    /// The hiring, contract, contract expiry, probation and experience dates each pair a nullable
    /// DateTime with a separate Hijri string.
    /// </summary>
    public DateTime? HiringDate { get; set; }
    public string HiringDateHijri { get; set; }
    public DateTime? ContractDate { get; set; }
    public string ContractDateHijri { get; set; }
    public DateTime? ContractExpireDate { get; set; }
    public string ContractExpireDateHijri { get; set; }
    public DateTime? ProbationDate { get; set; }
    public string ProbationDateHijri { get; set; }
    public DateTime? ExperienceDate { get; set; }
    public string ExperienceDateHijri { get; set; }
    public DateTime? NextWageReviewDate { get; set; }
    /// <summary>
    /// Holds a DateTime, not an amount; LastWageHijri is its Hijri text.
    /// </summary>
    public DateTime? LastWage { get; set; }
    public string LastWageHijri { get; set; }
    public DateTime? ChainDate { get; set; }
    public byte? InsuranceCode { get; set; }
    /// <summary>
    /// A number held as a double: whole values are exact only up to 2^53, and leading zeros cannot
    /// be stored.
    /// </summary>
    public double? InsuranceNumber { get; set; }
    /// <summary>
    /// Hijri text with no matching DateTime in this class.
    /// </summary>
    public string InsureDateHijri { get; set; }
    public byte? ReligionCode { get; set; }
    public byte? NationalityCode { get; set; }
    public double? TotalSalary { get; set; }
    public byte? MaritalCode { get; set; }
    public byte? RestaurantCode { get; set; }
    public byte? GeneralTypeCode { get; set; }
    public byte? CurrencyCode { get; set; }
    public double? TempValue { get; set; }
    public bool? New { get; set; }
    public byte? ResignationCode { get; set; }
    public DateTime? ResignationDate { get; set; }
    public string ResignationDateHijri { get; set; }
    public bool? Hirable { get; set; }
    public string ResignationComment { get; set; }
    public byte? BankCode { get; set; }
    public string BankAccountNumber { get; set; }
    public string MedicalId { get; set; }
    /// <summary>
    /// A nullable byte rather than a bool, so it can hold more than two states; the values in use
    /// are not defined here.
    /// </summary>
    public byte? Active { get; set; }
    public byte? GuestCode { get; set; }
    public int? CityCode { get; set; }
    public string EngFullAddress { get; set; }
    public string ArabicFullAddress { get; set; }
    public string OldFullAddress { get; set; }
    public string Area { get; set; }
    public string PoliceStation { get; set; }
    public string EngArea { get; set; }
    public string EngPoliceStation { get; set; }
    public double? Minimum12 { get; set; }
    public double? FixedServeCharge { get; set; }
    public string MotherName { get; set; }
    public string Telephone { get; set; }
    public string Mobile { get; set; }
    public string Email { get; set; }
    public double? CurrPercent { get; set; }
    public bool? Hidden { get; set; }
    public bool? Transfer { get; set; }
    public byte? VacationCalcCode { get; set; }
    public double? DayRate { get; set; }
    public string AccountCode { get; set; }
    public string CostCenter { get; set; }
    public string AccountHours { get; set; }
    public double? OldSalary { get; set; }
    public string RoomNumber { get; set; }
    public bool? RetestMedical { get; set; }
    public double? Liveinsurance { get; set; }
    public double? BasicSalary { get; set; }
    public double? AutoGrossUpTo { get; set; }
    public double? ServiceFixedFactor { get; set; }
    public double? Cola { get; set; }
    public double? Otherallowance { get; set; }
    /// <summary>
    /// StopPayment and StopPaymentThisMonthOnly are separate flags; nothing here makes one imply
    /// the other.
    /// </summary>
    public bool? StopPayment { get; set; }
    public bool? NotApplicableToHolidayAllowance { get; set; }
    public bool? TaskForce { get; set; }
    public double? ExSalary { get; set; }
    public byte? Security { get; set; }
    public bool? ColleagueBox { get; set; }
    public string StopSalaryReason { get; set; }
    public bool? NotApplicableToTransportationAllowance { get; set; }
    public bool? StopSalary { get; set; }
    /// <summary>
    /// The resignation posting date has its own Hijri text, apart from ResignationDate and
    /// ResignationDateHijri.
    /// </summary>
    public DateTime? ResignationPostingDate { get; set; }
    public string ResignationPostingDateHijri { get; set; }
    public bool? NoTaxAbsolution { get; set; }
    public bool? NoTaxes { get; set; }
    public bool? OutofattendanceMachine { get; set; }
    public bool? NoGrossForTaxes { get; set; }
    public bool? StopServiceCharge { get; set; }
    public bool? NoGrossForinsurance { get; set; }
    public bool? TaxsForNotResident { get; set; }
    public int? PensionCode { get; set; }
    public byte? GrossUpCode { get; set; }
    public bool? StopPaymentThisMonthOnly { get; set; }
    public string SpecialId { get; set; }
    public int? TimeRuleCode { get; set; }
    public byte? EmployeeType { get; set; }
    public double? WorkHoures { get; set; }
    public double? SickOld { get; set; }
    public int? TaxTypeCode { get; set; }
    /// <summary>
    /// HR status and pay status are separate nullable codes.
    /// </summary>
    public int? HrstatusCode { get; set; }
    public int? PayStatusCode { get; set; }
    public bool? KeepHimActiveForOneMonth { get; set; }
    public DateTime? PostingRecordDate { get; set; }
    public double? LastMyoffsetBoll { get; set; }
    public int? EmployeeGradeCode { get; set; }
    /// <summary>
    /// A plain nullable code with no Project navigation, so the employee's project takes a separate
    /// lookup.
    /// </summary>
    public int? ProjectCode { get; set; }
    public int? OrganizationStructureCode { get; set; }

    /// <summary>
    /// The only navigation here: the employee's stored documents, each row carrying this
    /// EmployeeCode.
    /// </summary>
    public virtual ICollection<ArcEmpDocument> Documents { get; set; }
}
