using System;

using Crownwood.DotNetMagic.Controls;
using eDocument.Core;
using eDocument.Designer.Common;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// A tree node of the designer. A node of the tool box carries the type of object it creates
    /// (CoreType) and the caption the new field gets; a node of the document map or of an editor
    /// carries the core object it shows (CoreObject).
    /// </summary>
    public class DesignerNode : Node, IDesignerObject
    {
        /// <summary>A node for a type (tool box) or a core object; a group header passes null.</summary>
        public DesignerNode(object typeOrCoreObject, string text) : base(text)
        {
            CoreType = typeOrCoreObject as Type;
            CoreObject = typeOrCoreObject as IeDocumentCoreObject;
        }

        public DesignerNode(IeDocumentCoreObject coreObject, string text, System.Drawing.Image image) : this(coreObject, text)
        {
            Image = image;
        }

        /// <summary>A tool box node: the type created on a drop, its image and the new object's caption.</summary>
        public DesignerNode(Type coreType, string text, System.Drawing.Image image, string caption) : this(coreType, text)
        {
            Image = image;
            Caption = caption;
        }

        public Type CoreType { get; private set; }

        /// <summary>The caption a dropped field gets; null means the node's text.</summary>
        public string Caption { get; private set; }

        public IeDocumentCoreObject CoreObject { get; private set; }

        /// <summary>Shows the caption of the object (the core object, else the Tag), or its text when it has none.</summary>
        public void UpdateObject()
        {
            object shown = (object)CoreObject ?? Tag;
            if (shown == null)
                return;
            var captionable = shown as ICaptionable;
            string caption = captionable != null ? captionable.Caption : null;
            Text = string.IsNullOrEmpty(caption) ? shown.ToString() : caption;
        }

        public void SetFocus()
        {
            Select();
        }

        public void RemoveFocus()
        {
        }

        public IDesignerObject Delete()
        {
            Remove();
            return null;
        }

        public IDesignerObject Cut()
        {
            return this;
        }
    }
}
