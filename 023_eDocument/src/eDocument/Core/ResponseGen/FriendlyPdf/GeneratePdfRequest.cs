/*
 * Bundles the inputs for generating a friendly PDF into one object whose properties, except
 * FlowHistory, can only be set by its two constructors. The one-argument constructor sets only
 * PriroRo, leaving model, template, culture and the rest null. The full constructor copies each
 * argument as given, with pdfTexts, signatures and templateVersionId defaulting to null, and no
 * argument is checked.
 */
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Controls;
using eDocument.DOM;
using System.Collections.Generic;
using System;
using ISubscription = eDocument.Controls.ISubscription;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    public sealed class GeneratePdfRequest
    {
        /// <summary>
        /// FlowHistory is the only property with a public setter, and neither constructor sets it,
        /// so callers assign it after construction.
        /// </summary>
        public IEnumerable<FlowHistory> FlowHistory { get; set; }
        public priroRo PriroRo { get; private set; }
        public ICoreModel Model { get; private set; }
        public IConsumer Consumer { get; private set; }
        public ISubscription SubscriptionContext { get; private set; }
        public ITemplate Template { get; private set; }
        public string Culture { get; private set; }
        public Dictionary<string, string> PdfTexts { get; private set; }
        public List<Signature> Signatures { get; private set; }
        public Guid? TemplateVersionId { get; private set; }

        public GeneratePdfRequest(priroRo priroRo)
        {
            this.PriroRo = priroRo;
        }

        /// <summary>
        /// Callers reading PdfTexts or Signatures must handle null when those optional parameters
        /// are omitted.
        /// </summary>
        public GeneratePdfRequest(priroRo priroRo, ICoreModel model, IConsumer consumer, ISubscription subscriptionContext, 
                                    ITemplate template, string culture, 
                                    Dictionary<string, string> pdfTexts = null, List<Signature> signatures = null, 
                                    Guid? templateVersionId = null)
        {
            this.PriroRo = priroRo;
            this.Model = model;
            this.Consumer = consumer;
            this.SubscriptionContext = subscriptionContext;
            this.Template = template;
            this.Culture = culture;
            this.PdfTexts = pdfTexts;
            this.Signatures = signatures;
            this.TemplateVersionId = templateVersionId;
        }        
    }
}
