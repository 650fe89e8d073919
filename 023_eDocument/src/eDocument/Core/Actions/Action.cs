/*
 * Runs an action over the response items of one type held in the action context, as a fixed
 * pipeline: an item check, Init, ProcessItem once per item, then a final step. Action<T> does this
 * with synchronous Init and Finish hooks that subclasses may override and an abstract async
 * ProcessItem. ActionAsyncWrapper<T> runs the same pipeline for an IActionAsync<T> whose steps are
 * all awaited, and exposes it as an IActionAsync. Each step's Result is checked in turn: the first
 * null or failed one ends the run. The messages of successful steps are joined into the text of
 * the final success Result.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// Non-generic base whose derived actions supply the whole Execute themselves, without the item
    /// pipeline of Action&lt;T&gt;.
    /// </summary>
    internal abstract class Action : IAction
    {
        public abstract Task<Result> Execute(IActionContext context);
    }

    public abstract class Action<T> : IAction<T> where T : class
    {
        // Texts
        private const string ERROR_NO_ITEMS_IN_CONTEXT_FOR_ACTION = "No responseItems found in context, set ResponseItemTypesAreOptional = true on the ActionAttribute to allow processing with 0 responseItems.";
        private const string ERROR_METHOD_RETURNED_NULL = "Method returned null: {0}";

        public abstract Task<Result> ProcessItem(IResponseItem<T> responseItem, IActionContext context);

        /// <summary>
        /// The run stops at the first step that returns null or a failed Result, and a failed
        /// Result is passed back unchanged, so messages gathered from earlier steps are lost.
        /// Example: with the default hooks and two items whose ProcessItem returns empty messages,
        /// the text is "Init(): 'N/A' Finish(): 'N/A' ".
        /// </summary>
        public virtual async Task<Result> Execute(IActionContext context)
        {
            var responseItems = context.GetResponseItems<T>(this);

            var hasItems = responseItems != null && responseItems.Length > 0;

            var ia = context.ActionAttribute;
            // The item check applies only when the context carries an ActionAttribute. With no
            // attribute, a null or empty item list still goes on to Init and Finish.
            if (ia != null && ia.ResponseItemTypesAreOptional == false && hasItems == false)
            {
                return Result.Failed(ERROR_NO_ITEMS_IN_CONTEXT_FOR_ACTION);
            }

            StringBuilder resultText = new StringBuilder();

            Result result = Init(context);
            // A null from an override is turned into a failure naming the method, so callers
            // always get a Result object.
            if (result == null) return Result.Failed(string.Format(ERROR_METHOD_RETURNED_NULL, nameof(Init)));
            if (result.IsSuccess == false) return result;
            if (!string.IsNullOrEmpty(result.Message)) resultText.Append($"Init(): '{result.Message}' ");

            if (hasItems)
            {
                foreach (IResponseItem<T> responseItem in responseItems)
                {
                    result = await ProcessItem(responseItem, context).ConfigureAwait(false);
                    if (result == null) return Result.Failed(string.Format(ERROR_METHOD_RETURNED_NULL, nameof(ProcessItem)));
                    if (result.IsSuccess == false) return result;
                    if (!string.IsNullOrEmpty(result.Message)) resultText.Append($"ProcessItem({responseItem.GetType().FullName}): '{result.Message}' ");
                }
            }
            else
            {
                // Just mention in result text.
                resultText.Append("No items ");
            }

            result = Finish(context);
            if (result == null) return Result.Failed(string.Format(ERROR_METHOD_RETURNED_NULL, nameof(Finish)));
            if (result.IsSuccess == false) return result;
            if (!string.IsNullOrEmpty(result.Message)) resultText.Append($"Finish(): '{result.Message}' ");

            // The text ends with a trailing space whenever anything was appended. It is empty only
            // when items existed and no step reported a message.
            return new Result(true, resultText.ToString());
        }

        /// <returns>Success or Failure</returns>
        public virtual Result Init(IActionContext context)
        {
            // The default hooks succeed with the message N/A, which therefore appears in the
            // result text unless overridden.
            return new Result(true, "N/A");
        }

        /// <returns>Success or Failure</returns>
        public virtual Result Finish(IActionContext context)
        {
            return new Result(true, "N/A");
        }

        /// <summary>
        /// Returns defaultValue for a null or empty input. Otherwise it applies
        /// ActionTextReplacer.Replace and then ReplaceWithFieldValues to the text, in that order.
        /// </summary>
        protected string SetPlaceholders(string propertyValue, string defaultValue, IActionContext context)
        {
            if (string.IsNullOrEmpty(propertyValue)) return defaultValue;

            ActionTextReplacer replacer = new ActionTextReplacer();
            propertyValue = replacer.Replace(propertyValue, context);
            propertyValue = replacer.ReplaceWithFieldValues(propertyValue, context, true);

            return propertyValue;
        }
    }

    public sealed class ActionAsyncWrapper<T> : IActionAsync where T : class
    {
        private readonly IActionAsync<T> _inner;

        // Texts
        private const string ERROR_NO_ITEMS_IN_CONTEXT_FOR_ACTION = "No items found in context";
        private const string ERROR_METHOD_RETURNED_NULL = "Method returned null: {0}";

        public ActionAsyncWrapper(IActionAsync<T> inner)
        {
            // A wrapper without an inner action could not run any step, so construction fails at
            // once.
            if (inner == null) throw new ArgumentNullException("inner");
            _inner = inner;
        }

        public async Task<Result> ExecuteAsync(IActionContext context)
        {
            // The wrapped action, not the wrapper, is passed when fetching the items.
            var responseItems = context.GetResponseItems<T>(_inner);
            var hasItems = responseItems != null && responseItems.Length > 0;

            var ia = context.ActionAttribute;
            if (ia != null && ia.ResponseItemTypesAreOptional == false && hasItems == false) return Result.Failed(ERROR_NO_ITEMS_IN_CONTEXT_FOR_ACTION);

            StringBuilder resultText = new StringBuilder();

            // Same checks as Action<T>.Execute, except that every step of the inner action is
            // awaited, Init included.
            Result result = await _inner.InitAsync(context).ConfigureAwait(false);
            if (result == null) return Result.Failed(string.Format(ERROR_METHOD_RETURNED_NULL, "Init"));
            if (result.IsSuccess == false) return result;
            if (string.IsNullOrEmpty(result.Message) == false) resultText.Append("Init(): '" + result.Message + "' ");

            if (hasItems)
            {
                foreach (IResponseItem<T> responseItem in responseItems)
                {
                    result = await _inner.ProcessItemAsync(responseItem, context).ConfigureAwait(false);
                    if (result == null) return Result.Failed(string.Format(ERROR_METHOD_RETURNED_NULL, nameof(IAction<T>.ProcessItem)));
                    if (result.IsSuccess == false) return result;
                    if (string.IsNullOrEmpty(result.Message) == false) resultText.Append("ProcessItem(" + responseItem.GetType().FullName + "): '" + result.Message + "' ");
                }
            }
            else
            {
                // Just mention in result text.
                resultText.Append("No items ");
            }

            result = await _inner.ExecuteAsync(context).ConfigureAwait(false);
            if (result == null) return Result.Failed(string.Format(ERROR_METHOD_RETURNED_NULL, "Finish"));
            if (result.IsSuccess == false) return result;
            if (string.IsNullOrEmpty(result.Message) == false) resultText.Append("Finish(): '" + result.Message + "' ");

            return new Result(true, resultText.ToString());
        }

        /// <summary>
        /// Entry point for callers of Execute; it returns the ExecuteAsync task as is.
        /// </summary>
        public Task<Result> Execute(IActionContext context)
        {
            return ExecuteAsync(context);
        }
    }
}
