/*
 * Base panel for viewer controls. It holds the shared ViewerModel, which is either passed to the
 * constructor or found on first use by searching up the control tree. It also turns off view state
 * for every derived control. ShouldCreateChildControls lets derived controls skip building without
 * a usable model, and RegisterException passes their failures to the model.
 */
using System;
using System.ComponentModel;

using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Viewer.Controls
{
   public abstract class ViewerWebControl : Panel, INamingContainer
   {
      /// <summary>
      /// Hides Panel.Style. Each read builds a new wrapper around base.Style with the model's
      /// DisableInlineStyles value, so reading it needs a ViewerModel and throws when none is
      /// found.
      /// </summary>
      internal ViewerCssStyleCollection Style // Return the CssStyleCollection with the DisableInlineStyles attribute value.
      {
         get {
            return new ViewerCssStyleCollection( base.Style, ViewerModel.DisableInlineStyles );
         }
      }

      /// <summary>
      /// Get the eDocument ViewerModel for this TemplateControl.
      /// </summary>
      [Browsable( false )]
      internal Model.ViewerModel ViewerModel
      {
         get
         {
            // An unset model is searched for on each read until one is found; after that the field
            // is used directly.
            if( viewerModel == null ) EnsureViewerModel( this );

            if( viewerModel == null )
            {
               throw new System.ApplicationException( "Unable to find a ViewerModel control on the page. Please ensure that there is a control on the page that implementes the IViewerModel interface." );
            }

            return viewerModel;
         }
         set
         {
            this.viewerModel = value;
         }
      }

      protected ViewerWebControl( Model.ViewerModel viewerModel )
      {
         this.viewerModel = viewerModel;
         this.EnableViewState = false;
      }

      protected ViewerWebControl()
      {
         this.EnableViewState = false;
      }

      /// <summary>
      /// For each ancestor, scans that ancestor's direct children, which are the siblings at that
      /// level, and takes the first ViewerModel found. The search stops at a control with no parent
      /// and leaves the field null.
      /// </summary>
      private void EnsureViewerModel( Control control )
      {
         log.Debug( "EnsureViewerModel() start" );

         if( control == null ) throw new ArgumentNullException( "control" );

         // Bumping up the control parents looking for any ViewerModel control.
         if( control.Parent != null ) // Page_Load() has control != null, but control.Parent == null
         {
            ControlCollection controls = control.Parent.Controls;

            if( controls != null )
            {
               for( Int32 index = 0; index < controls.Count; index++ )
               {
                  Model.ViewerModel viewerModelTmp = controls[ index ] as Model.ViewerModel;

                  if( viewerModelTmp != null )
                  {
                     // Found the ViewerModel control on the page. Nothing left to be done.
                     this.viewerModel = viewerModelTmp;
                     return;
                  }
               }

               // ViewerModel control not found on this parent control. Searching up the tree of controls.             
               EnsureViewerModel( control.Parent );
            }
         }

         log.Debug( "EnsureViewerModel() end" );
      }

      protected bool ShouldCreateChildControls()
      {
         // Building is skipped while the model reports an error or has no ViewerContext.
         return ViewerModel != null && !ViewerModel.IsError && ViewerModel.ViewerContext != null;
      }

      protected void RegisterException()
      {
         if( ViewerModel != null )
         {
            ViewerModel.RegisterException();
         }
      }

      private static global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger( typeof( ViewerWebControl ).FullName );
      private Model.ViewerModel viewerModel;
   }
}
