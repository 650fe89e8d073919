/*
 * Shows the open core document as a tree. A document node sits at the top, then the root path,
 * then sections with their fields, panel children, and the paths reached through navigator options
 * or section groups. The tree is rebuilt from scratch when a document is opened or created, when
 * the structure is modified and when settings change, and it is cleared when the document closes.
 * Selection follows FormManager both ways: picking a node focuses its designer object, and a
 * focused object selects its node. Editing a node label writes the new caption into the core
 * object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using eDocument.Controls;
using eDocument.Core;
using eDocument.DOM;
using eDocument.Designer.Controls;
using eDocument.Designer.Common;
using eDocument.Designer.Events;
using eDocument.Designer.Model;
using LabelEditEventArgs = Crownwood.DotNetMagic.Controls.LabelEditEventArgs;

namespace eDocument.Designer.Views
{
    public class DocumentMap : UserControl
    {
        private ImageList imageList1;
        private IContainer components;
        private TreeControl treeControl;

        /// <summary>
        /// Holds the node that SelectNode last matched, so its text can be refreshed when a
        /// property value changes. It is null when the last search found no node.
        /// </summary>
        private DesignerNode _focusedNode;

        public NodeCollection Nodes
        {
            get { return treeControl.Nodes; }
        }

        public TreeControl TreeControl
        {
            get
            {
                return treeControl;
            }
        }

        /// <summary>
        /// Looks up the designer object for the selected node's core object and focuses it.
        /// OverrideScrollToControl is reset to false first. A node without a designer object only
        /// changes the tree selection.
        /// </summary>
        private void treeControl_AfterSelect(TreeControl tc, NodeEventArgs e) {
            IDesignerObject fo = FormManager.Instance.FindDesignerObject(((DesignerNode)e.Node).CoreObject);
            FormManager.Instance.OverrideScrollToControl = false;
            if (fo != null) {
                FormManager.Instance.SetFocusedObject(fo);
            }
        }

        /// <summary>
        /// InitializeComponent only loads the image list; the tree control is created and styled
        /// here, and it allows multiple selection.
        /// </summary>
        public DocumentMap()
        {
            InitializeComponent();
            treeControl = new TreeControl();
            treeControl.SetTreeControlStyle(
                FormManager.Instance.Configuration.DocumentMapStyle);
            treeControl.Dock = DockStyle.Fill;
            treeControl.SelectMode = SelectMode.MultipleSelect;
            Controls.Add(treeControl);
            treeControl.AfterLabelEdit += treeControl_AfterLabelEdit;
            treeControl.AfterSelect += treeControl_AfterSelect;

            FormManager.Instance.DocumentStructureModified += DocumentStructureModified;
            FormManager.Instance.DocumentCreated += DocumentCreated;
            FormManager.Instance.DocumentClosed += DocumentClosed;
            FormManager.Instance.DocumentOpened += Instance_DocumentOpened;

            FormManager.Instance.ObjectFocused += ObjectFocused;
            FormManager.Instance.PropertyValueChanged += InstanceOnPropertyValueChanged;
            FormManager.Instance.ConfigurationSettingsChanged += ConfigurationSettingsChanged;
        }



        private void InstanceOnPropertyValueChanged(object sender, EventArgs eventArgs)
        {
            // The null-conditional chain sets the node text to null when no object is focused
            // instead of throwing.
            if (_focusedNode != null)
                _focusedNode.Text = FormManager.Instance?.FocusedObject?.CoreObject?.Caption;
        }
        private void Instance_DocumentOpened(object sender, EventArgs e)
        {
            UpdateDocumentMap();
        }

        private void ConfigurationSettingsChanged(object sender, EventArgs e)
        {
            TreeControl.SetTreeControlStyle(FormManager.Instance.Configuration.DocumentMapStyle);
            UpdateDocumentMap();
        }

        private void ObjectFocused(object sender, CoreObjectFocusedArgs e) {

            // turn off the event listener to prevent Instance_ObjectFocused from yet another call
            treeControl.AfterSelect -= treeControl_AfterSelect;

            SelectNode(e.FocusedObject);

            treeControl.AfterSelect += treeControl_AfterSelect;
        }

        private void DocumentClosed(object sender, EventArgs e)
        {
            Nodes.Clear();
        }

        private void DocumentCreated(object sender, EventArgs e)
        {
            UpdateDocumentMap();
        }

        private void DocumentStructureModified(object sender, EventArgs e)
        {
            UpdateDocumentMap();
        }

        /// <summary>
        /// Clears the tree first, so with no core document it stays empty. Image 0 marks the
        /// document node, image 2 marks paths and image 1 marks sections; fields get no image.
        /// </summary>
        private void UpdateDocumentMap()
        {
            treeControl.Nodes.Clear();
            
            if (FormManager.Instance.CoreDocument != null)
            {
                
                
                {
                    var doc = FormManager.Instance.CoreDocument;
                    var newNode = new DesignerNode(doc, doc.Caption, imageList1.Images[0]);

                    var rootNode = new DesignerNode(doc.RootPath, doc.RootPath.Caption, imageList1.Images[2]);
                    rootNode = FillPath(doc.RootPath);
                    newNode.Nodes.Add(rootNode);

                    treeControl.Nodes.Add(newNode);
                    treeControl.SetTreeControlStyle(FormManager.Instance.Configuration.DocumentMapStyle);

                    newNode.Expand();
                    rootNode.Expand();

                    // rerender the selected focus node (if any), treeview does not highlight correctly otherwise.
                    if (FormManager.Instance.FocusedObject != null)
                    {
                        SelectNode(FormManager.Instance.FocusedObject);
                    }
                }
                
                
            }
        }
        /// <summary>
        /// Recursively builds the subtree for a path or section group and returns null for a null
        /// container. The container must implement ICaptionable, because it is cast for its
        /// caption. Plain sections list their fields, while section groups recurse as nested
        /// containers. Fields of a PathNavigatorControl get one subtree per option's GoToPath, and
        /// Panel fields get only one level of child nodes.
        /// </summary>
        private DesignerNode FillPath(ISectionContainer p)

        {
            if (p != null)
            {

                var pathNode = new DesignerNode(p, ((ICaptionable)p).Caption, imageList1.Images[2]);


                foreach (var section in p.Sections)
                {
                    var sectionNode = new DesignerNode(section, section.Caption, imageList1.Images[1]);

                    if (!(section is SectionGroup))
                    {

                        foreach (var field in section.GetFields())
                        {
                            string caption = field.Caption;

                            // A field without a caption is shown by its name in brackets, so a
                            // field named Amount becomes "[Amount]". If the field has no name
                            // either, it gets the fixed placeholder text.
                            if (string.IsNullOrEmpty(caption))
                            {
                                var nameable = field as INameable;
                                if (nameable != null && !string.IsNullOrEmpty(nameable.Name))
                                    caption = string.Format("[{0}]", nameable.Name);
                                else
                                    caption = "-- ingen ledetekst --";
                            }

                            var fieldNode = new DesignerNode(field, caption);
                            //Its path Naigation field
                            if (field is PathNavigatorControl)
                            {
                                // An exception while walking the options is caught and discarded.
                                // The subtrees already added stay, and the field and section nodes
                                // are left unexpanded.
                                try
                                {
                                    foreach (var pathOption in (((PathNavigatorControl)field).Options))
                                    {
                                        DesignerNode path = FillPath(((PathNavigatorOption)pathOption).GoToPath);
                                        fieldNode.Nodes.Add(path);

                                    }
                                    fieldNode.Expand();
                                    sectionNode.Expand();

                                }
                                catch
                                {
                                }
                            }
                            else if (field is eDocument.Controls.Panel)
                            {
                                foreach (var panelObject in (((eDocument.Controls.Panel)field).GetFields()))
                                {
                                    var panelObjectNode = new DesignerNode(panelObject, panelObject.Caption);
                                    fieldNode.Nodes.Add(panelObjectNode);
                                }
                                fieldNode.Expand();
                              
                            }

                            sectionNode.Nodes.Add(fieldNode);
                        }
                        pathNode.Nodes.Add(sectionNode);
                    }
                    else
                    {
                        // nested path
                          DesignerNode path = FillPath((DOM.SectionGroup)section);
                          pathNode.Nodes.Add(path);


                    }

                }
                pathNode.Expand();

                return pathNode;

            }
            else
                return null;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DocumentMap));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.SystemColors.Control;
            // 
            // DocumentMap
            // 
            this.Name = "DocumentMap";

        }

        /// <summary>
        /// Casts the node's core object to ICaptionable and stores the edited label as its caption.
        /// It then has the matching designer object, if one exists, refresh itself.
        /// </summary>
        private void treeControl_AfterLabelEdit(TreeControl tc, LabelEditEventArgs e) {
            var node = (DesignerNode)e.Node;
            ((ICaptionable)node.CoreObject).Caption = e.Label;

            // finn ut hvilket objekt det gjelder og update det
            IDesignerObject designerObject = FormManager.Instance.FindDesignerObject(node.CoreObject);
            if (designerObject != null)
                designerObject.UpdateObject();
        }

        /// <summary>
        /// Searches from the first top-level node, which is the document node. It selects the match
        /// only when it is not already selected, so no redundant AfterSelect is raised.
        /// _focusedNode is updated even when no match is found, but it stays as it is for a null
        /// object or an empty tree.
        /// </summary>
        private void SelectNode(IDesignerObject designerObject)
        {
            if (designerObject != null) {
                DesignerNode currentNode = null;
                if (treeControl.Nodes != null && treeControl.Nodes.Count > 0) {
                    currentNode = findNode(designerObject, (DesignerNode)treeControl.Nodes[0]);

                    if (currentNode != null && treeControl.SelectedNode != currentNode) {
                        currentNode.Select();
                    }
                    _focusedNode = currentNode;
                }
            }
        }
        /// <summary>
        /// A pre-order depth-first search that returns the first node whose CoreObject equals the
        /// designer object's core object, or null. Once a match is found, the while loop stops
        /// visiting the remaining siblings.
        /// </summary>
        private DesignerNode findNode(IDesignerObject designerObject, DesignerNode node) {
            DesignerNode treeNode = null;
            int i = 0;
            if (designerObject != null && node.CoreObject.Equals(designerObject.CoreObject))
                treeNode = node;

            while (treeNode == null && i < node.Nodes.Count) {
                treeNode = findNode(designerObject, (DesignerNode)node.Nodes[i++]);
            }
            return treeNode;
        }
    }
}
