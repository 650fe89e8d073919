/*
 * Configures one viewer navigation button, such as next, previous, save, submit, sign or abort, on
 * top of BaseNavigatorButton. CreateChildControls runs only when the model is present, not in
 * error and has an iterator. It may turn Submit into Sign, hands the caption to the base class and
 * builds the button. It then enables or disables the button from the current page position and the
 * model state, and wires a confirmation dialog to Abort buttons. The caption comes from Text,
 * which falls back to a localized resource keyed by the action.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Resources;
using eDocument.Viewer.Util;
using Common.Logging;

namespace eDocument.Viewer.Controls
{
	[System.ComponentModel.Designer("eDocument.Viewer.Controls.Designers.NavigatorButtonDesign, eDocument.Viewer")]
	public sealed class NavigatorButton : BaseNavigatorButton, INamingContainer
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(NavigatorButton).FullName);
		#region private fields
		private string text;

		#endregion

		#region Public properties

		[System.ComponentModel.Bindable(true), System.ComponentModel.Browsable(true), System.ComponentModel.Category("eDocument")]
		public string Text
		{
			get
			{
				// With no explicit text, the resource key is "NavigatorButton_" plus the action
				// name, e.g. "NavigatorButton_MoveNext", looked up in the model's effective UI
				// culture.
				if ( String.IsNullOrEmpty(text) )
				{					
					return TextProperties.ResourceManager.GetString("NavigatorButton_"+ButtonAction.ToString(), ViewerModel.EffectiveUICulture);
				}
				else
					return text;
			}
			set
			{
				text = value;
				// The rendered caption is refreshed only once the child button exists; before
				// that, the value is picked up in CreateChildControls.
				if (button != null)
					SetButtonText();
			}
		}
		#endregion

		#region Constructors/Init
		public NavigatorButton( Model.ViewerModel viewerModel) : base (viewerModel)
		{
		}
		public NavigatorButton()
		{
		}
		#endregion

		#region private methods
		protected override void CreateChildControls()		
		{
			try
			{
			if ( ( ViewerModel != null) &&
				( !ViewerModel.IsError) &&
				( ViewerModel.ViewerContext != null ) &&
				( ViewerModel.ViewerContext.Iterator != null )
				)
			{
				//Special handling of the "submit" button. If the document is to be signed, the submit button shall work as a sign button. 
				if ( ButtonAction ==NavigatorButtonAction.Submit )
				{
					// This swap happens before Text is read, so a default caption is looked up
					// under the Sign key.
					if (ViewerModel.ViewerContext.IsToBeSigned)
					{
						ButtonAction = NavigatorButtonAction.Sign;
					}
				}

				// A Pay button's markup is written from ButtonText when it is created.
				ButtonText = Text;
				base.CreateChildControls();
				CreateImage();
				DetermineVisibility();
			

				if ( ButtonAction == NavigatorButtonAction.Abort )
				{
					SetupAbortButton();
				}				
				if (button != null)
					SetButtonText();
			}
			}
			catch
			{
				RegisterException();
				throw;
			}
		}

		private void SetButtonText()
		{
			// Only LinkButton and Button captions are set here; other button types are left
			// unchanged.
			if ( ButtonType == ButtonType.LinkButton )
			{
				LinkButton B = (LinkButton)button;
				B.Text = Text;
			}
			else if ( ButtonType == ButtonType.Button )
			{
				System.Web.UI.WebControls.Button B = (System.Web.UI.WebControls.Button)button;
				B.Text = Text;
			}
		}

		private void SetupAbortButton()
		{			
			RegisterConfirmAbortJavaScript();	
			// The click returns the dialog's result, and a false return cancels the postback.
			button.Attributes.Add("onclick", "return confirmAbort();");
		}

		private void RegisterConfirmAbortJavaScript()
		{			
			StringBuilder script = new StringBuilder();
			script.Append("\n <script language=\"javascript\" type=\"text/javascript\">");
			script.Append("\n <!--");
			script.Append("\n function confirmAbort()");
			script.Append("\n {");
			script.Append("\n var result;");
			script.Append("\n result = confirm('"+ViewerModel.AbortPromptMessage+"');");
			script.Append("\n if(result == true)");
			script.Append("\n {");
			script.Append("\n return true;");
			script.Append("\n }");
			script.Append("\n else");
			script.Append("\n {");
			script.Append("\n return false;");
			script.Append("\n }");
			script.Append("\n }");
			script.Append("\n // -->");
			script.Append("\n </script>");

			// Registering under a fixed type and key adds the script once per page, however many
			// abort buttons exist.
			this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "___edocumentviewerabort", script.ToString());			
		}

		/// <summary>
		/// Actions without a branch here keep whatever enabled state the base class gave them.
		/// </summary>
		private void DetermineVisibility()
		{			
			eDocument.Core.IeDocumentIterator model = ViewerModel.ViewerContext.Iterator;
			
			if ( ButtonAction == NavigatorButtonAction.Sign )
			{
				// Sign is enabled only when the document is to be signed, the viewer is not in
				// preview and the model allows submitting.
				if ( (ViewerModel.ViewerContext.IsToBeSigned == true)					
					&& (ViewerModel.ViewerMode != ViewerMode.Preview) )
				{
					if ( ViewerModel.CanSubmit )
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
					DisableButton();
				}
			}
			else if ( ButtonAction == NavigatorButtonAction.MoveFirst )
			{
				// From the summary page, moving back is always allowed; otherwise the iterator
				// decides whether an earlier page exists.
				if (ViewerContext.IsShowingSummaryPage)
				{
					EnableButton();
				}
				else if ( model.CanMovePrevious(ViewerModel.ViewerContext.CoreModel) )
				{
					EnableButton();
				}
				else
				{
					DisableButton();
				}
			}
			else if ( ButtonAction == NavigatorButtonAction.MoveNext )
			{
				// This result depends only on whether the summary page is showing: the button is
				// enabled while it is not, and disabled while it is.
				if (!ViewerContext.IsShowingSummaryPage)
				{
					EnableButton();
				}
				else if (ViewerContext.IsShowingSummaryPage)
				{
					DisableButton();
				}
				else
				{
					if ( model.CanMoveNext(ViewerModel.ViewerContext.CoreModel) )
					{
						EnableButton();
					}
					else
					{
						DisableButton();
					}
				}
			}
			else if ( ButtonAction == NavigatorButtonAction.MovePrevious )
			{
				if (ViewerContext.IsShowingSummaryPage)
				{
					EnableButton();
				}
				else if ( model.CanMovePrevious(ViewerModel.ViewerContext.CoreModel) )
				{
					EnableButton();
				}
				else
				{
					DisableButton();
				}
			}
			else if ( ButtonAction == NavigatorButtonAction.ShowSummaryPage )
			{
				if (!ViewerContext.IsShowingSummaryPage)
				{
					EnableButton();
				}
				else
				{
					DisableButton();
				}
			}
			else if ( IsSaveButton() )
			{
				// Preview mode always blocks saving; otherwise a logged-in user or enabled delayed
				// save makes the button available.
				if (ViewerModel.ViewerMode == ViewerMode.Preview)
				{
					DisableButton();	
				}
				else if (ViewerModel.IsUserLoggedIn)
				{
					EnableButton();
				}
				else if (ViewerModel.EnableDelayedSave)
				{
					EnableButton();
				}
				else
				{
					DisableButton();	
				}
			}
			else if ( ButtonAction == NavigatorButtonAction.Submit )
			{
				if ( (ViewerModel.CanSubmit)					
					&& (ViewerModel.ViewerMode != ViewerMode.Preview) )
				{
					EnableButton();	
				}
				else
				{
					DisableButton();	
				}
			}
		}

		#endregion
	}
}
