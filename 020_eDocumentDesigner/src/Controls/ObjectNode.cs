using System;
using System.Drawing;
using Crownwood.DotNetMagic.Controls;
using eDocument.Designer.Model;

namespace eDocument.Designer.Controls
{


    /// <summary>
    /// A node that contains any type of object.
    /// </summary>
	public class ObjectNode : Node
	{
        /// <summary>
        /// The object that this object node displays.
        /// </summary>
        object objectValue;

        /// <summary>
        /// Gets or sets the object that this object node displays.
        /// </summary>
        public object ObjectValue
        {
            get { return objectValue; }
            set { objectValue = value; }
        }

		public ObjectNode(object o)
		{
			// This constructor leaves Text and Image unset.
			objectValue = o;
		}
		public ObjectNode(object o, string text) : this(o, text, null){}
		public ObjectNode(object o, string text, System.Drawing.Image img)
		{
			ObjectValue = o;
			// Only the first line of the text is shown in the node, so "A\nB" shows "A". Null text
			// is passed through as is.
			if(text != null && text.IndexOf('\n') != -1) text = text.Substring(0, text.IndexOf('\n'));
			this.Text = text;
            this.Image = img;
		}

        public void UpdateObject()
        {
        }

        public void SetFocus()
        {
        }

        public void RemoveFocus()
        {
        }

	} //End of ObjectNode class
}
