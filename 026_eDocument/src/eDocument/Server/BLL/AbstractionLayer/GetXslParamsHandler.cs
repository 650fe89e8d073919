/*
 * Finds the one XSL stylesheet that applies to a subscription and returns its declared parameters,
 * filled with values stored on the subscription. Process authenticates the caller and checks that
 * both the caller and the named subscriber are tied to the subscription. It then gathers candidate
 * XSL ids from the request, from a destination system, or from the subscription and its ordered
 * processes. Exactly one candidate is needed: GetParams reads that stylesheet's xsl:param
 * elements, and SetParamValues copies in values from the section of the subscription's JSON
 * property bag keyed by the chosen container id.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using eDocument.Model;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetXslParamsHandler : Handler<GetXslParamsRequest, GetXslParamsResponse>
    {
        private readonly IConsumerRepository _consumerRepository;
        private readonly ISubscriptionRepository _subscriptionRepository;
        private readonly IXslRepository _xslRepository;
        private readonly ActionFactory _actionFactory;

        /// <summary>
        /// All data access apart from the direct context queries goes through these injected
        /// repositories, and the action factory turns stored actions into decorators.
        /// </summary>
        public GetXslParamsHandler(IConsumerRepository consumerRepository, 
                                   ISubscriptionRepository subscriptionRepository, 
                                   ActionFactory actionFactory,
                                   IXslRepository xslRepository)
        {
            _consumerRepository = consumerRepository;
            _subscriptionRepository = subscriptionRepository;
            _actionFactory = actionFactory;
            _xslRepository = xslRepository;
        }

        public override GetXslParamsResponse Process(GetXslParamsRequest request)
        {
            // On failure AuthenticateConsumer has already marked the response as failed, so it is
            // returned as is.
            if(!AuthenticateConsumer(request, _consumerRepository)) return Response;

            var subscriptionRow = _subscriptionRepository.GetById(request.SubscriptionID);
            if(subscriptionRow == null)
            {
                Response.Message = $"No Subscription with ID {request.SubscriptionID}";
                return Response;
            }

            // If no subscriber is given, the caller itself is checked as the subscriber.
            var subscriberConsumerId = request.SubscriberConsumerId ?? Consumer.Id;
            // The request is rejected in two cases. The first is when the subscriber is neither
            // creator nor subscriber of the subscription. The second is when the caller is neither
            // of these and also did not create the subscriber consumer. So a consumer may ask on
            // behalf of a consumer it created.
            if((subscriptionRow.CreatedByCustomerId != subscriberConsumerId && subscriptionRow.SubscribedByCustomerId != subscriberConsumerId)
               || (subscriptionRow.CreatedByCustomerId != Consumer.Id && subscriptionRow.SubscribedByCustomerId != Consumer.Id
                   && _consumerRepository.GetByCustomerId(subscriberConsumerId)?.CreatedByCustomerId != Consumer.Id))
            {
                Response.Message = $"Requesting consumer is neither the owner nor subscriber of subscription with ID {request.SubscriptionID}";
                return Response;
            }

            List<Guid> xslIdsList = new List<Guid>();
            Guid processId = Guid.Empty;

            // An explicit container id picks the property bag section. The XslId branch below
            // keeps it, but the destination system branch overwrites it.
            if (request.XslParamsContainerId != null)
            {
                processId = (Guid)request.XslParamsContainerId;
            }

            // hvis xslId er oppgitt
            if (request.XslId != null)
            {
                // An XslId with no container id uses the XSL's own id as the section key.
                if (processId == Guid.Empty)
                {
                    processId = (Guid)request.XslId;
                }

                xslIdsList.Add((Guid)request.XslId);
            }
            // hvis destinationSystemId er oppgitt
            else if (request.DestinationSystemId != null)
            {
                // Every XSL linked to the destination system is a candidate. When there is more
                // than one, the count check below rejects the request.
                var xslList = _xslRepository.GetByDestinationSystemID((Guid)request.DestinationSystemId);
                processId = (Guid)request.DestinationSystemId;
                if (xslList != null)
                {
                    foreach (var xsl in xslList)
                        xslIdsList.Add(xsl);
                }
            }
            // hent xslId fra system-xsl-connect eller subscription
            else
            {
                // A destination system counts only if an XSL is linked to both it and the
                // subscription's template. The system id then becomes the section key.
                if (subscriptionRow.DestinationSystemId != null && subscriptionRow.DestinationSystemId != Guid.Empty)
                {
                    var xslSysConnect = _xslRepository.GetByDestinationSystemIDAndTemplateID((Guid)subscriptionRow.DestinationSystemId, subscriptionRow.TemplateId);
                    if (xslSysConnect != null)
                    {
                        processId = (Guid)subscriptionRow.DestinationSystemId;
                        xslIdsList.Add(xslSysConnect.Id);
                    }
                }

                using (PriroroContext db = _dbFactory.CreateDbContext())
                {
                    // The subscription's own XSL is added as well as any system XSL. When both
                    // exist there are two candidates, and the request fails below.
                    if (subscriptionRow.XslId != null)
                    {
                        var xsl = db.Xsl.AsNoTracking().SingleOrDefault(x => x.Id == (Guid)subscriptionRow.XslId);
                        if(xsl != null)
                            xslIdsList.Add(xsl.Id);
                    }

                    // hent processene som er aktuell for denne subscriptionen i riktig rekkefølge
                    // må først sjekke hver enkelt prosess om den inneholder xsl-transformation og i så fall legge denne xsl-en til i listen
                    // må også gjøre den samme sjekken for skjemaet
                    var processList = (from processOnSubscription in db.ProcessesOnSubscriptions
                                       join process in db.Processes
                                           on processOnSubscription.ProcessId equals process.Id
                                       where processOnSubscription.SubscriptionId == subscriptionRow.Id
                                       orderby processOnSubscription.Sequence
                                       select processOnSubscription).AsNoTracking().ToList();

                    // Processes are visited in subscription sequence order. The join drops links
                    // whose process row is missing.
                    foreach(var process in processList)
                    {
                        var actionFactory = _actionFactory;
                        if (process.ProcessId == null)
                            continue;

                        // The process's actions, ordered by their sequence on that process.
                        var actionList = (from action in db.Actions.AsNoTracking()
                                          join actionOnProcess in db.ActionOnProcesses on action.Id equals actionOnProcess.ActionId
                                          where actionOnProcess.ProcessId == (Guid)process.ProcessId
                                          orderby actionOnProcess.Sequence
                                          select action);

                        foreach (var action in actionList)
                        {
                            string actionDescription;
                            // The decorator can be null, which the null-conditional check below
                            // treats as a non-match.
                            var aDecorator = actionFactory.GetActionDecorator(action, out actionDescription, null, null);
                            // Only actions whose uppercased type id equals this fixed GUID are
                            // treated as XSL transforms.
                            if (aDecorator?.ActionTypeID.ToString().ToUpper() == "60F23851-A942-4E7C-B00A-1E21E1A8899E")
                            {
                                // This is a direct cast, so only a null Action is caught by the
                                // check below.
                                var xslTransformAction = (XslTransformAction)aDecorator.Action;
                                if (xslTransformAction != null)
                                {
                                    var xsl = db.Xsl.AsNoTracking().SingleOrDefault(x => x.Id == xslTransformAction.XslID);
                                    if (xsl != null)
                                    {
                                        // The section key becomes the subscription-process link's
                                        // Id, not the ProcessId. When several transforms match,
                                        // the last one wins.
                                        processId = process.Id;
                                        xslIdsList.Add(xsl.Id);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // For example, a system XSL plus one transform process gives two ids, and the request
            // returns with this message and without calling Success.
            if (xslIdsList.Count > 1)
            {
                Response.Message = "Flere xsl-filer er koblet til skjema. Sjekk xsl på system, skjema og prosess.";
                return Response;
            }

            // With no candidates Params stays unset and the call still succeeds.
            if (xslIdsList.Count == 1)
            {
                var xsltToUse = _xslRepository.GetXslFileAsXmlDocument(xslIdsList.First());

                // GetParams returns null when the stylesheet declares no parameters, so values are
                // filled only when there is at least one.
                Response.Params = GetParams(xsltToUse);
                if (Response.Params != null && Response.Params.Length > 0)
                    SetParamValues(Response.Params, subscriptionRow.PropertyBag, processId);
            }

            return Success();
        }

        /// <summary>
        /// Lets other code ask whether a stylesheet declares any top-level parameters.
        /// </summary>
        internal static bool HasParams(XmlDocument xsl)
        {
            XslParam[] xslParams = GetParams(xsl);
            return xslParams != null && xslParams.Length > 0;
        }

        /// <summary>
        /// Builds one XslParam per top-level parameter, reading optional attributes that extend
        /// plain XSLT.
        /// </summary>
        private static XslParam[] GetParams(XmlDocument xsl)
        {
            var nsmgr = new XmlNamespaceManager(xsl.NameTable);
            nsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
            // Only xsl:param children of a root element named xsl:stylesheet are read. Nested
            // params and an xsl:transform root are not read.
            var nodes = xsl.SelectNodes("xsl:stylesheet/xsl:param", nsmgr);

            if(nodes == null || nodes.Count == 0)
                return null;

            List<XslParam> xslParams = new List<XslParam>(nodes.Count);
            foreach (XmlNode node in nodes)
            {
                var xslParam = new XslParam();
                // The name attribute is required here and also serves as the caption unless a
                // caption attribute overrides it.
                xslParam.Name = xslParam.Caption = node.SelectSingleNode("@name").InnerText;
                // The default is the element's text content; a select attribute is not read.
                xslParam.DefaultValue = node.InnerText;

                XmlNode attNode;
                if ((attNode = node.SelectSingleNode("@required")) != null)
                    xslParam.Required = IsTrue(attNode.InnerText);
                if ((attNode = node.SelectSingleNode("@caption")) != null)
                    xslParam.Caption = attNode.InnerText;
                if ((attNode = node.SelectSingleNode("@description")) != null)
                    xslParam.Description = attNode.InnerText;
                if ((attNode = node.SelectSingleNode("@as")) != null)
                    xslParam.Type = attNode.InnerText;
                if ((attNode = node.SelectSingleNode("@options")) != null)
                    xslParam.Options = GetOptions(attNode.InnerText);
                if ((attNode = node.SelectSingleNode("@regex")) != null)
                    xslParam.RegEx = attNode.InnerText;

                if ((attNode = node.SelectSingleNode("@hidden")) != null)
                    xslParam.Hidden = IsTrue(attNode.InnerText);

                xslParams.Add(xslParam);
            }

            return xslParams.ToArray();
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "True", "YES" or "1" count as false.
        /// </summary>
        private static bool IsTrue(string text)
        {
            return text == "true" || text == "yes" || text == "y";
        }

        /// <summary>
        /// Splits "name=value|name" lists into options; a name without a value gets itself as the
        /// value. For example, "a=1|b" gives (a,1) and (b,b), and empty text gives an empty array.
        /// </summary>
        public static XslParam.Option[] GetOptions(string text)
        {
            var list = new List<XslParam.Option>();
            // The name may not contain '=' or '|', and the value runs up to the next '|'. Spaces
            // are kept.
            var regEx = new Regex(@"(?<name>[^=\|]+)(=(?<value>[^\|]+))?", RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase);
            foreach(Match match in regEx.Matches(text))
            {
                string name = match.Result("${name}");
                string value = match.Result("${value}");
                if (string.IsNullOrEmpty(value))
                    value = name;

                var o = new XslParam.Option(name, value);
                list.Add(o);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Leaves Value untouched for every parameter unless the property bag has an object under
        /// the container id's string form.
        /// </summary>
        private static void SetParamValues(IEnumerable<XslParam> xslParams, string paramValues, Guid xslParamsContainerId)
        {
            IDictionary<string, string> propertyBag = new Dictionary<string, string>();

            JObject propertyBagObjForProcessId = null;

            if (!string.IsNullOrWhiteSpace(paramValues))
            {
                // Invalid JSON makes Parse throw.
                JObject propertyBagObj = JObject.Parse(paramValues);

                // Guid.ToString gives the lower-case hyphenated form, so a stored key must match
                // that exactly. A non-object value gives null through the cast.
                if (propertyBagObj[xslParamsContainerId.ToString()] != null)
                {
                    // hent xsl-parameterverdiene som ligger lagret på denne prosessen i subscriptionen
                    propertyBagObjForProcessId = propertyBagObj[xslParamsContainerId.ToString()] as JObject;
                }
            }

            if(propertyBagObjForProcessId != null)
            {
                // Flattens the section into name/value pairs that are then matched to parameters
                // by exact name.
                XslTransformAction.ParsePropertyBag(propertyBagObjForProcessId, propertyBag);

                foreach (var xslParam in xslParams)
                {
                    // Parameters missing from the bag keep a null Value and only show their
                    // default.
                    if (propertyBag.ContainsKey(xslParam.Name))
                        xslParam.Value = propertyBag[xslParam.Name];
                }
            }
        }

    }
}
