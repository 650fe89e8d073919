using System.ComponentModel;
using eDocument.Viewer.Model.Context;
using System.Web;
using eDocument.Viewer.Parsers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Core;
using eDocument.DOM;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model;
using eDocument.Core.Model;

namespace eDocument.Viewer.Controls
{

   internal class ConditionScriptFunction
   {
      public string FunctionName;
      public string EntireFunction;
   }

   /// <summary>
   /// Represents a list of hyperlinks on the current page.
   /// </summary>
   [Designer( "eDocument.Viewer.Controls.Designers.LinkListDesign, eDocument.Viewer" )]
   public class LinkList : ViewerWebControl
   {
      internal LinkList( Model.ViewerModel viewerModel )
         : base( viewerModel )
      {
      }

      public LinkList()
      {
      }

      /// <summary>
      /// Renders the links in list.
      /// </summary>
      /// <param name="writer">The writer that receives the rendered content.</param>
      protected override void Render( HtmlTextWriter writer )
      {
         try
         {
            if( ShouldCreateChildControls() )
            {
               CreateLinks( writer );
            }
         }
         catch
         {
            RegisterException();
            throw;
         }
      }

      private static readonly ILog Log = LogManager.GetLogger( typeof( LinkList ).FullName );


      private void CreateLinks( HtmlTextWriter writer )
      {
         var links = new List<Link>();

         if( ViewerModel.ViewerContext.Iterator.Document.ReadMoreControl != null &&
            ViewerModel.ViewerContext.Iterator.Document.ReadMoreControl.ReadMoreItems != null )
         {
            foreach( ReadMoreItem readMoreItem in ViewerModel.ViewerContext.Iterator.Document.ReadMoreControl.ReadMoreItems )
               links.Add( GetLink( readMoreItem ) );
         }
         // Read more list items from page with focus:
         if( !Viewer.Model.Context.ViewerContext.IsShowingSummaryPage )
         {
            foreach( ReadMoreItem readMoreItem in ViewerModel.ViewerContext.Iterator.CurrentSection.ReadMoreControl.ReadMoreItems )
               links.Add( GetLink( readMoreItem ) );
         }

         // Read more list items from data layer:
         if( ViewerModel.ViewerContext.SubscriptionContext != null && ViewerModel.ViewerContext.SubscriptionContext.ReadMoreItems != null )
         {
            foreach( var readMoreItem in ViewerModel.ViewerContext.SubscriptionContext.ReadMoreItems )
               links.Add( GetLink( readMoreItem ) );
         }

         if( links.Count != 0 )
         {
            writer.RenderBeginTag( HtmlTextWriterTag.Ul );

            foreach( var link in links )
               RenderLink( link, writer );

            writer.RenderEndTag();
         }
      }

      /// <summary>
      /// Represents a Link
      /// </summary>
      internal struct Link
      {
         /// <summary>
         /// The Text 
         /// </summary>
         public string Text;
         /// <summary>
         /// Represents the target of the link.
         /// </summary>
         public string Target;
         /// <summary>
         /// The Href
         /// </summary>
         public string Href;
      }

      private Link GetLink( Viewer.Services.ReadMore readMoreItem )
      {
         var link = new Link
         {
            Text = readMoreItem.Caption,
            Href = readMoreItem.Url,
            Target = readMoreItem.HrefTarget
         };
         return link;
      }

      private static Link GetLink( ReadMoreItem readMoreItem )
      {
         var link = new Link { Text = readMoreItem.Caption };

         switch( readMoreItem.ReadMoreItemMode )
         {
            case ReadMoreItemModes.Href:
               link.Href = readMoreItem.Url;
               link.Target = readMoreItem.Target;
               break;
            case ReadMoreItemModes.JavaScript:
               link.Href = readMoreItem.GetJavaScriptEvent();
               break;
         }

         return link;
      }

      private static void RenderLink( Link link, HtmlTextWriter writer )
      {
         // <li>
         writer.RenderBeginTag( HtmlTextWriterTag.Li );

         // <a href="url" target="target">caption</a>
         writer.AddAttribute( "href", link.Href ); // Don't escape
         writer.AddAttribute( "target", link.Target );
         writer.RenderBeginTag( HtmlTextWriterTag.A );
         writer.Write( link.Text );
         writer.RenderEndTag();

         // </li>
         writer.RenderEndTag();
      }
   }

   /// <summary>
   /// Sets up the DocumentMap web control.
   /// </summary>  
   [Designer( "eDocument.Viewer.Controls.Designers.NavigationDesign, eDocument.Viewer" )]
   public class Navigation : ViewerWebControl
   {
      private const string activeClass = "active";
      private const string aClass = "a";
      private const string summaryClass = "summary";

      /// <summary>
      /// Sets up the child controls for the navigation.
      /// </summary>
      protected override void CreateChildControls()
      {
         if( !ShouldCreateChildControls() ) return;

         var iterator = new eDocumentIterator( ViewerModel.ViewerContext.Iterator.Document );

         this.Controls.Add( new LiteralControl( "<ol>" ) );
         while( iterator.MoveNext( ViewerModel.ViewerContext.CoreModel ) )
         {
            bool isCurrentSection = !Viewer.Model.Context.ViewerContext.IsShowingSummaryPage &&
               iterator.CurrentSection == ViewerModel.ViewerContext.Iterator.CurrentSection;
            var title =
               !string.IsNullOrEmpty( iterator.CurrentSection.DocumentMapCaption )
                  ? iterator.CurrentSection.DocumentMapCaption
                  : iterator.CurrentSection.Caption;

            if( isCurrentSection )
            {
               this.Controls.Add( new LiteralControl( string.Format( "<li class='{0}'><span class='{1}'><span>{2}</span></span></li>", activeClass, aClass, title ) ) );
            }
            // Only allow the user to go to pages if they can already see it.
            else
            {
               this.Controls.Add( new LiteralControl( "<li>" ) );

               var linkButton = new LinkButton();
               linkButton.Text = string.Format( "<span>{0}</span>", title );
               linkButton.CommandArgument = iterator.SectionLocation.ToString();
               linkButton.Command += ( sender, args ) =>
               {
                  //here we are handling the navigation   
                  var sectionLocation = ( IteratorLocation )( ( string )args.CommandArgument );
                  var tempLocation = new IteratorLocation( ViewerModel.ViewerContext.Iterator.CurrentSection.SectionLocation );

                  var direction = sectionLocation > tempLocation
                                    ? MoveDirection.Forward
                                    : MoveDirection.Backward;

                  ViewerModel.MoveDirection = direction;

                  if( Viewer.Model.Context.ViewerContext.IsShowingSummaryPage || IsCurrentSectionValid() )
                  {
                     ViewerModel.MoveToLocation( new ViewerMoveEventArgs { SectionLocation = ( IteratorLocation )( ( string )args.CommandArgument ) } );
                     this.Controls.Clear();
                     CreateChildControls();
                  }
                  else ViewerModel.ViewerSection.UpdateChildControls();
               };

               this.Controls.Add( linkButton );
               this.Controls.Add( new LiteralControl( "</li>" ) );
            }
         }

         // if the summary page is active
         if( Viewer.Model.Context.ViewerContext.IsShowingSummaryPage )
         {
            this.Controls.Add( new LiteralControl( string.Format( "<li class='{0} {1}'><span class='{2}'><span>{3}</span></span></li>", Viewer.Model.Context.ViewerContext.IsShowingSummaryPage ? activeClass : null, summaryClass, aClass, ( ViewerModel.SummaryPageTitle ) ) ) );
         }
         else
         {
            this.Controls.Add( new LiteralControl( string.Format( "<li class='{0}'>", summaryClass ) ) );

            var summaryLinkButton = new LinkButton { Text = string.Format( "<span>{0}</span>", ViewerModel.SummaryPageTitle ) };
            summaryLinkButton.Click += ( sender, args ) =>
            {
               ViewerModel.SummaryButtonClick();
               this.Controls.Clear();
               CreateChildControls();
            };

            this.Controls.Add( summaryLinkButton );
            this.Controls.Add( new LiteralControl( "</li>" ) );
         }

         if( ViewerModel.ViewerContext.IsToBePaid() )
         {
            var classValue = "pay";

            this.Controls.Add( new LiteralControl( string.Format( "<li class='{0}'><span class='{1}'><span>{2}</span></span></li>", classValue, aClass, ViewerModel.PayDialogTitle ) ) );
         }

         this.Controls.Add( new LiteralControl( "</ol>" ) );
      }

      /// <summary>
      /// Renders the tag start of the navigation
      /// </summary>
      /// <param name="writer">The writer where the navigation will render itself</param>
      public override void RenderBeginTag( HtmlTextWriter writer )
      {
         writer.Write( "<nav id='" + this.ClientID + "'>" );
      }

      /// <summary>
      /// Renders the navigation and the tag end of the navigation 
      /// </summary>
      /// <param name="writer">The writer where the navigation will render itself</param>
      public override void RenderEndTag( HtmlTextWriter writer )
      {
         writer.Write( "</nav>" );
      }


      private bool IsCurrentSectionValid()
      {
         // Clear old validators, set in the last step.
         ViewerModel.ClearValidators();
         // Must read values from page.
         ViewerModel.ViewerSection.SaveValues( true );
         // Validate the datum before moving in/out of a process step.
         return ViewerModel.ViewerSection.Validate();
      }
   }

   /// <summary>
   /// This control is a Label for the current section's (or the current page preview's) caption. 
   /// </summary>
   [Designer( "eDocument.Viewer.Controls.Designers.PageTitleDesign, eDocument.Viewer" )]
   public sealed class PageTitle : ViewerWebControl
   {
      internal PageTitle( Model.ViewerModel viewerModel )
         : base( viewerModel )
      {
      }

      public PageTitle()
      {
      }

      /// <summary>
      /// Renders the title of the page and, if there is one, the explanation link.
      /// </summary>
      /// <param name="writer">The writer that receives the rendered content.</param>
      protected override void Render( HtmlTextWriter writer )
      {
         try
         {
            if( ShouldCreateChildControls() )
            {
               writer.Write( GetSectionTitleText() );

               var explanation = GetSectionExplanation();
               if( !string.IsNullOrEmpty( explanation ) ) SetupExplanation( writer, explanation );
            }
         }
         catch
         {
            RegisterException();
            throw;
         }
      }

      /// <summary>
      /// This function gets the strings to use as the title of the page.
      /// </summary>
      /// <returns>A string None Null with the title of the page.</returns>
      private string GetSectionTitleText()
      {
         string pageTitle;

         if( Viewer.Model.Context.ViewerContext.IsShowingSummaryPage )
         {
            pageTitle = ViewerModel.SummaryPageTitle;
         }
         else
         {
            pageTitle = ViewerModel.ViewerContext.Iterator.CurrentSection.Caption;
         }

         pageTitle = ParseHandler.Parse( pageTitle, ViewerModel );

         return pageTitle;
      }

      /// <summary>
      /// This function gets the texts to use in the explanation window. 
      /// </summary>
      /// <returns>A string with the title of the page in the current culture.</returns>
      private string GetSectionExplanation()
      {
         // Initiate variable.
         string explanationText = String.Empty;

         if( !Viewer.Model.Context.ViewerContext.IsShowingSummaryPage )
         {
            // Get the explanation text from data.
            explanationText = ViewerModel.ViewerContext.Iterator.CurrentSection.Explanation;
            explanationText = explanationText == null ? string.Empty : explanationText.Replace( "\"", "&quot;" );
         }

         return explanationText;
      }


      /// <summary>
      /// Gets the Href for the section explanation to open in another window.
      /// </summary>
      /// <param name="explanation">The explanation to open in another window</param>
      /// <returns></returns>
      private string GetJavaScriptSectionExplanationHref( string explanation )
      {
         if( !ViewerModel.ShouldCreateFieldHelpJavaScript() )
         {
            return string.Empty;
         }
         else
         {
            string href = string.Empty;

            href += JavaScriptRepository.GetFieldExplanationFunctionCall( explanation );

            return href;
         }
      }

      /// <summary>
      /// Setup the explanation icon with the delegate.
      /// </summary>
      /// <param name="writer">The writer where the explanation will be rendered.</param>
      /// <param name="explanation">The explanation text</param>
      private void SetupExplanation( HtmlTextWriter writer, string explanation )
      {
         // Setup link.
         writer.AddAttribute( "href", GetJavaScriptSectionExplanationHref( explanation ) ); // Don't escape
         writer.RenderBeginTag( HtmlTextWriterTag.A );

         // Setup image.
         writer.AddAttribute( "src", ViewerModel.ExplanationImageUrlDeselected ); // Don't escape
         writer.AddAttribute( "onclick", "ChangeHelpIcon(this.id)" );
         writer.AddAttribute( "name", "helpIcon" );
         writer.AddAttribute( "id", Guid.NewGuid().ToString() );
         writer.RenderBeginTag( HtmlTextWriterTag.Img );
         writer.RenderEndTag();

         writer.RenderEndTag();
      }

      private static readonly ILog Log = LogManager.GetLogger( typeof( PageTitle ).FullName );
   }

   /// <summary>
   /// Displays a drop down list with all the cultures that are available for the current document.
   /// </summary>
   [Designer( "eDocument.Viewer.Controls.Designers.CultureListDesign, eDocument.Viewer" )]
   public sealed class CultureList : ViewerPanel
   {
      private class StringComparer : System.Collections.IComparer, System.Collections.Generic.IComparer<Viewer.Services.Resource>
      {
         public Int32 Compare( Object o1, Object o2 )
         {
            return Compare( ( Viewer.Services.Resource )o1, ( Viewer.Services.Resource )o2 );
         }

         public Int32 Compare( Viewer.Services.Resource x, Viewer.Services.Resource y )
         {
            return string.Compare( x.CultureInfo.DisplayName, y.CultureInfo.DisplayName );
         }
      }

      private static readonly ILog log = LogManager.GetLogger( typeof( CultureList ) );
      private readonly DropDownList _ddlCultures;

      /// <summary>
      /// Sets up the dropdown list of cultures.
      /// </summary>
      public CultureList()
      {
         _ddlCultures = new DropDownList();
         _ddlCultures.AutoPostBack = true;
         _ddlCultures.SelectedIndexChanged += _ddlCultures_SelectedIndexChanged;
      }

      protected override void CreateChildControls()
      {
         try
         {
            if( ShouldCreateChildControls() )
            {
               System.Collections.Generic.List<Viewer.Services.Resource> resources = ViewerModel.ViewerContext.GetAvailableResources();

               if( resources != null && resources.Count > 1 )
               {
                  resources.Sort( new StringComparer() );

                  Controls.Add( _ddlCultures );

                  PopulateDropDown( _ddlCultures, resources, ViewerModel.ViewerContext.CoreModel.EffectiveUICulture );
               }
               else
               {
                  log.Debug( "No resources for document. The culturelist is hidden." );
               }
            }
         }
         catch
         {
            RegisterException();
            throw;
         }
      }

      internal static void PopulateDropDown( DropDownList ddlCultures, System.Collections.Generic.ICollection<Viewer.Services.Resource> resources, string effectiveUICulture )
      {
         int index = 0;
         foreach( Viewer.Services.Resource resource in resources )
         {
            ddlCultures.Items.Add( new ListItem( resource.CultureInfo.DisplayName, resource.CultureInfo.Name ) );
            if( resource.CultureInfo.Name.Equals( effectiveUICulture ) )
            {
               ddlCultures.SelectedIndex = index;
            }

            index++;
         }

         log.Debug( "Found resources for document. The culturelist is shown." );
      }


      private void _ddlCultures_SelectedIndexChanged( Object sender, EventArgs e )
      {
         try
         {
            ViewerModel.ViewerSection.SaveValues( false );

            //Use a new document iterator here, so no use of the presentation model will get messed up
            ViewerModel.ViewerContext.CoreModel.PreferredUICulture = _ddlCultures.SelectedValue;
            ViewerModel.ViewerContext.CoreModel.EffectiveUICulture = null;
            ViewerModel.ViewerContext.CoreModel.AppliedUICultures = null;

            var repository = new eDocument.Viewer.Model.Context.Cache.DocumentRepository( ViewerModel.ConfigurationSettings, new Viewer.Model.Context.Cache.CacheWrapper( ViewerModel.ConfigurationSettings.ConfigurationSectionName ) );
            ViewerModel.ViewerContext.Iterator = new eDocumentIterator( repository.GetDocument( ViewerModel.ViewerContext.Template, ViewerModel.ViewerContext.CoreModel, null ) );
            ViewerModel.ViewerContext.Iterator.SectionLocation = ViewerModel.ViewerContext.CoreModel.IteratorLocation;
            ViewerModel.UpdateViewerControls();
         }
         catch
         {
            RegisterException();
            throw;
         }

         if( !ViewerModel.IsError )
         {
#pragma warning disable 612,618
            var ev = new Events.SelectedCultureChangedArgs( new CultureInfo( ViewerModel.ViewerContext.CoreModel.PreferredUICulture ) );
#pragma warning restore 612,618
            ViewerModel.OnEffectiveUICultureChanged( ev );
         }
      }
   }

   /// <summary>
   /// Represents a control with a div markup, to wrap the viewer controls.
   /// </summary>
   public abstract class ViewerPanel : ViewerWebControl
   {
      /// <summary>
      /// Set the overflow mode of the current eDocument, to enable/disable scrolling.
      /// </summary>
      [Category( "eDocument" )]
      public Util.OverflowMode OverflowMode
      {
         get
         {
            return overflowMode;
         }
         set
         {
            overflowMode = value;
         }
      }

      private Util.OverflowMode overflowMode;

      protected ViewerPanel( Model.ViewerModel viewerModel )
         : base( viewerModel )
      {
         OverflowMode = Util.OverflowMode.Auto;
      }

      protected ViewerPanel()
      {
         OverflowMode = Util.OverflowMode.Auto;
      }
   }

   /// <summary>
   /// Displays the current step the user are on in the current eDocument
   /// </summary>
   [Designer( "eDocument.Viewer.Controls.Designers.CurrentStepDesign, eDocument.Viewer" )]
   [Obsolete( "Use ViewerModel.CurrentStepNumber to get the index of the current step.", true )]
   public sealed class CurrentStep : ViewerWebControl
   {
      private static readonly ILog log = LogManager.GetLogger( typeof( CurrentStep ).FullName );
      internal Label lblCurrentStep;

      public CurrentStep( Model.ViewerModel viewerModel )
         : base( viewerModel )
      {
      }

      public CurrentStep()
      {
      }

      internal void UpdateChildControls()
      {
         CreateChildControls();
      }

      protected override void CreateChildControls()
      {
         try
         {
            if( ShouldCreateChildControls() )
            {
               Controls.Clear();

               lblCurrentStep = new Label();
               lblCurrentStep.Text = GetCurrentStepText();
               lblCurrentStep.Width = Width;
               lblCurrentStep.Height = Height;

               Controls.Add( lblCurrentStep );
            }
         }
         catch
         {
            RegisterException();
            throw;
         }
      }

      private string GetCurrentStepText()
      {
         string currentStep = "[NA]";

         if( ViewerModel != null )
         {
            if( ViewerModel.ViewerContext.Iterator.SectionLocation != null )
            {
               if( Viewer.Model.Context.ViewerContext.IsShowingSummaryPage )
               {
                  currentStep = ( ViewerModel.ViewerContext.Iterator.CurrentPath.Sections.Count + 1 ).ToString();
               }
               else
               {
                  currentStep = ( ViewerModel.ViewerContext.Iterator.SectionLocation.SectionIndex + 1 ).ToString();
               }
            }
         }

         return currentStep;
      }
   }
}
