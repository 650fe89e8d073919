/*
 * Serializable pairing of a model Action with the response item types that apply to it; the
 * parameterless constructor leaves both properties null.
 */
using System;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    [Serializable]
    public class ActionWithResponseItems
    {
        public eDocument.Model.Action Action { get; set; }

        public ActionWithResponseItems(eDocument.Model.Action action)
        {
            Action = action;
        }

        public ActionWithResponseItems()
        {
        }

        public global::eDocument.Model.ResponseItemTypeOnAction[] ResponseItemTypes { get; set; }
    }
}
