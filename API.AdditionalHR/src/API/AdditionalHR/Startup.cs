/*
 * Configures the web host: it registers MVC, validation, three EF Core contexts, AutoMapper,
 * unit-of-work and app-service types, and builds the request pipeline. Three static connection
 * managers (survey/AdditionalHR, Recruitment, Archive) are filled from configuration once at
 * startup. They are filled again on every request that reaches the inline middleware, this time
 * preferring per-request headers. That middleware also sets the thread culture from a "Culture"
 * header and applies pending migrations for all three contexts before passing the request on.
 */
using API.AdditionalHR.Controllers.Orientations;
using API.AdditionalHR.Controllers.Archive;
using AutoMapper;
using BLL.AdditionalHR.IAppSerivce.Orientations;
using BLL.Archive._IAppServices;
using BLL.Recruitment._IAppServices;
using DAL.AdditionalHR.ApplicationContext;
using DAL.AdditionalHR.UnitOfWork;
using FluentValidation;
using FluentValidation.AspNetCore;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Primitives;
using Microsoft.OpenApi.Models;
using Newtonsoft.Json;
using SharedKernel.Global;
using SharedKernel.Global.Middleware;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace API.AdditionalHR
{
    public class Startup
    {
        /// <summary>
        /// These read configuration on every access, so they always give the ConnectionData values
        /// and ignore any request header; only the DbContext registrations below use them.
        /// </summary>
        public string ServerName => Configuration.GetValue<string>("ConnectionData:ServerName");
        public string Database => Configuration.GetValue<string>("ConnectionData:Database");
        public string DatabaseLog => Configuration.GetValue<string>("ConnectionData:DatabaseLog");

        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }
        /// <summary>
        /// Runs before Configure. All registrations are built here, and the connection managers get
        /// their configuration-only defaults before any request arrives.
        /// </summary>
        public void ConfigureServices(IServiceCollection services)
        {
            // With a null context every header lookup is skipped. ClientCode and BranchId become 0
            // and names come from ConnectionData, giving the managers usable values before the
            // first request.
            SetConnectionManagers(Configuration, null);

            // Reference loops are ignored so that entity graphs with back-references serialize
            // instead of throwing during JSON output.
            services.AddControllers(opt => { }).AddViewLocalization(LanguageViewLocationExpanderFormat.Suffix)
                .AddNewtonsoftJson(options =>
                {
                    options.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
                });
            // Validators are scanned only from assemblies already loaded into the AppDomain at
            // this point. The explicit AddTransient registrations in AddValidator cover the listed
            // DTOs regardless of load order.
            services.AddFluentValidation(fv => fv.RegisterValidatorsFromAssemblies(AppDomain.CurrentDomain.GetAssemblies()));

            // All three contexts point at the same server and database and differ only in the
            // migrations assembly. Each context is Transient while its options are Scoped, so the
            // connection-string lambda runs once per scope.
            services.AddDbContext<AdditionalHRContext>(options => options.UseSqlServer(ConnectionStringData.GetConnectionString(connectionString: null, dbServer: ServerName, dbName: Database), x => x.MigrationsAssembly("Migrations.AdditionalHR")), ServiceLifetime.Transient, ServiceLifetime.Scoped);
            services.AddDbContext<DAL.Recruitment.ApplicationContext.RecruitmentContext>(options => options.UseSqlServer(ConnectionStringData.GetConnectionString(connectionString: null, dbServer: ServerName, dbName: Database), x => x.MigrationsAssembly("Migrations.Recruitment")), ServiceLifetime.Transient, ServiceLifetime.Scoped);
            services.AddDbContext<DAL.Archive.ApplicationContext.ArchiveContext>(options => options.UseSqlServer(ConnectionStringData.GetConnectionString(connectionString: null, dbServer: ServerName, dbName: Database), x => x.MigrationsAssembly("DAL.Archive")), ServiceLifetime.Transient, ServiceLifetime.Scoped);

            // These helpers only add registrations, so their order among themselves does not
            // matter. They must run inside ConfigureServices, before the container is built.
            AddAutoMappers(services);
            AddUnitOfWorks(services);
            AddAppServices(services);
            AddValidator(services);

            services.AddSwaggerGen(c =>
            {
                c.SwaggerDoc("v1", new OpenApiInfo { Title = "API.AdditionalHR", Version = "v1" });
                // Schema ids combine the last namespace segment and the type name, so
                // Models.Archive.CategoryDto becomes "Archive_CategoryDto". This keeps same-named
                // DTOs from different modules apart in the Swagger document.
                c.CustomSchemaIds(type => type.Namespace.Split('.').LastOrDefault() + "_" + type.Name);
            });

        }

        /// <summary>
        /// Middleware order matters here. Swagger is placed first, then the
        /// culture/connection/migration middleware, then routing, authorization, authentication,
        /// the JWT middleware and controller endpoints.
        /// </summary>
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }

            // Because Swagger sits ahead of the inline middleware, requests it answers itself (the
            // JSON and UI) end the pipeline there and never trigger the culture, connection or
            // migration steps.
            app.UseSwagger(c => { });
            app.UseSwaggerUI(c =>
            {
                c.SwaggerEndpoint("/swagger/v1/swagger.json", "API.AdditionalHR v1");
                c.RoutePrefix = "swagger";
            });
            // Runs for every request that gets past Swagger. It sets culture, resets the
            // connection managers from headers, and migrates all three databases before calling
            // the next component.
            app.Use(async (context, next) =>
            {

                string culture = string.Empty;
                // When several "Culture" values are sent only the first is used. A missing or
                // blank header leaves the current culture untouched.
                if (context.Request.Headers.TryGetValue("Culture", out StringValues lang))
                {
                    culture = lang.FirstOrDefault();
                }
                if (!string.IsNullOrWhiteSpace(culture))
                {
                    // Matching is case-insensitive via ToLower. For example "AR" gives ar-EG, "el"
                    // gives el-GR, and any other non-blank value such as "fr" falls back to en-US.
                    var cultureInfo = culture.ToLower() switch
                    {
                        "ar" => new CultureInfo("ar-EG"),
                        "en" => new CultureInfo("en-US"),
                        "el" => new CultureInfo("el-GR"),
                        _ => new CultureInfo("en-US")
                    };
                    CultureInfo.CurrentCulture = cultureInfo;
                    CultureInfo.CurrentUICulture = cultureInfo;
                };
                // Unlike the startup call, this passes the live context, so dbServer, dbName,
                // ClientCode, BranchId, actionBy and logDbName headers override configuration for
                // this request.
                SetConnectionManagers(Configuration, context);

                try
                {

                    // A fresh scope is created from the root provider, so the contexts resolved
                    // here are separate from the ones the controllers later receive.
                    using var scope = app.ApplicationServices.CreateScope();

                    var context_AdditionalHR = scope.ServiceProvider.GetRequiredService<AdditionalHRContext>();
                    // MigrateAsync applies any migrations not yet recorded for the database; each
                    // of the three contexts is migrated in turn, in this order.
                    await context_AdditionalHR.Database.MigrateAsync();

                    var context_Recruitment = scope.ServiceProvider.GetRequiredService<DAL.Recruitment.ApplicationContext.RecruitmentContext>();
                    await context_Recruitment.Database.MigrateAsync();

                    var context_Archive = scope.ServiceProvider.GetRequiredService<DAL.Archive.ApplicationContext.ArchiveContext>();
                    await context_Archive.Database.MigrateAsync();

                }
                catch (Exception)
                {
                    // A failure in any migration leaves the middleware, so next() is not reached
                    // and the request ends with that exception.
                    throw;
                }
                // Only reached after culture, connection managers and all three migrations have
                // completed.
                await next();
            });
            // Everything from here on sees the culture and connection-manager values set by the
            // middleware above.
            app.UseHttpsRedirection();

            app.UseRouting();

            app.UseAuthorization();

            app.UseAuthentication();
            // The JWT middleware runs after routing has picked an endpoint and before that
            // endpoint executes.
            app.UseMiddleware<JWTMiddleware>();
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });
        }
        /// <summary>
        /// Orientation validators and Archive validators are registered as Transient, so each
        /// resolution yields a new validator.
        /// </summary>
        private static void AddValidator(IServiceCollection services)
        {
            AddOrientationValidator(services);
            AddCorporateArchiveValidator(services);
        }
        /// <summary>
        /// Every app service is Scoped, so one instance is shared by everything within a single
        /// request.
        /// </summary>
        private static void AddAppServices(IServiceCollection services)
        {
            services.AddScoped<DALTATO.Integration.IIntegrationManagerForCore, DALTATO.Integration.IntegrationManagerForCore>();
            AddRecruitmentAppServices(services);
            AddOrientationAppServices(services);
            AddArchiveAppServices(services);
        }

        /// <summary>
        /// Each call scans the assembly containing the named AutoMapping type for mapping profiles.
        /// </summary>
        private static void AddAutoMappers(IServiceCollection services)
        {
            services.AddAutoMapper(typeof(BLL.AdditionalHR.AutoMapping).Assembly);
            services.AddAutoMapper(typeof(BLL.Recruitment.AutoMapping).Assembly);
            services.AddAutoMapper(typeof(BLL.Archive.AutoMapping).Assembly);
        }
        /// <summary>
        /// Each module gets its own Scoped unit of work, which shares the request scope with the
        /// app services that depend on it.
        /// </summary>
        private static void AddUnitOfWorks(IServiceCollection services)
        {
            services.AddScoped<DAL.AdditionalHR.UnitOfWork.IUnitOfWork, DAL.AdditionalHR.UnitOfWork.UnitOfWork>();
            services.AddScoped<DAL.Recruitment.IUnitOfWork, DAL.Recruitment.UnitOfWork>();
            services.AddScoped<DAL.Archive.IUnitOfWork, DAL.Archive.UnitOfWork>();
        }

        /// <summary>
        /// Fills the three module managers in a fixed order; each one ends by rebuilding its own
        /// connection string, so they do not depend on one another.
        /// </summary>
        private static void SetConnectionManagers(IConfiguration configuration, HttpContext? context)
        {
            SetConnectionManagerSurvey(configuration, context);
            SetConnectionManagerRecruitment(configuration, context);
            SetConnectionManagerArchive(configuration, context);
        }

        /// <summary>
        /// For each header, a non-blank value wins over configuration. Numeric headers default to 0
        /// when absent, and a null context means only configuration values are used.
        /// </summary>
        private static void SetConnectionManagerSurvey(IConfiguration configuration, HttpContext? context)
        {
            var dbServer = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("dbServer", out StringValues dbServerHeader))
                {
                    dbServer = dbServerHeader.FirstOrDefault();
                }
            }
            // For example, a "dbServer: SRV2" header gives SRV2, while a missing or whitespace
            // header gives ConnectionData:ServerName.
            ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : configuration.GetValue<string>("ConnectionData:ServerName");
            var dbName = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("dbName", out StringValues dbNameHeader))
                {
                    dbName = dbNameHeader.FirstOrDefault();
                }
            }
            ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : configuration.GetValue<string>("ConnectionData:Database");

            var ClientCode = 0;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("ClientCode", out StringValues codeHeader))
                {
                    // Convert.ToInt32 turns a present but empty-valued header (null) into 0, and
                    // throws FormatException for non-numeric text such as "abc", which fails the
                    // request.
                    ClientCode = Convert.ToInt32(codeHeader.FirstOrDefault());
                }
            }
            // No configuration fallback exists here; without a header ClientCode is 0, as is
            // BranchId below.
            ConnectionManager.ClientCode = ClientCode;
            var BranchId = 0;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("BranchId", out StringValues BranchIdHeader))
                {
                    BranchId = Convert.ToInt32(BranchIdHeader.FirstOrDefault());
                }
            }
            ConnectionManager.BranchId = BranchId;


            var logDbName = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("logDbName", out StringValues logDbNameHeader))
                {
                    logDbName = logDbNameHeader.FirstOrDefault();
                }
            }
            ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(logDbName) ? logDbName : configuration.GetValue<string>("ConnectionData:DatabaseLog");

            AppConfiguration.ErpPhysicalPath = configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");
            // The ConnectionData:ErpPublishURL key must be present, because Trim on a missing
            // (null) value throws.
            AppConfiguration.ErpPublishURL = configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();
            var dbClientServer = configuration.GetValue<string>("ConnectionData:dbClientServer");
            // The fallback is the header value read above, not the configured ServerName. With no
            // context or no header, and no dbClientServer setting, this becomes an empty string.
            ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;

            // Must come last, because it builds the connection string from the fields assigned
            // above.
            ConnectionManager.SetAppConnectionString();
        }


        /// <summary>
        /// Registers the single Orientation app service as Scoped.
        /// </summary>
        private static void AddOrientationAppServices(IServiceCollection services)
        {
            services.AddScoped<IOrientationAppService, BLL.AdditionalHR.AppService.Orientations.OrientationAppService>();
        }
        /// <summary>
        /// Two Orientation DTO validators, resolved by FluentValidation when those DTOs are
        /// model-bound.
        /// </summary>
        private static void AddOrientationValidator(IServiceCollection services)
        {
            services.AddTransient<IValidator<Models.AdditionalHR.Orientations.OrientationDto>, Models.AdditionalHR.Orientations.OrientationValidator>();
            services.AddTransient<IValidator<Models.AdditionalHR.Orientations.OrientationsQuestionDto>, Models.AdditionalHR.Orientations.OrientationsQuestionValidator>();
        }
        /// <summary>
        /// Registers the CV bank and job offer services as Scoped.
        /// </summary>
        private static void AddRecruitmentAppServices(IServiceCollection services)
        {

            services.AddScoped<ICVBankService, BLL.Recruitment.AppServices.CVBankService>();
            services.AddScoped<IJobOfferService, BLL.Recruitment.AppServices.JobOfferService>();

        }
        /// <summary>
        /// Same header-over-configuration rules as the survey manager, applied to the Recruitment
        /// manager. In addition it reads an "actionBy" header.
        /// </summary>
        private static void SetConnectionManagerRecruitment(IConfiguration configuration, HttpContext? context)
        {
            var dbServer = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("dbServer", out StringValues dbServerHeader))
                {
                    dbServer = dbServerHeader.FirstOrDefault();
                }
            }
            DAL.Recruitment.ApplicationContext.ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : configuration.GetValue<string>("ConnectionData:ServerName");
            var dbName = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("dbName", out StringValues dbNameHeader))
                {
                    dbName = dbNameHeader.FirstOrDefault();
                }
            }
            DAL.Recruitment.ApplicationContext.ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : configuration.GetValue<string>("ConnectionData:Database");

            var ClientCode = 0;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("ClientCode", out StringValues codeHeader))
                {
                    ClientCode = Convert.ToInt32(codeHeader.FirstOrDefault());
                }
            }
            DAL.Recruitment.ApplicationContext.ConnectionManager.ClientCode = ClientCode;
            var BranchId = 0;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("BranchId", out StringValues BranchIdHeader))
                {
                    BranchId = Convert.ToInt32(BranchIdHeader.FirstOrDefault());
                }
            }
            DAL.Recruitment.ApplicationContext.ConnectionManager.BranchId = BranchId;

            var actionBy = 0;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("actionBy", out StringValues actionByHeader))
                {
                    // Parsed like ClientCode: absent gives 0, non-numeric text throws
                    // FormatException.
                    actionBy = Convert.ToInt32(actionByHeader.FirstOrDefault());
                }
            }
            DAL.Recruitment.ApplicationContext.ConnectionManager.ActionBy = actionBy;

            var logDbName = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("logDbName", out StringValues logDbNameHeader))
                {
                    logDbName = logDbNameHeader.FirstOrDefault();
                }
            }
            DAL.Recruitment.ApplicationContext.ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(logDbName) ? logDbName : configuration.GetValue<string>("ConnectionData:DatabaseLog");

            DAL.Recruitment.ApplicationContext.AppConfiguration.ErpPhysicalPath = configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");
            DAL.Recruitment.ApplicationContext.AppConfiguration.ErpPublishURL = configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();
            var dbClientServer = configuration.GetValue<string>("ConnectionData:dbClientServer");
            DAL.Recruitment.ApplicationContext.ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;
            // Rebuilds the Recruitment connection string only after every field above is set.
            DAL.Recruitment.ApplicationContext.ConnectionManager.SetAppConnectionString();
        }
        /// <summary>
        /// Each entry maps a DTO validator interface to its implementation; RequestDocumentSaveDto
        /// appears in two consecutive registrations.
        /// </summary>
        private static void AddCorporateArchiveValidator(IServiceCollection services)
        {
            services.AddTransient<IValidator<Models.Archive.CategoryDto>, Models.Archive.CategoryValidator>();
            services.AddTransient<IValidator<Models.Archive.ProjectDto>, Models.Archive.ProjectValidator>();
            services.AddTransient<IValidator<Models.Archive.ArcCorpDocumentTypeDto>, Models.Archive.ArcCorpDocumentTypeValidator>();
            services.AddTransient<IValidator<Models.Archive.ProjectDocumentDto>, Models.Archive.ProjectDocumentValidator>();
            services.AddTransient<IValidator<Models.Archive.ApproveDocumentDto>, Models.Archive.ApproveDocumentValidator>();
            services.AddTransient<IValidator<Models.Archive.RequestDocumentSaveDto>, Models.Archive.RequestDocumentSaveValidator>();
            services.AddTransient<IValidator<Models.Archive.RequestDocumentSaveDto>, Models.Archive.RequestDocumentSaveValidator>();
            services.AddTransient<IValidator<Models.Archive.ArcTageAddEditDto>, Models.Archive.ArcTageValidator>();
            services.AddTransient<IValidator<Models.Archive.ArcDelegationSaveDto>, Models.Archive.ArcDelegationValidator>();
        }
        /// <summary>
        /// Registers all Archive app services as Scoped, each behind its interface.
        /// </summary>
        private static void AddArchiveAppServices(IServiceCollection services)
        {
            services.AddScoped<IArcEmpDocumentTypeAppService, BLL.Archive.AppServices.ArcEmpDocumentTypeAppService>();
            services.AddScoped<IArcEmpDocumentAppService, BLL.Archive.AppServices.ArcEmpDocumentAppService>();
            services.AddScoped<IArcEmpRequestAppService, BLL.Archive.AppServices.ArcEmpRequestAppService>();
            services.AddScoped<IArchiveCommonAppService, BLL.Archive.AppServices.ArchiveCommonAppService>();
            services.AddScoped<ICategoryAppService, BLL.Archive.AppServices.CategoryAppService>();
            services.AddScoped<IProjectAppService, BLL.Archive.AppServices.ProjectAppService>();
            services.AddScoped<IArcCorpDocumentTypeAppService, BLL.Archive.AppServices.ArcCorpDocumentTypeAppService>();
            services.AddScoped<IPrivilegeGroupAppService, BLL.Archive.AppServices.PrivilegeGroupAppService>();
            services.AddScoped<IProjectDocumentAppService, BLL.Archive.AppServices.ProjectDocumentAppService>();
            services.AddScoped<IRequestDocumentAppService, BLL.Archive.AppServices.RequestDocumentAppService>();
            services.AddScoped<IApproveDocumentAppService, BLL.Archive.AppServices.ApproveDocumentAppService>();
            services.AddScoped<IArcTageAppService, BLL.Archive.AppServices.ArcTageAppService>();
            services.AddScoped<IArcDelegationAppService, BLL.Archive.AppServices.ArcDelegationAppService>();
            services.AddScoped<IUserArchiveStorageAppService, BLL.Archive.AppServices.UserArchiveStorageAppService>();
            services.AddScoped<IArcFileAppService, BLL.Archive.AppServices.ArcFileAppService>();
            services.AddScoped<IArcFolderAppService, BLL.Archive.AppServices.ArcFolderAppService>();
        }

        /// <summary>
        /// Same rules as the survey manager, applied to the Archive manager, with no actionBy
        /// header.
        /// </summary>
        private static void SetConnectionManagerArchive(IConfiguration configuration, HttpContext? context)
        {
            var dbServer = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("dbServer", out StringValues dbServerHeader))
                {
                    dbServer = dbServerHeader.FirstOrDefault();
                }
            }
            DAL.Archive.ApplicationContext.ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : configuration.GetValue<string>("ConnectionData:ServerName");
            var dbName = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("dbName", out StringValues dbNameHeader))
                {
                    dbName = dbNameHeader.FirstOrDefault();
                }
            }
            DAL.Archive.ApplicationContext.ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : configuration.GetValue<string>("ConnectionData:Database");

            var ClientCode = 0;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("ClientCode", out StringValues codeHeader))
                {
                    ClientCode = Convert.ToInt32(codeHeader.FirstOrDefault());
                }
            }
            DAL.Archive.ApplicationContext.ConnectionManager.ClientCode = ClientCode;
            var BranchId = 0;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("BranchId", out StringValues BranchIdHeader))
                {
                    BranchId = Convert.ToInt32(BranchIdHeader.FirstOrDefault());
                }
            }
            DAL.Archive.ApplicationContext.ConnectionManager.BranchId = BranchId;

            var logDbName = string.Empty;
            if (context != null)
            {
                if (context.Request.Headers.TryGetValue("logDbName", out StringValues logDbNameHeader))
                {
                    logDbName = logDbNameHeader.FirstOrDefault();
                }
            }
            DAL.Archive.ApplicationContext.ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(logDbName) ? logDbName : configuration.GetValue<string>("ConnectionData:DatabaseLog");

            DAL.Archive.ApplicationContext.AppConfiguration.ErpPhysicalPath = configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");
            DAL.Archive.ApplicationContext.AppConfiguration.ErpPublishURL = configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();
            var dbClientServer = configuration.GetValue<string>("ConnectionData:dbClientServer");
            // As in the other managers, an empty dbServer header falls through here only when
            // ConnectionData:dbClientServer is blank.
            DAL.Archive.ApplicationContext.ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;

            // Must follow every assignment above, since it composes the connection string from
            // them.
            DAL.Archive.ApplicationContext.ConnectionManager.SetAppConnectionString();

        }
    }
}
