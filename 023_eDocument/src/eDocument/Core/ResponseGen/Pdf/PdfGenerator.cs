/*
 * Builds a PDF summary of a filled-in form and returns it as a byte array. GeneratePdf stores the
 * form and model in fields, and GeneratePages collects a Page of ContentItems for each section the
 * iterator yields. A PdfDocument then writes those pages into a memory stream, together with a
 * contact block built from the consumer and model, the signatures and the footer lines. Panels and
 * data grids become a header item followed by a numbered item for each kept row, with the row's
 * fields scoped by a FieldIdentificator. The Obsolete attribute is set with error true, so any
 * reference to this class fails to compile.
 */
using System;
using System.Collections;
using System.IO;

using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Controls;
using eDocument.DOM;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.ResponseGen.Pdf
{
	/// <summary>
	/// Summary description for PdfGenerator.
	/// </summary>
    [Obsolete("No longer in use, use FriendlyPdf", true)]
	public class PdfGenerator
	{
		/// <summary>
		/// Static logger named after the full type name, shared by all instances for trace and
		/// error messages.
		/// </summary>
		private static Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(typeof(PdfGenerator).FullName);

		#region Private fields
		/// <summary>
		/// Filled by GeneratePages and handed to PdfDocument together with the title.
		/// </summary>
		private System.Collections.ArrayList pages;
		/// <summary>
		/// Created with defaults in the constructor and exposed through the GeneratorSettings
		/// property.
		/// </summary>
		private GeneratorSettings generatorSettings;

		private ICoreModel model;
		private priroRo document;
        private string _itemNoValueText;
		#endregion

		#region Constants
        private const string DEFAULT_ITEMNOVALUETEXT = "Ikke angitt";
		#endregion

		#region Public properties
		public GeneratorSettings GeneratorSettings
		{
			get { return generatorSettings; }
			set { generatorSettings = value; }
		}
		#endregion

		#region Constructors
		public PdfGenerator()
		{
			generatorSettings = new GeneratorSettings();
			pages = new System.Collections.ArrayList();
		}
		#endregion

		#region Public methods
        public byte[] GeneratePdf(priroRo document, ICoreModel model, IConsumer consumer, string title, SignatureCollection signatures, string[] pdfFooterText, string itemNoValueText)
		{
            if (log.IsDebugEnabled)
            {
                log.Debug("GeneratePdf() start");
            }

            if (document == null)
            {
                throw new System.ArgumentNullException("document");
            }

            if (model == null)
            {
                throw new System.ArgumentNullException("model");
            }

            if (consumer == null)
                throw new System.ArgumentNullException("consumer");

            // Needs the consumer, which is checked just above, and is built before any state is
            // stored on the instance.
            Contactinfo infoblock =  new Contactinfo(consumer, model);

			MemoryStream memoryStream = null;

			this.document = document;
			this.model = model;
            _itemNoValueText = itemNoValueText;
            // Null and empty both fall back to the default text, so leaf items always get a
            // message.
            if (_itemNoValueText == null || (_itemNoValueText != null && _itemNoValueText.Length == 0))
            {
                _itemNoValueText = DEFAULT_ITEMNOVALUETEXT;
            }

			// Runs outside the try block, so failures while building pages propagate without the
			// error log entry below.
			GeneratePages();
			try
			{
                memoryStream = new MemoryStream();

                // PdfDocument receives this generator itself as well as the collected pages and
                // the title.
                PdfDocument pdfDocument = new PdfDocument(this, pages, title);
                pdfDocument.ContactInfo = infoblock;
                pdfDocument.Create(memoryStream, signatures, pdfFooterText);

                // Get the bytes of the MemoryStream
                byte[] returnBuffer = memoryStream.ToArray();
                
                log.Debug("GeneratePdf() end");

                return returnBuffer;
			}
			catch (System.Exception e)
			{
                log.Error("Error in GeneratePdf(): " + e.Message, e);
				// A bare throw rethrows after logging and keeps the original stack trace.
				throw;
			}
			finally
			{
				// The stream is closed on success and on failure; MemoryStream.ToArray has already
				// copied the bytes, so the returned array is unaffected.
				if (memoryStream != null)
				{
					memoryStream.Close();
				}
			}
		}
		#endregion

		#region Private methods

		private void GeneratePages()
		{
			eDocumentIterator iterator = new eDocumentIterator(document);
			while (iterator.MoveNext(model))
			{
                eDocument.DOM.Section section = iterator.CurrentSection;
                Page page = CreatePage(section);
				if (page.ContentItems.Count != 0)
					pages.Add(page);
			}
		}

        private Page CreatePage(eDocument.DOM.Section section)
		{
			Page page = new Page();
            page.PageCaption = section.Caption;

            foreach (eDocument.Controls.Field field in section.Fields)
            {
				if (field is IInput)
				{
					bool visible = !((IInput)field).HideOnSummaryPage && field.EvaluateVisible(model, null, true, true);
					if (visible)
					{
						CreateContentItem( field as IInput, page, null /*No container.*/);
					}
				}
			}
			return page;
		}

		private void CreateContentItem(IInput field, Page page, IFieldIdentificator containerIdentificator)
		{
							
			// HiddenBox fields produce no item at all, unlike the other input types.
			if (field is DataGrid)
			{
				DataGrid dataGrid = field as DataGrid;
                CreateDataGridContentItems(dataGrid, page,containerIdentificator);
			}
            else if (field is Panel)
			{
				Panel panel = field as Panel;
                CreatePanelContentItems(panel, page, containerIdentificator);
			}
			else if (field is HiddenBox)
			{
			}
			else
			{
				ContentItem item = new ContentItem();
				item.FieldCaption = field.SummaryPageCaption;
				item.Message = field.GetPresentationStringValue(model, containerIdentificator);

                // Fields of type eMailBox are marked through IsMailAddress; other fields leave it
                // unset.
                var mailControl = field as eMailBox;
                if (mailControl != null)
                {
                    item.IsMailAddress = true;
                }

                AddItemToPage(item, page);
			}
		}

        private void CreatePanelContentItems(Panel panel, Page page, IFieldIdentificator container)
        {
            log.Debug("CreatePanelContentItems() START");

            PanelRowInstance[] panelRowInstances = panel.GetPanelRowInstances(model, container, true);
            // A panel with no row instances, or a null array, adds nothing, not even its header.
            if (panelRowInstances == null || panelRowInstances.Length == 0)
                return;

            ContentItem panelItem = new ContentItem();
            panelItem.IsRowInstance = true;
            if (panel.ShowBuiltInCaption)
                panelItem.FieldCaption = panel.Caption;
            page.ContentItems.Add(panelItem);

            int count = 1;

            // First, check for any real data:
            bool containsData = false;
            // Computed once before the loop, so each row can be judged against whether the panel
            // holds any data at all.
            if (panel.ContainsData(model, container))
                containsData = true;

            foreach (PanelRowInstance rowInstance in panelRowInstances)
            {
                // Dont generate content items for empty panelRowInstances (these are leftovers
                // from items deleted in grid dialog).
                if (!rowInstance.IsEmpty(model) ||
                    (rowInstance.IsEmpty(model) && !containsData && count == 1))
                {
                    CreatePanelRowInstanceContentItems(rowInstance, page, count, panel);
                    count++;
                }
            }
            log.Debug("CreatePanelContentItems() END");
        }

		private void CreatePanelRowInstanceContentItems(PanelRowInstance panelRowInstance, Page page, int rowIndex, Panel panel)
		{
			ContentItem item = new ContentItem();
			// Row items and panel and grid headers are flagged IsRowInstance; leaf items built in
			// CreateContentItem are not.
			item.IsRowInstance = true;
			if (panel.ShowRowNumber)
				item.FieldCaption = rowIndex.ToString();
			page.ContentItems.Add(item);
			foreach (Field field in panel.GetFields())
			{
				if (field is IInput)
				{
					IInput input = field as IInput;
					// Inside a panel row, HideOnSummaryPage is checked after visibility, whereas
					// top-level fields check it first.
					bool visible = field.EvaluateVisible(model, new FieldIdentificator(panelRowInstance.RowInstanceID), true, true) &&
                        !input.HideOnSummaryPage;

					if (visible)
						CreateContentItem(input, page, new FieldIdentificator(panelRowInstance.RowInstanceID));
				}
			}
		}

		private void CreateDataGridContentItems(DataGrid dataGrid, Page page, IFieldIdentificator container)
		{
            log.Debug("CreateDataGridContentItems() START");

			RowInstance[] rowInstances = dataGrid.GetRowInstances(model, container, true);

			// Only null returns early; an empty array still adds the grid header with no rows
			// below it.
			if (rowInstances == null)
				return;

            ContentItem gridItem = new ContentItem();
            gridItem.IsRowInstance = true;
			gridItem.FieldCaption = dataGrid.Caption;
            page.ContentItems.Add(gridItem);
			int count = 1;
			foreach (RowInstance rowInstance in rowInstances)
			{
				// A row is kept when it is not empty and, if HideUnmodifiedRows is set, also
				// modified. With rows A empty, B unmodified and C modified and HideUnmodifiedRows
				// true, only C is emitted, numbered 1.
				if(!rowInstance.IsEmpty(model) && (!dataGrid.HideUnmodifiedRows || rowInstance.IsModified(model, null)))
				{
					CreateDataGridRowInstanceContentItems(rowInstance, page, count, dataGrid);
					count++;
				}
			}
            log.Debug("CreateDataGridContentItems() END");
		}

		private void CreateDataGridRowInstanceContentItems(RowInstance rowInstance, Page page, int rowIndex, DataGrid dataGrid)
		{
			ContentItem item = new ContentItem();
            item.IsRowInstance = true;
			// The row caption is used only when it has non-blank text, giving for example "Child
			// 3" for the third kept row.
			if (dataGrid.RowCaption != null && dataGrid.RowCaption.Trim().Length != 0)
			{
				item.FieldCaption = dataGrid.RowCaption + " " + rowIndex.ToString();
			}
			page.ContentItems.Add(item);
			for (int i = 0; i < dataGrid.RowTemplate.ColumnCount; i++)
			{
				RowColumn column = dataGrid.RowTemplate[i];
				if (column.Field is IInput)
				{
					IInput input = column.Field as IInput;
                    // Grid rows are identified by the string form of RowInstanceID, and fields
                    // flagged HideOnSummaryPage are left out.
                    bool visible = column.Field.EvaluateVisible(model, new FieldIdentificator(rowInstance.RowInstanceID.ToString()), true, true) &&
                        !input.HideOnSummaryPage;

					if (visible)
					{
						CreateContentItem(input, page, new FieldIdentificator(rowInstance.RowInstanceID.ToString()));
					}
				}
			}

		}
        
		#endregion
        
        /// <summary>
		/// Method for adding a contentitem. 
		/// If item.message has no text if replaces it with value of the _itemNoValueText field.
		/// </summary>
		/// <param name="item"></param>
		private void AddItemToPage(ContentItem item, Page page)
		{  
			// Only leaf items reach this method; a null or empty presentation value is replaced by
			// the no-value text before the item is added.
			if(item.Message == null || (item.Message != null && item.Message.Length == 0))
			{
				item.Message = _itemNoValueText;
			}
			page.ContentItems.Add(item);
		}
    }
}
