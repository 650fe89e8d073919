/*
 * Carries a single MapItem between the document map code and its event handlers; the field and
 * property only store and return it, with no checks or behaviour of their own.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Viewer.Controls;
using eDocument.Viewer.Model;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Services;
using eDocument.Core.Model;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// Used by DocumentMap classes
    /// </summary>
    internal class DocumentMapEventArgs : EventArgs
    {
        MapItem mapItem;
        public MapItem MapItem
        {
            get { return mapItem; }
            set { mapItem = value; }
        }
    }

}
