/*
 * Exercises the recruitment CV bank and job offer services by resolving them straight from the
 * program's service container rather than through HTTP. With no request passing through Startup,
 * the constructor sets the static connection state by hand and seeds the database once, detected
 * by a config row the seed itself writes. Each test then builds fresh services through Svc, which
 * gives each its own scope and log data. Assertions compare service results with values traced
 * from the seed and with raw SQL on the branch and log databases, and uploads are staged in the
 * temporary archive folder the services move files out of.
 */
using System.Globalization;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Models.Recruitment;
using Xunit;

namespace API.AdditionalHR.Tests;

/// <summary>The recruitment services (CV bank, job offers) resolved from the real program's container over a seeded stand-in database.</summary>
public class RecruitmentTests : IClassFixture<TestHost>
{
    readonly TestHost _host;
    /// <summary>
    /// One page of up to ten rows shared by every paged search below; none of them expects more
    /// than a few rows.
    /// </summary>
    static readonly PagingRequest Page = new() { Page = 1, PageSize = 10 };

    /// <summary>
    /// xUnit builds a new instance for each test, so this constructor runs before every test while
    /// the shared fixture keeps the database between them.
    /// </summary>
    public RecruitmentTests(TestHost host)
    {
        _host = host;
        host.Client();
        // The connection state a request with the headers BranchId 1 and actionBy 1 gets from Startup.
        ConnectionManager.dbServer = ConnectionManager.dbClientServer = host.DbFolder;
        (ConnectionManager.dbName, ConnectionManager.logDbName, ConnectionManager.BranchId, ConnectionManager.ActionBy) = ("Branch", "BranchLog", TestHost.BranchId, 1);
        // SetAppConnectionString builds the connection string from the fields just set, so it has
        // to run after them.
        ConnectionManager.SetAppConnectionString();
        // Fixes the culture so culture-dependent formatting in the compared results is the same on
        // every machine.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        // Seed writes a ShowGender row, so finding none means this database has not been seeded
        // yet; later tests in the class reuse the seeded rows.
        if (host.Scalar<int>("SELECT COUNT(*) FROM ConfigParameter WHERE ConfigKey = 'ShowGender'") == 0) Seed();
    }

    /// <summary>
    /// Resolves a service in a fresh scope, so each call gets its own scoped context and sees what
    /// earlier calls saved; LogData for user 1 is filled in before the service is handed out.
    /// </summary>
    T Svc<T>() where T : ILogData
    {
        var s = _host.Services.CreateScope().ServiceProvider.GetRequiredService<T>();
        s.LogData = LogData.CreateLogData("127.0.0.1", 1, 1, "tester", true);
        return s;
    }

    void Seed()
    {
        // One config row per ConfigurationParameter name plus one extra key; only
        // ShowResidenceCity and Rec_DisplayGeneralQuestion are true, which makes residence city
        // required by the offline CV save and leaves every other option off.
        foreach (var key in Enum.GetNames<ConfigurationParameter>().Append("Rec_DisplayGeneralQuestion"))
            _host.Sql("INSERT INTO ConfigParameter (ConfigKey, ConfigValue) VALUES (@key, @value)", new { key, value = key is "ShowResidenceCity" or "Rec_DisplayGeneralQuestion" ? "true" : "false" });
        using var scope = _host.Services.CreateScope();
        // The remaining rows go through the recruitment EF context with explicit keys that the
        // tests refer to.
        var db = scope.ServiceProvider.GetRequiredService<RecruitmentContext>();
        // Relationships used below: job 1 has both offer parameters and a submitted application by
        // user 1, job 2 has only parameter 1, and only employee 1 has a city, gender, experience,
        // contact and reference.
        db.AddRange(new Country { CountryCode = 1, Name = "Egypt", Arabic_Name = "مصر", CountryKey = "+20" },
            new City { CityCode = 1, Name = "Cairo", Arabic_Name = "القاهرة", CountryCode = 1 },
            new Nationality { NationalityCode = 1, Name = "Egyptian", Arabic_Name = "مصري" },
            new Position { PositionCode = "P1", Name = "Cook", Arabic_Name = "طباخ" }, new WorkSite { WorkSiteCode = 1, CountryCode = 1 },
            new RecruitJob { RecruitJobCode = 1, PositionCode = "P1", WorkSiteCode = 1, GeneralTypeCode = 1, JobTypeCode = 2 },
            new RecruitJob { RecruitJobCode = 2, PositionCode = "P1", WorkSiteCode = 1 },
            new JobOfferParameter { JobOfferParameterCode = 1, Name = "Salary", Arabic_Name = "الراتب", ParameterType = 1, OrderNo = 2 },
            new JobOfferParameter { JobOfferParameterCode = 2, Name = "Housing", Arabic_Name = "السكن", ParameterType = 1, OrderNo = 1 },
            new RecruitJobOfferParameter { RecruitJobCode = 1, JobOfferParameterCode = 1 }, new RecruitJobOfferParameter { RecruitJobCode = 1, JobOfferParameterCode = 2 },
            new RecruitJobOfferParameter { RecruitJobCode = 2, JobOfferParameterCode = 1 },
            new EmailTemplate { EmailForLocation = (int)EmailForLocations.Upsert_JobOffer, Subject = "Offer", Body = "Dear candidate" },
            new CompanySize { CompanySizeCode = 1, FromSize = 10, ToSize = 50 }, new ContactType { ContactTypeCode = 1, Name = "Mobile", Arabic_Name = "جوال" },
            new ForeignerUser { ForeignerUserCode = 1, UserName = "ali", Password = "p", Email = "ali@x.com", Name = "Ali", Arabic_Name = "علي", PhoneNumber = "0100", CountryCode = 1, IsOffline = true },
            new ForeignerUser { ForeignerUserCode = 2, UserName = "mona", Password = "p", Email = "mona@x.com", Name = "Mona", Arabic_Name = "منى", PhoneNumber = "0122" },
            new RecruitEmployee { RecruitEmployeeCode = 1, ForeignerUserCode = 1, NationalityCode = 1, CountryCode = 1, CityCode = 1, GenderCode = 1, IdentityNumber = "A1", CVFilePath = "ali.pdf" },
            new RecruitEmployee { RecruitEmployeeCode = 2, ForeignerUserCode = 2, NationalityCode = 1, CountryCode = 1 },
            new ApplyForJob { ApplyForJobCode = 1, RecruitJobCode = 1, ForeignerUserCode = 1, IsSubmitted = true, SmurmyCV = "summary", AiApprovalStatus = 1, MatchjobPercentage = 80 },
            new RecruitEmployeeExperiance { RecruitEmployeeExperianceCode = 1, RecruitEmployeeCode = 1, RecruitJobCode = 1, PositionCode = "P1", CompanySizeCode = 1, CompanyName = "Nile Hotel" },
            new RecruitEmployeeContact { RecruitEmployeeCode = 1, ContactTypeCode = 1, ContactValue = "0100", IsDefault = true },
            new RecruitEmployeeReference { RecruitEmployeeCode = 1, ReferenceName = "Omar" });
        db.SaveChanges();
    }

    /// <summary>
    /// Reads the CV bank: details with joined names, the full list, several search shapes, a single
    /// record and the applicants of job 1.
    /// </summary>
    [Fact]
    public void CvBankReadsDetailsAllSearchByIdAndApplicants()
    {
        var cv = Svc<ICVBankService>();
        var details = cv.GetDetails(1);
        Assert.Equal(("Ali", "Cairo", "Egyptian"), (details.Name, details.CityName, details.NationalityName));
        Assert.Contains(cv.GetAll(), e => e.Name == "Mona");
        // A quick search on the start of the first user's e-mail finds one candidate, and the
        // result carries the country's dialling key from the seed.
        var quick = cv.GetAllSearch(new CVBankSearchDto { IsQuickSearch = true, SrchQuickSearch = "ali@", PagingRequest = Page });
        Assert.Equal(("Ali", "+20", 1), (quick.Items.Single().Name, quick.Items[0].CountryKey, quick.Count));
        // SrchOfflineAndOnline 2 with nationality 1 returns only employee 2, the one whose user is
        // not flagged offline.
        Assert.Equal("Mona", cv.GetAllSearch(new CVBankSearchDto { SrchOfflineAndOnline = 2, SrchNationalityCode = 1, PagingRequest = Page }).Items.Single().Name);
        // City 1 and position P1 match only employee 1, the one with a city and an experience in
        // P1.
        Assert.Equal("Ali", cv.GetAllSearch(new CVBankSearchDto { SrchCityCode = 1, SrchPositionCode = "P1", PagingRequest = Page }).Items.Single().Name);
        Assert.Equal(("Mona", "mona@x.com"), (cv.GetById(2).Name, cv.GetById(2).Email));
        // Applicants of job 1: the single submitted application, with the position name and, as
        // work site name, the name of the work site's country.
        var applied = cv.GetCandidatesAppliedJobsByRecJob(new RecruitJobCandidatesSearchDto { RecruitJobCode = 1, PagingRequest = Page });
        Assert.Equal(("Cook", "Egypt", 1), (applied.Items.Single().PositionName, applied.Items[0].WorkSiteName, applied.Items[0].ForeignerUserCode));
    }

    /// <summary>
    /// Saves an offline CV with an uploaded file, re-saves it, adds and edits an experience and
    /// removes it, checking rows, files and the audit log.
    /// </summary>
    [Fact]
    public void CvBankWritesOfflineCvWithFileExperienceAndRemove()
    {
        // PutUpload returns the staged file's path, used to show the save moved the file away.
        var temp = _host.PutUpload("TempArchive/0000001", "sara.pdf");
        // The returned value is the new recruit employee's code, which also names the
        // personal-data folder after padding to seven digits.
        var code = Svc<ICVBankService>().SaveOfflineCv(new RecruitEmployeeDto { Name = "Sara", Arabic_Name = "سارة", Email = "sara@x.com", CityCode = 1, CVFilePath = "sara.pdf", ForeignerUserPassword = "pw" }, 1);
        Assert.True(File.Exists(Path.Combine(_host.BranchFolder, "Recruitment/PersonalData", code.ToString("0000000"), "sara.pdf")));
        Assert.False(File.Exists(temp));
        // The user created by the save is flagged offline and the CV path is stored as the bare
        // file name.
        Assert.Equal(1, _host.Scalar<int>("SELECT u.IsOffline FROM Rec_RecruitEmployee e JOIN ForeignerUser u ON u.ForeignerUserCode = e.ForeignerUserCode WHERE e.RecruitEmployeeCode = @code AND e.CVFilePath = 'sara.pdf'", new { code }));
        // The visa fields are set with raw SQL, then the record is read and saved back unchanged,
        // which must leave both values as they were.
        _host.Sql("UPDATE Rec_RecruitEmployee SET HaveValidVisa = 1, AbilityWorkInCountry = 2 WHERE RecruitEmployeeCode = @code", new { code });
        Svc<ICVBankService>().SaveOfflineCv(Svc<ICVBankService>().GetById(code), 1);
        Assert.Equal("1 2", _host.Scalar<string>("SELECT HaveValidVisa || ' ' || AbilityWorkInCountry FROM Rec_RecruitEmployee WHERE RecruitEmployeeCode = @code", new { code }));
        Assert.Equal(1, Svc<ICVBankService>().AddEmployeeExperianceCv(new RecruitEmployeeExperianceDto { RecruitEmployeeCode = code, CompanyName = "Old Co" }));
        var exp = _host.Scalar<int>("SELECT RecruitEmployeeExperianceCode FROM Rec_RecruitEmployeeExperiance WHERE RecruitEmployeeCode = @code", new { code });
        Assert.Equal(1, Svc<ICVBankService>().EditEmployeeExperianceCv(new RecruitEmployeeExperianceDto { RecruitEmployeeExperianceCode = exp, RecruitEmployeeCode = code, CompanyName = "New Co" }));
        Assert.Equal("New Co", _host.Scalar<string>("SELECT CompanyName FROM Rec_RecruitEmployeeExperiance WHERE RecruitEmployeeExperianceCode = @exp", new { exp }));
        // Remove deletes the recruit employee and writes a delete row to AuditData in the
        // BranchLog database; the asserted user description is Admin, not the name passed in
        // LogData.
        Svc<ICVBankService>().Remove(code);
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Rec_RecruitEmployee WHERE RecruitEmployeeCode = @code", new { code }));
        Assert.Equal(1, _host.Scalar<int>("SELECT COUNT(*) FROM AuditData WHERE TableName LIKE '%RecruitEmployee' AND ActionType LIKE 'D%' AND UserDescription = 'Admin'", db: "BranchLog"));
    }

    /// <summary>
    /// Offline CV saves are refused before anything is written when the city is missing or the
    /// e-mail belongs to another user.
    /// </summary>
    [Fact]
    public void SaveOfflineCvNeedsTheConfiguredCityAndAFreeEmail()
    {
        var cv = Svc<ICVBankService>();
        // CityCode is left out, and the configured ShowResidenceCity makes it required.
        Assert.Equal("City is required.", Assert.Throws<CustomException>(() => cv.SaveOfflineCv(new RecruitEmployeeDto { Name = "X", Email = "x@x.com" }, 1)).Message);
        // The e-mail is the seeded first user's, so a new CV with it is refused.
        Assert.Equal("This e-mail already exists.", Assert.Throws<CustomException>(() => cv.SaveOfflineCv(new RecruitEmployeeDto { Name = "X", Email = "ali@x.com", CityCode = 1 }, 1)).Message);
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM ForeignerUser WHERE Email = 'x@x.com'"));
        // Editing the first candidate to the second user's e-mail is refused too, so the check
        // covers edits as well as new CVs, and one user still holds that e-mail.
        var ali = cv.GetById(1);
        ali.Email = "mona@x.com";
        Assert.Equal("This e-mail already exists.", Assert.Throws<CustomException>(() => cv.SaveOfflineCv(ali, 1)).Message);
        Assert.Equal(1, _host.Scalar<int>("SELECT COUNT(*) FROM ForeignerUser WHERE Email = 'mona@x.com'"));
    }

    /// <summary>
    /// Reads the data an offer needs: the candidates of job 1, the full candidate details and the
    /// offer form header.
    /// </summary>
    [Fact]
    public void CandidateDataForOffers()
    {
        var offers = Svc<IJobOfferService>();
        var candidate = offers.GetCandidatesForJobOffer(new RecruitJobCandidatesSearchDto { RecruitJobCode = 1, PagingRequest = Page }).Items.Single();
        Assert.Equal(("Ali", "ali@x.com", 1), (candidate.CandidateName, candidate.Email, candidate.ForeignerUserCode));
        var d = offers.CandidateDetails(1, 1);
        // AiApprovalStatus 1 reads as Approved and GenderCode 1 as Male; the summary text comes
        // from the application row.
        Assert.Equal(("Ali", "summary", "Approved", "Male"), (d.RecruitEmployee.Name, d.RecruitEmployee.SmurmyCV, d.RecruitEmployee.AiApprovalStatusName, d.RecruitEmployee.GenderName));
        // The CV URL is built from the branch folder, PersonalData and employee code 1 padded to
        // seven digits; only the end is compared since the base address depends on the host.
        Assert.EndsWith("_DC/Branch1/Recruitment/PersonalData/0000001/ali.pdf", d.RecruitEmployee.CVFilePathUrl);
        // The company size text is built from the seeded range 10 to 50 and starts with a space.
        Assert.Equal(("Nile Hotel", " From 10 To 50", "Cook"), (d.EmployeeExperiance.CompanyName, d.EmployeeExperiance.CompanySize, d.EmployeeExperiance.PositionName));
        Assert.Equal(("Mobile", "Omar"), (d.RecruitEmployeeContacts.Single().ContactTypeName, d.RecruitEmployeeReferences.Single().ReferenceName));
        var form = offers.GetCandidateJobOfferData(1, 1);
        Assert.Equal(("Cook", "Ali", "ali@x.com", 1), (form.RecruitJobName, form.CandidateName, form.CandidateEmail, form.MaxSerialNumber));
    }

    /// <summary>
    /// Takes one candidate's offers through create with attachment, a second offer, a re-save,
    /// sending and cancelling.
    /// </summary>
    [Fact]
    public void JobOfferFormSaveFileEditEmailAndCancel()
    {
        // Parameters come back by OrderNo, not by code: Salary has code 1 but order 2, Housing
        // code 2 but order 1.
        Assert.Equal(new[] { "Housing", "Salary" }, Svc<IJobOfferService>().GetJobOfferParameters(1).Select(p => p.Name));
        // A new form for job 1 and user 2 has no offer code yet, takes its subject from the seeded
        // job-offer e-mail template and starts at serial number 1.
        var form = Svc<IJobOfferService>().GetJobOfferNew(1, 2, 1);
        Assert.Equal((null, "Offer", 1, "Mona", "Cook"), (form.JobOfferCode, form.EmailSubject, form.SerialNumber, form.CandidateName, form.RecruitJobName));
        form.JobOfferDetails.Single(p => p.ParameterName == "Salary").ParameterValue = "1000";
        form.OfferFileName = "offer.pdf";
        // The attachment is staged under the name the form gives, so the save can find it and move
        // it into the offer's folder.
        _host.PutUpload("TempArchive/0000001", "offer.pdf", "offer bytes");
        // SaveJobOffer writes the new code back into the form, read on the next line.
        Assert.True(Svc<IJobOfferService>().SaveJobOffer(form) > 0);
        var code = form.JobOfferCode.Value;
        Assert.Equal("offer bytes", System.Text.Encoding.UTF8.GetString(Svc<IJobOfferService>().GetJobOfferAttachmentFile(code, "offer.pdf", false)));
        // The latest offer for job 1 and user 2 is the one just saved.
        Assert.Equal(code, Svc<IJobOfferService>().GetMaxJobOfferCode(1, 2));
        var listed = Svc<IJobOfferService>().GetJobOffer(1, 2).Single();
        Assert.Equal(("Admin", 1, "1000"), (listed.CreatedByName, listed.SerialNumber, Svc<IJobOfferService>().GetOfferDetailsById(code).JobOfferDetails.Single(p => p.JobOfferParameterCode == 1).ParameterValue));
        // A second new form has no code yet but points at the previous offer through LastOfferId
        // and is prefilled with its values, here the salary 1000.
        var next = Svc<IJobOfferService>().GetJobOfferNew(1, 2, 1);
        Assert.Equal((null, code, "1000", true), (next.JobOfferCode, next.LastOfferId, next.JobOfferDetails.Single(p => p.JobOfferParameterCode == 1).ParameterValue, next.IsViewDetails));
        next.JobOfferDetails.Single(p => p.JobOfferParameterCode == 2).ParameterValue = "flat";
        // Only Housing was changed, so the saved details hold both the copied 1000 and the new
        // value flat.
        Svc<IJobOfferService>().SaveJobOffer(next);
        Assert.Equal("1000|flat", string.Join("|", Svc<IJobOfferService>().GetOfferDetailsById(next.JobOfferCode.Value).JobOfferDetails.OrderBy(p => p.JobOfferParameterCode).Select(p => p.ParameterValue)));
        // The signature file name is set outside the form, then the offer is loaded and saved
        // again; the save must keep it rather than clear it.
        _host.Sql("UPDATE Rec_JobOffer SET OfferSignatureFileName = 'signed.pdf' WHERE JobOfferCode = @code", new { code });
        Svc<IJobOfferService>().SaveJobOffer(Svc<IJobOfferService>().GetOfferDetailsById(code));
        Assert.Equal("signed.pdf", _host.Scalar<string>("SELECT OfferSignatureFileName FROM Rec_JobOffer WHERE JobOfferCode = @code", new { code }));
        // Sending and cancelling each report one updated row.
        Assert.Equal(1, Svc<IJobOfferService>().UpdateJobOfferSendEmail(new JobOfferDto { JobOfferCode = code }));
        Assert.Equal(1, Svc<IJobOfferService>().CancelJobOffer(code));
        // Both offers for user 2 are counted; the highest SendEmail and OfferStatus values after
        // the send and cancel are 1 and 3.
        Assert.Equal("2 1 3", _host.Scalar<string>("SELECT COUNT(*) || ' ' || MAX(SendEmail) || ' ' || MAX(OfferStatus) FROM Rec_JobOffer WHERE ForeignerUserCode = 2"));
    }

    /// <summary>
    /// A workflow request creates the candidate and an offer in one call, then a second call with
    /// the same dto edits that offer.
    /// </summary>
    [Fact]
    public void WorkflowOfferCreatesTheCandidateThenEditsTheOffer()
    {
        var wf = new WFJobOfferCustomDto { RecruitJobCode = 2, ForeignerName = "Sami", ForeignerArabic_Name = "سامي", ForeignerPhoneNumber = "0111", ForeignerEmail = "sami@x.com",
            ActionBy = 1, ActionDate = DateTime.Now, IdentityNumber = "123", NationalityCode = 1, CountryCode = 1, JobOfferDetails = new() { new JobOfferDetailDto { JobOfferParameterCode = 1, ParameterValue = "900" } } };
        // AddJobOfferFromWF writes the new foreigner user code and offer code back into the dto,
        // which the queries below use.
        Assert.True(Svc<IJobOfferService>().AddJobOfferFromWF(wf) > 0);
        // The user is flagged as coming from a workflow request, and the recruit employee gets the
        // identity number and gender code 1 although the dto sets no gender.
        Assert.Equal("1 123 1", _host.Scalar<string>("SELECT u.IsFromWFRequest || ' ' || e.IdentityNumber || ' ' || e.GenderCode FROM ForeignerUser u JOIN Rec_RecruitEmployee e ON e.ForeignerUserCode = u.ForeignerUserCode WHERE u.ForeignerUserCode = @c", new { c = wf.ForeignerUserCode }));
        var back = Svc<IJobOfferService>().GetJobOfferCustomForWFRequest(wf.JobOfferCode.Value);
        Assert.Equal(("Sami", "0111", "900"), (back.ForeignerName, back.ForeignerPhoneNumber, back.JobOfferDetails.Single().ParameterValue));
        wf.JobOfferDetails[0].ParameterValue = "950";
        // The user code is cleared but JobOfferCode still holds the first offer's code, so the
        // second call edits that offer instead of adding one.
        wf.ForeignerUserCode = null;
        Svc<IJobOfferService>().AddJobOfferFromWF(wf);
        // Still one user with that phone number and one joined offer-detail row for job 2, now
        // holding 950.
        Assert.Equal("1 1 950", _host.Scalar<string>("SELECT (SELECT COUNT(*) FROM ForeignerUser WHERE PhoneNumber = '0111') || ' ' || COUNT(*) || ' ' || MAX(d.ParameterValue) FROM Rec_JobOffer o JOIN Rec_JobOfferDetail d ON d.JobOfferCode = o.JobOfferCode WHERE o.RecruitJobCode = 2"));
    }

    /// <summary>
    /// Unknown codes, and an attachment name that steps out of the offer's folder with .., are all
    /// answered with the same No data found exception.
    /// </summary>
    [Fact]
    public void UnknownIdsAndNamesOutsideTheOfferFolderAreNoData()
    {
        Assert.Equal("No data found.", Assert.Throws<CustomException>(() => Svc<ICVBankService>().GetById(999)).Message);
        Assert.Equal("No data found.", Assert.Throws<CustomException>(() => Svc<IJobOfferService>().GetOfferDetailsById(999)).Message);
        Assert.Equal("No data found.", Assert.Throws<CustomException>(() => Svc<IJobOfferService>().GetJobOfferNew(999, 1, 1)).Message);
        Assert.Equal("No data found.", Assert.Throws<CustomException>(() => Svc<IJobOfferService>().GetJobOfferAttachmentFile(1, "../0000002/x.pdf", false)).Message);
    }

    /// <summary>
    /// EF Core lists the migrations found in each context's assembly ordered by their identifiers;
    /// pinning both lists makes an added, renamed or reordered migration fail the test.
    /// </summary>
    [Fact]
    public void MigrationsAreListedInOrder()
    {
        using var scope = _host.Services.CreateScope();
        Assert.Equal(new[] { "20250709101208_updateRecruitEmployeeExperianceRecruitJobCode", "20260420110242_updateRecruitEmployeeSetPropAllowNull",
            "20260429132924_UpdateRecruitEmployeeAddHaveValidVisa", "20260503083651_UpdateCountryAddCountryKey", "20260504081823_UpdateRecruitEmployeeExperianceSetCompanyDomainCodeNull",
            "20260513093009_UpdateRecruitEmployeeAbilityWorkInCountry", "20260513115106_UpdateRecruitEmployeeAddHaveValidVisaSetNull", "20260517103207_UpdateJobOfferAddOfferFile" },
            scope.ServiceProvider.GetRequiredService<RecruitmentContext>().Database.GetMigrations());
        // The archive context is resolved from the same container, so both contexts' migrations
        // are checked in one test.
        Assert.Equal(new[] { "20210509082852_AddDocumentRelationEmployee", "20210509150210_AddSecurityUserEmployee", "20250225091401_AddArcPrivilegeGroup",
            "20250305101339_updateArcCorpDocumentTypeUserTypes", "20250311102553_AddProjectDocumentRequest", "20250318131730_updateProjectDocumentDto",
            "20250603081744_updateProjectDocumentFileAddDescription", "20260416095235_ArcUsersArchive", "20260422123534_AddSections", "20260430105115_UpdateArcUsersArchive",
            "20260513105341_UpdateArcTages" }, scope.ServiceProvider.GetRequiredService<DAL.Archive.ApplicationContext.ArchiveContext>().Database.GetMigrations());
    }
}
