/*
 * Base for the viewer's navigation buttons. CreateChildControls builds an inner Button or
 * LinkButton whose click goes to ButtonClick. For the Pay action it builds plain markup instead,
 * which calls a client-side payment() function and raises no server click in this class. A click
 * first sets ViewerModel.MoveDirection from ButtonAction. It then validates the current section
 * unless the action is save, summary or abort, and raises NavigatorButtonClick, to which
 * CreateChildControls subscribes ViewerModel.NavigatorButton_Click. ViewerModel.IsMoving is true
 * while those handlers run. Setting Enabled shows, greys out or hides the inner button and its
 * optional images, according to NotAvailableOption.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Brevity;

namespace eDocument.Viewer.Controls
{
   public abstract class BaseNavigatorButton : ViewerWebControl, INamingContainer
   {
      /// <summary>
      /// Raised only through OnNavigatorButtonClick, which ButtonClick calls with null arguments
      /// once the move is allowed.
      /// </summary>
      internal event EventHandler NavigatorButtonClick;

      /// <summary>
      /// Sets ViewerModel.IsMoving to true around the subscriber calls and back to false after
      /// them. If a subscriber throws, the false assignment here is not reached, and ButtonClick's
      /// catch registers the exception.
      /// </summary>
      protected void OnNavigatorButtonClick( EventArgs e )
      {
         ViewerModel.IsMoving = true;

         // Invoking the delegate
         if( NavigatorButtonClick != null )
         {
            NavigatorButtonClick( this, e );
         }

         ViewerModel.IsMoving = false;
      }

      #region Attributes

      [Category( "eDocument" )]
      [Browsable( true )]
      [Description( "The ImageUrl of the Image that will be displayed toghether with the button text when the button is enabled." )]
      public string EnabledImageUrl
      {
         set
         {
            _enabledImageUrl = value;
         }
         get
         {
            return _enabledImageUrl;
         }
      }

      [Category( "eDocument" )]
      [Browsable( true )]
      [Description( "The ImageUrl of the Image that will be displayed toghether with the button text when the button is disabled." )]
      public string DisabledImageUrl
      {
         set
         {
            _disabledImageUrl = value;
         }
         get
         {
            // A null, empty or whitespace-only disabled URL falls back to the enabled URL. For
            // example, with EnabledImageUrl "a.png" and no disabled URL, both images created by
            // CreateImage use "a.png".
            if( _disabledImageUrl != null && _disabledImageUrl.Trim().Length != 0 )
            {
               return _disabledImageUrl;
            }
            else
            {
               return _enabledImageUrl;
            }
         }
      }

      /// <summary>
      /// Read by CreateImage, which gives the same text to both the enabled ImageButton and the
      /// disabled Image.
      /// </summary>
      [Category( "eDocument" )]
      [Browsable( true )]
      [Description( "The ImageUrl of the Image that will be displayed toghether with the butotn text." )]
      public string ImageAlternateText
      {
         set
         {
            _imageAlternateText = value;
         }
         get
         {
            return _imageAlternateText;
         }
      }

      /// <summary>
      /// The setter does more than store the flag. True runs EnableButton and false runs
      /// DisableButton, so the child controls are built on demand and their visibility changes at
      /// once.
      /// </summary>
      public override bool Enabled
      {
         set
         {
            base.Enabled = value;

            if( value )
            {
               // Must have this here, cannot be in EnableButton, EnableButton is called from ViewerModel.
               EnableButton();
            }
            else
            {
               // Must have this here, cannot be in DisableButton, DisableButton is called from Viewer.
               DisableButton();
            }
         }

         get
         {
            return base.Enabled;
         }
      }

      /// <summary>
      /// Only Button and LinkButton are handled, both for the inner control and for the Pay markup.
      /// The value is read again each time the children are rebuilt.
      /// </summary>
      [Bindable( true )]
      [Category( "eDocument" )]
      [Browsable( true )]
      public ButtonType ButtonType
      {
         set
         {
            buttonType = value;
         }
         get
         {
            return buttonType;
         }
      }

      /// <summary>
      /// Copied onto the inner control when it is created, so a change after the children exist
      /// takes effect only on the next rebuild. The Pay markup does not use it.
      /// </summary>
      [Category( "eDocument" )]
      [Browsable( true )]
      public bool CausesValidation
      {
         set
         {
            causesValidation = value;
         }
         get
         {
            return causesValidation;
         }
      }

      /// <summary>
      /// Read by DisableButton. Disable greys the button out, Hide hides it, and any other value
      /// leaves it as it is.
      /// </summary>
      [Bindable( true )]
      [Category( "eDocument" )]
      [Browsable( true )]
      public NavigatorButtonNotAvailableDisplayOptions NotAvailableOption
      {
         set
         {
            notAvailableOption = value;
         }
         get
         {
            return notAvailableOption;
         }
      }

      /// <summary>
      /// Drives the whole button. Pay switches CreateChildControls to payment markup,
      /// SetMoveDirection maps the action to a direction, and ButtonClick uses it to decide whether
      /// to validate.
      /// </summary>
      [Bindable( true )]
      [Category( "eDocument" )]
      [Browsable( true )]
      public virtual NavigatorButtonAction ButtonAction
      {
         set
         {
            buttonAction = value;
         }
         get
         {
            return buttonAction;
         }
      }

      /// <summary>
      /// Applied to the inner Button or LinkButton, and written into the Pay markup as its class.
      /// </summary>
      [Category( "eDocument" )]
      [Browsable( true )]
      [Description( "The CSS class to apply to the inner button of this control (i.e. the a or input tag that is rendred)." )]
      public string InnerCssClass
      {
         get;
         set;
      }

      public string WorkflowRuleName
      {
         get;
         set;
      }

      #endregion Attributes

      #region Constructors

      protected BaseNavigatorButton( Model.ViewerModel viewerModel )
         : base( viewerModel )
      {
      }

      protected BaseNavigatorButton()
      {
      }

      #endregion Constructors

      #region Methods

      /// <summary>
      /// Lets other viewer classes force a rebuild. ButtonClick also calls it at the end of every
      /// click.
      /// </summary>
      internal void UpdateChildControls()
      {
         CreateChildControls();
      }

      protected override void CreateChildControls()
      {
         // Every rebuild starts from empty, so the images added by CreateImage and any previous
         // inner control are dropped.
         Controls.Clear();

         // This...
         if( ButtonAction == NavigatorButtonAction.Pay )
         {
            // In the Pay case no inner button is assigned and nothing subscribes to
            // NavigatorButtonClick. This is why DisableButton returns early for Pay.
            CreatePaymentButton();
         }
         // ...or this, NOT both!
         else
         {
            if( ButtonType == ButtonType.Button )
            {
               CreateButton();
            }
            else if( ButtonType == ButtonType.LinkButton )
            {
               CreateLinkButton();
            }

            // The new inner control starts with only InnerCssClass. A " disabled" class that
            // DisableButton appended to an earlier control does not carry over.
            button.CssClass = InnerCssClass;
            Controls.Add( button );
            // The model's handler is added on every call, not only on the first.
            NavigatorButtonClick += new System.EventHandler( ViewerModel.NavigatorButton_Click );
         }
      }

      /// <summary>
      /// In this class only CreatePaymentButton reads it.
      /// </summary>
      protected string ButtonText
      {
         get;
         set;
      }

      private void CreatePaymentButton()
      {
         String markup = null;
         // The payment control is live only when the model allows submitting and the viewer is not
         // in Preview mode. Otherwise, disabled markup with no click script is emitted.
         Boolean enabled = ViewerModel.CanSubmit && ( ViewerModel.ViewerMode != Util.ViewerMode.Preview );
         if( ButtonType == ButtonType.Button )
         {
            if( enabled )
               markup = "<input class='{1}' type='button' onclick='payment();' value='{0}' />".FormatWith( ButtonText, InnerCssClass );
            else
               markup = "<input class='{1}' class='disabled' disabled='disabled' type='button' value='{0}' />".FormatWith( ButtonText, InnerCssClass );
         }
         else if( ButtonType == ButtonType.LinkButton )
         {
            if( enabled )
               markup = "<a class='{1}' href='javascript:payment();'>{0}</a>".FormatWith( ButtonText, InnerCssClass );
            else
               markup = "<a disabled='disabled' class='disabled'>{0}</a>".FormatWith( ButtonText, InnerCssClass );
         }
         // The markup goes out as a LiteralControl, so no server-side click reaches this class
         // from it. If ButtonType is neither Button nor LinkButton, markup is still null here.
         Controls.Add( new LiteralControl( markup ) );
      }

      /// <summary>
      /// The click is routed to ButtonClick. View state is turned off on the inner control, as it
      /// is on the container.
      /// </summary>
      private void CreateButton()
      {
         System.Web.UI.WebControls.Button b = new System.Web.UI.WebControls.Button();
         b.Click += new EventHandler( ButtonClick );
         b.CausesValidation = causesValidation;
         b.EnableViewState = false;
         button = b;
      }

      /// <summary>
      /// Same wiring as CreateButton, but the control renders as a link.
      /// </summary>
      private void CreateLinkButton()
      {
         System.Web.UI.WebControls.LinkButton lb = new System.Web.UI.WebControls.LinkButton();
         lb.Click += new EventHandler( ButtonClick );
         lb.CausesValidation = causesValidation;
         lb.EnableViewState = false;
         button = lb;
      }

      /// <summary>
      /// Adds both images only when a non-blank enabled URL is set. Both are inserted at index 0,
      /// so disabledImage ends up first and enabledImage second, ahead of the button. Their
      /// visibility is left to EnableButton and DisableButton.
      /// </summary>
      protected void CreateImage()
      {
         if( _enabledImageUrl != null && _enabledImageUrl.Trim().Length != 0 )
         {
            enabledImage = new ImageButton();
            enabledImage.ImageUrl = EnabledImageUrl.Trim();
            enabledImage.AlternateText = ImageAlternateText;
            enabledImage.Click += new ImageClickEventHandler( image_Click );

            disabledImage = new Image();
            disabledImage.ImageUrl = DisabledImageUrl.Trim();
            disabledImage.AlternateText = ImageAlternateText;

            Controls.AddAt( 0, enabledImage );
            Controls.AddAt( 0, disabledImage );
         }
      }

      protected Section GetCurrentViewerSection()
      {
         return ViewerModel.ViewerSection;
      }

      /// <summary>
      /// The order matters. Old validators are cleared, and the posted values are saved into the
      /// section with SaveValues(true). Only then does Validate run, so it checks what the user
      /// just entered.
      /// </summary>
      protected bool IsCurrentSectionValid()
      {
         bool isValid = false;

         // Clear old validators, set in the last step.
         ViewerModel.ClearValidators();
         // Must read values from page.
         GetCurrentViewerSection().SaveValues( true );
         // Validate the datum before moving in/out of a process step.
         isValid = GetCurrentViewerSection().Validate();

         return isValid;
      }

      /// <summary>
      /// MoveFirst and MovePrevious both give Backward, and MoveNext gives Forward. The three save
      /// actions, ShowSummaryPage and Submit give Still. Any other action, such as Abort, leaves
      /// default(DOM.MoveDirection).
      /// </summary>
      protected virtual void SetMoveDirection()
      {
         DOM.MoveDirection direction = default( DOM.MoveDirection );

         if( ButtonAction == NavigatorButtonAction.MoveFirst )
         {
            direction = DOM.MoveDirection.Backward;
         }
         else if( ButtonAction == NavigatorButtonAction.MoveNext )
         {
            direction = DOM.MoveDirection.Forward;
         }
         else if( ButtonAction == NavigatorButtonAction.MovePrevious )
         {
            direction = DOM.MoveDirection.Backward;
         }
         else if( IsSaveButton() )
         {
            direction = DOM.MoveDirection.Still;
         }
         else if( ButtonAction == NavigatorButtonAction.ShowSummaryPage )
         {
            direction = DOM.MoveDirection.Still;
         }
         else if( ButtonAction == NavigatorButtonAction.Submit )
         {
            direction = DOM.MoveDirection.Still;
         }

         ViewerModel.MoveDirection = direction;
      }

      protected void SetMoveDirection( DOM.MoveDirection direction )
      {
         ViewerModel.MoveDirection = direction;
      }

      /// <summary>
      /// For Disable, the " disabled" class is appended once: "nav" becomes "nav disabled", empty
      /// becomes "disabled", and "nav disabled" is left as it is. The disabled image then replaces
      /// the enabled one. For Hide, the button and both images are hidden.
      /// </summary>
      protected void DisableButton()
      {
         if( ButtonAction == NavigatorButtonAction.Pay )
            return;

         if( notAvailableOption == NavigatorButtonNotAvailableDisplayOptions.Disable )
         {
            EnsureChildControls();
            button.Enabled = false;
            if( string.IsNullOrEmpty( button.CssClass ) || !button.CssClass.Contains( "disabled" ) )
               button.CssClass = string.IsNullOrEmpty( button.CssClass ) ? "disabled" : button.CssClass + " disabled";

            // Don't show image
            if( enabledImage != null )
            {
               enabledImage.Visible = false;
            }

            if( disabledImage != null )
            {
               disabledImage.Visible = true;
            }
         }
         else if( notAvailableOption == NavigatorButtonNotAvailableDisplayOptions.Hide )
         {
            EnsureChildControls();
            button.Visible = false;

            // Don't show image
            if( enabledImage != null )
            {
               enabledImage.Visible = false;
            }

            if( disabledImage != null )
            {
               disabledImage.Visible = false;
            }
         }
      }

      /// <summary>
      /// The images are null-checked because CreateImage adds them only when an enabled URL is set.
      /// The button is null-checked because the Pay case does not assign one. A " disabled" class
      /// added by DisableButton is not removed here.
      /// </summary>
      protected void EnableButton()
      {
         EnsureChildControls();

         // Show button.
         if( button != null )
         {
            button.Enabled = true;
            button.Visible = true;
         }

         if( enabledImage != null )
         {
            enabledImage.Visible = true;
         }

         if( disabledImage != null )
         {
            disabledImage.Visible = false;
         }
      }

      /// <summary>
      /// Shared by SetMoveDirection and ButtonClick, which both treat Save, SaveAndContinue and
      /// SaveAndExit alike.
      /// </summary>
      internal Boolean IsSaveButton()
      {
         bool isSaveButton = false;

         isSaveButton = ( ButtonAction == NavigatorButtonAction.Save
            || ButtonAction == NavigatorButtonAction.SaveAndContinue
            || ButtonAction == NavigatorButtonAction.SaveAndExit
            );

         return isSaveButton;
      }

      /// <summary>
      /// Handles clicks from the inner button and, through image_Click, from the enabled image.
      /// Save, summary and abort actions raise the event without validation. Every other action
      /// raises it only if the current section validates; otherwise the section's controls are
      /// rebuilt instead. In every case the direction is then reset to Still and this button is
      /// rebuilt. Any exception is registered on the model and rethrown.
      /// </summary>
      protected virtual void ButtonClick( object sender, EventArgs e )
      {
         try
         {
            ViewerModel.IsMoving = true;

            // Always call this method first in this method, it is very important.
            // Is also virtual, because this.UpdateButton() looks if a Submit is to be done, 
            // and Submit has its own implementation of this method.
            SetMoveDirection();

            // ...there's no need to check validation and try to update the underlying datum item.
            if( ButtonAction == NavigatorButtonAction.ShowSummaryPage
               || IsSaveButton()
               || ButtonAction == NavigatorButtonAction.Abort )
            {
               OnNavigatorButtonClick( null );
            }
            else
            {
               // Check if the current process step is valid, before moving forward or backward...

               // Succeeded in validating datum...
               if( IsCurrentSectionValid() )
               {
                  OnNavigatorButtonClick( null );
               }
               else
               {
                  GetCurrentViewerSection().UpdateChildControls();
               }
            }

            // Runs after the handlers, whether or not the move was raised, so the shared direction
            // always goes back to Still.
            SetMoveDirection( DOM.MoveDirection.Still );

            UpdateChildControls();
            ViewerModel.IsMoving = false;
         }
         catch
         {
            RegisterException();
            throw;
         }
      }

      /// <summary>
      /// Forwards image clicks, so the enabled image behaves exactly like the text button.
      /// </summary>
      protected void image_Click( object sender, ImageClickEventArgs e )
      {
         ButtonClick( sender, e );
      }
      #endregion Methods

      private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger( typeof( eDocument.Viewer.Controls.BaseNavigatorButton ).FullName );
      private ButtonType buttonType;

      /// <summary>
      /// The inner Button or LinkButton that EnableButton and DisableButton switch. The Pay case
      /// does not set it.
      /// </summary>
      protected WebControl button;
      NavigatorButtonNotAvailableDisplayOptions notAvailableOption;
      NavigatorButtonAction buttonAction;
      // Attributes
      protected bool causesValidation;
      protected System.Web.UI.WebControls.ImageButton enabledImage;
      protected System.Web.UI.WebControls.Image disabledImage;
      protected string _enabledImageUrl;
      protected string _disabledImageUrl;
      protected string _imageAlternateText;
   }
}
