/*
 * Works out which processes run for a form instance and what role each one has, using the process
 * ids from the injected source. The single-id Resolve labels one process as Base, Sub or
 * Standalone. The list Resolve first stores the template, subscription, destination system and
 * order in instance fields. It then calls the Add methods, which read those fields and append to a
 * shared list. Per-call state therefore lives on the instance, and each list Resolve call resets
 * it before any Add method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Server.Common;
using eDocument.Model;

namespace eDocument.Server.BLL.Processing
{
  internal sealed class ProcessResolver : IProcessResolver, IApiService
  {
    private readonly IProcessResolverSource _source;
    private IDbFactory _dbFactory;
    /// <summary>
    /// Each resolver instance gets its own logger, which the list Resolve uses to trace which
    /// branch it takes.
    /// </summary>
    private readonly ILog Log = LogManager.GetLogger(typeof(ProcessResolver));

    /// <summary>
    /// Constructor
    /// </summary>
    public ProcessResolver(IProcessResolverSource source, IDbFactory dbFactory)
    {
      // Only the source is checked here; the db factory is stored as given.
      if (source == null)
      {
        throw new ArgumentNullException("source");
      }
      _source = source;
      _dbFactory = dbFactory;
    }

    /// <summary>
    /// Classifies one known process id against the instance's template subscription and that
    /// subscription's destination system.
    /// </summary>
    public ResolvedProcess Resolve(ProcessRequest request, Guid processID)
    {
      ResolvedProcess resolvedProcess = new ResolvedProcess(processID, null);

      using (var db = _dbFactory.CreateDbContext())
      {
        // Single throws if the template version or template row is missing or duplicated, so an
        // unknown instance fails here.
        var templateVersion = db.TemplateVersions.Single(x => x.Id == request.Instance.TemplateVersionId);
        var template = db.Templates.Single(x => x.Id == templateVersion.TemplateId);
        // Gives null when the customer has no subscription to this template; throws if there is
        // more than one.
        var subscription = db.Subscriptions.SingleOrDefault(x => x.TemplateId == template.Id && x.SubscribedByCustomerId == request.Instance.CustomerId);
        DestinationSystem destinationSystem = null;
        if (subscription != null && subscription.DestinationSystemId.HasValue)
          destinationSystem = db.DestinationSystems.Single(x => x.Id == subscription.DestinationSystemId);

        // A subscription without a destination system falls through to the else branch and is
        // treated as Standalone.
        if (subscription != null && destinationSystem != null)
        {
          var destinationIDs = new List<Guid>(_source.GetProcessIDByDestinationSystemID(destinationSystem.Id));
          if (destinationIDs.Contains(processID))
          {
            resolvedProcess.Type = ResolvedProcessType.Base;
          }
          else
          {
            var subscriptionIDs = new List<Guid>(_source.GetProcessIDBySubscriptionID(subscription.Id));
            // Example: destination processes [A, B] and subscription processes [C], resolving C
            // gives Sub extending A. The Count check ensures index 0 exists. If the id is in
            // neither list, Type is left as constructed.
            if (subscriptionIDs.Contains(processID) && destinationIDs != null && destinationIDs.Count > 0)
            {
              resolvedProcess.ExtendsProcessID = destinationIDs[0];
              resolvedProcess.Type = ResolvedProcessType.Sub;
            }
          }
        }

        // If no subscription or destinationsystem, its standalone
        else
        {
          resolvedProcess.Type = ResolvedProcessType.Standalone;
        }

        return resolvedProcess;

      }
    }

    private Guid _templateID;
    private Guid? _subscriptionID;
    private Guid? _destinationSystemID;
    private ProcessOrder _order;
    private global::eDocument.Model.Subscription _subscription;

    /// <summary>
    /// Builds the ordered list of processes to run for the instance's template, adding subscription
    /// processes when the customer has a subscription.
    /// </summary>
    public List<ResolvedProcess> Resolve(ProcessRequest request)
    {
      using (var db = _dbFactory.CreateDbContext())
      {
        var templateVersion = db.TemplateVersions.Single(x => x.Id == request.Instance.TemplateVersionId);
        var template = db.Templates.Single(x => x.Id == templateVersion.TemplateId);
        _subscription = db.Subscriptions.SingleOrDefault(x => x.TemplateId == template.Id &&
                                                               x.SubscribedByCustomerId == request.Instance.CustomerId);
        DestinationSystem destinationSystem = null;
        if (_subscription != null && _subscription.DestinationSystemId.HasValue)
          destinationSystem = db.DestinationSystems.Single(x => x.Id == _subscription.DestinationSystemId);

        _templateID = template.Id;
        // These fields are read later by AddProcessFromTemplate and AddProcessFromSubscription, so
        // they must be set before either is called.
        _subscriptionID = _subscription == null ? (Guid?)null : _subscription.Id;
        _destinationSystemID = destinationSystem == null ? null : (Guid?)destinationSystem.Id;
        _order = ProcessOrder.After;
        // A fresh list each call keeps results from an earlier Resolve out of this one.
        _resolvedProcesses = new List<ResolvedProcess>();

        if (_subscription != null && _subscription.SubscribedByCustomerId == _subscription.CreatedByCustomerId)
        {
          //The subscription is a systemsubscription, and does not have a specific customer. 
          //Therefore InsteadOf  makes no sense, as the customer is supposed to have the basesystem.
          //To lead the SubscriptionBasedProcess, by the BaseProcess is probably why the subscription was created
          //InsteadOf is overriden and set to "After" to respond to this need

          if (_order == ProcessOrder.InsteadOf)
          {
            Log.Debug("Overriding processOrder (because of auto-generated selv-subscription is set to InsteadOf). InsteadOf -> After");
            _order = ProcessOrder.After;
          }
        }

        // With no subscription only template processes are added, so AddProcessFromSubscription,
        // which reads _subscriptionID.Value, is never reached without a value.
        if (!_subscriptionID.HasValue)
        {
          // No subscription: Add process from template ONLY
          Log.Debug("No subscription OR processOrder is undef. Adding process from template ONLY.");
          AddProcessFromTemplate();
        }
        else if (_order == ProcessOrder.InsteadOf)
        {
          // Subscription: Add process from subscription ONLY
          Log.Debug("Found subscription and processOrder is insteadOf. Adding process from subscription ONLY.");
          AddProcessFromSubscription();
        }
        else if (_order == ProcessOrder.Before)
        {
          // Subscription: Add process from subscription, then template
          Log.Debug("Found subscription and processOrder is before. Adding process from subscription THEN template.");
          AddProcessFromSubscription();
          AddProcessFromTemplate();
        }
        else if (_order == ProcessOrder.After)
        {
          // Subscription: Add process from template, then subscription
          Log.Debug("Found subscription and processOrder is after. Adding process from template, THEN subscription.");
          // Template processes come first, then the subscription's base, mail and sub processes.
          // Example: template [T], destination [A, B], mail receipt set and subscription [C] gives
          // T, A, B, mail, C (Sub extending A).
          AddProcessFromTemplate();
          AddProcessFromSubscription();
        }

        return _resolvedProcesses;
      }
    }

    #region Add methods

    /// <summary>
    /// Add process from template
    /// </summary>
    private void AddProcessFromTemplate()
    {
      // Every template process is added as Standalone, with no parent.
      var templateProcessIDs = _source.GetProcessIDByTemplateID(_templateID);

      if (templateProcessIDs != null && templateProcessIDs.Length > 0)
      {
        foreach (Guid templateProcessID in templateProcessIDs)
        {
          ResolvedProcess item = new ResolvedProcess(templateProcessID, null)
          {
            Type = ResolvedProcessType.Standalone
          };

          _resolvedProcesses.Add(item);
        }
      }
    }

    /// <summary>
    /// Add process from subscription
    /// </summary>
    private void AddProcessFromSubscription()
    {
      // The root id and the root item are set together from the first destination process, so both
      // are null or both are set.
      Guid[] destinationSystemProcessIDs = null;
      Guid? basesystemProcessID = null;
      ResolvedProcess basesystem = null;

      if (_destinationSystemID != null)
      {
        destinationSystemProcessIDs = _source.GetProcessIDByDestinationSystemID(_destinationSystemID.Value);

        if (destinationSystemProcessIDs != null && destinationSystemProcessIDs.Length > 0)
        {
          basesystemProcessID = destinationSystemProcessIDs[0];

          // Every destination system process is added as Base in source order, and the first one
          // acts as the root that subscription processes extend.
          for (int i = 0; i < destinationSystemProcessIDs.Length; i++)
          {
            Guid destinationSystemProcessID = destinationSystemProcessIDs[i];

            ResolvedProcess item = new ResolvedProcess(destinationSystemProcessID, null)
            {
              Type = ResolvedProcessType.Base
            };

            _resolvedProcesses.Add(item);

            if (i == 0)
            {
              basesystemProcessID = item.ProcessID;
              basesystem = item; //To allow linking processes to eachother afterwards, we need to know which one is the root process of the destination system
            }
          }
        }
      }

      if (_subscription != null)
      {
        using (var db = _dbFactory.CreateDbContext())
        {
          // Re-reads the subscription in a new context to check MailReceiptId. A mail process is
          // added as Base when that value is set.
          var subscription = db.Subscriptions.Single(s => s.Id == _subscription.Id);
          if (subscription.MailReceiptId != null)
          {
            var mailProcess = DynamicProcessCreator.GetMailProcess(_dbFactory);
            var item = new ResolvedProcess(mailProcess.Id, null)
            {
              Type = ResolvedProcessType.Base
            };
            _resolvedProcesses.Add(item);
          }
        }
      }

      // The Value access relies on the caller having already confirmed that a subscription id
      // exists.
      var subscriptionProcessIDs = _source.GetProcessIDBySubscriptionID(_subscriptionID.Value);

      if (subscriptionProcessIDs != null)
      {
        foreach (Guid subscriptionProcessID in subscriptionProcessIDs)
        {
          // Passing the root id sets ExtendsProcessID only when a destination root exists.
          // Otherwise it stays null, matching the Standalone type.
          ResolvedProcess item = new ResolvedProcess(subscriptionProcessID, basesystemProcessID)
          {
            Type = ResolvedProcessType.Standalone
          };
          if (basesystem != null)
          {
            item.Type = ResolvedProcessType.Sub;
          }
          _resolvedProcesses.Add(item);
        }
      }
    }


    /// <summary>
    /// The list that the Add methods fill during one Resolve call and that Resolve returns.
    /// </summary>
    private List<ResolvedProcess> _resolvedProcesses;

    #endregion
  }
}
