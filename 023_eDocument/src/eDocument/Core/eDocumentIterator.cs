/*
 * Moves through a document's sections on next and previous calls. It skips sections that are not
 * visible for the given model and enters or leaves sub-paths according to navigator selections.
 * All state lives in the one location field: the CanMove checks read it without changing it, while
 * the Move methods call those checks first and then rewrite PathIndex and SectionIndex, recursing
 * to pass over hidden sections. Visibility and selection are evaluated again on each call, so the
 * same location can lead to a different next section once the model changes. Step numbers are
 * found by replaying a fresh iterator from the start.
 */
using System;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;
using Field = eDocument.Controls.Field;

namespace eDocument.Core
{
	/// <summary>
	/// Walks the sections of an priroRo in reading order. The position is an index into
	/// document.PathList plus a section index into that path. Section index -1 means no section has
	/// been reached yet. A non-root path is entered from the section whose navigator option points
	/// to it, and leaving the path returns to that section.
	/// </summary>
	public class eDocumentIterator : IeDocumentIterator
	{
		private readonly priroRo document;
		private IteratorLocation sectionLocation;
		#region Properties
		public priroRo Document{
			get{
				return document;
			}
		}
		
		public IteratorLocation SectionLocation{
			get{
				return sectionLocation;
			}
			set {
				sectionLocation = value;
			}
		}
		#endregion
		
		#region private
		/// <summary>
		/// True for index 0 and for any later index with no visible section before it; false before
		/// the first move. Example: for sections [A hidden, B] at index 1, the result is true.
		/// </summary>
		private bool IsAtFirstSectionInPath(ICoreModel model){
			if(sectionLocation.SectionIndex == -1) return false;
			else if(sectionLocation.SectionIndex == 0) return true;
			else{
				Path sectionPath = document.PathList[this.SectionLocation.PathIndex];
				if(sectionPath == null) return false;
				for (int i = this.SectionLocation.SectionIndex - 1; i >= 0; i--) {
					if(sectionPath.Sections[i].EvaluateVisible(model)){
						return false;
					}
				}
				return true;
			}
		}
		
		#endregion
		
		#region IeDocument iterator
		public bool CanMovePrevious(ICoreModel model){
			if (model == null) throw new ArgumentNullException("model");
			// Inside a sub-path, the first section can still go back, to the section that opened
			// the path.
			if(CurrentSection == null) return false;
			if(IsInRootPath && IsAtFirstSectionInPath(model)) return false;
			return true;
		}
		public bool CanMoveNext(ICoreModel model){
			if (model == null) throw new ArgumentNullException("model");
			// There are three ways forward: a later visible section in this path, a sub-path
			// opened by the current section, or a later visible section in some enclosing path.
			if(!IsAtLastSectionInPath(model)){
				return true;
			} else if(CanMoveIntoPath(model) != null || CanMoveOutOfPathAndMoveNext(model)){
				return true;
			}
			return false;
			
		}
		private Path CanMoveIntoPath(ICoreModel model){
			if(CurrentSection == null) return null;
			Path outPath1;
			// A hidden section never opens its sub-path, and a selected path counts only if it has
			// at least one visible section.
			if(!CurrentSection.EvaluateVisible(model) || !CurrentSection.HasSelectedSubPath(model, out outPath1)) return null;
			
			if(outPath1.Sections.Count == 0) return null;
			foreach (Section item in outPath1.Sections) {
				if(item.EvaluateVisible(model)){
					return outPath1;
				}
			}
			return null;
			
		}
		private bool CanMoveOutOfPathAndMoveNext(ICoreModel model){
			return CanMoveOutOfPathAndMoveNextHelper(CurrentSection, model);
		}
		/// <summary>
		/// Climbs from section to option to field to the parent section, for as long as no visible
		/// section follows the opening section in its path.
		/// </summary>
		private bool CanMoveOutOfPathAndMoveNextHelper(Section section, ICoreModel model){
			
			// This tests the iterator's current path, not the path of section. On recursion, the
			// climb ends at the root through the check below.
			if(IsInRootPath){
				return false;
			} else{
				
				int parentSectionIndex = GetParentSectionIndex(section);
				if(section.Parent == document.RootPath) return false;
				
				PathNavigatorOption option = section.Parent.ParentOption;
				Field field = option.ParentField;
				Section parentSection =field.Parent;
				Path parentPath  = parentSection.Parent;
				// Example: a root of [S0, S1, S2] where S1 opens path P. From P's last section the
				// climb reaches S1 at index 1 and returns true if S2 is visible; otherwise it
				// recurses from S1, which lies in the root path, and returns false.
				if(parentSectionIndex == parentPath.Sections.Count - 1 ){
					return CanMoveOutOfPathAndMoveNextHelper(parentSection, model);
				} else{
					for (int i = parentSectionIndex + 1; i < parentPath.Sections.Count; i++) {
						if(parentPath.Sections[i].EvaluateVisible(model)){
							return true;
						}
					}
					return CanMoveOutOfPathAndMoveNextHelper(parentSection, model);
				}
			}
			
			
		}
		
		internal bool IsAtLastSectionInPath(ICoreModel model){
			// With SectionIndex -1 the loop scans the whole path, so the start position counts as
			// last only when no section is visible.
			if(sectionLocation.SectionIndex == CurrentPath.Sections.Count - 1) return true;
			Path currentPath = document.PathList[this.SectionLocation.PathIndex];
			if(currentPath == null) return false;
			for (int i = this.SectionLocation.SectionIndex + 1; i < currentPath.Sections.Count; i++) {
				if(currentPath.Sections[i].EvaluateVisible(model)){
					return false;
				}
			}
			return true;
		}
		private bool IsInRootPath{
			get {
				if(CurrentPath.Parent == null) {
					return true;
				}
				return false;
			}
		}
		public Section CurrentSection{
			get{
				// Before the first move there is no section. An index outside the path is reported
				// as a CoreException that names both indices.
				if(this.SectionLocation.SectionIndex == -1) return null;
				Section section = null;
				try {
					section = CurrentPath.Sections[sectionLocation.SectionIndex];
				} catch (ArgumentOutOfRangeException ex) {
					throw new CoreException(string.Format("Error trying to get CurrentSection: The iterator was set to an invalid sectionlocation [PathIndex={0}] [SectionIndex={1}]",sectionLocation.PathIndex,sectionLocation.SectionIndex),ex);
				}
				return section;
				
			}
		}
		
		public Path CurrentPath{
			get{
				try {
					return document.PathList[sectionLocation.PathIndex];
				} catch (ArgumentOutOfRangeException ex) {
					throw new CoreException(string.Format("Error trying to get CurrentPath: The iterator was set to an invalid pathlocation [PathIndex={0}].",
					                                      sectionLocation.PathIndex),ex);
				}
			}
		}
		#endregion
		#region constructor
		public eDocumentIterator(priroRo document){
			if(document == null){
				throw new ArgumentNullException("document","The edocument iterator must be initialized with an priroRo object");
			}
			this.document = document;
			// Reset and MoveFirst start at PathIndex 0, which these checks require to be the root,
			// and moving from the start needs at least one root section.
			if(this.document.RootPath == null){
				throw new ArgumentException("The document is not valid. The document doesn't have a root path.","document");
			}
			if(this.document.RootPath.Sections.Count == 0){
				throw new ArgumentException("The document is not valid. The document doesn't have any sections in it's root path.","document");
			}
			if(this.document.PathList == null){
				throw new ArgumentException("The document is not valid. The document's pathlist is null.","document");
			}
			if(this.document.PathList.Count == 0){
				throw new ArgumentException("The document is not valid. The document's pathlist does not contain any paths.","document");
			}
			if(this.document.PathList[0] != this.document.RootPath){
				throw new ArgumentException("The document is not valid. The document's pathlist does not contain the document's root path at index 0.","document");
			}
			Reset();
		}
		
		internal void Reset(){
			sectionLocation = new IteratorLocation();
			// -1 because not at first section yet
			sectionLocation.PathIndex = 0;
			sectionLocation.SectionIndex = -1;
		}
		#endregion
		
		public Section GetSection(DOM.SectionLocation sectionLocation){
			Path path = this.document.PathList[sectionLocation.PathIndex];
			Section section = path.Sections[sectionLocation.SectionIndex];
			return section;
		}
		#region private
		
		/// <summary>
		/// Gets the integer index of the section in the parent path from which the argument <paramref name="section"/> was moved into a path and returns the index.
		/// Returns -1 if the section is in the root path.
		/// </summary>
		private int GetParentSectionIndex(Section section){
			if(section.Parent.Parent == null){
				return -1;
			}
			PathNavigatorOption option = section.Parent.ParentOption;
			Field field = option.ParentField;
			Section parentSection =field.Parent;
			Path parentPath  = parentSection.Parent;
			int parentSectionIndex = parentPath.Sections.IndexOf(parentSection);
			
			return parentSectionIndex;
			
			
		}
		/// <summary>
		/// returns the index of the parent path from which the the argument <paramref name="path"/> was created. Returns -1 if the path is the root path.
		/// </summary>
		private int GetParentPathIndex(Path path){
			int parentPath = document.PathList.IndexOf(path.Parent);
			return parentPath;
		}
		/// <summary>
		/// Returns a path object if the section contains a pathnavigator with a selected option. returns null if no navigator contains a selected option.
		/// </summary>
		public static Path MoveIntoPath(Section section, ICoreModel model){
			// A visible navigator with no options ends the search at once with null. Otherwise the
			// first option, in field and option order, that has a target path, is selected for the
			// model and has sections wins. Unlike CanMoveIntoPath, this does not require the
			// returned path's sections to be visible.
			if(!section.HasSubPaths) return null;
			for (int i = 0; i < section.FieldCount; i++) {
				if(section.GetField(i) is PathNavigatorControl){
					PathNavigatorControl pathNavigator = (PathNavigatorControl)section.GetField(i);
					if(!pathNavigator.EvaluateVisible(model)) continue;
					if(pathNavigator.Options.Count == 0) {
						return null;
					}
					for (int j = 0; j < pathNavigator.Options.Count; j++) {
						if(pathNavigator.Options[j] is PathNavigatorOption){
							PathNavigatorOption pathOption = (PathNavigatorOption)pathNavigator.Options[j];
							if( pathOption.GoToPath != null &&
							   pathNavigator.IsSelected(pathOption, model, null)
							   && pathOption.GoToPath.Sections.Count != 0){
								return pathOption.GoToPath;
							}
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the index of the currentpath. Used for updating pathlocation variables.
		/// </summary>
		private int GetPathIndex(Path path){
			return document.PathList.IndexOf(path);
		}
		#endregion
		public bool MoveNext(ICoreModel model){
			if (model == null) throw new ArgumentNullException("model");
			
			if(!CanMoveNext(model)){
				return false;
			}
			// Saved so the result can report whether the location ended on a different section.
			Section initialCurrentSection = CurrentSection;
			Path nextPath = CanMoveIntoPath(model);
			if(nextPath != null){
				// The entered path must be in PathList for GetPathIndex to find it. Hidden
				// sections at its start are passed over by recursive MoveNext calls.
				sectionLocation.SectionIndex = 0;
				sectionLocation.PathIndex = GetPathIndex(nextPath);
				// Jump section if not visible
				while(!CurrentSection.EvaluateVisible(model)){
					MoveNext(model);
				}
			} else if(!IsAtLastSectionInPath(model)){
				sectionLocation.SectionIndex++;
				// Jump section if not visible
				while(!CurrentSection.EvaluateVisible(model)){
					MoveNext(model);
				}
			} else {
				// Each MoveOutOfCurrentPath lands on the section that opened the path. The climb
				// continues while that section is itself the last visible one in a non-root path.
				while(IsAtLastSectionInPath(model) && !IsInRootPath){
					MoveOutOfCurrentPath();
				}
				
				if(!IsAtLastSectionInPath(model)){
					// Steps past the opening section, since its sub-path has been finished.
					sectionLocation.SectionIndex++;
					// Jump section if not visible
					while(!CurrentSection.EvaluateVisible(model) && !IsAtLastSectionInPath(model)){
						MoveNext(model);
					}
				}
			}
			
			// Section references are compared, so false means the location ended on the section it
			// started from.
			return (CurrentSection != initialCurrentSection);
		}
		
		private void MoveOutOfCurrentPath(){
			// Callers reach this only outside the root path, where both indices resolve to a
			// parent.
			int parentSectionIndex = -1;
			int parentPathIndex = -1;
			parentSectionIndex = GetParentSectionIndex(CurrentSection);
			parentPathIndex = GetParentPathIndex(CurrentPath);
			
			sectionLocation.SectionIndex = parentSectionIndex;
			sectionLocation.PathIndex = parentPathIndex;
		}
		public bool MovePrevious(ICoreModel model){
			if (model == null) throw new ArgumentNullException("model");
			
			if(!CanMovePrevious(model)) return false;
			
			Section initialCurrentSection = CurrentSection;
			
			// Going back onto a section that opens a sub-path lands on the last section of that
			// path, and of any path nested in it, mirroring the forward order. A hidden landing
			// section is passed over by recursive MovePrevious calls.
			if(!IsAtFirstSectionInPath(model)){
				sectionLocation.SectionIndex--;
				MoveToLastSectionInVisitedPath(model);
				// Jump section if not visible
				while(!CurrentSection.EvaluateVisible(model)){
					MovePrevious(model);
				}
			} else {
				// At the first visible section of a sub-path, going back returns to the opening
				// section itself.
				MoveOutOfCurrentPath();
			}
			
			
			return (CurrentSection != initialCurrentSection);
		}
		
		private void MoveToLastSectionInVisitedPath(ICoreModel model){
			// Recurses while each landing section opens another selected path that has a visible
			// section. It may land on a hidden last section, which MovePrevious then steps back
			// from.
			Path nextPath = CanMoveIntoPath(model);
			if(nextPath != null){
				this.sectionLocation.PathIndex = GetPathIndex(nextPath);
				this.sectionLocation.SectionIndex = CurrentPath.Sections.Count - 1;
				MoveToLastSectionInVisitedPath(model);
			}
		}
		
		public void MoveFirst(ICoreModel model){
			// From the start position, MoveNext lands on the first visible section of the root
			// path.
			sectionLocation.SectionIndex = -1;
			sectionLocation.PathIndex = 0;
			MoveNext(model);
		}
		
		public void MoveTo(IteratorLocation sectionLocation){
			IteratorLocation state = this.sectionLocation;
			// CurrentSection checks both indices, unless SectionIndex is -1, in which case
			// PathIndex goes unchecked. On failure, the saved location is assigned back before the
			// exception is rethrown.
			this.sectionLocation.PathIndex = sectionLocation.PathIndex;
			this.sectionLocation.SectionIndex = sectionLocation.SectionIndex;
			try {
				object o = CurrentSection;
			} catch (Exception e) {
				this.sectionLocation = state;
				throw e;
			}
		}
		
		public int GetCurrentStepNumber(ICoreModel model){
			// Counts the MoveNext calls a fresh iterator needs to reach the current section: the
			// first visible section gives 1 and the start position gives 0. If the section is
			// never reached, the number of successful moves is returned.
			eDocumentIterator tempIterator = new eDocumentIterator(this.Document);
			int retValue = 0;
			while(tempIterator.CurrentSection != this.CurrentSection){
				if(!tempIterator.MoveNext(model)) break;
				retValue++;
			}
			return retValue;
		}
		public int GetTotalNumberOfSteps(ICoreModel model){
			// Counts successful MoveNext calls from the start. Like GetCurrentStepNumber, it
			// replays the whole walk on every call, so its cost grows with the document.
			eDocumentIterator tempIterator = new eDocumentIterator(this.Document);
			int retValue = 0;
			while(tempIterator.MoveNext(model)){
				retValue++;
			}
			return retValue;
		}
	}
}
