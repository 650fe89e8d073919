/*
 * Runs the web application's start-up and shutdown. At start it records the database connection
 * string and connects to a UNC base folder when one is configured. It then sets up TLS, filters,
 * routes and login, the migration initializer and the schedulers, including a dedicated Autofac
 * container for the signing poller. It runs Global.Step1, the Autofac facade, Global.Step3, the
 * static initializers and the dynamic process setup, and finally seeds template names, the
 * category resource category and per-customer category resources into the database. The whole
 * sequence sits in one try, so an exception at any step skips every later step and is only logged
 * as fatal. At shutdown it disconnects hub clients, disposes the bot service and releases the
 * network share.
 */
using System;
using System.Data.Entity;
using Autofac;
using Autofac.Extras.Quartz;
using Quartz;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Filters;
using System.Web.Routing;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Api.Controllers;
using eDocument.Api.Controllers.Bot;
using eDocument.Api.Hubs;
using eDocument.Api.Jobs;
using eDocument.Api.Jobs.CoreModelCleanup;
using eDocument.Api.Properties;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Integration.DifiSignering;
using eDocument.Model;
using eDocument.Model.Migrations;
using eDocument.Server;
using eDocument.Server.BLL.Processing;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Common;
using eDocument.Server.Services;

namespace eDocument.Api
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        /// <summary>
        /// Also used by the nested exception filter, which has no logger of its own.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(WebApiApplication).FullName);

        /// <summary>
        /// Opened by DetectUncPath and disposed in Application_End. It stays null when the base
        /// folder is not a UNC path or no remote computer name is configured.
        /// </summary>
        private IDisposable _networkShare;

        protected void Application_Start()
        {
            try
            {
                //Preload these settings from db, inorder to set up FileManager in Global.Step1 below:
                using (var ctx = new PriroroContext())
                {
                    eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString = ctx.Database.Connection.ConnectionString;
                }

                // Runs before any step that may touch the base folder, so a share that needs
                // credentials is already connected.
                DetectUncPath();

                // The bitwise OR enables TLS 1.0, 1.1 and 1.2 together for connections made
                // through ServicePointManager.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                GlobalConfiguration.Configuration.Filters.Add(new LogExceptionFilterAttribute());
                RouteConfig.RegisterRoutes(RouteTable.Routes);
                LogInController.IdPortenSetup();
                LogInController.TokenAuthenticationSetup();
                // When the context is first initialized in this AppDomain, the database is
                // migrated to the latest migration in Configuration.
                Database.SetInitializer(new MigrateDatabaseToLatestVersion<PriroroContext, Configuration>());
                CaseMessageFetcherScheduler.Setup();
                ZipCodeUpdateScheduler.Setup();
                PaymentModelScheduler.Setup();
                // The signing poller is resolved with the database's organisations by the container's job factory.
                var signing = new ContainerBuilder();
                // The Quartz module lets the container create job instances, so SignPoller
                // receives the database-backed ICustomerRepository registered below. This builder
                // is separate from AutofacFacade.
                signing.RegisterModule(new QuartzAutofacFactoryModule());
                signing.RegisterType<DbDifiSignCustomerRepository>().As<SignPoller.ICustomerRepository>();
                signing.RegisterType<SignPoller>().AsSelf();
                var signingScheduler = signing.Build().Resolve<IScheduler>();
                PortalSignScheduler.ScheduleJob(signingScheduler);
                // Blocks until the scheduler has started, so start-up continues only once polling
                // is live.
                signingScheduler.Start().GetAwaiter().GetResult();
                Global.Step1();

                // An Autofac failure is logged, and start-up still goes on to the registrations
                // and steps below.
                try
                {
                    AutofacFacade.Initialize();
                }
                catch (Exception ex)
                {
                    log.Fatal($"Failed to init autofac container: {ex.Message}", ex);
                }

                //Register this type to a lifetimescope (so it gets repositories and other custom services)
                AutofacFacade.RegisterType<DatabaseTemplateNameRepository, ITemplateNameRepository>();

                // Runs only after the template-name repository is registered.
                Global.Step3();
                var cleanup = new JobCreator();
                cleanup.Create(); //Creates daily scheduled job.
                // Static initializers run after both containers and Global.State exist, so their
                // code can use them.
                InitializeOnStartupAttribute();
                DynamicProcessCreator.Setup(Global.State.ServiceLocator, Global.State.DbFactory);
                ReadTemplateNames();
                // Must run before ReadCategoryNames, whose new keys refer to
                // ResourceCategory.CategoryId.
                EnsureResourceCategory();
                ReadCategoryNames();
            }
            catch (Exception ex)
            {
                log.Fatal($"Error during Startup: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Idempotent: the category with the fixed id is inserted only when it is missing.
        /// </summary>
        private void EnsureResourceCategory()
        {
            using (var ctx = new PriroroContext())
            {
                var result = ctx.ResourceCategory.SingleOrDefault(c => c.Id == ResourceCategory.CategoryId);
                if (result != null)
                    return;

                result = new ResourceCategory
                {
                    Caption = "Kategorier",
                    Name = "CATEGORY",
                    Id = ResourceCategory.CategoryId
                };

                ctx.ResourceCategory.Add(result);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// For each culture in the TemplateNames resources, this adds a name for every form id that
        /// matches a template and has no name in that culture yet. Existing names are never
        /// overwritten, and an empty culture falls back to NB-NO.
        /// </summary>
        private void ReadTemplateNames()
        {
            try
            {
                var resources = new Api.Common.ResourceManager("TemplateNames");

                if (resources.Resources == null) return;
                foreach (var item in resources.Resources)
                {
                    var culture = Core.Handlers.ResourceHandler.NormalizeCulture(item.Key.ToString());
                    if (string.IsNullOrWhiteSpace(culture))
                        culture = "NB-NO";

                    
                    // Each entry's key is a form id and its value is the template name in this
                    // culture.
                    System.Collections.IDictionaryEnumerator rs = item.Value.GetEnumerator();
                    using (var ctx = new PriroroContext())
                    {
                        while (rs.MoveNext())
                        {
                            var formId = (string)rs.Key;
                            var templateName = (string)rs.Value;

                            // SingleOrDefault throws if two templates share a form id. The catch
                            // below then logs it and stops the remaining cultures.
                            eDocument.Model.Template template = ctx.Templates.AsNoTracking().SingleOrDefault(t => t.FormId == formId);
                            if (template == null)
                                continue;

                            TemplateNames name = ctx.TemplateNames.SingleOrDefault(n => n.TemplateId == template.Id && n.CultureCode == culture);
                            if (name != null)
                                continue;
                                
                            name = new TemplateNames
                            {
                                Id = Guid.NewGuid(),
                                CultureCode = culture,
                                Name = templateName,
                                TemplateId = template.Id
                            };

                            ctx.TemplateNames.Add(name);
                        }

                        // Saves once per culture, so cultures processed before a failure stay
                        // saved.
                        ctx.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so start-up continues.
                log.Error("Failed to read templateNames from resource file to db:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// For every customer and each of its categories, this adds a resource key named by the
        /// category code in the category resource category, plus base values, but only when that
        /// key does not exist yet. Everything is saved in one SaveChanges call at the end.
        /// </summary>
        private void ReadCategoryNames()
        {
            try
            {
                var resources = new Api.Common.ResourceManager("CategoryNames");

                
                using (var ctx = new PriroroContext())
                {
                    // The "nb" culture must exist. The exception thrown here is caught below, so
                    // nothing is saved.
                    var baseCulture = ctx.ResourceCulture.SingleOrDefault(c => c.Value == "nb");
                    if (baseCulture == null)
                        throw new Exception("ResourceCulture for nb må finnes i basen.");
                    var customers = ctx.Customers.AsNoTracking().ToArray();

                    for (var i = 0; i < customers.Length; i++)
                    {
                        var customer = customers[i];
                        var categories = ctx.Category.AsNoTracking().Where(cat => cat.CustomerId == customer.Id).ToArray();
                        
                        for (var j = 0; j < categories.Length; j++)
                        {
                            var category = categories[j];

                            log.Debug($"Found cat {category.Name}");

                            // The check queries the database, so keys added earlier in this loop
                            // but not yet saved are not seen by it.
                            var key = ctx.ResourceKey.SingleOrDefault(k =>
                                k.CustomerId == customer.Id && k.ResourceCategoryId == ResourceCategory.CategoryId &&
                                k.Key == category.Code);

                            if (key != null) continue;

                            key = new ResourceKey
                            {
                                CustomerId = customer.Id,
                                Key = category.Code,
                                ResourceCategoryId = ResourceCategory.CategoryId,
                                Description = string.Empty,
                                Id = Guid.NewGuid()
                            };

                            ctx.ResourceKey.Add(key);

                            // A system-source customer gets one value per culture, taken from the
                            // CategoryNames resources. Other customers get only the category's own
                            // caption in "nb".
                            if (customer.IsSystemSourceCustomer)
                            {
                                foreach (var culture in ctx.ResourceCulture)
                                {
                                    var caption = resources.Get(category.Code,
                                        new System.Globalization.CultureInfo(
                                            Core.Handlers.ResourceHandler.NormalizeCulture(culture.Value)));
                                    // For example, with no resource text for "nb", the category
                                    // caption is used. A culture other than "nb" with no text gets
                                    // no value at all.
                                    if (string.IsNullOrWhiteSpace(caption) && culture.Value == baseCulture.Value)
                                        caption = category.Caption;

                                    if (string.IsNullOrWhiteSpace(caption)) continue;

                                    var value = new ResourceValue
                                    {
                                        Id = Guid.NewGuid(),
                                        CustomerId = customer.Id,
                                        Value = caption,
                                        IsBaseValue = true,
                                        ResourceCultureId = culture.Id,
                                        ResourceKeyId = key.Id
                                    };

                                    ctx.ResourceValue.Add(value);
                                }
                            }
                            else
                            {
                                var value = new ResourceValue
                                {
                                    Id = Guid.NewGuid(),
                                    CustomerId = customer.Id,
                                    Value = category.Caption,
                                    IsBaseValue = true,
                                    ResourceCultureId = baseCulture.Id,
                                    ResourceKeyId = key.Id
                                };

                                ctx.ResourceValue.Add(value);
                            }
                        }
                    }

                    // A single save for all customers: any exception before this point leaves the
                    // database unchanged.
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to read categoryNames from resource file to db:" + ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Hvis basefilkatalogen er lagt opp som UNC path må vi koble til med brukernavn og passord
        /// </summary>
        private void DetectUncPath()
        {
            var baseFolder = System.Configuration.ConfigurationSettings.AppSettings[Constants.CONFIG_PRIRORO_BASE_FOLDER];
            if (baseFolder.StartsWith("\\\\")) //Decoded = \\
            {
                log.Debug($"Detected UNC path in baseFolder: {baseFolder}");

                var uncComputer = System.Configuration.ConfigurationSettings.AppSettings["eDocument.Api.BaseFolder.RemoteComputerName"];
                var uncDomain = System.Configuration.ConfigurationSettings.AppSettings["eDocument.Api.BaseFolder.Domain"];
                var uncUserName = System.Configuration.ConfigurationSettings.AppSettings["eDocument.Api.BaseFolder.UserName"];
                var uncPassword = System.Configuration.ConfigurationSettings.AppSettings["eDocument.Api.BaseFolder.Password"];

                // Without a remote computer name no share is opened. Domain, user name and
                // password are passed on as configured, even when empty.
                if (string.IsNullOrWhiteSpace(uncComputer))
                {
                    log.Debug("remoteComputerName not set in config, not creating networkShare");
                    return;
                }
                log.Debug("Trying to access UNC path");
                // The returned handle keeps the connection open until it is disposed in
                // Application_End.
                this._networkShare = NetworkShareAccesser.Access(uncComputer, uncDomain, uncUserName, uncPassword);
                log.Debug("Connected to UNC path.");
            }
        }

        protected void Application_End()
        {
            try
            {
                ModelHub.DisconnectAll();
            }
            finally
            {

            }

            try
            {
                BotController.DisposeDialogFlowService();
            }
            finally
            {

            }

            // Failures while releasing the share are logged so that shutdown completes.
            if (this._networkShare != null)
            {
                try
                {
                    log.Debug("Trying to dispose UNC path");
                    this._networkShare.Dispose();
                    log.Debug("Disposed UNC path.");
                }
                catch (Exception ex)
                {
                    log.Error("Failed to dispose UNC path: " + ex.Message, ex);
                }

            }
        }

        /// <summary>
        /// Invokes static constructor methods that are decorated with InitializeOnStartupAttribute
        /// </summary>
        private void InitializeOnStartupAttribute()
        {
            try
            {
                // C# allows at most one static constructor per type, so FirstOrDefault either
                // finds it or finds none.
                Reflector.SearchForTypeWithAttribute<InitializeOnStartupAttribute>((type, attribute) =>
                {
                    log.Debug($"Found {attribute.GetType().Name} on {type.Name}");
                    var constructor =
                        type.GetConstructors(System.Reflection.BindingFlags.Static |
                                             System.Reflection.BindingFlags.Public |
                                             System.Reflection.BindingFlags.NonPublic)
                            .FirstOrDefault();
                    if (constructor == null)
                    {
                        log.Info(
                            $"Found {attribute.GetType().Name} on {type.Name}, but it did not have a static constructor to invoke.");
                        return;
                    }

                    var started = DateTime.Now;
                    // The runtime runs a class constructor at most once per AppDomain, so a type
                    // that is already initialized takes no time here.
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                    var elapsedTime = DateTime.Now - started;
                    log.Info(
                        $"Invoked static constructor on {type.Name}, seconds elapsed: {elapsedTime.TotalSeconds}.");
                });
            }

            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so Application_Start continues.
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Registered on the global Web API configuration. It only logs and leaves the error
        /// response unchanged.
        /// </summary>
        public class LogExceptionFilterAttribute : ExceptionFilterAttribute
        {
            public override void OnException(HttpActionExecutedContext context)
            {
                log.Error(context.Exception.Message, context.Exception);
            }
        }
    }
}
