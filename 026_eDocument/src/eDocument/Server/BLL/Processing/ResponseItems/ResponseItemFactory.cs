/*
 * Turns a ResponseItemType row into a ResponseItemDecorator by loading the type named in TypeName
 * and resolving an instance of it from the scoped service locator. Each failure returns null, with
 * errorMessage set to one of the public constants followed by the row name, the type name or the
 * full type name; on success errorMessage is null.
 */
using System;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;

namespace eDocument.Server.BLL.Processing.ResponseItems
{
	internal class ResponseItemFactory : IResponseItemFactory, IApiService
	{
		private readonly IScopedServiceLocator _serviceLocator;

		public const string ERROR_TYPENAMENOTSET = "ResponseItemType.TypeName is null or empty string: ";
		public const string ERROR_INVALIDTYPENAME = "Unable to get type: ";
		public const string ERROR_TYPEISNOTRESPONSEITEM = "Type is not an IResponseItem: ";

		public ResponseItemFactory(IScopedServiceLocator serviceLocator)
		{
			_serviceLocator = serviceLocator ?? throw new ArgumentNullException("serviceLocator");
		}

		public ResponseItemDecorator GetResponseItem(eDocument.Model.ResponseItemType responseItemTypeRow, out string errorMessage)
		{
			if (responseItemTypeRow == null) throw new ArgumentNullException("responseItemTypeRow");

			if (string.IsNullOrEmpty(responseItemTypeRow.TypeName))
			{
				errorMessage = ERROR_TYPENAMENOTSET + responseItemTypeRow.Name;
				return null;
			}

			// throwOnError is false, so an unknown or unloadable name yields null here rather than
			// an exception.
			var type = Type.GetType(responseItemTypeRow.TypeName, false);
			if (type == null)
			{
				errorMessage = ERROR_INVALIDTYPENAME + responseItemTypeRow.TypeName;
				return null;
			}

			var responseItem = _serviceLocator.Resolve(type) as IResponseItem;
			if (responseItem == null)
			{
				errorMessage = ERROR_TYPEISNOTRESPONSEITEM + type.FullName;
				return null;
			}

			errorMessage = null;

			return new ResponseItemDecorator(responseItem);
		}

	}

}
