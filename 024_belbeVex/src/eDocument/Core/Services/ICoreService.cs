using eDocument.Core.Services.Service;
using Newtonsoft.Json.Linq;
using System;

namespace eDocument.Core.Services
{
    /// <summary>
    /// Represents an interface defining methods for interacting with the eDocument server.
    /// </summary>
	public interface ICoreService
	{
		/// <summary>
		/// Creates a new request of the specified type.
		/// </summary>
		/// <typeparam name="TRequestType">The type of request to create.</typeparam>
		/// <param name="username">The username of the user performing the request.</param>
		/// <returns>The newly created request.</returns>
		TRequestType CreateRequest<TRequestType>(string username = null) where TRequestType : Request, new();

		/// <summary>
		/// Gets a list of templates from the server for the specified consumer username.
		/// </summary>
		/// <param name="consumerUsername">The consumer username.</param>
		/// <returns>The response containing the list of templates.</returns>
		GetTemplatesResponse GetTemplates(string consumerUsername);

		/// <summary>
		/// Gets a list of templates from the server for the specified consumer username and category ID.
		/// </summary>
		/// <param name="consumerUsername">The consumer username.</param>
		/// <param name="categoryId">The category ID of the templates to retrieve.</param>
		/// <returns>The response containing the list of templates.</returns>
		GetTemplatesResponse GetTemplates(string consumerUsername, Guid categoryId);

		/// <summary>
		/// Gets an eDocument template from the server.
		/// </summary>
		/// <param name="request">The request containing the parameters for getting the template.</param>
		/// <returns>The response containing the eDocument template.</returns>
		GetEDocumentTemplateResponse GetTemplate(GetEDocumentTemplateRequest request);

		/// <summary>
		/// Gets the required security level for a specific request.
		/// </summary>
		/// <param name="request">The request to get the required security level for.</param>
		/// <returns>The required security level response.</returns>
		GetRequiredSecurityLevelResponse GetRequiredSecurityLevel(GetRequiredSecurityLevelRequest request);

		/// <summary>
		/// Gets a list of instances based on the specified request.
		/// </summary>
		/// <param name="request">The request containing the filters for getting the instances.</param>
		/// <returns>The response containing the list of instances.</returns>
		GetInstancesResponse GetInstances(GetInstancesRequest request);

		/// <summary>
		/// Gets the instance metadata for a specific instance.
		/// </summary>
		/// <param name="request">The request containing the instance metadata parameters.</param>
		/// <returns>The response containing the instance metadata.</returns>
		GetInstanceMetaResponse GetInstanceMeta(GetInstanceMetaRequest request);

		/// <summary>
		/// Gets the categories for a specific consumer username.
		/// </summary>
		/// <param name="consumerUsername">The consumer username.</param>
		/// <returns>The response containing the categories.</returns>
		GetCategoriesResponse GetCategories(string consumerUsername);

		/// <summary>
		/// Deletes an instance from the server.
		/// </summary>
		/// <param name="request">The request to delete the instance.</param>
		/// <returns>The response indicating the success of the deletion.</returns>
		DeleteInstanceResponse DeleteInstance(DeleteInstanceRequest request);

		/// <summary>
		/// Creates a preview of an instance.
		/// </summary>
		/// <param name="request">The request for creating the preview.</param>
		/// <returns>The preview response containing the created preview.</returns>
		PreviewResponse CreatePreview(PreviewRequest request);

		/// <summary>
		/// Retrieves a list of zip codes from the server.
		/// </summary>
		/// <returns>The response containing the list of zip codes.</returns>
		GetZipCodesResponse GetZipCodes();


		/// <summary>
		/// Publishes a template to the server.
		/// </summary>
		/// <param name="form">The form data to be published.</param>
		/// <param name="consumerUsername">The username of the consumer.</param>
		/// <param name="category">The category of the template.</param>
		/// <returns>The response containing the list of publish template.</returns>
		PublishTemplateResponse PublishTemplate(JObject form, string consumerUsername, string category);

		/// <summary>
		/// Retrieves the consumer context.
		/// </summary>
		/// <param name="consumerUsername">The username of the consumer.</param>
		/// <param name="getEncryptionKey">Indicates whether to retrieve the encryption key.</param>
		/// <returns>The consumer context response.</returns>
		GetConsumerContextResponse GetConsumerContext(string consumerUsername, bool getEncryptionKey = false);

		/// <summary>
		/// Deletes the submit user data for the specified username.
		/// </summary>
		/// <param name="username">The username for which to delete the submit user data.</param>
		/// <returns>The response indicating the result of the delete operation.</returns>
		DeleteSubmitUserDataResponse DeleteSubmitUserData(string username);

		/// <summary>
		/// Gets the submit user data for the specified username.
		/// </summary>
		/// <param name="username">The username for which to get the submit user data.</param>
		/// <returns>The response containing the submit user data.</returns>
		GetSubmitUserDataResponse GetSubmitUserData(string username);

		/// <summary>
		/// Gets the subscription context using the specified request.
		/// </summary>
		/// <param name="request">The request for the subscription context.</param>
		/// <returns>The response containing the subscription context.</returns>
		GetSubscriptionContextResponse GetSubscriptionContext(GetSubscriptionContextRequest request);
        
        /// <summary>
		/// Retrieves the friendly PDF for the specified instance.
		/// </summary>
		/// <param name="request">The request for getting the instance friendly PDF.</param>
		/// <returns>The response containing the instance friendly PDF.</returns>
		GetInstanceFriendlyPdfResponse GetInstanceFriendlyPdf(GetInstanceFriendlyPdfRequest request);
	}
}
