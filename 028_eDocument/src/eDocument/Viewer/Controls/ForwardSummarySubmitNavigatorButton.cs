using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using common = eDocument.Viewer.Common;
using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;
using System.ComponentModel;
using eDocument.Controls;
using eDocument.Viewer.Common;
using eDocument.Viewer.Controls.Designers;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Resources;
using eDocument.Viewer.Services;
using eDocument.Viewer.Util;
using Common.Logging;
using eDocument.DOM;
using MoveDirection = eDocument.DOM.MoveDirection;

namespace eDocument.Viewer.Controls
{
	/// <summary>
	/// This button will work as a Link or Image button. It has different states that are based on the span of sections. The states for moving forward and submitting are ShowSummaryPage, MoveNext and Submit.
	/// </summary>
	[global::System.ComponentModel.Designer("belbeVex.Viewer.Controls.Designers.ForwardSummarySubmitNavigatorButtonDesign, belbeVex.Viewer")]
	public sealed class ForwardSummarySubmitNavigatorButton : BaseNavigatorButton, INamingContainer
	{
		private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(global::eDocument.Viewer.Controls.ForwardSummarySubmitNavigatorButton).FullName);

		private global::System.String nextText;
		private global::System.String summaryPageText;
		private global::System.String submitText;
		private global::System.String signText;
		private global::System.String cssClassNext;
		private global::System.String cssClassSummary;
		private global::System.String cssClassSubmit;
		private global::System.String cssClassSign;
		private global::System.String enabledNextImageUrl;
		private global::System.String disabledNextImageUrl;
		[global::System.Obsolete("No longer in use. The text will be the same as the NextText.", true)]
		private global::System.String nextImageAlternateText;
		private global::System.String enabledSummaryImageUrl;
		private global::System.String disabledSummaryImageUrl;
		[global::System.Obsolete("No longer in use. The text will be the same as the SummaryPageText.", true)]
		private global::System.String summaryImageAlternateText;
		private global::System.String enabledSubmitImageUrl;
		private global::System.String disabledSubmitImageUrl;
		[global::System.Obsolete("No longer in use. The text will be the same as the SubmitText.", true)]
		private global::System.String submitImageAlternateText;
		private global::System.Boolean shouldDisplaySignAction;

		/// <summary>
		/// Gets or sets the text that will be used by the next button when
		/// moving to the next section. This text will be displayed if there
		/// is no next image specified, or the specified image is not found.
		/// </summary>
		[global::System.ComponentModel.Bindable(true)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String NextText
		{
			get
			{
				if (string.IsNullOrEmpty(nextText))
				{
					return TextProperties.ResourceManager.GetString("NavigatorButton_" + NavigatorButtonAction.MoveNext, ViewerModel.EffectiveUICulture);
				}
				return nextText;
			}
			set { nextText = value; }
		}

		/// <summary>
		/// Gets or sets the text that will be used by the next button when
		/// being on the summary page and signing the form. This text will
		/// be displayed if there is no specific image specified, or the 
		/// specified image is not found.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String SignText
		{
			get
			{
				if (string.IsNullOrEmpty(signText))
				{
					return TextProperties.ResourceManager.GetString("NavigatorButton_" + NavigatorButtonAction.Sign, ViewerModel.EffectiveUICulture);
				}
				return signText;
			}
			set { signText = value; }
		}

		/// <summary>
		/// Gets or sets the text that will be used by the next button when
		/// moving to the summary page. This text will be displayed if 
		/// there is no summary image specified, or the specified image
		/// is not found.
		/// </summary>
		[global::System.ComponentModel.Bindable(true)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String SummaryPageText
		{
			get
			{
				if (string.IsNullOrEmpty(summaryPageText))
				{
					return TextProperties.ResourceManager.GetString("NavigatorButton_" + NavigatorButtonAction.ShowSummaryPage, ViewerModel.EffectiveUICulture);
				}
				return summaryPageText;
			}
			set { summaryPageText = value; }
		}

		/// <summary>
		/// Gets or sets the text that will be used by the next button when
		/// submitting the form. This text will be displayed if 
		/// there is no submit image specified, or the specified image
		/// is not found.
		/// </summary>
		[global::System.ComponentModel.Bindable(true)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String SubmitText
		{
			get
			{
				if (string.IsNullOrEmpty(submitText))
				{
					return TextProperties.ResourceManager.GetString("NavigatorButton_" + NavigatorButtonAction.Submit, ViewerModel.EffectiveUICulture);
				}
				return submitText;
			}
			set { submitText = value; }
		}

		/// <summary>
		/// Gets or sets the css class used to style the next button when
		/// moving to the next section.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String CssClassNext
		{
			get
			{
				if (cssClassNext != null)
				{
					return cssClassNext;
				}
				return string.Empty;
			}
			set { cssClassNext = value; }
		}

		/// <summary>
		/// Gets or sets the css class used to style the next button when 
		/// moving to the summary page.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String CssClassSummary
		{
			get
			{
				if (cssClassSummary != null)
				{
					return cssClassSummary;
				}
				return string.Empty;
			}
			set { cssClassSummary = value; }
		}
											
		/// <summary>
		/// Gets or sets the css class used to style the next button when
		/// submitting the form.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String CssClassSubmit
		{
			get
			{
				if (cssClassSubmit != null)
				{
					return cssClassSubmit;
				}
				return string.Empty;
			}
			set { cssClassSubmit = value; }
		}

		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String CssClassSign
		{
			get
			{
				if (cssClassSign != null)
				{
					return cssClassSign;
				}
				return string.Empty;
			}
			set { cssClassSign = value; }
		}

		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String CssClassPay { get; set; }

		/// <summary>
		/// Gets or sets the Url to the image that will be displayed
		/// together with the button text when the button's action is Submit.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("The Url to the image that will be displayed together with the button text when the button's action is Submit or Sign.")]
		public global::System.String EnabledSubmitImageUrl
		{
			get { return enabledSubmitImageUrl; }
			set { enabledSubmitImageUrl = value; }
		}

		/// <summary>
		/// Gets or sets the Url to the image that will be displayed
		/// together with the button text when the button's action is Submit.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("The Url to the image that will be displayed together with the button text when the button's action is Submit or Sign.")]
		public global::System.String DisabledSubmitImageUrl
		{
			get
			{
				if (disabledSubmitImageUrl != null && disabledSubmitImageUrl.Trim().Length > 0)
				{
					return disabledSubmitImageUrl;
				}
				return enabledSubmitImageUrl;
			}
			set { disabledSubmitImageUrl = value; }
		}

		/// <summary>
		/// Gets or sets the alternate text for the submit image.
		/// </summary>
		[global::System.Obsolete("No longer in use. The alt text will be the same as the SubmitText.", false)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.String SubmitImageAlternateText
		{
			get { return submitImageAlternateText; }
			set { submitImageAlternateText = value; }
		}

		/// <summary>
		/// Gets or sets the Url to the image that will be displayed
		/// together with the button text when the button's action is Next.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("The Url to the image that will be displayed together with the button text when the button's action is Next.")]
		public global::System.String EnabledNextImageUrl
		{
			get { return enabledNextImageUrl; }
			set { enabledNextImageUrl = value; }
		}

		/// <summary>
		/// Gets or sets the Url to the image that will be displayed
		/// together with the button text when the button's action is Next.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("The Url to the image that will be displayed together with the button text when the button's action is Next.")]
		public global::System.String DisabledNextImageUrl
		{
			get
			{
				if (disabledNextImageUrl != null && disabledNextImageUrl.Trim().Length > 0)
				{
					return disabledNextImageUrl;
				}
				return enabledNextImageUrl;
			}
			set { disabledNextImageUrl = value; }
		}

		/// <summary>
		/// Gets or sets the alternate text for the next image.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.Obsolete("No longer in use. The alt text will be the same as the NextText.", false)]
		public global::System.String NextImageAlternateText
		{
			get { return nextImageAlternateText; }
			set { nextImageAlternateText = value; }
		}

		/// <summary>
		/// Gets or sets the Url to the image that will be displayed
		/// together with the button text when the button's action is ShowSummaryPage.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("The Url to the image that will be displayed together with the button text when the button's action is ShowSummaryPage.")]
		public global::System.String EnabledSummaryImageUrl
		{
			get { return enabledSummaryImageUrl; }
			set { enabledSummaryImageUrl = value; }
		}

		/// <summary>
		/// Gets or sets the Url to the image that will be displayed
		/// together with the button text when the button's action is ShowSummaryPage.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("The Url to the image that will be displayed together with the button text when the button's action is ShowSummaryPage.")]
		public global::System.String DisabledSummaryImageUrl
		{
			get
			{
				if (disabledSummaryImageUrl != null && disabledSummaryImageUrl.Trim().Length > 0)
				{
					return disabledSummaryImageUrl;
				}
				return enabledSummaryImageUrl;
			}
			set { disabledSummaryImageUrl = value; }
		}

		/// <summary>
		/// Gets or sets the alternate text for the summary image.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.Obsolete("No longer in use. The alt text will be the same as the SummaryPageText.", false)]
		public global::System.String SummaryImageAlternateText
		{
			get { return summaryImageAlternateText; }
			set { summaryImageAlternateText = value; }
		}

		/// <summary>
		/// Gets or sets the instructions that will tell the button what
		/// the model should do when moving. This property will be over
		/// ridden depending on the section span progress. This property 
		/// cannot be modified from the designer.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public override NavigatorButtonAction ButtonAction
		{
			get { return base.ButtonAction; }
			set { base.ButtonAction = value; }
		}

		/// <summary>
		/// Gets or sets a boolean value that indicates if this button should display 
		/// the sign action (when signing is enabled and the user is on the summary page).
		/// The default value is true.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("Gets or sets a boolean value that indicates if this button should display the sign action (when signing is enabled and the user is on the summary page). The default value is true.")]
		public bool ShouldDisplaySignAction
		{
			get { return shouldDisplaySignAction; }
			set { shouldDisplaySignAction = value; }
		}

		public override bool Enabled
		{
			get { return base.Enabled; }
			set
			{
				base.Enabled = value;

				if (value)
				{
					EnableButton();
				}
				else
				{
					DisableButton();
				}
			}
		}

		public ForwardSummarySubmitNavigatorButton(ViewerModel viewerModel) : base(viewerModel)
		{
			ButtonAction = NavigatorButtonAction.MoveNext;
			shouldDisplaySignAction = true;
		}

		public ForwardSummarySubmitNavigatorButton()
		{
			ButtonAction = NavigatorButtonAction.MoveNext;
			shouldDisplaySignAction = true;
		}

		/// <summary>
		/// The flow rules are re-evaluated on every call, so a rule field edited on an earlier
		/// section changes which buttons appear on the summary page. If the model is already in
		/// error, no child controls are built at all, so the button renders empty.
		/// </summary>
		protected override void CreateChildControls()
		{
			if (ViewerModel.IsError) return;

			try
			{
				if (ViewerContext.IsShowingSummaryPage && ViewerModel.ViewerContext.Template.Flow != null)
				{
					var currentStatusName = ViewerModel.ViewerContext.CoreModel.GetMeta("priroro:Workflow.CurrentStatus");

					/** The flow rules leaving the current workflow status */
					var flowrulesMatchingCurrentStatus = from rule in ViewerModel.ViewerContext.Template.Flow.Rules
					                                     where String.Compare(rule.FromStatus.Name, currentStatusName, StringComparison.InvariantCultureIgnoreCase) == 0
					                                     select rule;

					/** Reports why a rule field could not be evaluated */
					Action<String> whenWorkflowRuleFieldSets = (String message) => ViewerModel.RaiseError(new DefaultErrorInformation(log, message, null));

					/** Here find our match of flow Rule */
					var matchedFlowRules = from rule in flowrulesMatchingCurrentStatus
					                       where IsFlowRuleMatch(rule, ViewerModel.ViewerContext, whenWorkflowRuleFieldSets)
					                       select rule;


					// Count() runs the whole query, and the foreach below runs it again.
					// IsFlowRuleMatch is therefore called twice per rule, and any RaiseError it
					// triggers fires twice.
					int matchingRuleCount = matchedFlowRules.Count();

					/** At least one flow rule matches the current status; one rule with a payment due takes the standard payment button below */
					if (matchingRuleCount > 1 || (matchingRuleCount == 1 && !ViewerModel.ViewerContext.IsToBePaid()))
					{
						// The per-rule buttons replace the base button entirely.
						// base.CreateChildControls, CreateImage and DetermineVisibility are
						// skipped on this path, so no image is added. The enabled state from
						// CanSubmit and Preview mode is applied to each rule button below.
						this.Controls.Clear();

						/** Create a button for each matching rule */
						foreach (var rule in matchedFlowRules)
						{
							var button = new System.Web.UI.WebControls.LinkButton();
							button.Click += new EventHandler(FlowRuleButtonClick);
							button.CausesValidation = causesValidation;
							button.EnableViewState = false;
							// With one matching rule the button keeps the usual Sign or Submit
							// caption. With several rules each caption is the rule name, so
							// the user can tell them apart. For example, two rules "Approve" and
							// "Reject" give two buttons labelled "Approve" and "Reject".
							if (matchingRuleCount > 1) button.Text = rule.Name;
							else button.Text = DetermineTextAndAction();
							// The rule name travels in CommandArgument, so FlowRuleButtonClick can
							// find which rule was chosen. Rule names must be unique, or two
							// buttons would post the same rule.
							button.CommandArgument = rule.Name;
							button.CssClass = CssClassSubmit;
							button.Enabled = ViewerModel.CanSubmit && ViewerModel.ViewerMode != ViewerMode.Preview;

							this.Controls.Add(button);
						}

						// With several rules the action is forced to Submit. With one rule it keeps
						// the Sign or Submit action that DetermineTextAndAction chose.
						if (matchingRuleCount > 1) ButtonAction = NavigatorButtonAction.Submit;
						// This handler is attached each time this branch runs, so it must run only
						// once per request. A second run would call NavigatorButton_Click twice
						// for one click.
						this.NavigatorButtonClick += ((object sender, EventArgs e) => ViewerModel.NavigatorButton_Click(sender, e));
						
						return;
					}
				}

				/** No flow rule has matched, or the one that has comes with a payment due: go on with the standard behavior */
				DetermineTextAndAction();
				
				base.CreateChildControls();

				// These null and error checks guard the Iterator and CoreModel accesses in
				// CreateImage and DetermineVisibility. The first call to DetermineTextAndAction
				// above already dereferences Iterator when the summary page is not showing.
				if (ViewerModel != null && !ViewerModel.IsError && ViewerModel.ViewerContext != null && ViewerModel.ViewerContext.Iterator != null)
				{
					if (button != null)
					{
						// Only LinkButton and Button have their text set again. Any other
						// ButtonType keeps whatever the base created from ButtonText.
						if (ButtonType == ButtonType.LinkButton)
						{
							((LinkButton)button).Text = DetermineTextAndAction();
						}
						else if (ButtonType == ButtonType.Button)
						{
							((Button)button).Text = DetermineTextAndAction();
						}
					}

					CreateImage();

					DetermineVisibility();
				}
			}
			catch
			{
				// The exception is recorded and then rethrown with its original stack, so the page
				// lifecycle still fails rather than rendering a partial button.
				RegisterException();
				throw;
			}
		}

		/// <summary>
		/// Responsibility: Determine whether the given flow rule matches the current viewer context,
		/// i.e. whether the value of the form field used for determining the flow rule matches the rule
		/// or not.
		/// </summary>
		public static bool IsFlowRuleMatch(FlowRule2 rule, ViewerContext viewerContext, Action<String> onError)
		{
			if (String.IsNullOrEmpty(rule.RuleField)) return true;   /** No rule field has been set up, so the rule always matches */
			// Split is used only after this check, so split always holds exactly two parts.
			// "a:b:c" is rejected here rather than silently dropping "c".
			var count = rule.RuleField.Count(c => c == ':');       /** The rule field must contain exactly one colon */
			if (count != 1)
			{
				onError("Workflow: rule.RuleField " + rule.RuleField + " in rule " + rule.Name + " has not correct format - must contain exactly one colon (:).");
				return false;
			}

			/** Split the two parts */
			var split = rule.RuleField.Split(':');

			var ruleFieldName = split[0];
			var ruleFieldOption = split[1];

			/** The field name is required */
			if (String.IsNullOrEmpty(ruleFieldName))
			{
				onError("Workflow: rule.RuleField " + rule.RuleField + " in rule " + rule.Name + " has not correct format - must ruleFieldName (the value before colon, that is <rulefieldName>:[ruleFieldOption]).");
				return false;
			}

			// Only the first field with this name is checked. Any later field with the same name
			// is ignored.
			var f = viewerContext.Iterator.Document.GetFirstFieldWithName(ruleFieldName);
			if (f == null)
			{
				onError("Workflow: Cannot find rulefield " + ruleFieldName + ".");
				return false;
			}

			/** Test cast to a multiple choice field, or break with no match rule */
			var multChoiceRuleField = f as MultipleChoiceControl;
			if (multChoiceRuleField == null)
			{
				onError("Workflow: RuleField " + ruleFieldName + " is not of type multipleChoiceControl, but of type " + f.GetType().Name + ".");
				return false;
			}

			/** A visible rule field with a wanted option must be required */
			if (!String.IsNullOrEmpty(ruleFieldOption) && multChoiceRuleField.EvaluateVisible(viewerContext.CoreModel) && !multChoiceRuleField.EvaluateRequired(viewerContext.CoreModel, null))
			{
				onError("Workflow: MultipleChoiceControl " + ruleFieldName + " is not required.");
				return false;
			}

			/** Retrive the selected options and check first */
			var options = multChoiceRuleField.GetSelectedOptions(viewerContext.CoreModel);

			/** When the field is hidden or nothing is selected, the rule matches only if no option is wanted */
			if (!(multChoiceRuleField.EvaluateVisible(viewerContext.CoreModel) && options != null && options.Any())) return String.IsNullOrEmpty(ruleFieldOption);

			/** The rule matches if the first selected option is the wanted one */
			return options.First().Name == ruleFieldOption;
		}

		private void FlowRuleButtonClick(object sender, EventArgs e)
		{
			var button = (LinkButton) sender;
			// WorkflowRuleName must be set before ButtonClick so the submit handler sees which
			// rule the user picked.
			WorkflowRuleName = button.CommandArgument;

			ButtonClick(sender, e);
		}

		protected override void SetMoveDirection()
		{
			MoveDirection moveDirection = MoveDirection.Undefined;

			// Sign and Submit both move UpInTree, and so does the save branch. Pay has no branch
			// here and falls through to MoveDirection.Undefined. IsSaveButton is tested before
			// ShowSummaryPage, Submit and Sign, so it wins over them.
			if (ButtonAction == NavigatorButtonAction.MoveFirst)
			{
				moveDirection = MoveDirection.Backward;
			}
			else if (ButtonAction == NavigatorButtonAction.MoveNext)
			{
				moveDirection = MoveDirection.Forward; 
			}
			else if (ButtonAction == NavigatorButtonAction.MovePrevious)
			{
				moveDirection = MoveDirection.Backward;
			}
			else if (IsSaveButton())
			{
				moveDirection = MoveDirection.Still;
			}
			else if (ButtonAction == NavigatorButtonAction.ShowSummaryPage)
			{
				moveDirection = MoveDirection.Forward;
			}
			else if (ButtonAction == NavigatorButtonAction.Submit)
			{
				moveDirection = MoveDirection.Still;
			}
			else if (ButtonAction == NavigatorButtonAction.Sign)
			{
				moveDirection = MoveDirection.Still;
			}

			ViewerModel.MoveDirection = moveDirection;
		}

		private void DetermineVisibility()
		{
			if (ButtonAction == NavigatorButtonAction.Submit || 
				ButtonAction == NavigatorButtonAction.Sign ||
				ButtonAction == NavigatorButtonAction.Pay)
			{
				// Final actions are only enabled when the model allows submitting and the viewer
				// is not in Preview mode. Navigation actions are always enabled.
				if (ViewerModel.CanSubmit && ViewerModel.ViewerMode != ViewerMode.Preview)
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
				EnableButton();
			}
		}

		private global::System.String DetermineTextAndAction()
		{
			String text = null;
			// The order sets the priority on the summary page: payment first, then signing, then
			// plain submit. Signing is also skipped when ShouldDisplaySignAction is false.
			if (ViewerContext.IsShowingSummaryPage)
			{
				if (ViewerModel.ViewerContext.IsToBePaid())
				{
					text = ViewerModel.PayDialogTitle;
					ButtonAction = NavigatorButtonAction.Pay;
					// When CssClassPay is unset, Pay falls back to the submit class. Sign has no
					// such fallback, and an unset CssClassSign gives an empty class.
					CssClass = CssClassPay ?? CssClassSubmit;
				}
				else if (ViewerModel.ViewerContext.IsToBeSigned && ShouldDisplaySignAction)
				{
					text = SignText;
					ButtonAction = NavigatorButtonAction.Sign;
					CssClass = CssClassSign;
				}
				else
				{
					text = SubmitText;
					ButtonAction = NavigatorButtonAction.Submit;
					CssClass = CssClassSubmit;
				}

				// Pay, Sign and Submit all share the submit images, and the alt text is always
				// SubmitText, even when the caption is the pay title or SignText.
				EnabledImageUrl = EnabledSubmitImageUrl;
				DisabledImageUrl = DisabledSubmitImageUrl;
				ImageAlternateText = SubmitText; 
			}
			else if (!ViewerModel.ViewerContext.Iterator.CanMoveNext(ViewerModel.ViewerContext.CoreModel))
			{
				text = SummaryPageText;
				ButtonAction = NavigatorButtonAction.ShowSummaryPage;
				EnabledImageUrl = EnabledSummaryImageUrl;
				DisabledImageUrl = DisabledSummaryImageUrl;
				ImageAlternateText = SummaryPageText;
				CssClass = CssClassSummary;
			}
			else if (!ViewerContext.IsShowingSummaryPage)
			{
				text = NextText;
				ButtonAction = NavigatorButtonAction.MoveNext;
				EnabledImageUrl = EnabledNextImageUrl;
				DisabledImageUrl = DisabledNextImageUrl;
				ImageAlternateText = NextText;
				CssClass = CssClassNext;
			}
			else
			{
				text = NextText;
				ButtonAction = NavigatorButtonAction.MoveNext;
				EnabledImageUrl = EnabledNextImageUrl;
				DisabledImageUrl = DisabledNextImageUrl;
				ImageAlternateText = NextText;
				CssClass = CssClassNext;
			}

			// ButtonText, ButtonAction, the image URLs and CssClass are all updated here on every
			// call, so calling this for its return value also changes the button's state.
			ButtonText = text;

			return text;
		}

		protected override void ButtonClick(object sender, EventArgs e)
		{
			try
			{
				if (ViewerModel.IsError) return;

				// IsMoving stays true while validation and navigation run. It is reset only on
				// success; if an exception is thrown it stays true until the model is rebuilt.
				ViewerModel.IsMoving = true;
				SetMoveDirection();
				if (IsCurrentSectionValid())
				{
					// Navigation fires only when the current section validates. Otherwise the
					// section is redrawn so its errors show, and the user stays where they are.
					OnNavigatorButtonClick(null);
				}
				else
				{
					GetCurrentViewerSection().UpdateChildControls();
				}

				// After the click the direction is reset to UpInTree, and the button is rebuilt so
				// its text and action match the new position.
				SetMoveDirection(MoveDirection.Still);
				UpdateChildControls();
				ViewerModel.IsMoving = false;
			}
			catch
			{
				RegisterException();
				throw;
			}
		}
	}
}
