namespace eDocument.Viewer.Controls
{
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design;
    using System.Resources;
    using System.Text;

    using eDocument.Viewer.Model.Context;
    using eDocument.Viewer.Model;
    using eDocument.Viewer.Util;

    using eDocument.DOM;

    using global::Common.Logging;

    /// <summary>
    /// A navigation button that navigates between questions by presenting the next question to the user (on client side postback).
    /// </summary>
    // designer source code
    [Designer("eDocument.Viewer.Controls.Designers.ForwardSubmitNavigatorButtonDesign, eDocument.Viewer")]
    public class ForwardSubmitNavigatorButton : BaseNavigatorButton, INamingContainer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ForwardSubmitNavigatorButton).FullName);

        #region Properties

        /// <summary>
        /// Gets the class identifier that will be assigned to the Next button.  This style
        /// will only be used when the button is a next button.
        /// </summary>
        [Bindable(true), Category("eDocument"), Browsable(true)]
        public string NextText
        {
            get
            {
                if (string.IsNullOrEmpty(this.nextText))
                {
                    // An empty value falls back to the localized resource
                    // "NavigatorButton_MoveNext" in the model's UI culture, so reading this needs
                    // a ViewerModel.
                    return Resources.TextProperties.ResourceManager.GetString("NavigatorButton_" + NavigatorButtonAction.MoveNext.ToString(), this.ViewerModel.EffectiveUICulture);
                }


                return this.nextText;

            }
            set
            {
                this.nextText = value;
            }
        }

        /// <summary>
        /// Gets the class identifier that will be assigned to the Sign button.  This style
        /// will only be used when the button is a Submit button.
        /// </summary>
        [Browsable(true)]
        [Category("eDocument")]
        public string SignText
        {
            get
            {
                if (string.IsNullOrEmpty(this.signText))
                {
                    // An empty value falls back to the resource "NavigatorButton_Sign".
                    return Resources.TextProperties.ResourceManager.GetString("NavigatorButton_" + NavigatorButtonAction.Sign.ToString(), this.ViewerModel.EffectiveUICulture);
                }

                return this.signText;

            }
            set
            {
                this.signText = value;
            }
        }

        /// <summary>
        /// Gets the class identifier that will be assigned to the Submit button.  This style
        /// will only be used when the button is a Submit button.
        /// </summary>
        [Bindable(true), Category("eDocument"), Browsable(true)]
        public string SubmitText
        {
            get
            {
                if (string.IsNullOrEmpty(this.submitText))
                {
                    // An empty value falls back to the resource "NavigatorButton_Submit".
                    return Resources.TextProperties.ResourceManager.GetString("NavigatorButton_" + NavigatorButtonAction.Submit.ToString(), this.ViewerModel.EffectiveUICulture);
                }

                return this.submitText;

            }
            set
            {
                this.submitText = value;
            }
        }

        /// <summary>
        /// Gets the class identifier that will be assigned to the Next button.  This style
        /// will only be used when the button is a next button.
        /// </summary>
        [Category("eDocument"), Browsable(true)]
        public string CssClassNext
        {
            get
            {
                // Null becomes empty, so the class string handed to the button is never null.
                if (this.cssClassNext != null)
                {
                    return this.cssClassNext;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                this.cssClassNext = value;
            }
        }

        /// <summary>
        /// Gets the class identifier that will be assigned to the Submit button.  This style
        /// will only be used when the button is a Submit or Sign button.
        /// </summary>
        [Category("eDocument"), Browsable(true)]
        public string CssClassSubmit
        {
            get
            {
                if (this.cssClassSubmit != null)
                {
                    return this.cssClassSubmit;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                this.cssClassSubmit = value;
            }
        }

        /// <summary>
        /// The Url to the image that will be displayed when the Submit / SaveAndSubmit button is enabled.
        /// </summary>
        [Category("eDocument"), Browsable(true), Description("The Url to the image that will be displayed together with the button text" +
           " when the button's action is Submit or Sign.")]
        public string EnabledSubmitImageUrl
        {
            get
            {
                return this.enabledSubmitImageUrl;
            }
            set
            {
                this.enabledSubmitImageUrl = value;
            }
        }

        /// <summary>
        /// The Url to the image that will be displayed when the Submit / SaveAndSubmit button is disabled.
        /// </summary>
        [Browsable(true), Category("eDocument"), Description("The Url to the image that will be displayed together with the button text when " +
              "the button's action is Submit or Sign.")]
        public string DisabledSubmitImageUrl
        {
            get
            {
                // A blank or whitespace-only disabled image falls back to the enabled image.
                if (this.disabledSubmitImageUrl != null && this.disabledSubmitImageUrl.Trim().Length > 0)
                {
                    return this.disabledSubmitImageUrl;
                }
                else
                {
                    return this.enabledSubmitImageUrl;
                }
            }
            set
            {
                this.disabledSubmitImageUrl = value;
            }
        }

        /// <summary>
        /// The text that will be displayed when the image is not found and if the button's ButtonType
        /// is set as Image. The alt text will be the same as the SubmitText, regardless of it's value. 
        /// </summary>
        [Category("eDocument"), Browsable(true)]
        [Obsolete("No longer in use. The alt text will be the same as the SubmitText.", false)]
        public string SubmitImageAlternateText
        {
            get
            {
                return this.submitImageAlternateText;
            }
            set
            {
                this.submitImageAlternateText = value;
            }
        }

        /// <summary>
        /// The Url to the image that will be displayed when the Next button is enabled and if the button's
        /// ButtonType is set as Image.
        /// </summary>
        [Category("eDocument"), Browsable(true), Description("The Url to the image that will be displayed together with the button text when the " +
            "button's action is Next.")]
        public string EnabledNextImageUrl
        {
            get
            {
                return this.enabledNextImageUrl;
            }
            set
            {
                this.enabledNextImageUrl = value;
            }
        }

        /// <summary>
        /// The Url to the image that will be displayed when the Next button is disabled and if the button's
        /// ButtonType is set as Image.
        /// </summary>
        [Category("eDocument"), Browsable(true), Description("The Url to the image that will be displayed together with the button text when " +
            "the button's action is Next.")]
        public string DisabledNextImageUrl
        {
            get
            {
                // A blank or whitespace-only disabled image falls back to the enabled image.
                if (this.disabledNextImageUrl != null && this.disabledNextImageUrl.Trim().Length > 0)
                {
                    return this.disabledNextImageUrl;
                }
                else
                {
                    return this.enabledNextImageUrl;
                }
            }
            set
            {
                this.disabledNextImageUrl = value;
            }
        }

        /// <summary>
        /// The text that will be displayed when the image is not found and if the button's ButtonType
        /// is set as Image. The alt text will be the same as the NextText, regardless of it's value.
        /// </summary>
        [Category("eDocument"), Browsable(true)]
        [Obsolete("No longer in use. The text will be the same as the NextText.", false)]
        public string NextImageAlternateText
        {
            get
            {
                return this.nextImageAlternateText;
            }
            set
            {
                this.nextImageAlternateText = value;
            }
        }

        /// <summary>
        /// Gets/sets the action that this navigator button takes when it's clicked.
        /// </summary>
        [Browsable(false)]
        public override NavigatorButtonAction ButtonAction
        {
            get
            {
                return base.ButtonAction;
            }
            set
            {
                base.ButtonAction = value;
            }
        }

        #region Hiden Properties from base

        public override bool Enabled
        {
            set
            {
                base.Enabled = value;

                // Setting Enabled also calls EnableButton or DisableButton, so the inner button
                // changes together with the base state.
                if (value)
                {
                    EnableButton();
                }
                else
                {
                    DisableButton();
                }
            }
            get
            {
                return base.Enabled;
            }
        }
        #endregion
        #endregion

        #region Public Methods & Constructors

        /// <summary>
        /// Instantiates a ForwardSubmitNavigatorButton instance with the given viewer model.
        /// </summary>
        /// <param name="viewerModel"></param>
        public ForwardSubmitNavigatorButton(ViewerModel viewerModel)
            : base(viewerModel)
        {
        }

        /// <summary>
        /// New instance of a ForwardSubmitNavigatorButton. Used for visual designers.
        /// </summary>
        public ForwardSubmitNavigatorButton()
        {
        }

        protected override void CreateChildControls()
        {
            try
            {
                // sets the attributes of the button
                base.CreateChildControls();

                // The text, image and visibility depend on the iterator, so without a model or
                // iterator only the base button setup is done.
                if (this.ViewerModel != null
                    && this.ViewerModel.ViewerContext.Iterator != null)
                {
                    // create the button based on the type that was passed in
                    if (this.ButtonType == ButtonType.LinkButton)
                    {

                        ((LinkButton)button).Text = DetermineTextAndAction();

                    }
                    else if (this.ButtonType == ButtonType.Button)
                    {
                        ((System.Web.UI.WebControls.Button)button).Text = DetermineTextAndAction();
                    }

                    // This must run after DetermineTextAndAction, because that call picks the
                    // image URLs the image uses.
                    CreateImage();
                    // This runs last because it depends on the ButtonAction that
                    // DetermineTextAndAction has just chosen.
                    DetermineVisibility();
                }

            }
            catch
            {
                RegisterException();
                throw;
            }


        }

        // sets the ViewerModel.MoveDirection
        protected override void SetMoveDirection()
        {
            // NotSure is kept for any action not listed below, which includes Sign.
            MoveDirection moveDirection = MoveDirection.Undefined;

            if (this.ButtonAction == NavigatorButtonAction.MoveFirst)
            {
                moveDirection = MoveDirection.Backward;
            }
            else if (this.ButtonAction == NavigatorButtonAction.MoveNext)
            {
                moveDirection = MoveDirection.Forward;
            }
            else if (this.ButtonAction == NavigatorButtonAction.MovePrevious)
            {
                moveDirection = MoveDirection.Backward;
            }
            else if (IsSaveButton())
            {
                moveDirection = MoveDirection.Still;
            }
            else if (this.ButtonAction == NavigatorButtonAction.ShowSummaryPage)
            {
                moveDirection = MoveDirection.Forward;
            }
            else if (this.ButtonAction == NavigatorButtonAction.Submit)
            {
                moveDirection = MoveDirection.Still;
            }

            // Always written, even when it is NotSure, so a stale direction from an earlier click
            // does not carry over.
            ViewerModel.MoveDirection = moveDirection;
        }
        #endregion

        #region Private methods

        private void DetermineVisibility()
        {
            // don't render submit/sign button if submit is not allow
            if (this.ButtonAction == NavigatorButtonAction.Submit ||
                this.ButtonAction == NavigatorButtonAction.Sign)
            {
                // Submit and Sign show as disabled when the document cannot be submitted or is
                // being previewed.
                if (this.ViewerModel.CanSubmit && this.ViewerModel.ViewerMode != ViewerMode.Preview)
                {
                    EnableButton();
                }
                else
                {
                    DisableButton();
                }
            }
            else
            {
                // Every other action is always enabled here.
                EnableButton();
            }
        }

        private string DetermineTextAndAction()
        {
            string tmpText = null;


            // On the summary page the button becomes Sign or Submit. Every other case ends up as
            // MoveNext with the Next text, classes and images.
            if (ViewerContext.IsShowingSummaryPage)
            {
                if (ViewerModel.ViewerContext.IsToBeSigned)
                {
                    tmpText = this.SignText;
                    ButtonAction = NavigatorButtonAction.Sign;
                }
                else
                {
                    tmpText = this.SubmitText;
                    ButtonAction = NavigatorButtonAction.Submit;
                    // Only the Submit case sets the CSS class here; the Sign case keeps whatever
                    // class it had before.
                    this.CssClass = this.CssClassSubmit;
                    this.button.CssClass = this.CssClassSubmit;
                }

                this.EnabledImageUrl = this.EnabledSubmitImageUrl;
                this.DisabledImageUrl = this.DisabledSubmitImageUrl;
                // The alt text follows SubmitText even for Sign, which keeps the obsolete
                // alternate-text properties unused.
                this.ImageAlternateText = SubmitText;
            }
            else if (!ViewerModel.ViewerContext.Iterator.CanMoveNext(this.ViewerModel.ViewerContext.CoreModel))
            {
                tmpText = NextText;
                ButtonAction = NavigatorButtonAction.MoveNext;
                this.EnabledImageUrl = EnabledNextImageUrl;
                this.DisabledImageUrl = DisabledNextImageUrl;
                this.ImageAlternateText = NextText;
                this.CssClass = CssClassNext;
                this.button.CssClass = CssClassNext;
            }
            else if (!ViewerContext.IsShowingSummaryPage)
            {
                tmpText = NextText;
                ButtonAction = NavigatorButtonAction.MoveNext;
                this.EnabledImageUrl = EnabledNextImageUrl;
                this.DisabledImageUrl = DisabledNextImageUrl;
                this.ImageAlternateText = NextText;
                this.CssClass = CssClassNext;
                this.button.CssClass = CssClassNext;
            }
            else
            {
                tmpText = NextText;
                ButtonAction = NavigatorButtonAction.MoveNext;
                this.EnabledImageUrl = EnabledNextImageUrl;
                this.DisabledImageUrl = DisabledNextImageUrl;
                this.ImageAlternateText = NextText;
                this.CssClass = CssClassNext;
                this.button.CssClass = CssClassNext;
            }
            return tmpText;
        }

        #endregion

        #region Event Handlers

        private string nextText;
        private string submitText;
        private string signText;
        private string cssClassNext;
        private string cssClassSubmit;
        private string enabledNextImageUrl;
        private string disabledNextImageUrl;
        [Obsolete("No longer in use. The text will be the same as the NextText.", true)]
        private string nextImageAlternateText;
        private string enabledSubmitImageUrl;
        private string disabledSubmitImageUrl;
        [Obsolete("No longer in use. The text will be the same as the SubmitText.", true)]
        private string submitImageAlternateText;

        protected override void ButtonClick(object sender, System.EventArgs e)
        {
            try
            {
                // IsMoving stays true during validation and the click event, and is reset after
                // the rebuild. An exception leaves it true.
                this.ViewerModel.IsMoving = true;
				// The direction must be set before the click event, so handlers read the direction
				// for this click.
				SetMoveDirection();
               
                
                if (IsCurrentSectionValid())
                {
                    OnNavigatorButtonClick(null);
                }
                else
                {
                    // An invalid section is rebuilt in place, which shows its state again without
                    // moving.
                    this.GetCurrentViewerSection().UpdateChildControls();
                }
				// The direction is reset to Stay after handling, so later rebuilds are not treated
				// as a move.
				SetMoveDirection(MoveDirection.Still);
				// The button is rebuilt so its text and action match the step that is now showing.
				UpdateChildControls();
                this.ViewerModel.IsMoving = false;
            }
            catch
            {
                RegisterException();
                throw;
            }
        }
        #endregion
    }

}
