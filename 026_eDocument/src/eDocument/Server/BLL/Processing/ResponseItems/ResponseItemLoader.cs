/*
 * Loads the response items that a running process's actions need into the process context. Load
 * walks the actions in order and records the attachment filename pattern from file-system send
 * actions. It creates a decorator for each response item type not yet in the context and loads the
 * new items by their declared timing. LoadItem adds each item to the context and loads it, and the
 * virtual Load overload turns an item's Result into a success flag and an error message. The first
 * failure stops everything.
 */
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using eDocument.Server.BLL.Processing.Actions;
using System;
using System.Collections.Generic;


namespace eDocument.Server.BLL.Processing.ResponseItems
{
    internal class ResponseItemLoader : IResponseItemLoader, IApiService
    {
        private readonly IResponseItemFactory _responseItemFactory;

        public const string ERROR_ITEM_RETURNED_NULL = "Item returned null ";
        /// <summary>
        /// The placeholder takes the item's Result message; for example "disk full" gives "Item
        /// returned error: disk full ".
        /// </summary>
        public const string ERROR_ITEM_RETURNED_ERROR = "Item returned error: {0} ";

        /// <summary>
        /// Set to the wrapped item before each load attempt and cleared after success, so after
        /// Load returns false because an item failed to load, it names that item.
        /// </summary>
        private IResponseItem _failedItem;
        public IResponseItem FailedItem
        {
            get { return this._failedItem; }
        }

        public ResponseItemLoader(IResponseItemFactory responseItemFactory)
        {
            _responseItemFactory = responseItemFactory;
        }

        public bool Load(IRunningProcess runningProcess, out string errorMessage)
        {
            if (runningProcess.Actions != null)
            {
                foreach (IActionDecorator action in runningProcess.Actions)
                {
                    // When several file-system send actions exist, the last one's pattern wins.
                    // The attachment pattern is used if present, else the general filename
                    // pattern.
                    var sendFile = action.Action as FileSystemSendAction;
                    if (sendFile != null)
                    {
                        runningProcess.Context.AttachmentFilenameFormat = !string.IsNullOrEmpty(sendFile.AttachmentFilenamePattern) ? sendFile.AttachmentFilenamePattern : sendFile.FilenamePattern;
                    }

                    if (action.ResponseItemTypes != null)
                    {
                        // Load high timing first.
                        var itemsAndRespInfosWithHighTiming = new List<Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator>>();
                        // Load normal timing next.                        
                        var itemsAndRespInfosWithNormalTiming = new List<Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator>>();
                        // Load low timing last.                        
                        var itemsAndRespInfosWithLowTiming = new List<Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator>>();

                        foreach (global::eDocument.Model.ResponseItemType responseItemTypeRow in action.ResponseItemTypes)
                        {
                            // Types already in the context, such as ones loaded for an earlier
                            // action, are not created or loaded again.
                            if (!runningProcess.Context.ContainsResponseItem(responseItemTypeRow.Id))
                            {
                                ResponseItemDecorator responseItemDecorator = _responseItemFactory.GetResponseItem(responseItemTypeRow, out errorMessage);
                                // A factory failure returns at once with the factory's error
                                // message, and items loaded so far stay in the context.
                                if (responseItemDecorator == null) return false;

                                // A missing attribute counts as Normal timing, Early loads first
                                // and Late loads last. Any other LoadTiming value matches no
                                // branch, and that item is not loaded.
                                if (responseItemDecorator.ResponseItemAttribute == null ||
                                    responseItemDecorator.ResponseItemAttribute.LoadTiming == eDocument.Core.Actions.ResponseItemAttribute.LoadTimes.Normal)
                                {
                                    itemsAndRespInfosWithNormalTiming.Add(new Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator>(responseItemTypeRow, responseItemDecorator));
                                }
                                else if (responseItemDecorator.ResponseItemAttribute.LoadTiming == eDocument.Core.Actions.ResponseItemAttribute.LoadTimes.Early)
                                {
                                    itemsAndRespInfosWithHighTiming.Add(new Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator>(responseItemTypeRow, responseItemDecorator));
                                }
                                else if (responseItemDecorator.ResponseItemAttribute.LoadTiming == eDocument.Core.Actions.ResponseItemAttribute.LoadTimes.Late)
                                {
                                    itemsAndRespInfosWithLowTiming.Add(new Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator>(responseItemTypeRow, responseItemDecorator));
                                }
                            }
                        }

                        // Load high timing first.
                        foreach (Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator> itemAndRespInfo in itemsAndRespInfosWithHighTiming)
                        {
                            // The timing order holds within one action only: items of a later
                            // action load after all of this action's items, whatever their timing.
                            if (!this.LoadItem(runningProcess, out errorMessage, itemAndRespInfo.Item2, itemAndRespInfo.Item1))
                                return false;
                        }

                        // Load normal timing next.
                        foreach (Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator> itemAndRespInfo in itemsAndRespInfosWithNormalTiming)
                        {
                            if (!this.LoadItem(runningProcess, out errorMessage, itemAndRespInfo.Item2, itemAndRespInfo.Item1))
                                return false;
                        }

                        // Load low timing last.
                        foreach (Tuple<global::eDocument.Model.ResponseItemType, ResponseItemDecorator> itemAndRespInfo in itemsAndRespInfosWithLowTiming)
                        {
                            if (!this.LoadItem(runningProcess, out errorMessage, itemAndRespInfo.Item2, itemAndRespInfo.Item1))
                                return false;
                        }
                    }
                }
            }

            // Success path: no actions, no response item types, or every item loaded.
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// The item is added to the context before it is loaded, so it stays registered even when
        /// loading fails. Items already marked ready for processing are registered but not loaded.
        /// </summary>
        private bool LoadItem(IRunningProcess runningProcess, out string errorMessage, ResponseItemDecorator responseItem, global::eDocument.Model.ResponseItemType responseItemTypeRow)
        {
            this._failedItem = responseItem.ResponseItem;
            runningProcess.Context.ResponseItems.Add(responseItemTypeRow.Id, responseItem);

            if (!responseItem.IsReadyForProcessing)
            {
                if (!this.Load(runningProcess.Context, responseItem, out errorMessage))
                    return false;
            }

            this._failedItem = null;
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// A null Result gives ERROR_ITEM_RETURNED_NULL, a failed Result gives
        /// ERROR_ITEM_RETURNED_ERROR with its message, and success gives a null message. Being
        /// virtual, a subclass can change how a single item is loaded.
        /// </summary>
        public virtual bool Load(IActionContext context, IResponseItem responseItem, out string errorMessage)
        {
            eDocument.Core.Actions.Result result = responseItem.Load(context);
            if (result == null)
            {
                errorMessage = ERROR_ITEM_RETURNED_NULL;
                return false;
            }
            else if (result.IsSuccess == false)
            {
                errorMessage = string.Format(ERROR_ITEM_RETURNED_ERROR, result.Message);
                return false;
            }
            errorMessage = null;
            return true;
        }
    }
}
