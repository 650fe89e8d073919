/*
 * Exposes template operations as a thin facade. Each method opens a new lifetime scope from the
 * service locator, resolves the matching handler in it, and passes the arguments straight through
 * to that handler.
 */
using System;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.DOM;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Template;

public sealed class TemplateApi : ITemplateApi, IApiService
{
    /// <summary>
    /// Used only to open per-call scopes. No handler instance is kept between calls.
    /// </summary>
    private readonly IServiceLocator _serviceLocator;

    public TemplateApi(IServiceLocator serviceLocator)
    {
        _serviceLocator = serviceLocator;
    }


    public async Task<Result<JObject>> GetTemplateJson(string customerUsername, string formId, bool isPreview = false, string propertylayer = null, string refId = null, string culture = null)
    {
        using var scope = _serviceLocator.BeginLifetimeScope();
        var handler = scope.Resolve<GetTemplateHandler>();
        // The optional arguments are bundled unchanged, so nulls and the false preview default
        // reach the handler as given.
        var request = new GetTemplateRequest(customerUsername, formId, isPreview, propertylayer, refId, culture);
        // Awaiting inside the using keeps the scope alive until the handler's task completes.
        // ConfigureAwait(false) skips resuming on the captured synchronisation context.
        return await handler.GetTemplateAsJson(request).ConfigureAwait(false);
    }

    public Task<Result<JObject>> PublishTemplate(string customerUsername, string formId, string formName, string categoryName, priroRo form)
    {
        using var scope = _serviceLocator.BeginLifetimeScope();
        var handler = scope.Resolve<PublishTemplateHandler>();
        return handler.PublishTemplate(customerUsername, formId, formName,categoryName,form);
    }

    public Task<GetActiveTemplatesForCustomerHandler.Result> GetActiveTemplates(string customerUsername, string culture)
    {
        using var scope = _serviceLocator.BeginLifetimeScope();
        var handler = scope.Resolve<GetActiveTemplatesForCustomerHandler>();
        return handler.GetActiveTemplatesForCustomer(customerUsername, culture);
    }

    public async Task<AttachmentResult<byte[]>> GetTemplatePdf(string customerUsername, string formId, string culture)
    {
        using var scope = _serviceLocator.BeginLifetimeScope();
        var handler = scope.Resolve<GetPdfTemplateHandler>();
        // Same scope and await pattern as GetTemplateJson, returning the handler's byte-array
        // attachment result as is.
        return await handler.GetPdfTemplate(customerUsername, formId, culture).ConfigureAwait(false);
    }

    public async Task<Result<string>> GetTemplateDsl(string customerUsername, string formId, Uri requestUri)
    {
        using var scope = _serviceLocator.BeginLifetimeScope();
        var handler = scope.Resolve<GetTemplateDslByIdHandler>();
        return await handler.GetTemplateDslById(customerUsername, formId, requestUri).ConfigureAwait(false);
    }
}
