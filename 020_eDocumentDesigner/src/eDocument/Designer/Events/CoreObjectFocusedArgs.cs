/*
 * Plain data holders carry event details: the designer object or set of objects that gained focus,
 * the one that lost focus, and the point where a path section was dropped. Each property reads and
 * writes its backing field directly, with no checks.
 */
using Brevity;
using System;
using System.Windows.Forms;
using eDocument.Designer.Common;

namespace eDocument.Designer.Events
{
    public class CoreObjectFocusedArgs : EventArgs
    {
        private IDesignerObject focusedObject;
        public IDesignerObject FocusedObject
        {
            get { return focusedObject; }
            set { focusedObject = value; }
        }

        /// <summary>
        /// Nothing here keeps this array in step with FocusedObject, and either stays null until it
        /// is set.
        /// </summary>
        private IDesignerObject[] focusedObjects;
        public IDesignerObject[] FocusedObjects
        {
            get { return focusedObjects; }
            set { focusedObjects = value; }
        }
    }

    public class DesignerFocusLostArgs
    {
        private IDesignerObject focusLostObject;
        public IDesignerObject FocusedLostObject
        {
            get { return focusLostObject; }
            set { focusLostObject = value; }
        }
    }

    public class PathSectionDroppedArgs
    {

        private System.Drawing.Point pos;
        public System.Drawing.Point Pos
        {
            get { return pos; }
            set { pos = value; }
        }
    }

}
