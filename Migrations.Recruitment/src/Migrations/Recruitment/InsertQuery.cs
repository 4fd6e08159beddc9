/*
 * Builds SQL Server schema-change scripts for the recruitment and foreigner-user tables, each
 * returned as a string for a migration runner to execute. The methods share no state, and each one
 * builds a new StringBuilder. Most scripts check sys.columns, sys.indexes or sys.foreign_keys
 * first, so running them again skips work that is already done. The ALTER COLUMN scripts have no
 * such check. Order matters in one case:
 * GetInsertQueryUpdateRecruitEmployeeAddHaveValidVisaSetNull assumes the HaveValidVisa column
 * already exists.
 */
using System.Text;
using DAL.Recruitment;
namespace Migrations.Recruitment;

public static class InsertQuery
{
    public static string GetQueryForeignerUserAddIsFromWFRequest()
    {

        StringBuilder query = new StringBuilder();

        // Because the new bit column is NOT NULL with a default of 0, existing ForeignerUser rows
        // are filled with 0 when it is added. The default constraint gets a name that SQL Server
        // generates.
        query.AppendLine(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE name = 'IsFromWFRequest' AND object_id = OBJECT_ID('dbo.ForeignerUser'))
                   ALTER TABLE dbo.ForeignerUser ADD IsFromWFRequest bit Not NULL DEFAULT((0)); ");

        return query.ToString();
    }


    public static string InsertQueryAddColumApplyForJob()
    {

        StringBuilder query = new StringBuilder();

        // Each column is added inside its own IF NOT EXISTS block, so a column that already exists
        // is skipped without blocking the others. GO is a batch separator understood by client
        // tools such as sqlcmd, not by the server, so whoever runs this string must split it on
        // GO.
        query.AppendLine($@" IF NOT EXISTS ( SELECT 1   FROM sys.columns  WHERE Name = N'AiApprovalStatus'  AND Object_ID = Object_ID(N'dbo.Rec_ApplyForJob'))");
        query.AppendLine($@" BEGIN");
        query.AppendLine($@" ALTER TABLE dbo.Rec_ApplyForJob");
        query.AppendLine($@" ADD AiApprovalStatus TINYINT NULL;");
        query.AppendLine($@" END");
        query.AppendLine($@" GO");

        query.AppendLine($@" IF NOT EXISTS (  SELECT 1   FROM sys.columns   WHERE Name = N'MatchjobPercentage' AND Object_ID = Object_ID(N'dbo.Rec_ApplyForJob'))");
        query.AppendLine($@" BEGIN");
        query.AppendLine($@" ALTER TABLE dbo.Rec_ApplyForJob");
        query.AppendLine($@" ADD MatchjobPercentage FLOAT NULL;");
        query.AppendLine($@" END");
        query.AppendLine($@" GO");

        query.AppendLine($@" IF NOT EXISTS (  SELECT 1  FROM sys.columns  WHERE Name = N'SmurmyCV' AND Object_ID = Object_ID(N'dbo.Rec_ApplyForJob'))");
        query.AppendLine($@" BEGIN");
        query.AppendLine($@" ALTER TABLE dbo.Rec_ApplyForJob");
        query.AppendLine($@" ADD SmurmyCV NVARCHAR(MAX) NULL;");
        query.AppendLine($@" END");
        query.AppendLine($@" GO");

        return query.ToString();
    }

    public static string InsertQueryAddColumPositions()
    {
        StringBuilder query = new StringBuilder();
        // The same pattern as the Rec_ApplyForJob script: two nullable NVARCHAR(MAX) columns, each
        // behind its own check and each ending with a GO separator. Existing Positions rows get
        // NULL in both columns.
        query.AppendLine($@" IF NOT EXISTS (SELECT 1  FROM sys.columns   WHERE Name = N'JobRequirementsAr' AND Object_ID = Object_ID(N'dbo.Positions'))");
        query.AppendLine($@" BEGIN");
        query.AppendLine($@" ALTER TABLE dbo.Positions");
        query.AppendLine($@" ADD JobRequirementsAr NVARCHAR(MAX) NULL;");
        query.AppendLine($@" END");
        query.AppendLine($@" GO");

        query.AppendLine($@" IF NOT EXISTS ( SELECT * FROM sys.columns  WHERE Name = N'JobRequirementsEn' AND Object_ID = Object_ID(N'dbo.Positions'))");
        query.AppendLine($@" BEGIN");
        query.AppendLine($@" ALTER TABLE dbo.Positions");
        query.AppendLine($@" ADD JobRequirementsEn NVARCHAR(MAX) NULL;");
        query.AppendLine($@" END");
        query.AppendLine($@" GO");
        return query.ToString();
    }


    public static string GetInsertQuerySetPropAllowNull()
    {
        StringBuilder query = new StringBuilder();

        // These statements have no existence check, and each one restates the full column type
        // along with NULL. If a named column or table is missing, that statement fails. If the
        // stated type differs from the current one, SQL Server tries to convert the existing data.
        query.AppendLine("ALTER TABLE Rec_RecruitEmployee ALTER COLUMN IdentityNumber NVARCHAR(20) NULL;");
        query.AppendLine("ALTER TABLE Rec_RecruitEmployee ALTER COLUMN MaritalCode tinyint NULL;");
        query.AppendLine("ALTER TABLE Rec_RecruitEmployee ALTER COLUMN GenderCode tinyint NULL;");
        query.AppendLine("ALTER TABLE Rec_RecruitEmployee ALTER COLUMN BirthDate datetime NULL;");
        query.AppendLine("ALTER TABLE Rec_RecruitEmployeeExperiance ALTER COLUMN CompanyDomainCode int NULL;");
        query.AppendLine("ALTER TABLE Rec_RecruitJob ALTER COLUMN GenderCode tinyint NULL;");
        query.AppendLine("ALTER TABLE Rec_RecruitEmployee ALTER COLUMN CityCode int NULL;");

        return query.ToString();
    }

    public static string GetInsertQueryUpdateRecruitEmployeeAddHaveValidVisa()
    {
        StringBuilder query = new StringBuilder();

        // Existing rows receive 0 through the unnamed default. Because that default's name is
        // generated, GetInsertQueryUpdateRecruitEmployeeAddHaveValidVisaSetNull has to look it up
        // before it can drop it.
        query.AppendLine(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE name = 'HaveValidVisa' AND object_id = OBJECT_ID('dbo.Rec_RecruitEmployee'))
                   ALTER TABLE [dbo].[Rec_RecruitEmployee] ADD [HaveValidVisa] BIT NOT NULL DEFAULT ((0));");

        return query.ToString();
    }

    public static string GetInsertQueryUpdateCountryAddCountryKey()
    {
        StringBuilder query = new StringBuilder();

        query.AppendLine(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE name = 'CountryKey' AND object_id = OBJECT_ID('dbo.Country'))
                   ALTER TABLE [dbo].[Country] ADD [CountryKey] nvarchar(20)  NULL");

        return query.ToString();
    }

    public static string GetInsertQueryUpdateForeignerUserCountry()
    {
        StringBuilder query = new StringBuilder();

        // The column, its index and the foreign key are each guarded separately, so a partly
        // applied earlier run finishes the missing pieces. The foreign key needs
        // Country.CountryCode to be a primary key or unique, and it also needs every non-null
        // CountryCode already in ForeignerUser to match a Country row.
        query.AppendLine(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE name = 'CountryCode' AND object_id = OBJECT_ID('dbo.ForeignerUser'))
                         ALTER TABLE [dbo].[ForeignerUser] ADD [CountryCode] INT NULL");
        query.AppendLine($@" IF NOT EXISTS (
                                SELECT 1 FROM sys.indexes 
                                WHERE name = 'IX_ForeignerUser_CountryCode' 
                                AND object_id = OBJECT_ID('dbo.ForeignerUser')
                            )
                            BEGIN
                                CREATE INDEX [IX_ForeignerUser_CountryCode]
                                ON [dbo].[ForeignerUser] ([CountryCode])
                            END
                            ");
        // This check matches the constraint by name alone across the database, unlike the index
        // check above, which is also scoped to dbo.ForeignerUser.
        query.AppendLine($@" IF NOT EXISTS (
                               SELECT 1 FROM sys.foreign_keys 
                               WHERE name = 'FK_ForeignerUser_Country_CountryCode'
                           )
                           BEGIN
                               ALTER TABLE [dbo].[ForeignerUser]
                               ADD CONSTRAINT [FK_ForeignerUser_Country_CountryCode]
                               FOREIGN KEY ([CountryCode]) 
                               REFERENCES [dbo].[Country]([CountryCode])
                           END
                           ");

        return query.ToString();
    }


    public static string GetInsertQuerySetCompanyDomainCodeNull()
    {
        StringBuilder query = new StringBuilder();

        // This repeats one of the statements in GetInsertQuerySetPropAllowNull, on its own.
        query.AppendLine("ALTER TABLE Rec_RecruitEmployeeExperiance ALTER COLUMN CompanyDomainCode int NULL;");


        return query.ToString();
    }

    public static string GetInsertQueryRecruitEmployeeAbilityWorkInCountry()
    {
        StringBuilder query = new StringBuilder();

        // The column is nullable, so existing rows get NULL and no default constraint is created.
        query.AppendLine(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE name = 'AbilityWorkInCountry' AND object_id = OBJECT_ID('dbo.Rec_RecruitEmployee'))
                   ALTER TABLE [dbo].[Rec_RecruitEmployee] ADD [AbilityWorkInCountry] tinyint  NULL");

        return query.ToString();
    }

    public static string GetInsertQueryUpdateRecruitEmployeeAddHaveValidVisaSetNull()
    {
        StringBuilder query = new StringBuilder();

        // The default constraint's name is read from sys.default_constraints, matched by table and
        // column, because DROP CONSTRAINT needs a literal name and cannot take a variable. That is
        // why the drop runs through dynamic EXEC. If the column has no default, @ConstraintName
        // stays NULL and only the ALTER COLUMN runs. If HaveValidVisa does not exist at all, the
        // ALTER COLUMN fails. The constraint must be dropped first, while the column itself is
        // kept; a default does not block a change to nullability.
        query.AppendLine($@"
                        DECLARE @ConstraintName NVARCHAR(200);
                        
                        SELECT @ConstraintName = dc.name
                        FROM sys.default_constraints dc
                        INNER JOIN sys.columns c
                            ON dc.parent_object_id = c.object_id
                            AND dc.parent_column_id = c.column_id
                        WHERE dc.parent_object_id = OBJECT_ID('dbo.Rec_RecruitEmployee')
                        AND c.name = 'HaveValidVisa';
                        
                        IF @ConstraintName IS NOT NULL
                        BEGIN
                            EXEC('ALTER TABLE [dbo].[Rec_RecruitEmployee] DROP CONSTRAINT [' + @ConstraintName + ']');
                        END
                        
                        
                        	 ALTER TABLE [dbo].[Rec_RecruitEmployee]
                        ALTER COLUMN [HaveValidVisa] BIT NULL;");

        return query.ToString();
    }

    public static string GetInsertQueryUpdateJobOfferAddOfferFile()
    {
        StringBuilder query = new StringBuilder();

        // The two columns are checked separately, so if OfferFileName already exists,
        // OfferSignatureFileName is still added. Both are nullable nvarchar(250).
        query.AppendLine(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE name = 'OfferFileName' AND object_id = OBJECT_ID('dbo.Rec_JobOffer'))
                   ALTER TABLE [dbo].[Rec_JobOffer] ADD [OfferFileName] nvarchar(250)  NULL");


        query.AppendLine(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE name = 'OfferSignatureFileName' AND object_id = OBJECT_ID('dbo.Rec_JobOffer'))
                   ALTER TABLE [dbo].[Rec_JobOffer] ADD [OfferSignatureFileName] nvarchar(250)  NULL");


        return query.ToString();
    }
}
