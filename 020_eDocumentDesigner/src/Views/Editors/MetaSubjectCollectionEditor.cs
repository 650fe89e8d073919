/*
 * Lets a user pick subject items from topics in an XTM topic map and attach them to a LosSubject,
 * editing that object's item collection in place. The constructor keeps the current items in a
 * separate collection, then fills the left tree with available topics and the right tree with the
 * chosen ones. The add and remove buttons change the live collection and rebuild both trees. Any
 * close other than OK swaps the saved collection back in. The topic map file is read once per form
 * instance and downloaded again from a configured URL when the cached copy is missing or over
 * seven days old.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using eDocument.DOM;
using eDocument.Designer.Model;
using Crownwood.DotNetMagic.Controls;
using eDocument.Designer.Controls;
using eDocument.Core;
using Logira;

namespace eDocument.Designer.Views.Editors
{
	public class MetaSubjectCollectionEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the items the LosSubject had on entry in a distinct collection object, so later
		/// adds, removes and sorts on the live collection leave it intact.
		/// </summary>
		LosSubjectItemCollection losSubjectTmp;
		LosSubject losSubject;
		/// <summary>
		/// Rebuilt on each FillLeftSide call with every matching topic, chosen or not; only the
		/// tree filters out chosen ones.
		/// </summary>
		LosSubject losSubjectLeft;

		/// <summary>
		/// Parsed topic map, loaded on the first FillLeftSide call and reused by every later
		/// refresh of the left tree.
		/// </summary>
		XmlDocument xmlDocLos;

        private System.Windows.Forms.Panel panel1;
        private Crownwood.DotNetMagic.Controls.TreeControl treeLeftSideItems;
        private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnCancel;
        private Crownwood.DotNetMagic.Controls.ToolControl toolControl1;
        private Crownwood.DotNetMagic.Controls.TreeControl treeSelectedItems;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnOk;

		/// <summary>
		/// Returns the same object passed to the constructor; whether its items keep the edits
		/// depends on how the form closed.
		/// </summary>
		public LosSubject MetaSubjectCollection
		{
			get
			{
				return this.losSubject;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MetaSubjectCollectionEditor(LosSubject losSubject)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			this.losSubject = losSubject;

			this.losSubjectTmp = new LosSubjectItemCollection();

			if (this.losSubject != null)
			{
				foreach (LosSubjectItem losSubjectItem in this.losSubject.LosSubjectItems)
				{
					losSubjectTmp.Add(losSubjectItem);
				}
			}

			// Both fills read the live collection: the left tree leaves out its items by Id, and
			// the right tree lists them sorted.
			FillLeftSide();
			
			UpdateTreeControl();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.treeSelectedItems = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.treeLeftSideItems = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.btnOk = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.btnCancel = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.toolControl1 = new Crownwood.DotNetMagic.Controls.ToolControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.treeSelectedItems);
            this.panel1.Controls.Add(this.treeLeftSideItems);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 447);
            this.panel1.TabIndex = 3;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(288, 215);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(24, 56);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "<";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(288, 144);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 56);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = ">";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // treeSelectedItems
            // 
            this.treeSelectedItems.AutoEdit = false;
            this.treeSelectedItems.FocusNode = null;
            this.treeSelectedItems.GroupFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.treeSelectedItems.HotBackColor = System.Drawing.Color.Empty;
            this.treeSelectedItems.HotForeColor = System.Drawing.Color.Empty;
            this.treeSelectedItems.LabelEdit = false;
            this.treeSelectedItems.Location = new System.Drawing.Point(320, 0);
            this.treeSelectedItems.Name = "treeSelectedItems";
            this.treeSelectedItems.SelectedNode = null;
            this.treeSelectedItems.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeSelectedItems.Size = new System.Drawing.Size(280, 440);
            this.treeSelectedItems.TabIndex = 2;
            this.treeSelectedItems.Text = "treeControl2";
            // 
            // treeLeftSideItems
            // 
            this.treeLeftSideItems.AutoEdit = false;
            this.treeLeftSideItems.FocusNode = null;
            this.treeLeftSideItems.GroupFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.treeLeftSideItems.HotBackColor = System.Drawing.Color.Empty;
            this.treeLeftSideItems.HotForeColor = System.Drawing.Color.Empty;
            this.treeLeftSideItems.LabelEdit = false;
            this.treeLeftSideItems.Location = new System.Drawing.Point(0, 0);
            this.treeLeftSideItems.Name = "treeLeftSideItems";
            this.treeLeftSideItems.SelectedNode = null;
            this.treeLeftSideItems.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeLeftSideItems.Size = new System.Drawing.Size(280, 440);
            this.treeLeftSideItems.TabIndex = 1;
            this.treeLeftSideItems.Text = "treeControl1";
            // 
            // btnOk
            // 
            this.btnOk.Tag = null;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Tag = null;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolControl1
            // 
            this.toolControl1.Commands.AddRange(new Crownwood.DotNetMagic.Controls.Command.CommandBase[] {
            this.btnOk,
            this.btnCancel});
            this.toolControl1.Location = new System.Drawing.Point(0, 0);
            this.toolControl1.Name = "toolControl1";
            this.toolControl1.Size = new System.Drawing.Size(680, 22);
            this.toolControl1.TabIndex = 2;
            // 
            // MetaSubjectCollectionEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(680, 469);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MetaSubjectCollectionEditor";
            this.Text = "Subject";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolControl1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless a node is selected; each node in the selection then has its
			// item added to the live collection.
			if (this.treeLeftSideItems.SelectedNode != null)
			{
				foreach (DesignerNode designerNode  in this.treeLeftSideItems.SelectedNodes)
				{					
					LosSubjectItem losSubjectItem = (LosSubjectItem)designerNode.CoreObject;
					this.losSubject.LosSubjectItems.Add(losSubjectItem);
				}
				// Rebuilding both trees keeps them in step, since the left tree now hides the
				// newly added items by Id.
				UpdateTreeControl();
				FillLeftSide();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.treeSelectedItems.SelectedNode != null)
			{
				foreach (DesignerNode designerNode  in treeSelectedItems.SelectedNodes)
				{	
					LosSubjectItem losSubjectItem = (LosSubjectItem)designerNode.CoreObject;
					// Removal goes by the item object stored on the node, which came from the live
					// collection when the right tree was built.
					this.losSubject.LosSubjectItems.Remove(losSubjectItem);
				}
				UpdateTreeControl();
				FillLeftSide();
			}
		}

		private void FillLeftSide()
		{
			losSubjectLeft = new LosSubject();

			if (xmlDocLos == null)
			{
				Assembly assem = Assembly.GetExecutingAssembly();
				// The cache file is los.xml in the directory of the executing assembly.
				string filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assem.Location), "los.xml");

				this.xmlDocLos = new XmlDocument();
				// With no resolver, Load does not fetch external resources such as DTDs that the
				// file refers to.
				this.xmlDocLos.XmlResolver = null;

				// A file written eight days ago fails the seven-day test and is downloaded again;
				// a missing file is always downloaded.
				if (!File.Exists(filename) || File.GetLastWriteTime(filename) < DateTime.Now.AddDays(-7))
				{
					try
					{
						// The response is read as UTF-8 text and overwrites the cache file.
						HttpWebRequest httpReq = (HttpWebRequest) WebRequest.Create(FormManager.Instance.Configuration.LosSubjectXmlUrl);
						HttpWebResponse httpResp = (HttpWebResponse) httpReq.GetResponse();
						StreamReader sr = new StreamReader(httpResp.GetResponseStream(),Encoding.UTF8);
							
						StreamWriter sw = new StreamWriter(filename);
						sw.Write(sr.ReadToEnd());
						sw.Flush();
						sw.Close();
						sr.Close();
					}
					catch ( Exception exp )
					{
						// A failed refresh falls back to an older cached file when one exists.
						// Only the cause's message is carried over.
						if (!File.Exists(filename))
							throw new Exception("Can not copy xml file ("+FormManager.Instance.Configuration.LosSubjectXmlUrl.ToString()+" - "+filename+"). " + exp.Message );
					}
				}

				// Load also runs after a failed download when a stale cached file exists.
				xmlDocLos.Load(filename);
			}
			if (xmlDocLos != null)
			{
				XmlNamespaceManager xmlNsMg = new XmlNamespaceManager(xmlDocLos.NameTable); 
				xmlNsMg.AddNamespace("xtm","http://www.topicmaps.org/xtm/1.0/"); 
				xmlNsMg.AddNamespace("xlink","http://www.w3.org/1999/xlink"); 

				// Selects every topic element in the XTM namespace, at any depth.
				XmlNodeList xmlNLTopics = xmlDocLos.SelectNodes("//xtm:topic" ,xmlNsMg);

				
				foreach (XmlNode topicNode in xmlNLTopics)
				{
					if (topicNode.SelectSingleNode("xtm:instanceOf/xtm:topicRef/@xlink:href" ,xmlNsMg) != null)
					{
						// Only topics whose instanceOf reference equals this fixed value become
						// items; all other topics are ignored.
						if (topicNode.SelectSingleNode("xtm:instanceOf/xtm:topicRef/@xlink:href" ,xmlNsMg).InnerText == "#los.emneord")
						{
							LosSubjectItem losSubjectItem = new LosSubjectItem();

							// A matching topic must carry an id, a subject indicator reference and
							// a base name string, since InnerText is read directly from each
							// lookup.
							losSubjectItem.Id							= topicNode.SelectSingleNode("@id" ,xmlNsMg).InnerText;
							losSubjectItem.IndicatorRef					= topicNode.SelectSingleNode("xtm:subjectIdentity/xtm:subjectIndicatorRef/@xlink:href" ,xmlNsMg).InnerText;
							losSubjectItem.Caption						= topicNode.SelectSingleNode("xtm:baseName/xtm:baseNameString" ,xmlNsMg).InnerText;

							this.losSubjectLeft.LosSubjectItems.Add(losSubjectItem);
						}
					}
				}
			}

			this.losSubjectLeft.LosSubjectItems.Sort();

			this.treeLeftSideItems.Nodes.Clear();

			foreach (LosSubjectItem losSubjectItem in this.losSubjectLeft.LosSubjectItems)
			{
				// Set when any chosen item has the same Id. For example, with topics A, B and C
				// and B chosen, only A and C get nodes.
				bool tmp = false;

				foreach (LosSubjectItem losSubjectItemSelected in this.losSubject.LosSubjectItems)
				{
					if (losSubjectItem.Id == losSubjectItemSelected.Id)
						tmp = true;
				}
				if (!tmp)
				{
					// If not already selected
					DesignerNode designerNode = new DesignerNode(losSubjectItem,losSubjectItem.Caption);
					this.treeLeftSideItems.Nodes.Add(designerNode);
				}
			}
		}

		private void UpdateTreeControl()
		{
			this.treeSelectedItems.Nodes.Clear();

			// Sorting reorders the caller's live collection itself, not a copy.
			this.losSubject.LosSubjectItems.Sort();

			foreach (LosSubjectItem losSubjectItem in this.losSubject.LosSubjectItems)
			{
				DesignerNode designerNode = new DesignerNode(losSubjectItem,losSubjectItem.Caption);
				this.treeSelectedItems.Nodes.Add(designerNode);
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			// OK leaves the edits in the live collection, because OnClosing skips the restore for
			// this result.
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Puts the saved collection object back; OnClosing repeats this, since the result is
			// Cancel.
			this.losSubject.LosSubjectItems = this.losSubjectTmp;
			this.Close();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// This also covers closing through the window's close box. When the close is not
			// cancelled and the result is not OK, the saved items replace the edited ones.
			if (!e.Cancel && this.DialogResult != System.Windows.Forms.DialogResult.OK)
				this.losSubject.LosSubjectItems = this.losSubjectTmp;
		}
	}
}
