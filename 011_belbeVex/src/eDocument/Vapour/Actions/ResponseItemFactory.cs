/*
 * Creates response items from the Autofac container and caches them on the ActionContext. The
 * JObject overload maps the item's "type" string to a concrete class and returns any entry already
 * in context.ResponseItems; otherwise it resolves, loads and stores a new item. The generic
 * overload maps a Core.Actions type to its Vapour subclass. It resolves and loads a new item on
 * every call and stores it under the type's short name.
 */
using Autofac;
using Newtonsoft.Json.Linq;
using eDocument.Core.Actions;

namespace eDocument.Vapour.Actions
{
    public class ResponseItemFactory
    {
        private readonly VapourServiceLocator _serviceLocator;

        public ResponseItemFactory(VapourServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
        }

        public IResponseItem<byte[]> GetResponseItem(JObject item, ActionContext context)
        {
            IResponseItem<byte[]> responseItem = null;
            // Value<string> returns null when "type" is missing, and ContainsKey then throws
            // ArgumentNullException.
            string typeName = item.Value<string>("type");

            // Returning the stored item keeps one instance per type name for each context.
            if (context.ResponseItems.ContainsKey(typeName))
                return context.ResponseItems[typeName];

            // The scope is disposed when this block ends, after the item has been resolved.
            using (ILifetimeScope scope = _serviceLocator.BeginLifetimeScope())
            {
                if (typeName == "XmlResponseItem")
                {
                    responseItem = scope.Resolve<XmlResponseItem>();
                }

                else if (typeName == "PdfResponseItem")
                {
                    responseItem = scope.Resolve<PdfResponseItem>();
                }

                else if (typeName == "JsonResponseItem")
                {
                    responseItem = scope.Resolve<JsonResponseItem>();
                }

                else if (typeName == "AttachmentResponseItems")
                {
                    responseItem = scope.Resolve<AttachmentResponseItems>();
                }


                // Any other name, for example a misspelled type, ends here with an exception.
                if (responseItem == null)
                    throw new System.Exception("Unsupported responseItem: '" + typeName + "'");

                // Load runs before the item is stored, so cached items already hold this context.
                responseItem.Load(context);
                context.ResponseItems[typeName] = responseItem;
                return responseItem;
            }
        }

        public IResponseItem<byte[]> GetResponseItem<T>(ActionContext context) where T : class, IResponseItem
        {
            IResponseItem<byte[]> responseItem = null;
            // Despite its name, this holds a Type and not a string.
            var typeName = typeof(T);

            using (ILifetimeScope scope = _serviceLocator.BeginLifetimeScope())
            {
                if (typeName == typeof(Core.Actions.XmlResponseItem))
                {
                    responseItem = scope.Resolve<XmlResponseItem>();
                }
                else if (typeName == typeof(Core.Actions.PdfResponseItem))
                {
                    responseItem = scope.Resolve<PdfResponseItem>();
                }
                else if (typeName == typeof(Core.Actions.AttachmentResponseItems))
                {
                    responseItem = scope.Resolve<AttachmentResponseItems>();
                }


                if (responseItem == null)
                    throw new System.Exception($"Unsupported responseItem: '{typeName}'");

                responseItem.Load(context);
                // Name is the short type name, for example "PdfResponseItem". That is the same key
                // the JObject overload checks, so a later lookup by "type" finds this item.
                context.ResponseItems[typeName.Name] = responseItem;
                return responseItem;
            }
        }
    }
}
