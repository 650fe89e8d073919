/*
 * Carries everything a template repository synchronization returns: actions, XSL, template PDFs,
 * destination systems, subscriptions, processes, their link lists, consumer and customer data, and
 * resource cultures, categories, keys, values and template names.
 */
using System.Collections.Generic;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Model;

namespace eDocument.Server.Model.Responses
{
    public sealed class SynchronizeTemplateRepositoryResponse : Response
    {
        public ActionWithResponseItems[] Actions { get; set; }
        public SynchronizedXsl[] Xsl { get; set; }
        public TemplatePdf[] TemplatePdf { get; set; }
        public DestinationSystem[] DestinationSystems { get; set; }
        public Customer Consumer { get; set; }
        public SynchronizedSubscription[] Subscriptions { get; set; }
        public eDocument.Model.Process[] Processes { get; set; }

        public List<XslOnDestinationSystem> XslOnDestinationSystem { get; set; }
        public List<ProcessOnDestinationSystem> ProcessOnSystem { get; set; }
        public List<ActionOnProcess> ActionOnProcess { get; set; }

        public Customer CustomerData { get; set; }

        /// <summary>
        /// Only the three link lists start empty; the arrays, Consumer, CustomerData and the
        /// resource and template name lists stay null until set.
        /// </summary>
        public SynchronizeTemplateRepositoryResponse()
        {
            ProcessOnSystem = new List<ProcessOnDestinationSystem>();
            ActionOnProcess = new List<ActionOnProcess>();
            XslOnDestinationSystem = new List<XslOnDestinationSystem>();
        }
        public List<ResourceCulture> ResourceCultures { get; set; }
        public List<ResourceCategory> ResourceCategories { get; set; }
        public List<ResourceKey> ResourceKeys { get; set; }
        public List<ResourceValue> ResourceValues { get; set; }
        public List<TemplateNames> TemplateNames { get; set; }
    }
}
