/*
 * Holds field-relation entries per relation name and turns them into options for multiple-choice
 * controls. KeyValues keeps each relation's entries as an ordered list for building option lists.
 * KeyValuesDictionary maps a relation's values to entries, which serves single lookups and
 * matching a parent selection. GetOptions filters a relation's entries by the parent field's
 * selection and by start and end dates, sorts them with Comparer when asked, and returns
 * FieldOption objects.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using eDocument.Core;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    public class Values
    {
        /// <summary>
        /// Mapping from based on FieldRelationName (KeyValue is as key)
        /// </summary>
        public Dictionary<string, Dictionary<string, FieldRelations.FieldRelation.DependentValue[]>> DependentValues
        {
            get;
            private set;
        }

        /// <summary>
        /// Mapping from based on FieldRelationName (KeyValue is as key)
        /// </summary>
        public Dictionary<string, Dictionary<string, FieldRelations.FieldRelation.KeyValue>> KeyValuesDictionary
        {
            get;
            private set;
        }

        /// <summary>
        /// Maps a relation name to its entries in stored order; GetOptions enumerates these and
        /// keeps that order when no sort is requested.
        /// </summary>
        public Dictionary<string, List<FieldRelations.FieldRelation.KeyValue>> KeyValues
        {
            get;
            private set;
        }

        /// <summary>
        /// All three maps start empty and have private setters, so callers fill the existing
        /// dictionaries rather than replace them.
        /// </summary>
        public Values()
        {
            DependentValues = new Dictionary<string, Dictionary<string, FieldRelations.FieldRelation.DependentValue[]>>();
            KeyValuesDictionary = new Dictionary<string, Dictionary<string, FieldRelations.FieldRelation.KeyValue>>();
            KeyValues = new Dictionary<string, List<FieldRelations.FieldRelation.KeyValue>>();
        }

        /// <summary>
        /// Get single option based on provided value.
        /// </summary>
        public IFieldOption GetOption(MultipleChoiceControl choice, string value)
        {
            // FieldRelation not defined
            if (choice.FieldRelation == null)
                return null;

            // A relation with a null or empty name throws, whereas a relation missing from the
            // data just returns null.
            if (string.IsNullOrEmpty(choice.FieldRelation.Name))
                throw new InvalidOperationException("FieldRelation has no name.");

            // No values (only provided with the custom data provider (ICustomFieldProvider))
            if (!KeyValuesDictionary.ContainsKey(choice.FieldRelation.Name))
                return null;

            // Value is not correct
            if (!KeyValuesDictionary[choice.FieldRelation.Name].ContainsKey(value))
                return null;

            // A null value makes the ContainsKey check above throw ArgumentNullException;
            // otherwise the entry becomes a FieldOption with the stored value as Name and the
            // caption as Caption.
            FieldRelations.FieldRelation.KeyValue keyValue = KeyValuesDictionary[choice.FieldRelation.Name][value];

            if (keyValue == null)
                return null;

            var fieldOption = new FieldOption()
            {
                Name = keyValue.FieldValue,
                Caption = keyValue.FieldCaption
            };

            return fieldOption;
        }


        /// <summary>
        /// Orders entries for option lists: by caption ascending or descending with String.Compare,
        /// or by Sequence for a specific sequence; NoSort, unknown directions and any null entry
        /// compare as equal.
        /// </summary>
        public class Comparer : IComparer<FieldRelations.FieldRelation.KeyValue>, IComparer
        {
            public SortDirection SortDirection { get; set; }
            public int Compare(FieldRelations.FieldRelation.KeyValue x, FieldRelations.FieldRelation.KeyValue y)
            {
                if (x == null || y == null) return 0;
                if (SortDirection == SortDirection.NoSort) return 0;
                if (SortDirection == SortDirection.Ascending) return String.Compare(x.FieldCaption, y.FieldCaption);
                if (SortDirection == SortDirection.Descending) return String.Compare(y.FieldCaption, x.FieldCaption);
                // The sign of the difference gives the order: sequences 3 and 5 give -2, so 3
                // sorts first.
                if (SortDirection == SortDirection.SpecificSequence) return x.Sequence - y.Sequence;
                return 0;
            }

            public int Compare(object x, object y)
            {
                return Compare(x as FieldRelations.FieldRelation.KeyValue, y as FieldRelations.FieldRelation.KeyValue);
            }
        }

        /// <summary>
        /// Get all options for one MultipleChoiceControl.
        /// </summary>
        public IFieldOption[] GetOptions(MultipleChoiceControl choice, ICoreModel coreModel, IFieldIdentificator containerIdentificator)
        {
            // FieldRelation not defined
            if (choice.FieldRelation == null)
                return null;

            if (string.IsNullOrEmpty(choice.FieldRelation.Name))
                throw new InvalidOperationException($"FieldRelation for field '{choice.Name}'on page '{(choice.Parent != null ? choice.Parent.Name : "[no page]")}'  has no name.");

            // No values (only provided with the custom data provider (ICustomFieldProvider))
            if (!KeyValues.ContainsKey(choice.FieldRelation.Name))
                return null;

            // The filter below is deferred, so it runs once for Count() and again when the options
            // are built.
            List<FieldRelations.FieldRelation.KeyValue> allKeyValues = KeyValues[choice.FieldRelation.Name];
            var keyValues = allKeyValues.Where(keyValue =>
            {
                // The parent check applies only when this relation has a parent relation and the
                // entry names a parent; entries whose parent is Guid.Empty skip it.
                if (choice.FieldRelation.ParentFieldRelation != null && keyValue.ParentKeyValueID != Guid.Empty)
                {
                    var keyField = choice.FieldRelation.ParentFieldRelation.KeyField.Field;
                    var parentChoiceField = keyField as Controls.IChoiceControl;
                    string keyFieldValue = null;
                    // Without a model no parent value is read, so every entry that names a parent
                    // is hidden.
                    if (coreModel != null)
                    {
                        // For a choice parent, the parent value is the Name of the first selected
                        // option, read in the parent's own real container.
                        if (parentChoiceField != null)
                        {
                            var container = keyField.GetRealContainer(coreModel, containerIdentificator)?.FirstOrDefault();
                            var selOptions = parentChoiceField.GetSelectedOptions(coreModel, container);
                            if (selOptions != null && selOptions.Length > 0)
                                keyFieldValue = selOptions[0].Name;
                        }
                        else
                        {
                            //while parentChoiceField can not have parents most times, container as null works well enough
                            keyFieldValue = keyField.GetStringValue(coreModel, containerIdentificator);
                        }

                    }

                    if (String.IsNullOrEmpty(keyFieldValue))
                    {
                        return false;
                    }

                    Dictionary<string, FieldRelations.FieldRelation.KeyValue> parentAvaiableValues;
                    FieldRelations.FieldRelation.KeyValue parentKeyValue;
                    // A parent value that is not in the parent relation's dictionary, or whose
                    // entry there is null, hides the child.
                    if (!KeyValuesDictionary.TryGetValue(choice.FieldRelation.ParentFieldRelation.Name, out parentAvaiableValues)
                        || !parentAvaiableValues.TryGetValue(keyFieldValue, out parentKeyValue)
                        || parentKeyValue == null)
                        return false;

                    // Example: the parent field selects "A", whose entry has KeyValueID P, so only
                    // child entries whose ParentKeyValueID is P are kept.
                    if (keyValue.ParentKeyValueID != parentKeyValue.KeyValueID)
                        return false;
                }

                DateTime? startDate = null;
                DateTime? endDate = null;

                // Dates are parsed with the current culture; a string that cannot be parsed throws
                // FormatException out of the filter.
                if (!string.IsNullOrEmpty(keyValue.StartDate))
                    startDate = Convert.ToDateTime(keyValue.StartDate, System.Globalization.CultureInfo.CurrentCulture);

                if (!string.IsNullOrEmpty(keyValue.EndDate))
                {
                    DateTime endInclusiveDate = Convert.ToDateTime(keyValue.EndDate, System.Globalization.CultureInfo.CurrentCulture);
                    // Adding a day makes the end date inclusive: an end of day D parses to D at
                    // midnight and becomes D+1 at midnight, so any time on D passes.
                    endDate = endInclusiveDate.AddDays(1);
                }


                // No start/end dates
                if (!startDate.HasValue && !endDate.HasValue)
                    return true;

                // Has start and end dates
                if (startDate.HasValue && endDate.HasValue)
                    return DateTime.Now >= startDate && DateTime.Now <= endDate;

                if (startDate.HasValue)
                    return DateTime.Now >= startDate;

                return DateTime.Now <= endDate;
            });

            // An empty result returns null rather than an empty array, the same as a missing
            // relation.
            if (keyValues.Count() == 0)
                return null;

            if (choice.SortDirection != SortDirection.NoSort)
            {
                // OrderBy is stable, so entries that compare as equal, such as equal sequences,
                // keep their stored order.
                keyValues = keyValues.OrderBy(keyValue => keyValue, new Comparer() { SortDirection = choice.SortDirection });
            }

            // Options built here are marked IsVirtual, which GetOption does not set on its single
            // option.
            var fieldOptions = keyValues.Select(keyValue => new FieldOption()
            {
                Caption = keyValue.FieldCaption,
                Name = keyValue.FieldValue,
                IsVirtual = true
            }).ToArray();

            return fieldOptions;
        }
    }
}
