/*
 * Renders one step of a document in the viewer: either the fields of the iterator's current
 * section or, when the viewer context is showing the summary, a summary page with an optional
 * terms-acceptance box. CreateChildControls first applies size styles and handles a payment result
 * left in session, then picks one of the two builds. ConstructSection turns each core field into a
 * viewer field in three passes (create, PreConstruct, Construct) and registers each one in shared
 * lookup tables keyed by container prefix plus inner guid. Only after every field is registered
 * does it wire calculations, event listeners and post-construction, because those steps look
 * fields up in that table. SaveValues and Validate later walk the built child controls, so they
 * depend on a prior build.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using eDocument.Controls;
using eDocument.Controls.Calculation;
using eDocument.Core.Model;
using eDocument.Viewer.Common;
using eDocument.Viewer.Controls.Fields;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using Common.Logging;
using eDocument.Viewer.Util;
using Field = eDocument.Viewer.Controls.Fields.Field;
using Panel = eDocument.Viewer.Controls.Fields.Panel;
using IFieldContainer = eDocument.Viewer.Controls.Fields.IFieldContainer;

namespace eDocument.Viewer.Controls
{
	/// <summary>
	///	The Section control.
	/// 
	///		<seealso cref="ViewerPanel"/>
	/// </summary>
	[
	Designer("eDocument.Viewer.Controls.Designers.SectionDesign, eDocument.Viewer")
	]
	public sealed class Section : ViewerPanel, IFieldContainer, INamingContainer
	{
		#region Class fields

		private static ILog log = LogManager.GetLogger( typeof(Section).FullName );
		/// <summary>
		/// The section last passed to ConstructSection. SaveValues reads its parent document and
		/// field list without a null check, so a section must have been built before values are
		/// saved.
		/// </summary>
		private eDocument.DOM.Section coreSection;
		/// <summary>
		/// Starts as a core field inner guid (from the caller or from Validate on error) and,
		/// during ConstructSection, is replaced by the matching viewer field's focus ID, which then
		/// goes into the focus script.
		/// </summary>
		private string _giveFocusToFieldWithID;
		private string _giveFocusToRowWithID;
		/// <summary>
		/// A tab index held as a string. ConstructSection parses it with Convert.ToInt32 and moves
		/// focus to the field whose tab index is one higher, so a non-numeric value would throw
		/// there.
		/// </summary>
		private string currentFocusedFieldTabIndex;
		/// <summary>
		/// Set by either ConstructSummaryPage overload; stays null while only sections have been
		/// built.
		/// </summary>
		private SummaryPage summaryPage;

		/// <summary>
		/// A hashtable of all the field instances of the current section that are to be constructed.
		/// </summary>
		public Hashtable viewerFields;

		/// <summary>
		/// A collection of <see cref="eDocument.Viewer.Controls.Fields.JavaScriptLogic"/>s of the current section that are to be constructed.
		/// </summary>
		public ArrayList javaScriptLogics;

		/// <summary>
		/// The collection of all the <see cref="eDocument.Controls.StateAccessor"/>s found in the current section.
		/// </summary>
		public ArrayList stateAccessors;

		/// <summary>
		/// A list of the fields that implements IPostConstruction.
		/// </summary>
		public ArrayList postConstructFields;

		/// <summary>
		/// A collection of all the field instances that are to be constructed and have conditions.
		/// </summary>
		public ArrayList viewerFieldsWithConditions;

		/// <summary>
		/// Viewer fields that implement IEventListener, plus viewer fields created for prefill
		/// integrations that a section field feeds into. ProcessEventListeners connects each one to
		/// the fields it listens to.
		/// </summary>
		private List<eDocument.Viewer.Controls.Fields.Field> eventListeners;

		/// <summary>
		/// True by default. The two-argument ConstructSection overwrites it, and the new value is
		/// kept for every later build of this instance.
		/// </summary>
		private bool performFocusLogic;

		private IFieldContainer parentFieldContainer;
		/// <summary>
		/// Created by SetAcceptTerms. Its CheckedChanged handler copies its state onto the
		/// document's IsTermsAccepted flag.
		/// </summary>
		private System.Web.UI.WebControls.CheckBox confirmCheck;
		private string _inititalSectionHelp;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewerModel">The <see cref="ViewerModel"/> to use with this control.</param>
		public Section(ViewerModel viewerModel)
			: base(viewerModel)
		{
			// Initialize fields
			viewerFields = new Hashtable();
			// Every list is created empty here, so UpdateCollections and ResetCollections can call
			// Add and Clear without null checks.
			javaScriptLogics = new ArrayList();
			viewerFieldsWithConditions = new ArrayList();
			stateAccessors = new ArrayList();
			postConstructFields = new ArrayList();
			performFocusLogic = true;

			eventListeners = new List<Fields.Field>();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <remarks>
		/// <para>
		///		This constructor should normally not be used directly.
		///	</para>
		/// </remarks>
		public Section()
		{
			// Initialize fields
			viewerFields = new Hashtable();
			// Sets up the same empty collections as the other constructor, but passes no
			// ViewerModel to the base class.
			javaScriptLogics = new ArrayList();
			viewerFieldsWithConditions = new ArrayList();
			stateAccessors = new ArrayList();
			postConstructFields = new ArrayList();
			performFocusLogic = true;

			eventListeners = new List<Fields.Field>();
		}

		#endregion
		
		#region Events

		/// <summary>
		/// Raised by PathNavigator_SelectedPathChanged after the section's path navigator value has
		/// been saved.
		/// </summary>
		internal event EventHandler<ViewerEventArgs> SelectedPathChanged;
		/// <summary>
		/// Re-raises link clicks from the summary page to whoever listens on this section.
		/// </summary>
		internal event EventHandler<ViewerMoveEventArgs> SummaryLinkClick;

		internal void OnSelectedPathChanged(ViewerEventArgs e)
		{
			// Raising an event with no subscribers would throw a NullReferenceException, so the
			// delegate is checked first.
			if(SelectedPathChanged != null)
			{
				SelectedPathChanged(this, e);
			}
		}

		private void OnSummaryLinkClick(ViewerMoveEventArgs e)
		{
			if(SummaryLinkClick != null)
			{
				SummaryLinkClick(this, e);
			}
		}

		#endregion

		#region Protected Methods  and properties

		/// <summary>
		/// The explanation to be initially displayed in the Guidance control.
		/// </summary>
		[
		Browsable(true),
		Description("The initial section help is displayed in the SectionHelp (Guidance) control when a new eDocument instance is loaded. The text is removed when the user navigates the form or selectes a new help/explantiontext."),
		Category("eDocument")
		]
		public string InitialSectionHelp
		{
			get
			{
				return this._inititalSectionHelp;
			}
			set
			{
				this._inititalSectionHelp = value;
			}
		}

		/// <summary>
		/// The <see cref="Hashtable"/> of <see cref="eDocument.Viewer.Controls.Fields.Field"/>s (all the viewer fields in the section).
		/// </summary>
		[Browsable(false)]
		public Hashtable ViewerFields
		{
			// The setter replaces the table that UpdateCollections fills. Lookups in
			// ProcessEventListeners and ProcessJavaScriptLogic then read whatever table is set at
			// that moment.
			get { return viewerFields; }
			set { viewerFields = value; }
		}

		/// <summary>
		/// A reference to the parent <see cref="IFieldContainer"/>
		/// </summary>
		[Browsable(false)]
		public eDocument.Viewer.Controls.Fields.IFieldContainer ParentFieldContainer
		{
			get { return this.parentFieldContainer; }
			set { this.parentFieldContainer = value; }
		}

		internal string GiveFocusToFieldWithID
		{
			get {return this._giveFocusToFieldWithID;}
			set {this._giveFocusToFieldWithID = value;}
		}

		internal string GiveFocusToRowWithID
		{
			get {return this._giveFocusToRowWithID;}
			set {this._giveFocusToRowWithID = value;}
		}

		internal string CurrentFocusedFieldTabIndex
		{
			get {return this.currentFocusedFieldTabIndex;}
			set {this.currentFocusedFieldTabIndex = value;}
		}

		/// <summary>
		/// Null until one of the ConstructSummaryPage overloads has run.
		/// </summary>
		internal SummaryPage SummaryPage
		{
			get
			{
				return this.summaryPage;
			}
		}
		#endregion
		
		#region Overridden Methods

		/// <summary>
		/// This method calls methods for reading the state and for constructing the <see cref="Section"/> and underlying child controls.
		/// </summary>
		protected override void CreateChildControls()
		{
			// Any exception is recorded through RegisterException and then rethrown with a bare
			// throw, so the original stack trace is kept.
			try
			{
				// While the model is in error, nothing is built and the control keeps whatever
				// children it already has.
				if(!ViewerModel.IsError)
				{
					if(OverflowMode != Util.OverflowMode.Undefined)
					{
						this.Style.Add("OVERFLOW",this.OverflowMode.ToString());
					}
					// A value of zero means the size is unset. For example, a Height of 400 adds
					// the style HEIGHT:400px.
					if(this.Height.Value != 0) this.Style.Add("HEIGHT",this.Height.Value.ToString() + "px");
					if(this.Width.Value != 0) this.Style.Add("WIDTH",this.Width.Value.ToString() + "px");

					// The session key is the reference number plus "_payment", so a reference "R1"
					// reads "R1_payment". The `as` cast yields null when the entry is missing or
					// of another type.
					eDocument.Integration.Dibs.PaymentInfo pinfo = HttpContext.Current.Session[ViewerModel.ViewerContext.CoreModel.ReferenceNumber + "_payment"] as eDocument.Integration.Dibs.PaymentInfo;

					if (pinfo != null && pinfo.Status != null) // payment status from dibs
					{
						// status has returned with information, flush from session and continue execution
						HttpContext.Current.Session[ViewerModel.ViewerContext.CoreModel.ReferenceNumber + "_payment"] = null;

						switch (pinfo.Status)
						{
							case(eDocument.Integration.Dibs.PaymentInfo.PaymentStatus.OK): // the transaction has been verified
								// The document amount times 100 is converted to an integer before
								// it is compared with the returned amount. For example, an amount
								// of 12.5 gives 1250.
								pinfo.AmountRequest = Convert.ToInt32(eDocument.Integration.Dibs.PaymentInfo.GetAmount(ViewerModel.ViewerContext.Iterator.Document, ViewerModel.ViewerContext.CoreModel) * 100); 
								// On a mismatch the transaction is cancelled, and the cancel
								// result becomes the exception message. The outer catch then
								// records and rethrows it.
								if (pinfo.AmountRequest != pinfo.AmountResult)
								{
									string cancel = eDocument.Integration.Dibs.DibsReturnHandler.CancelTransaction(pinfo as eDocument.Integration.Dibs.DibsPaymentInfo);
									throw new Exception(cancel);
								}
								// Marks the payment-info field as "true" and records the
								// transaction metadata on it. It then submits the document and
								// returns, so no summary page or section is built on this request.
								ViewerModel.ViewerContext.CoreModel.SetField("priroro:PaymentInfo", "true");

								// record meta information for the transaction for persistance on the submitted priroRo (ie for reuse, iteration, revision)
								pinfo.AddMeta(new eDocument.Core.Model.FieldIdentificator("priroro:PaymentInfo"), ViewerModel.ViewerContext.CoreModel);

								ViewerModel.SubmitButtonClick(null);
								return;

							case(eDocument.Integration.Dibs.PaymentInfo.PaymentStatus.Failure): // transaction was cancelled, or any other type of failure
								// On failure the summary page is rebuilt first, then a freshly
								// prepared payment object registers its script so the user can try
								// again.
								ConstructSummaryPage();
								pinfo = eDocument.Integration.Dibs.PaymentInfo.GetPaymentInfoImplementation();
								pinfo.Prepare(ViewerModel.ViewerContext.Iterator.Document, ViewerModel.ViewerContext.CoreModel);
								string scriptFail = pinfo.GetScript();
								// The script key is the payment implementation's type name. A
								// later registration under the same type and key in this request
								// is ignored by ASP.NET, so the summary-page branch below does not
								// add a second copy.
								ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), pinfo.GetType().Name, scriptFail, true);
								break;

							case(eDocument.Integration.Dibs.PaymentInfo.PaymentStatus.Error):
								// Same steps as the failure case, but the script is registered
								// before the summary page is built.
								pinfo = eDocument.Integration.Dibs.PaymentInfo.GetPaymentInfoImplementation();
								pinfo.Prepare(ViewerModel.ViewerContext.Iterator.Document, ViewerModel.ViewerContext.CoreModel);
								string scriptError = pinfo.GetScript();
								ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), pinfo.GetType().Name, scriptError, true);
								ConstructSummaryPage();
								break;

							default:
								// Any other status becomes error information with the status and
								// error message, and it is handed to the model.
								var ed = new DefaultErrorInformation(log, pinfo.Status.ToString() + ": " + pinfo.ErrorMessage, string.Empty);

								// Tell model about error
								if(ViewerModel != null)
									ViewerModel.RaiseError( ed );
								else
									throw new Exception( ed.Message );
								break;
						}
					} 

					// This is a static flag on the viewer context. It is checked even after a
					// payment failure or error, so ConstructSummaryPage can run a second time and
					// rebuild the children again.
					if(eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage)
					{
						ConstructSummaryPage();
						
						// The payment button script is only added when the document requires
						// payment.
						if (ViewerModel.ViewerContext.IsToBePaid()) // script to handle "pay with dibs" button
						{
							pinfo = eDocument.Integration.Dibs.PaymentInfo.GetPaymentInfoImplementation();
							pinfo.Prepare(ViewerModel.ViewerContext.Iterator.Document, ViewerModel.ViewerContext.CoreModel);
							string script = pinfo.GetScript();

							ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), pinfo.GetType().Name, script, true);
						}
					}
					else
					{
						// When the model, context, iterator or current section is missing,
						// GetCurrentSection returns null and no section is built.
						eDocument.DOM.Section currentSection = GetCurrentSection();

						if(currentSection != null)
						{
							ConstructSection(currentSection);
						}
					}
				}
				else
				{
					log.Debug("ViewerModel.IsError = true. Exiting.");
				}
			}
			catch
			{
				RegisterException();
				throw;
			}
		}

		/// <summary>
		/// Calls CreateChildControls directly, so the children are rebuilt even if ASP.NET has
		/// already created them for this request.
		/// </summary>
		internal void UpdateChildControls()
		{
			CreateChildControls();
		}

		private void ConstructSummaryPage()
		{
			log.Debug("ConstructSummaryPage() start");
			
			// Removes any section fields from an earlier build, so the summary replaces them
			// rather than being added after them.
			this.Controls.Clear();

			summaryPage = new SummaryPage(this.ViewerModel);
			summaryPage.Style.Add("width","100%");
			summaryPage.SummaryLinkClick += new EventHandler<ViewerMoveEventArgs>(SummaryPage_SummaryLinkClick);

			// With terms, the summary goes inside a div with ID "spc" that is 80 px shorter than
			// the section, and the terms table is added after it. For example, a 500 px section
			// gives a 420px div.
			if( ViewerModel.ViewerContext.Iterator.Document.ContainsTerms() ) // if document contains terms, the user is asked to accept them below the summary page.
			{
				System.Web.UI.HtmlControls.HtmlGenericControl div = new HtmlGenericControl("div");
				div.Controls.Add( this.summaryPage );
				this.Controls.Add( div );
				div.ID = "spc";

				if(this.OverflowMode != Util.OverflowMode.Undefined)
				{
					div.Style.Add("OVERFLOW",OverflowMode.ToString());
				}
				if(Height.Value != 0) div.Style.Add("HEIGHT",(this.Height.Value - 80).ToString() + "px");
				
				this.SetAcceptTerms();
			}
			else
			{
				this.Controls.Add(this.summaryPage);
			}

			string keyboardScript = this.ViewerModel.JavaScriptRepository.GetKeyboardShortcutNavigationScript();
			// The repository may return null when there is no keyboard shortcut script, and then
			// nothing is registered.
			if(keyboardScript != null) this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"keyboardNavigation", keyboardScript);
			if(ViewerModel.ShouldCreateFieldHelpJavaScript() && Page != null)
			{
				Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___fieldhelp",ViewerModel.JavaScriptRepository.FieldHelpFunction);
			}

			// An empty help text is passed, so the initial help area starts blank on the summary
			// page.
			Controls.Add(new LiteralControl(ViewerModel.JavaScriptRepository.GetInitialFieldHelpFunction("")));

			log.Debug("ConstructSummaryPage() end");
		}

		private void SetAcceptTerms()
		{
			// Builds a one-row table: the first cell holds the terms image and checkbox, and the
			// second holds the terms text.
			System.Web.UI.WebControls.Table acceptTable = new System.Web.UI.WebControls.Table();
			acceptTable.CellSpacing = 5;
			acceptTable.CellPadding = 0;

			this.Controls.Add(acceptTable);

			System.Web.UI.WebControls.TableRow tRow = new System.Web.UI.WebControls.TableRow();
			System.Web.UI.WebControls.TableCell tCell = new System.Web.UI.WebControls.TableCell();

			acceptTable.Rows.Add(tRow);
			tRow.Cells.Add(tCell);

			System.Web.UI.WebControls.Image termsImage = new System.Web.UI.WebControls.Image();
			termsImage.ImageUrl = ViewerModel.ViewerContext.Iterator.Document.AcceptTermsImageUrl;
			tCell.Controls.Add(termsImage);
			confirmCheck = new System.Web.UI.WebControls.CheckBox();
			// AutoPostBack makes each tick or untick post back at once, so
			// confirmCheck_CheckedChanged writes the choice to the document on that request.
			confirmCheck.AutoPostBack = true;
			// Starts from the document's stored acceptance, so the box keeps its state across
			// rebuilds.
			confirmCheck.Checked = ViewerModel.ViewerContext.Iterator.Document.IsTermsAccepted;
			confirmCheck.CheckedChanged += new EventHandler(confirmCheck_CheckedChanged);
			tCell.Controls.Add(confirmCheck);

			tCell = new System.Web.UI.WebControls.TableCell();
			tRow.Cells.Add(tCell);
			tCell.Text = ViewerModel.ViewerContext.Iterator.Document.AcceptTermsText;
		}

		/// <summary>
		/// A lighter summary build for a given model. It has no terms box, keyboard script or
		/// initial help literal, and it can switch the summary to printer-friendly output.
		/// </summary>
		internal void ConstructSummaryPage(ViewerModel model, bool isPrinterFriendly)
		{
			this.Controls.Clear();

			summaryPage = new SummaryPage(model);
			summaryPage.IsPrinterFriendly = isPrinterFriendly;
			summaryPage.SummaryLinkClick += new EventHandler<ViewerMoveEventArgs>(SummaryPage_SummaryLinkClick);

			this.Controls.Add(this.summaryPage);

			if(model.ShouldCreateFieldHelpJavaScript() && Page != null)
			{
				Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___fieldhelp",model.JavaScriptRepository.FieldHelpFunction);
			}
		}

		internal void ConstructSection(eDocument.DOM.Section section, bool performFocusLogic)
		{
			coreSection = section;
			// The focus flag set here stays in effect for every later ConstructSection call on
			// this instance.
			this.performFocusLogic = performFocusLogic;
			ConstructSection(section);
		}

		internal void ConstructSection(eDocument.DOM.Section section)
		{
			log.Debug("ConstructSection(eDocument.DOM.Section) start");
			// Both counters go back to 0 before any field is built, so values from an earlier
			// build do not carry over.
			ViewerModel.TabsToAdd = 0;
			ViewerModel.HighestTabIndex = 0;

			coreSection = section;
		
			if( log.IsDebugEnabled )
			{
				log.Debug("Section.Name = " + coreSection.Name);
				log.Debug("Section.Caption = " + coreSection.Caption);
				if(coreSection.Fields != null)
				{
					log.Debug("Section.Fields.Count = " + coreSection.Fields.Count());
				}
			}

			// Fields implementing IDelayCreateChildControls are collected here and added to
			// Controls only at the very end, after the focus and help literals and the hidden
			// textbox.
			ArrayList delayedCreateChildControls = new ArrayList();

			this.Controls.Clear();
			if(performFocusLogic)
			{
				if(Page != null)
				{
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___fieldFocus",ViewerModel.JavaScriptRepository.FieldFocusFunction);
				}
			}
			// Set when the field with the next tab index is a disabled textbox. The next
			// qualifying input field in loop order then takes the focus, whatever its tab index.
			bool inactivteButWasSet = false;
			string currentFocusField = null;
			Field currentFocusViewerField = null;
			Field initialFocusViewerField = null;
			// -1 means no candidate yet. Otherwise it holds the lowest tab index seen among
			// visible, focusable input fields.
			int tabInFocus = -1;

			if(Page != null)
			{
				string keyboardScript = ViewerModel.JavaScriptRepository.GetKeyboardShortcutNavigationScript();
				if(keyboardScript != null) this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"keyboardNavigation", keyboardScript);
				// Registers shared client helpers under one key, "conditionScript": a Trim
				// function, browser-detection flags and getLayer, which returns an element's style
				// object for a given ID.
				this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"conditionScript","<script type=\"text/javascript\">\n function Trim(string)\n {\n	 string = string.replace( /^\\s+/g, \"\" );// strip leading\n	 return string.replace( /\\s+$/g, \"\" );// strip trailing\n }\n \n var isIE = false;\n var isOther = false;\n var isNS4 = false;\n var isNS6 = false;\n if(document.getElementById)\n {\n	 if(!document.all)\n	 {\n		 isNS6=true;\n	 }\n	 if(document.all)\n	 {\n		 isIE=true;\n	 }\n }\n else\n {\n	 if(document.layers)\n	 {\n		 isNS4=true;\n	 }\n	 else\n	 {\n		 isOther=true;\n	 }\n }\n \n function getLayer(layerID)\n {\n	 var returnLayer;\n	 if(isIE)\n	 {\n		 returnLayer = eval(\"document.all.\" + layerID + \".style\");\n	 }\n	 if(isNS6)\n	 {\n		 returnLayer = eval(\"document.getElementById('\" + layerID +\"').style\");\n	 }\n	 if(isNS4)\n	 {\n		 returnLayer = eval(\"document.\" + layerID);\n	 }\n	 if(isOther)\n	 {\n		 returnLayer = \"null\";\n	 }\n	 return returnLayer;\n }\n </script>");
				
				// With field help enabled, the full set of help, explanation and help-icon scripts
				// is registered. Otherwise only the explanation scripts are added, and only when
				// an explanation control client ID is configured.
				if(ViewerModel.ShouldCreateFieldHelpJavaScript())
				{
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___fieldhelp",ViewerModel.JavaScriptRepository.FieldHelpFunction);
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___clearFieldHelp",ViewerModel.JavaScriptRepository.ClearFieldHelpFunction);
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___fieldExplanation",ViewerModel.JavaScriptRepository.FieldExplanationFunction);
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___clearFieldExplanation",ViewerModel.JavaScriptRepository.ClearFieldExplanationFunction);
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___changeHelpIcon",ViewerModel.JavaScriptRepository.ChangeHelpIconFunction(ViewerModel.ExplanationImageUrlSelected, ViewerModel.ExplanationImageUrlDeselected));
				}
				else if(ViewerModel.ViewerExplanationClientID != null)
				{
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___fieldExplanation",ViewerModel.JavaScriptRepository.FieldExplanationFunction);
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(),"___clearFieldExplanation",ViewerModel.JavaScriptRepository.ClearFieldExplanationFunction);
				}
			}

			// Clears the lookup tables before they are refilled, so fields from the previous build
			// are not found by the later lookups.
			ResetCollections();

			// Both table layouts use one table for the whole section, and every field is
			// positioned relative to it. This core's pages have no layout setting (their fields
			// stand at XPos/YPos), so no page uses a table layout.
			bool useTable = false;

			Fields.Table table = null;
			if (useTable)
			{
				// add a single table container for this section
				table = new Fields.Table(section);
				this.Controls.Add(table);
			}

			// Creation, PreConstruct and Construct run as separate loops, so every field has been
			// created and pre-constructed before any field's Construct runs.
			var preconstructedFields = new List<Field>();

			// Create a viewer field for each core field of the section.
			foreach(eDocument.Controls.Field coreField in section.GetFields())
			{
				// if we're using a table, set misc. fields to relative positioning
				if (useTable)
					coreField.UseRelativePositioning = true;

				// A null result is skipped below, so it is never pre-constructed, registered or
				// added to Controls.
				var viewerField = ViewerFieldFactory.GetViewerField(coreField, ViewerModel, null, false);
				// A core field with no Web Forms control (such as a plug-in's field that only the
				// browser viewer draws) is not drawn.
				if (viewerField == null)
					continue;

				preconstructedFields.Add(viewerField);
				log.Debug( "Adding field " + coreField.Caption + " (CoreType: " + coreField.GetType().FullName + ", ViewerType: " + viewerField.GetType().FullName + ")."); 
			}

			foreach (var field in preconstructedFields)
			{
				field.PreConstruct();
			}

			foreach (var viewerField in preconstructedFields)
			{
				viewerField.Construct(viewerField.CoreField);

				// Initialize runs right after Construct and before the field is registered or
				// added to Controls.
				if (viewerField is IInitializeImmediately)
				{
					((IInitializeImmediately)viewerField).Initialize();
				}

				// Set field parent, in case it's inside a container.
				viewerField.ParentFieldContainer = this;
                
				// Registers the field, and through recursion any child fields of containers, in
				// the lookup tables used by the wiring steps after this loop.
				UpdateCollections(viewerField);

				if(viewerField is IDelayCreateChildControls)
				{
					delayedCreateChildControls.Add(viewerField);
				}
				else
				{
					// Non-visual fields are never put into the table. They go straight into
					// Controls.
					if (useTable && !(viewerField.CoreField is INonVisual))
						table.Set(viewerField);
					else
						this.Controls.Add(viewerField);
				}

				// Condition scripts are only emitted when not on the summary page, when the
				// section client ID is set and non-empty, and when a Page exists.
				if(!eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage && ViewerModel.ViewerSectionClientID != null && ViewerModel.ViewerSectionClientID.Length != 0  && Page != null)
				{
					ConditionScriptFunction csf = new ConditionScriptFunction();
					csf.EntireFunction = viewerField.CoreField.GenerateJavaScriptBlock(ViewerModel.ViewerSectionClientID,"Hide", ViewerModel.ConfigurationSettings.NamingContainer, ViewerModel.ViewerContext.CoreModel, null, ViewerModel.ViewerContext.Iterator.CurrentSection);
					// The function name doubles as the registration key. A field with Id "f1"
					// registers under "f1()", so a second field with the same Id adds no second
					// script.
					csf.FunctionName = viewerField.CoreField.Id + "()";
					if(csf.EntireFunction != null)
					{
						Page.ClientScript.RegisterClientScriptBlock(this.GetType(), csf.FunctionName, "<script language='javascript' type='text/javascript'>" + csf.EntireFunction + "</script>");
					}

					// Fields inside a core panel get their own condition scripts, and
					// Regex.Unescape is applied to their text before it is wrapped in a script
					// tag.
					eDocument.Controls.Panel panel = viewerField.CoreField as eDocument.Controls.Panel;

					if(panel != null)
					{
						foreach (eDocument.Controls.Field field in panel.Fields)
						{
							csf = new ConditionScriptFunction();
							csf.EntireFunction = field.GenerateJavaScriptBlock(ViewerModel.ViewerSectionClientID,"Hide", ViewerModel.ConfigurationSettings.NamingContainer, ViewerModel.ViewerContext.CoreModel, null, ViewerModel.ViewerContext.Iterator.CurrentSection);
							csf.FunctionName = field.Id + "()";
							if(csf.EntireFunction != null)
							{
								Page.ClientScript.RegisterClientScriptBlock(this.GetType(), csf.FunctionName, "<script language='javascript' type='text/javascript'>" + System.Text.RegularExpressions.Regex.Unescape(csf.EntireFunction) + "</script>");
							}
						}
					}
				}
				
				if(performFocusLogic)
				{
					eDocument.Controls.InputField inputField = (viewerField.CoreField as eDocument.Controls.InputField);
					eDocument.Controls.FileBox fileBox = (viewerField.CoreField as eDocument.Controls.FileBox);
					Fields.InputField viewerInputField = viewerField as Fields.InputField;
					// Only input fields take part in focus selection. File boxes are left out.
					if(inputField != null && viewerInputField != null && fileBox == null )
					{
						
						// A match with the requested inner guid swaps the guid for this field's
						// focus ID and remembers the field, so its help text can be shown. This is
						// skipped on the summary page.
						if(viewerField.CoreField.InnerGuid == this.GiveFocusToFieldWithID)
						{
							if(!eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage)
							{
								try
								{
									GiveFocusToFieldWithID = viewerInputField.UniqueFocusFieldID;
									initialFocusViewerField = viewerInputField;
								}
								catch {}
							}
						}
						if(currentFocusedFieldTabIndex != null)
						{
							// With currentFocusedFieldTabIndex "4", the field with TabIndex 5
							// takes focus. If it is a disabled textbox, the flag passes focus to
							// the next input field in loop order. This can overwrite an ID chosen
							// earlier in the loop.
							if(inputField.TabIndex == Convert.ToInt32(this.currentFocusedFieldTabIndex) + 1 || inactivteButWasSet)
							{
								if(inputField is eDocument.Controls.TextBox)
								{
									if(inputField.EvaluateEnabled(ViewerModel.ViewerContext.CoreModel,viewerField.ContainerIdentificator))
									{
										GiveFocusToFieldWithID = viewerInputField.UniqueFocusFieldID;
										inactivteButWasSet = false;
									}
									else
									{
										inactivteButWasSet = true;
									}
								}
								else
								{
									GiveFocusToFieldWithID = viewerInputField.UniqueFocusFieldID;
									inactivteButWasSet = false;
								}
							}
						}
				
						// Keeps the visible field with the lowest tab index; textboxes must also
						// be enabled. Visible fields with tab indexes 3, 1 and 2 leave tabInFocus
						// at 1. Exceptions from reading the focus ID are swallowed, and that field
						// is skipped.
						if(inputField.EvaluateVisible(ViewerModel.ViewerContext.CoreModel,null,true) && (inputField.TabIndex < tabInFocus || tabInFocus == -1 ))
						{
							try
							{
								if(inputField is eDocument.Controls.TextBox)
								{
									if(inputField.EvaluateEnabled(ViewerModel.ViewerContext.CoreModel,null))
									{
										string nothing = viewerInputField.UniqueFocusFieldID; // setting focus
										currentFocusField = nothing;
										tabInFocus = inputField.TabIndex;
										currentFocusViewerField = viewerField;
									}
								}
								else
								{
									string nothing = viewerInputField.UniqueFocusFieldID; // setting focus
									currentFocusField = nothing;
									tabInFocus = inputField.TabIndex;
									currentFocusViewerField = viewerField;
								}
							}
							catch{}
						}
					}
				}
	
				if(viewerField is Fields.PathNavigatorControl)
				{
					Fields.PathNavigatorControl pathNavigator = (Fields.PathNavigatorControl)viewerField;
					// Path changes are routed through this section, which saves the navigator
					// value and then raises SelectedPathChanged.
					pathNavigator.SelectedPathChanged += new EventHandler<ViewerEventArgs>(PathNavigator_SelectedPathChanged);
				}
			}

			// Add this literal control after the page field controls.
			if(performFocusLogic)
			{
				// An explicit focus target wins. Otherwise the lowest-tab-index field gets the
				// focus script, but only when a Page exists.
				if(this.GiveFocusToFieldWithID != null)
				{
					this.Controls.Add(new LiteralControl(eDocument.Viewer.Model.JavaScriptRepository.GetFieldFocusFunction(this.GiveFocusToFieldWithID)));
				}
				else if(tabInFocus != -1 && Page != null)
				{
					this.Controls.Add(new LiteralControl(eDocument.Viewer.Model.JavaScriptRepository.GetFieldFocusFunction(currentFocusField)));
				}
			}

			// This help choice runs even without focus logic. When the explicit target was set by
			// the tab-index step, initialFocusViewerField is null, and then no help literal is
			// added at all.
			if(this.GiveFocusToFieldWithID != null)
			{
				if(initialFocusViewerField is Fields.IInputField)
				{
					Fields.IInputField inputField = (Fields.IInputField)initialFocusViewerField;
					string helpText = inputField.CoreInputField.HelpText;
				
					string focusedHelpText = ViewerModel.JavaScriptRepository.GetInitialFieldHelpFunction(helpText);
					this.Controls.Add(new LiteralControl(focusedHelpText));
				}
			}
			else if(tabInFocus != -1 && Page != null)
			{
				if(currentFocusViewerField is Fields.IInputField)
				{
					Fields.IInputField inputField = (Fields.IInputField)currentFocusViewerField;
					string helpText = inputField.CoreInputField.HelpText;

					string focusedHelpText = ViewerModel.JavaScriptRepository.GetInitialFieldHelpFunction(helpText);
					this.Controls.Add(new LiteralControl(focusedHelpText));
				}
			}
			else
			{
				// With no focus target, the initial help is set to an empty text.
				string focusedHelpText = ViewerModel.JavaScriptRepository.GetInitialFieldHelpFunction("");
				this.Controls.Add(new LiteralControl(focusedHelpText));
			}
			
			RegisterSetInitialFieldHelpFunctionCallJavaScript();

			// These three steps run only after every field is in viewerFields, because each looks
			// fields up by key. They run in this order: calculations and scripts, listeners, then
			// post-construction.
			ProcessJavaScriptLogic();
			ProcessEventListeners();
			ProcessPostConstruction();

			ForceReload();
			
			if(delayedCreateChildControls.Count != 0)
			{
				foreach(Fields.Field viewerField in delayedCreateChildControls)
				{
					this.Controls.Add(viewerField);
				}
			}

			// The initial section help is shown only for a new viewer model and only when the text
			// is non-empty. It is emitted as a startup script that calls the field explanation
			// function.
			if( this.Page != null && ViewerModel.IsNewViewerModel && InitialSectionHelp != null && InitialSectionHelp.Length != 0)
			{
				Page.ClientScript.RegisterStartupScript(
					this.GetType(), 
					"___initialSectionHelp", 
					"  <script language='javascript' type='text/javascript'>\r\n" +
					"                            <!--\r\n" +
					"                                " + eDocument.Viewer.Model.JavaScriptRepository.GetFieldExplanationFunctionCall(InitialSectionHelp) + "\r\n" +
					"                            // -->\r\n" +
					"                            </script>\r\n" +
					"                        ");
			}

			log.Debug("ConstructSection(eDocument.DOM.Section) end");			
		}

		private void RegisterSetInitialFieldHelpFunctionCallJavaScript()
		{
			if(Page != null)
			{
				StringBuilder script = new StringBuilder();
				// Each call is guarded by a check that the function exists on window, so the
				// script does not fail when the help scripts were not registered.
				script.Append("\n <script language=\"javascript\" type=\"text/javascript\">");
				script.Append("\n <!--");
				script.Append("\n if(window.eDocumentViewerClearFieldHelp)");
				script.Append("\n {");
				script.Append("\n eDocumentViewerClearFieldHelp();");
				script.Append("\n }");
				script.Append("\n if(window.eDocumentViewerSetInitialFieldHelp)");
				script.Append("\n {");
				script.Append("\n eDocumentViewerSetInitialFieldHelp();"); 
				script.Append("\n }");
				script.Append("\n // -->");
				script.Append("\n </script>");

				Page.ClientScript.RegisterStartupScript(this.GetType(),"___edocumentviewerinvokesetinitialfieldhelpfunction" ,script.ToString());
			}
		}

		private void ForceReload()
		{
			// Adds a hidden, empty textbox with zero width, display none and no view state as the
			// last child before the delayed fields.
			System.Web.UI.WebControls.TextBox hidden = new System.Web.UI.WebControls.TextBox();
			
			hidden.Width = new System.Web.UI.WebControls.Unit(0);
			hidden.Style.Add("width","0px");
			hidden.Style.Add("display","none");
			hidden.Text = "";
			hidden.EnableViewState = false;
			
            this.Controls.Add(hidden);
		}

		private void ReadAccessors()
		{
			eDocument.DOM.Section section = GetCurrentSection();

			if(section != null)
			{
				// Replaces the list with the current section's StateAccessor fields and reads each
				// one from the core model's state. WriteAccessors writes back whatever this list
				// holds.
				stateAccessors = new ArrayList(section.GetFieldsOfType<eDocument.Controls.StateAccessor>(false).ToArray());
			
				foreach(eDocument.Controls.StateAccessor stateAccessor in stateAccessors)
				{
					stateAccessor.ReadFromState(ViewerModel.ViewerContext.CoreModel,null);
				}
			}
		}

		private void WriteAccessors()
		{
			foreach(eDocument.Controls.StateAccessor stateAccessor in stateAccessors)
			{
				stateAccessor.WriteToState(ViewerModel.ViewerContext.CoreModel);
			}
		}

		private void UpdateCollections(Field viewerField)
		{
			// Assign a specific value to combine with the core field's innerGuid in the viewerFields hashtable.
			string isLargerGridPrefix = (viewerField.ContainerIdentificator != null) ? viewerField.ContainerIdentificator.OuterGuid : string.Empty;
			// A key already present is not added again and its children are not walked again. The
			// lists below are still appended to, even when the key was already there.
			if(! this.viewerFields.Contains(isLargerGridPrefix + viewerField.CoreField.InnerGuid))
			{
				this.viewerFields.Add(isLargerGridPrefix + viewerField.CoreField.InnerGuid,viewerField);
				
				IFieldContainer viewerFieldContainer = (viewerField as IFieldContainer);
				if(viewerFieldContainer != null)
				{
					// Recurses into container fields, so fields inside panels and grids are
					// registered under their own prefixed keys.
					foreach(Field field in viewerFieldContainer.ViewerFields.Values)
					{
						UpdateCollections(field);
					}
				}
			}

			if(viewerField is Fields.JavaScriptLogic)
			{
				javaScriptLogics.Add(viewerField);
			}

			// Only fields with at least one Show condition are collected in this list.
			if(viewerField.CoreField.GetConditions(eDocument.Core.Fluent.Conditionally.ConditionType.Show).Count != 0)
			{
				viewerFieldsWithConditions.Add(viewerField);
			}

			if(viewerField is Fields.IEventListener )
			{
				eventListeners.Add(viewerField);
			}
			else if(viewerField.CoreField.GetExecutablesThisFieldIsInputIn().OfType<eDocument.Controls.IPrefillIntegration>().Any())
			{
				foreach (eDocument.Controls.IPrefillIntegration prefill in viewerField.CoreField.GetExecutablesThisFieldIsInputIn().OfType<eDocument.Controls.IPrefillIntegration>())
				{
					if(!(viewerField.CoreField.Parent == prefill.Parent))
					{
						var viewerPrefill = ViewerFieldFactory.GetViewerField( (eDocument.Controls.Field)prefill, ViewerModel, null, true);
						if(!eventListeners.Exists(listener => listener.CoreField == viewerPrefill.CoreField))
							eventListeners.Add(viewerPrefill);
					}
				}
			}

			if(viewerField is IPostConstruction)
			{
				postConstructFields.Add(viewerField);
			}
		}

		private void ResetCollections()
		{
			// eventListeners and stateAccessors are not cleared here.
			this.viewerFields.Clear();
			this.javaScriptLogics.Clear();
			this.viewerFieldsWithConditions.Clear();
			this.postConstructFields.Clear();
		}

		private void ProcessEventListeners()
		{
			// Resolves each inner guid a listener names into a viewer field and registers it.
			// Guids that resolve to nothing are skipped.
			foreach(Fields.IEventListener variable in eventListeners)
			{
				if(variable.FieldToListenToInnerGuid != null)
				{
					foreach (string field in variable.FieldToListenToInnerGuid)
					{
						Field variableToListenTo;
						// A listener inside a panel looks up the field in its own row by prefixing
						// the guid with its container's OuterGuid.
						if (((Field)variable).ParentFieldContainer is Panel)
						{
							variableToListenTo = (Field)(viewerFields[((Field)variable).ContainerIdentificator.OuterGuid + field]);
						}
						else
						{
							var fieldOuterGuid = field;
							// Otherwise, if the guid belongs to a field inside a panel, the
							// panel's first row ID becomes the prefix. If it does not, the plain
							// guid is used as the key.
							foreach (Field someField in viewerFields.Values)
							{
								if (someField.ParentFieldContainer != null)
								{
									if (someField.ParentFieldContainer is Panel)
									{
										if (someField.CoreField.InnerGuid == field)
										{
											Panel parent = (Panel)someField.ParentFieldContainer;
											// When the panel has no rows, the prefix stays empty
											// and the key is the plain guid.
											string panelRowInstanceID = "";
											if (parent.PanelRows != null)
											{
												foreach (Fields.PanelRowInstance inst in parent.PanelRows)
												{
													// Always select the first row here, since the field we listen to
													// must be special because of being directly in the larger grid.
													panelRowInstanceID = inst.ID;
													break;
												}
											}
											fieldOuterGuid = panelRowInstanceID + field;
											break;
										}
									}
								}
							}
							variableToListenTo = (Field)(viewerFields[fieldOuterGuid]);
						}
						if (variableToListenTo != null)
						{
							variable.RegisterEventListener(variableToListenTo);
						}
					}
				}
			}
		}

		private void ProcessPostConstruction()
		{
			if( postConstructFields != null && postConstructFields.Count != 0 )
			{
				// Runs PostConstruct on each collected field in the order it was registered.
				for ( int i = 0 ; i < postConstructFields.Count ; i++ )
				{
					if(postConstructFields[i] is IPostConstruction)
					{
						IPostConstruction field = (IPostConstruction)postConstructFields[i];
						field.PostConstruct();
					}
				}
			}
		}

		private void ProcessJavaScriptLogic()
		{
			// For each logic field, rebuilds its source and output viewer field lists from the
			// core logic. It also adds the logic's function to each source input's event
			// attributes, then calls PostProcess.
			for(int j = 0 ; j < this.javaScriptLogics.Count ; j++ )
			{
				if( this.javaScriptLogics[j] is Fields.JavaScriptLogic )
				{
					Fields.JavaScriptLogic javaScriptLogic = (Fields.JavaScriptLogic)this.javaScriptLogics[j];

					// A logic lacking source or output fields is skipped, and the remaining
					// logics in the list are still processed.
					if( !javaScriptLogic.CoreJavaScriptLogic.ContainsSourceFields()
						|| !javaScriptLogic.CoreJavaScriptLogic.ContainsOutputFields())
					{
						continue;
					}

					// Both lists are cleared first, so a rebuild does not keep fields from an
					// earlier pass.
					javaScriptLogic.SourceViewerFields.Clear();
					javaScriptLogic.OutputViewerFields.Clear();

					//Iterate through input fields on coreJavaScriptLogic, and set them onto viewerJavaScriptLogic
					for(int i = 0 ; i < javaScriptLogic.CoreJavaScriptLogic.SourceFields.Count ; i++)
					{
						if(javaScriptLogic.CoreJavaScriptLogic.SourceFields[i] is eDocument.Controls.InputField)
						{
							eDocument.Controls.InputField sinkField = (eDocument.Controls.InputField)javaScriptLogic.CoreJavaScriptLogic.SourceFields[i];

							string sinkFieldID = null;
							var addFieldScriptLogic = true;
							// The key depends on where the logic sits. Inside a panel or a grid
							// row it is OuterGuid plus inner guid; outside any data grid it is the
							// plain inner guid. A grid footer calculation takes its keys from each
							// Number unit's own container and source field instead.
							if ((javaScriptLogic.ParentFieldContainer is Panel)) 
							{
								sinkFieldID = javaScriptLogic.ContainerIdentificator.OuterGuid + sinkField.InnerGuid;
							}
							else if (!javaScriptLogic.IsDataGridContained)
							{
								sinkFieldID = sinkField.InnerGuid;
							}
							else if (javaScriptLogic.IsDataGridFooterCalculation)
							{
								addFieldScriptLogic = false;
								var coreCalc = javaScriptLogic.CoreJavaScriptLogic as eDocument.Controls.Calculation.Calculation;
								if (coreCalc != null && coreCalc.CalculationUnits != null)
								{
									for (var k = 0; k < coreCalc.CalculationUnits.Count; k++)
									{
										var calcUnit = coreCalc.CalculationUnits[k] as eDocument.Controls.Calculation.Number;
										if (calcUnit != null)
										{
											sinkFieldID = calcUnit.ContainerIdentificator.OuterGuid +
															calcUnit.SourceField.InnerGuid;

											var viewerFieldX = (Field) (viewerFields[sinkFieldID]);
											javaScriptLogic.SourceViewerFields.Add(viewerFieldX);

											var viewerInputFieldX = viewerFieldX as Fields.InputField;
											if (viewerInputFieldX != null)
											{
												// Each of the logic's event names gets this logic's
												// function name, so any of those events on the
												// source input runs the logic.
												string javascriptFunctionName = javaScriptLogic.CoreJavaScriptLogic.GetJavaScriptFunctionName(javaScriptLogic.ContainerIdentificator);
												foreach (string eventName in javaScriptLogic.CoreJavaScriptLogic.JavaScriptEventNames)
												{
													viewerInputFieldX.InsertInnerAttribte(eventName,javascriptFunctionName);
												}
											}

											if (viewerFieldX != null)
											{
												// The logic's container becomes the container of the
												// last source field that was found.
												javaScriptLogic.ParentFieldContainer = viewerFieldX.ParentFieldContainer;
											}
										}
									}
								}
							}
							else
							{
								sinkFieldID = javaScriptLogic.ContainerIdentificator.OuterGuid + sinkField.InnerGuid;
							}

							if (addFieldScriptLogic)
							{
								var viewerField = (Field) (viewerFields[sinkFieldID]);

								javaScriptLogic.SourceViewerFields.Add(viewerField);
								var viewerInputField = viewerField as Fields.InputField;
								if (viewerInputField != null)
								{
									var javascriptFunctionName = javaScriptLogic.CoreJavaScriptLogic.GetJavaScriptFunctionName(javaScriptLogic.ContainerIdentificator);
									foreach (string eventName in javaScriptLogic.CoreJavaScriptLogic.JavaScriptEventNames)
									{
										viewerInputField.InsertInnerAttribte(eventName,javascriptFunctionName);
									}
								}

								if (viewerField != null)
								{
									javaScriptLogic.ParentFieldContainer = viewerField.ParentFieldContainer;
								}
							}
						}
					}

					//Iterate through output fields on coreJavaScriptLogic, and set them onto viewerJavaScriptLogic
					foreach (eDocument.Controls.Field controlValue in javaScriptLogic.CoreJavaScriptLogic.OutputFields)
					{
						// Output fields are looked up by their plain inner guid, without any
						// container prefix.
						Field field = (Field)(viewerFields[controlValue.InnerGuid]);
						javaScriptLogic.OutputViewerFields.Add(field);
					}
					javaScriptLogic.PostProcess(this);
				}
			}
		}

		private eDocument.DOM.Section GetCurrentSection()
		{
			eDocument.DOM.Section returnSection = null;
			
			if(ViewerModel != null 
				&& ViewerModel.ViewerContext != null && ViewerModel.ViewerContext.Iterator != null 
				&& ViewerModel.ViewerContext.Iterator.CurrentSection != null)
			{
				returnSection = ViewerModel.ViewerContext.Iterator.CurrentSection;
			}

			return returnSection;
		}

		internal void SaveValues()
		{
			SaveValues(false);
		}

		internal void SaveValues(bool isValidating)
		{
			// Nothing is saved while the summary page is shown.
			if(eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage)
			{
			}
			else
			{
				// Calculations should be saved/calculated after fields containing values on the form has been saved to the state.
				ArrayList calculations = new ArrayList(coreSection.ParentEDocument.GetFieldsOfType<eDocument.Controls.Calculation.Calculation>().ToArray());
				List<Fields.ValueTransferer> transferers = new List<Fields.ValueTransferer>();
				// Only direct child controls are visited. Each saveable one writes its value to
				// state before any calculation runs.
				for(int i = 0 ; i < Controls.Count ; i++)
				{
					// only check full viewerFields...
					System.Web.UI.Control field = Controls[i];

					if(field is Fields.ISaveableField)
					{
						Fields.ISaveableField saveableField = (Fields.ISaveableField)field;

						saveableField.SaveValue();
					}					
					// Add calculations of the footer rows in the data grids to the list of calculations to calculate.
					if (field is Fields.DataGrid)
					{
						Fields.DataGrid grid = field as Fields.DataGrid;
						if (grid.FooterRow != null)
						{
							var calc = grid.FooterRow.Calculation;
							if (calc != null && !calculations.Contains(calc))
								calculations.Add(calc);
						}
					}
					var transferer = field as Fields.ValueTransferer;
					if (transferer != null)
					{
						transferers.Add(transferer);
					}
				}

				// calculate the calculations that has their input or out in the section.
				foreach (eDocument.Controls.Calculation.Calculation calculation in calculations)
				{
					// A calculation runs if it belongs to this section, or if any input or output
					// field is directly in the section's field list. A calculation in another
					// section with one input here is therefore recalculated.
					bool addCalculate = false;
					if (calculation.Parent == coreSection)
						addCalculate = true;
					// The calculation has input or output from this section but is not inside a panel inside the section
					if (!addCalculate)
					{
						foreach (eDocument.Controls.Field field in calculation.Input)
						{
							if (!coreSection.Fields.Contains(field))
								continue;
							addCalculate = true;
							break;
						}
					}
					if (!addCalculate)
					{
						foreach (eDocument.Controls.Field field in calculation.Output)
						{
							if (!coreSection.Fields.Contains(field))
								continue;
							addCalculate = true;
							break;
						}
					}
					if (addCalculate)
						calculation.UpdateOutputFields(ViewerModel.ViewerContext.CoreModel, null);
				}
				// Assign all transferers
				foreach (var transferer in transferers)
				{
					transferer.SaveValue();
				}
			}
		}

		internal bool Validate()
		{
			// Every check runs even after a failure, so all validators and error messages are
			// produced in one pass.
			bool isValid = true;
			
			if(coreSection != null)
			{
				eDocument.Controls.ValidateRequest request = new eDocument.Controls.ValidateRequest(ViewerModel.ValidationMode, ViewerModel.ViewerContext.CoreModel, ViewerModel.ViewerContext.Iterator.Document);
				request.Model = ViewerModel.ViewerContext.CoreModel;
				request.ValidationMode = ViewerModel.ValidationMode;
				
				eDocument.Controls.ValidateResult result = coreSection.Validate(request);
			
				// A failed section-level result is added to the model as a validator carrying the
				// section's error message.
				if(!result.IsValid)
				{
					eDocument.Viewer.Controls.Validators.BaseValidator validator = new eDocument.Viewer.Controls.Validators.BaseValidator(this.ViewerModel);
					validator.ErrorMessage = result.ErrorMessage;
					ViewerModel.AddValidator(validator);
					isValid = false;
				}
			}

			for(int i = 0 ; i < Controls.Count ; i++)
			{
			    System.Web.UI.Control field = Controls[i];

				if(field is Fields.IValidationable)
				{
					Fields.IValidationable validationable = (Fields.IValidationable)field;

					if(!(bool)validationable.Validate())
					{
						// Only the first failing field that can take focus becomes the focus
						// target. Later failures keep that target.
						if(this.GiveFocusToFieldWithID == null && validationable.CanHaveFocus)
						{
							GiveFocusToFieldWithID = validationable.GiveFocusToFieldWithInnerGuidOnError;
						}
			
						isValid = false;
					}
                
					if(field is eDocument.Viewer.Controls.Fields.DataGrid)
					{
						eDocument.Viewer.Controls.Fields.DataGrid grid = (eDocument.Viewer.Controls.Fields.DataGrid)field;
					
						// Grid rows and the footer row are validated only while the grid is
						// visible.
						bool isVisible = grid.CoreInputField.EvaluateVisible( ViewerModel.ViewerContext.CoreModel,
							null, true);
						if(isVisible)
						{
							foreach(Fields.RowInstance row in grid.RowInstances)
							{
								if(!row.Validate())
								{
									isValid = false;
								}
							}

							if (grid.FooterRow != null)
							{
								if(!grid.FooterRow.Validate())
								{
									isValid = false;
								}
							}
						}
					}

					if(field is eDocument.Viewer.Controls.Fields.Panel)
					{
						eDocument.Viewer.Controls.Fields.Panel panel = (eDocument.Viewer.Controls.Fields.Panel)field;
						bool isVisible = panel.CoreInputField.EvaluateVisible( ViewerModel.ViewerContext.CoreModel,
							null, true);

						// Panel rows are validated only while the panel is visible.
						if(isVisible)
						{
							foreach(Fields.PanelRowInstance panelRow in panel.PanelRows)
							{
								if(!panelRow.Validate()) isValid = false;
							}
						}
					}
				}
			}

			return isValid;
		}

		private void SavePathNavigatorValue()
		{
			// Children that are not path navigators are passed over, and only the first path
			// navigator is saved.
			foreach(System.Web.UI.Control field in Controls)
			{
				Fields.PathNavigatorControl pathNavigator = field as Fields.PathNavigatorControl;
				if(pathNavigator != null)
				{
					pathNavigator.SaveValue();
					break;
				}
			}
		}

		private void PathNavigator_SelectedPathChanged(object sender, ViewerEventArgs e)
		{
			// The new path is saved before listeners are told, so they see the updated value.
			SavePathNavigatorValue();
			OnSelectedPathChanged(e);
		}

		private void SummaryPage_SummaryLinkClick(object sender, ViewerMoveEventArgs e)
		{
			OnSummaryLinkClick(e);
		}

		#endregion

		private void confirmCheck_CheckedChanged(object sender, EventArgs e)
		{
			// Copies the checkbox state onto the document so that terms acceptance persists across
			// rebuilds.
			if(confirmCheck != null && ViewerModel != null)
			{
				ViewerModel.ViewerContext.Iterator.Document.IsTermsAccepted = confirmCheck.Checked;
			}
		}

		private void ViewerModel_UpdateSection(object sender, EventArgs e)
		{
			// Rebuilds the children through CreateChildControls, which picks between the summary
			// page and the current section again.
			CreateChildControls();
		}

	}
}
