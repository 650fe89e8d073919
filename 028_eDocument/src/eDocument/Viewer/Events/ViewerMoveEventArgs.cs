/*
 * Holds the settings for one move through the viewer's sections: the direction, the target section
 * location, whether to validate after moving, a field GUID and a container identificator. It also
 * carries the instance data inherited from ViewerEventArgs. Every member is a plain stored value,
 * and only the constructor does any work.
 */
using eDocument.Core.Model;
using System.Web.UI.WebControls;
using eDocument.DOM;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// Used to hold attributes for move event.
    /// </summary>
    internal class ViewerMoveEventArgs : ViewerEventArgs
    {

        private MoveDirection moveDirection;
        private IteratorLocation sectionLocation;
        private bool validateAfterMove;
        string fieldGuid;

        private string _containerIdentificator;
        internal string FieldGuid
        {
            get { return fieldGuid; }
            set { fieldGuid = value; }
        }

        internal bool ValidateAfterMove
        {
            get { return validateAfterMove; }
            set { validateAfterMove = value; }
        }

        public MoveDirection MoveDirection
        {
            get { return moveDirection; }
            set { moveDirection = value; }
        }

        public IteratorLocation SectionLocation
        {
            get { return sectionLocation; }
            set { sectionLocation = value; }
        }

        internal string ContainerIdentificator
        {
            get { return _containerIdentificator; }
            set { _containerIdentificator = value; }
        }

        public ViewerMoveEventArgs()
        {
            // A fresh instance always has an IteratorLocation ready to fill, so SectionLocation is
            // not null until a caller assigns null through the setter.
            sectionLocation = new IteratorLocation();
        }
    }
}
