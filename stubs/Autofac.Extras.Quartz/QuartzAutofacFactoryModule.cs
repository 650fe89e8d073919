// Stand-in for Autofac.Extras.Quartz: registers Quartz's scheduler factory and one scheduler of its own (named apart
// from Quartz's default scheduler, which other jobs of the process take with its default job factory) whose job
// factory resolves each job, with its constructor's services, from a lifetime scope of the container; the scope ends
// when Quartz hands the job back.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using Quartz;
using Quartz.Impl;
using Quartz.Spi;

namespace Autofac.Extras.Quartz
{
    public class QuartzAutofacFactoryModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.Register(c => new AutofacJobFactory(c.Resolve<ILifetimeScope>())).As<IJobFactory>().SingleInstance();
            builder.Register(c => new StdSchedulerFactory(new NameValueCollection { [StdSchedulerFactory.PropertySchedulerInstanceName] = "QuartzAutofacScheduler" }))
                .As<ISchedulerFactory>().SingleInstance();
            builder.Register(c =>
            {
                IScheduler scheduler = c.Resolve<ISchedulerFactory>().GetScheduler().GetAwaiter().GetResult();
                scheduler.JobFactory = c.Resolve<IJobFactory>();
                return scheduler;
            }).As<IScheduler>().SingleInstance();
        }
    }

    public class AutofacJobFactory : IJobFactory
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly ConcurrentDictionary<IJob, ILifetimeScope> _scopes = new ConcurrentDictionary<IJob, ILifetimeScope>();

        public AutofacJobFactory(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope ?? throw new ArgumentNullException(nameof(lifetimeScope));
        }

        public IJob NewJob(TriggerFiredBundle bundle, IScheduler scheduler)
        {
            ILifetimeScope scope = _lifetimeScope.BeginLifetimeScope();
            try
            {
                var job = (IJob)scope.Resolve(bundle.JobDetail.JobType);
                _scopes[job] = scope;
                return job;
            }
            catch (Exception ex)
            {
                scope.Dispose();
                throw new SchedulerException($"Failed to resolve job '{bundle.JobDetail.Key}' of type {bundle.JobDetail.JobType}", ex);
            }
        }

        public void ReturnJob(IJob job)
        {
            if (job != null && _scopes.TryRemove(job, out ILifetimeScope scope)) scope.Dispose();
        }
    }
}
