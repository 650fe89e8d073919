/*
 * Repairs the in-memory document graph held by a priroRo. Each public method walks the document's
 * paths, sections and fields on its own. Together they restore parent back-references of paths,
 * sections, fields, panels and grid columns, link field relations both ways and drop links to
 * relations no longer present, fill missing or duplicate ids with new GUIDs, and renumber paths
 * and sort fields. The only shared state is the visited-path set used by RecursiveRearrange, which
 * it clears at the start of each call. RecursiveRearrange reads each reached path's
 * ParentEDocument, so EnsureCoreReferences or EnsurePathParentPriroro must have set it first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using eDocument.Controls;
using eDocument.DOM;
using eDocument.Controls.FieldRelations;
using eDocument.Core.ResponseGen.FriendlyPdf;
using Signature = eDocument.Core.ResponseGen.FriendlyPdf.Signature;

namespace eDocument.Designer.Common {
    public class CoreConsitencyChecker
    {
        /// <summary>
        /// Visits each section's top-level fields and, for panels, the fields returned by
        /// Panel.GetFields. Every DataGrid found is passed with its enclosing section to
        /// EnsureDataGridFieldParent. A grid nested deeper is found only if Panel.GetFields returns
        /// it.
        /// </summary>
        public void EnsureDataGridItemParent(priroRo priroro)
        {
            SectionCollection secs = priroro.GetAllSections();

            foreach (Section section in secs)
            {
                foreach (Field afield in section.Fields)
                {
                    if (afield is DataGrid)
                    {
                        DataGrid dataGrid = (DataGrid)afield;
                        EnsureDataGridFieldParent(section, dataGrid);
                    }
                    else if (afield is Panel)
                    {
                        Panel panel = afield as Panel;
                        List<Field> fields = panel.GetFields();
                        if (fields != null && fields.Count > 0)
                        {
                            foreach (Field field in fields)
                            {
                                if (field is DataGrid)
                                {
                                    DataGrid dataGrid = (DataGrid)field;
                                    EnsureDataGridFieldParent(section, dataGrid);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Points every row-template column back at the grid's RowTemplate and sets the Parent of
        /// each column field and footer field to the given section, so grid cells report the
        /// section, not the grid, as their parent. RowTemplate and its RowColumns must be non-null;
        /// only the footer row is null-checked.
        /// </summary>
        public void EnsureDataGridFieldParent(Section section, DataGrid datagrid)
        {
            foreach (RowColumn column in datagrid.RowTemplate.RowColumns)
            {
                if (column.ParentRowTemplate != datagrid.RowTemplate)
                    column.ParentRowTemplate = datagrid.RowTemplate;
                if (column.Field != null)
                    column.Field.Parent = section;
            }

            if (datagrid.FooterRow != null && datagrid.FooterRow.FooterColumns != null && datagrid.FooterRow.FooterColumns.Count != 0)
            {
                foreach (FooterColumn footerCol in datagrid.FooterRow.FooterColumns)
                {
                    if (footerCol.Field != null)
                        footerCol.Field.Parent = section;
                }
            }
        }

        #region EnsureFieldRelationReferences
        /// <summary>
        /// Ensures the bidirectional referencing between FieldRelation and tagfields.
        /// That is EdataField.FieldRelation and FieldRelation.DependentFields and FieldRelation.KeyField
        /// also ensures the DependentFields is removed after field relation has been removed
        /// </summary>
        /// <param name="priroro">The priroro, that contains referenced EdataFields recursively. Sections and paths are not checked.</param>
        public void EnsureFieldRelationReferences(priroRo priroro)
        {
            // Relations are gathered from two places: the document's own FieldRelations list, and
            // relations that sit as fields, found through GetFieldsOfType. A relation found in
            // both places is processed twice and listed twice, which does no harm because the
            // later lookup matches by Id.
            List<FieldRelation> allFieldRelations = new List<FieldRelation>();


            if (priroro.FieldRelations != null)
            {
                //EnsureFieldRelationReferencesHelper on all FieldRelations in priroro
                //add to allFieldRelations 
                foreach (FieldRelation fieldRelation in priroro.FieldRelations)
                {
                    EnsureFieldRelationReferencesHelper(fieldRelation);
                    allFieldRelations.Add(fieldRelation);
                }
            }

            #region Ensure references for fieldrelations within Section and Panel/DataGrid
            IList<FieldRelation> fieldRelationsList = priroro.GetFieldsOfType<FieldRelation>(false, false);
            if (fieldRelationsList != null && fieldRelationsList.Count != 0)
            {
                for (int i = 0; i < fieldRelationsList.Count; i++)
                {
                    FieldRelation fieldRelation = fieldRelationsList[i];
                    // Relations found as fields are processed after the document-level ones. A
                    // field named as key or dependent by one relation of each kind therefore ends
                    // up pointing at the field-level relation, which is written last.
                    EnsureFieldRelationReferencesHelper(fieldRelation);
                    allFieldRelations.Add(fieldRelation);
                }
            }
            #endregion

            // Runs only after both sources are merged; a field whose relation had not yet been
            // gathered would otherwise lose its link.
            RemoveDeletedFieldRelations(priroro, allFieldRelations);
        }

        /// <summary>
        /// Clears FieldRelation on any field whose relation Id is missing from the gathered list.
        /// It checks the top-level section fields, the fields a DataGrid or Panel returns from
        /// GetFields, and the grid or panel itself. Matching is by Id, so a field that holds a
        /// different instance with a matching Id keeps it.
        /// </summary>
        private void RemoveDeletedFieldRelations(priroRo priroro,
            List<FieldRelation> allFieldRelationsInDoc)
        {
            SectionCollection secs = priroro.GetAllSections();

            foreach (Section section in secs)
            {
                foreach (Field field in section.Fields)
                {
                    // Null entries are skipped before the type checks and before FieldRelation is
                    // read at the end of this loop.
                    if (field == null)
                        continue;
                    if (field is DataGrid)
                    {
                        DataGrid datagrid = field as DataGrid;
                        IEnumerable<Field> fields = datagrid.GetFields();
                        if (fields != null)
                        {
                            foreach (Field gridField in fields)
                            {
                                if (gridField.FieldRelation != null)
                                {
                                    if (!allFieldRelationsInDoc.Any(item => item.Id == gridField.FieldRelation.Id))
                                    {
                                        gridField.FieldRelation = null;
                                    }
                                }
                            }
                        }
                    }
                    if (field is Panel)
                    {
                        Panel panel = field as Panel;
                        List<Field> fields = panel.GetFields();
                        if (fields != null && fields.Count > 0)
                        {
                            foreach (Field panelField in fields)
                            {
                                if (panelField.FieldRelation != null)
                                {
                                    if (!allFieldRelationsInDoc.Any(item => item.Id == panelField.FieldRelation.Id))
                                    {
                                        panelField.FieldRelation = null;
                                    }
                                }
                            }
                        }

                    }
                    // This final check covers the section field itself, including a grid or panel
                    // already handled above.
                    if (field.FieldRelation != null)
                    {
                        if (!allFieldRelationsInDoc.Any(item => item.Id == field.FieldRelation.Id))
                        {
                            field.FieldRelation = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the key field and each dependent field point back at this relation. KeyField and
        /// every non-null DependentFields entry are cast to FieldWrapper, so an entry of any other
        /// type throws InvalidCastException. Null wrappers and wrappers with a null Field are
        /// skipped, and a null relation is ignored.
        /// </summary>
        private void EnsureFieldRelationReferencesHelper(FieldRelation fieldRelation)
        {
			if (fieldRelation != null)
			{
				// An empty name is replaced with a fixed default name.
				if (string.IsNullOrEmpty(fieldRelation.Name))
					fieldRelation.Name = "Feltrelasjon";
				if (fieldRelation.KeyField != null && ((FieldWrapper)fieldRelation.KeyField).Field != null)
					((FieldWrapper)fieldRelation.KeyField).Field.FieldRelation = fieldRelation;
				if (fieldRelation.DependentFields != null && fieldRelation.DependentFields.Count != 0)
				{
					for (int j = 0; j < fieldRelation.DependentFields.Count; j++)
					{
						if (fieldRelation.DependentFields[j] != null && ((FieldWrapper)fieldRelation.DependentFields[j]).Field != null)
							((FieldWrapper)fieldRelation.DependentFields[j]).Field.FieldRelation = fieldRelation;
					}
				}
			}
        }

        #endregion

        #region EnsureResourceObjectIds
        /// <summary>
        /// Assigns a new GUID string to the document, to each PDF signature, to each read-more item
        /// of the document and of every section, and to every section whose Id is null, empty or
        /// whitespace. Existing ids are left alone. These ids keep the hyphens of Guid.ToString's
        /// default form, unlike the field ids made in EnsureUniqueFieldGuids.
        /// </summary>
        public void EnsureResourceObjectIds(priroRo priroro)
        {
            if (string.IsNullOrWhiteSpace(priroro.Id))
                priroro.Id = Guid.NewGuid().ToString();
            if (priroro.PdfSignatures != null)
            {
                foreach (Signature signature in priroro.PdfSignatures)
                {
                    if (string.IsNullOrWhiteSpace(signature.Id))
                    {
                        signature.Id = Guid.NewGuid().ToString();
                    }
                }
            }
            if (priroro.ReadMoreControl != null && priroro.ReadMoreControl.ReadMoreItems != null)
            {
                foreach (ReadMoreItem readMoreItem in priroro.ReadMoreControl.ReadMoreItems)
                {
                    if (string.IsNullOrWhiteSpace(readMoreItem.Id))
                    {
                        readMoreItem.Id = Guid.NewGuid().ToString();
                    }
                }
            }


            SectionCollection secs = priroro.GetAllSections();
            foreach (Section section in secs)
            {
                if (string.IsNullOrWhiteSpace(section.Id))
                    section.Id = Guid.NewGuid().ToString();

                if (section.ReadMoreControl != null && section.ReadMoreControl.ReadMoreItems != null)
                {
                    foreach (ReadMoreItem readMoreItem in section.ReadMoreControl.ReadMoreItems)
                    {
                        if (string.IsNullOrWhiteSpace(readMoreItem.Id))
                        {
                            readMoreItem.Id = Guid.NewGuid().ToString();
                        }
                    }
                }
            }
        }
        #endregion

        #region EnsureUniqueFieldGuids
        /// <summary>
        /// Makes InnerGuid and Id each unique across the top-level fields of all sections; fields
        /// inside panels or grids are not visited. The first field with a value keeps it, and later
        /// duplicates get a new one. For example, InnerGuids "a", "a", "b" keep the first and third
        /// and give the second a new value. Both values must be non-null, since Hashtable rejects
        /// null keys with ArgumentNullException.
        /// </summary>
        public void EnsureUniqueFieldGuids(priroRo priroro)
        {
            Hashtable guidLookup = new Hashtable();
            Hashtable idLookup = new Hashtable();
            SectionCollection secs = priroro.GetAllSections();
            foreach (Section section in secs)
            {
                foreach (Field field in section.Fields)
                {
                    if (guidLookup.ContainsKey(field.InnerGuid))
                    {
                        string newGuid = Guid.NewGuid().ToString();
                        //'-' are not allowed as starting character od xml identifiers, hexadecimal-digets are ok
                        newGuid = newGuid.Replace("-", "");
                        // The 'g' prefix makes the id start with a letter, because the 32 hex
                        // digits may begin with a digit; the result is 33 characters long.
                        newGuid = newGuid.Insert(0, "g");
                        field.InnerGuid = newGuid;
                    }
                    // The key is registered after any replacement, so a later field that repeats
                    // this value is detected. Add throws if the key is already present.
                    guidLookup.Add(field.InnerGuid, field.InnerGuid);

                    if (idLookup.ContainsKey(field.Id))
                    {
                        string newGuid = Guid.NewGuid().ToString();
                        //'-' are not allowed as starting character od xml identifiers, hexadecimal-digets are ok
                        newGuid = newGuid.Replace("-", "");
                        newGuid = newGuid.Insert(0, "g");
                        field.Id = newGuid;
                    }
                    idLookup.Add(field.Id, field.Id);
                }
            }
        }
        #endregion

        #region EnesureCoreReferences

        /// <summary>
        /// Walks top-down from each path in PathList. It sets each path's document, each section's
        /// path, and for every field its section and enclosing panel. Sub-paths that are not in
        /// PathList are not visited.
        /// </summary>
        public void EnsureCoreReferences(priroRo priroro)
        {
            IEnumerator ie     = priroro.PathList.GetEnumerator();
            while(ie.MoveNext())
            {
                eDocument.DOM.Path path = (eDocument.DOM.Path)ie.Current;
                path.ParentEDocument = priroro;
                EnsureCoreSectionReferences(path);
            }
        }

        private void EnsureCoreSectionReferences(eDocument.DOM.Path path)
        {
            IEnumerator ie = path.Sections.GetEnumerator();
            while(ie.MoveNext())
            {
                eDocument.DOM.Section section = (eDocument.DOM.Section)ie.Current;
                section.Parent = path;
                EnsureCoreFieldReferences(section);
            }
        }

        private void EnsureCoreFieldReferences(eDocument.DOM.Section section)
        {
            IEnumerator ie = section.Fields.GetEnumerator();
            while(ie.MoveNext())
            {
                Field f = (Field)ie.Current;
                f.Parent = section;
                // A top-level field gets ParentPanel null, which drops any earlier panel link.
                f.ParentPanel = null;
                if (f is Panel)
                {
                    EnsureCoreFieldReferences(section, (Panel)f);
                }
            }   

        }

        /// <summary>
        /// Fields in a panel get the section as Parent and the panel as ParentPanel, and the method
        /// recurses into nested panels. Example: section S holds panel P1, which holds panel P2,
        /// which holds field F. This gives F.Parent = S, F.ParentPanel = P2 and P2.ParentPanel =
        /// P1, while P1.ParentPanel stays null.
        /// </summary>
        private void EnsureCoreFieldReferences(eDocument.DOM.Section section, Panel panel)
        {
            if (panel.Fields == null)
                return;
            
            foreach (Field f in panel.Fields)
            {
                f.Parent = section;
                f.ParentPanel = panel;
                if (f is Panel)
                {
                    EnsureCoreFieldReferences(section, (Panel)f);
                }
            }   
        }
        #endregion

        #region Remove Conditions
        /// <summary>
        /// Empties the FieldConditions of every section in the document; each section's
        /// FieldConditions must be non-null.
        /// </summary>
        public void RemoveConditions(priroRo doc)
        {
            foreach (Section section in doc.GetAllSections())
            {
                section.FieldConditions.Clear();
            }
        }
        #endregion

        #region EnsurePathParentePriroro
        /// <summary>
        /// Sets document, path and section parents as EnsureCoreReferences does, but leaves
        /// ParentPanel and fields inside panels untouched. It also drops from each section's
        /// SubPaths any path no longer present in PathList.
        /// </summary>
        public void EnsurePathParentPriroro(priroRo doc)
        {
            foreach (Path path in doc.PathList)
            {
                if (path.ParentEDocument != doc)
                {
                    path.ParentEDocument = doc;
                }
                foreach (Section section in path.Sections)
                {
                    if (section.Parent != path)
                    {
                        section.Parent = path;
                    }
                    foreach (Field field in section.Fields)
                    {
                        if (field.Parent != section)
                        {
                            field.Parent = section;
                        }
                    }
                    // Removals are collected first because removing inside the loop above would
                    // change SubPaths while it is being enumerated, which standard .NET
                    // collections reject with InvalidOperationException.
                    List<Path> removedSubPaths = new List<Path>();
                    foreach (Path subPath in section.SubPaths)
                    {
                        if (doc.PathList.Contains(subPath) == false)
                        {
                            removedSubPaths.Add(subPath);
                        }
                    }
                    foreach (Path subPath in removedSubPaths)
                    {
                        section.SubPaths.Remove(subPath);
                    }
                }
            }
        }
        #endregion

        #region Ordering stuff
        /// <summary>
        /// Renumbers and sorts only what is reachable from RootPath through path navigator options;
        /// unreachable paths keep their old LocationIndex. Clearing the visited set first lets the
        /// same instance be reused.
        /// </summary>
        public void RecursiveRearrange(priroRo doc)
        {
            _rearrangedPaths.Clear();
            RecursiveRearrangePath(doc.RootPath);
        }

        /// <summary>
        /// Paths already handled in the current RecursiveRearrange call; shared by the recursive
        /// helpers below.
        /// </summary>
        private readonly HashSet<DOM.Path> _rearrangedPaths = new HashSet<DOM.Path>();

        /// <summary>
        /// Resets the collection indexes that have effect on nagivation
        /// Pages/Sections are located in collections that are sorted on 'index' field.
        /// It is not enough to simply order these list, as navigation stuff uses the page/sectionIndex
        /// to decide where to go.
        /// </summary>
        /// <param name="p"></param>
        private void RecursiveRearrangePath(DOM.Path p)        
        {
            // HashSet.Add returns false for a path already handled, which ends the recursion on a
            // revisit.
            if (!_rearrangedPaths.Add(p))
                return;
            // LocationIndex becomes the path's position in the document's PathList: for example 1
            // for A in [root, A, B], or -1 if the path is not in the list. ParentEDocument must be
            // set, or this line throws NullReferenceException.
            p.LocationIndex = p.ParentEDocument.PathList.IndexOf(p);
            foreach (Section s in p.Sections)
            {
                RecursiveRearrangeSection(s);
            }
        }

        /// <summary>
        /// Gives the section an id if it is missing, sorts its fields, restores option-to-field
        /// back-references and follows each navigator option's target path. Finally it sorts the
        /// fields of panels that sit directly in the section.
        /// </summary>
        private void RecursiveRearrangeSection(Section s)
        {
            if (string.IsNullOrWhiteSpace(s.Id))
            {
                s.Id = Guid.NewGuid().ToString();
            }
            s.SortFields();
            foreach (Field field in s.Fields)
            {
                if (field is PathNavigatorControl)
                {
                    PathNavigatorControl pnc = (PathNavigatorControl)field;
                    foreach (PathNavigatorOption option in pnc.Options)
                    {
                        option.ParentField = pnc;
                        // A path already visited is skipped, so a cycle of paths linked back to
                        // each other through navigator options ends here.
                        if (option.GoToPath != null)
                            RecursiveRearrangePath(option.GoToPath);
                    }
                }

                if (field is MultipleChoiceControl)
                {
                    MultipleChoiceControl mcc = (MultipleChoiceControl)field;
                    foreach (FieldOption option in mcc.Options)
                    {
                        option.ParentField = mcc;
                    }
                }
            }

            // Only panels directly in this section are sorted here; a panel with null Fields is
            // skipped.
            foreach (Field field in s.Fields)
            {
                if (field as Panel != null)
                {
                    Panel p = field as Panel;
                    if (p.Fields != null)
                        p.SortFields();
                }
            }
        }
        #endregion
    }
}
