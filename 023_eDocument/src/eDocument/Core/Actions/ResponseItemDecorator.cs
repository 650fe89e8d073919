/*
 * Wraps a response item, reads its ResponseItemAttribute once in the constructor and loads the
 * item at most once. The first Load result is cached, and IsReadyForProcessing reports whether
 * that cached result was a success.
 */
using System;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// This class wraps a ResponseItem and keeps the result of loading it.
    /// </summary>
    public class ResponseItemDecorator
        : IResponseItem
    {
        protected IResponseItem _responseItem;
        /// <summary>
        /// Null until the first Load; after that it holds the first result, success or failure.
        /// </summary>
        private Result _result;

        #region ResponseItem[Attribute] - ResponseItemAttribute? (read-only)
        private readonly ResponseItemAttribute _responseItemAttribute;
        public ResponseItemAttribute ResponseItemAttribute { get { return _responseItemAttribute; } }
        #endregion ResponseItem[Attribute] - () (read-only)

        #region IsReadyForProcessing - bool (read-only)

        public bool IsReadyForProcessing
        {
            // False both before any Load and after a failed one.
            get { return (_result != null && _result.IsSuccess); }
        }

        #endregion IsReadyForProcessing - bool (read-only)


        #region ResponseItem - IResponseItem (read-only)
        public IResponseItem ResponseItem { get { return _responseItem; } }
        #endregion ResponseItem - IResponseItem (read-only)


        public ResponseItemDecorator(IResponseItem responseItem)
        {
	        if (responseItem == null) throw new ArgumentNullException("responseItem");

	        // Inherited lookup is requested, but AttributeUsage on ResponseItemAttribute sets
	        // Inherited = false, so the attribute must sit on the concrete type itself.
	        object[] attributes = responseItem.GetType().GetCustomAttributes(typeof(ResponseItemAttribute), inherit: true);
	        // Only a single match is used; otherwise ResponseItemAttribute stays null, which
	        // PersistableResponseItemDecorator relies on to fall back to other names.
	        if (attributes != null && attributes.Length == 1)
	        {
		        _responseItemAttribute = attributes[0] as ResponseItemAttribute;
	        }

	        _responseItem = responseItem;
        }


        public virtual Result Load(IActionContext context)
        {
            if (_result == null)
            {
                // Later calls return this cached result without reloading, so a failed load is
                // never retried through the same decorator.
                _result = ResponseItem.Load(context);
            }

            return _result;
        }
    }
}
