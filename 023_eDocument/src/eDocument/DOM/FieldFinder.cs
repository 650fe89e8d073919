/*
 * Collects typed fields from a document model by walking its paths, then their sections, then
 * their fields, pruning at each level with a predicate. The public Find supplies the pruning rules
 * itself: a path is kept only if IsSelected on the model returns true, and a section only if
 * EvaluateVisible does. Each field whose runtime type is TFieldType and which passes the caller's
 * predicate goes to a match action, which here appends it to the result. The stored document and
 * model are read on every call, so results reflect their state at call time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using eDocument.Controls;
using eDocument.Core.Model;
using Field = eDocument.Controls.Field;

namespace eDocument.DOM
{
    public class FieldFinder
    {
        private readonly priroRo _document;
        private readonly ICoreModel _model;
        public FieldFinder(priroRo document, ICoreModel model)
        {
            _document = document;
            _model = model;
        }
        
        /// <summary>
        /// Returns an empty collection, not null, when nothing matches, and throws before any
        /// traversal starts if the predicate is null.
        /// </summary>
        public ICollection<TFieldType> Find<TFieldType>(Predicate<TFieldType> fieldPredicate)
            where TFieldType : Field
        {
            if (fieldPredicate == null)
                throw new ArgumentNullException(nameof(fieldPredicate));
            
            ICollection<TFieldType> result = new Collection<TFieldType>();
            
            foreach (var path in _document.PathList)
                ProcessPath(path, currentPath => currentPath.IsSelected(_model, true),
                    currentSection => currentSection.EvaluateVisible(_model, null, true, true), fieldPredicate,
                    matchingField => result.Add(matchingField));

            return result;
        }

        
        /// <summary>
        /// Starts from the document's root path only, using predicates chosen by the caller; a null
        /// path or section predicate lets every path or section through.
        /// </summary>
        private void Find<TFieldType>(Predicate<Path> pathPredicate, Predicate<Section> sectionPredicate,
            Predicate<TFieldType> fieldPredicate, Action<TFieldType> matchAction)
            where TFieldType : Field
        {
            ProcessPath(_document.RootPath, pathPredicate, sectionPredicate, fieldPredicate, matchAction);
        }

        private void ProcessPath<TFieldType>(Path path, Predicate<Path> pathPredicate, Predicate<Section> sectionPredicate, Predicate<TFieldType> fieldPredicate, Action<TFieldType> matchAction)
            where TFieldType : Field
        {
            if (path == null) return;
            // A path with no sections yields nothing, and its path predicate is never evaluated.
            if (path.Sections == null || path.Sections.Count == 0) return;
            if (pathPredicate != null && !pathPredicate(path)) return;
            foreach (var section in path.Sections)
            {
                ProcessSection(section, pathPredicate, sectionPredicate, fieldPredicate, matchAction);
            }
        }
        private void ProcessSection<TFieldType>(Section section, Predicate<Path> pathPredicate, Predicate<Section> sectionPredicate, Predicate<TFieldType> fieldPredicate, Action<TFieldType> matchAction)
            where TFieldType : Field
        {
            if (section == null) return;
            if (section.Fields == null) return;
            if (sectionPredicate != null && !sectionPredicate(section)) return;
            foreach (var field in section.Fields)
            {
                ProcessField(field, pathPredicate, sectionPredicate, fieldPredicate, matchAction);
            }
        }
        private void ProcessField<TFieldType>(Field field, Predicate<Path> pathPredicate, Predicate<Section> sectionPredicate, Predicate<TFieldType> fieldPredicate, Action<TFieldType> matchAction)
            where TFieldType : Field
        {
            if (field == null) return;
            // A field that is not a TFieldType is skipped before the predicate runs, so the
            // predicate only ever sees TFieldType instances.
            if (!(field is TFieldType)) return;
            var matchingField = field as TFieldType;
            if (fieldPredicate(matchingField))
                matchAction(matchingField);
        }

    }
}
