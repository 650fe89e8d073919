/*
 * Represents one document-map entry as a control that renders its Text either as a postback
 * LinkButton or as a plain Label, depending on IsLink. Clicking the link raises MapItemClick with
 * a ViewerMoveEventArgs carrying the entry's PathIndex, and subclasses override Link_Click to add
 * more location data. Visited, Available and HasSubItems can be read publicly but are set only
 * through internal setters. When ImageUrl is set and ExecuteJavaScript is true, GetImage must run
 * before child controls are created, because only GetImage assigns the image field.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model;
using eDocument.Viewer.Util;

namespace eDocument.Viewer.Controls
{
	internal abstract class MapItem: WebControl, INamingContainer
	{
		private string text;

		private DOM.MoveDirection moveDirection;

		private int pathIndex;

		private bool available;
		private string imageUrl;
		private string imageAltText;
		private bool hasSubItems;
		private bool visited;
		private int depth;
		private bool isLink = false;
		private bool causesValidation = false;
		private bool executeJavaScript = false;
		private Image image;
		private ViewerModel viewerModel;
		internal event EventHandler<ViewerMoveEventArgs> MapItemClick;

		/// <summary>
		/// Raises MapItemClick only when a handler is attached, since an event with no subscribers
		/// is null.
		/// </summary>
		protected void OnMapItemClick(ViewerMoveEventArgs e)
		{
			if ( MapItemClick != null )
			{
				MapItemClick(this, e);
			}
		}
		protected ViewerModel ViewerModel
		{
			get { return viewerModel; }
		}
		public bool ExecuteJavaScript
		{
			get { return executeJavaScript;}
			set { executeJavaScript = value;}
		}

		public bool IsLink
		{
			get {return isLink;}
		}
		internal void SetIsLink(bool val)
		{
			isLink = val;
		}

		public int Depth
		{
			get {return depth;}
			set {depth = value;}
		}

		public bool Visited
		{
			get {return visited;}
		}
		internal void SetVisited(bool val)
		{
			visited = val;
		}

		public bool HasSubItems
		{
			get {return hasSubItems;}
		}
		internal void SetHasSubItems(bool val)
		{
			hasSubItems = val;
		}
		
		public string ImageUrl
		{
			get
			{
				return imageUrl;
			}
			set
			{
				imageUrl = value;
			}
		}

		public string ImageAltText
		{
			get
			{
				return imageAltText;
			}
			set
			{
				imageAltText = value;
			}
		}

		public bool Available
		{
			get {return available;}
		}
		internal void SetAvailable(bool val)
		{
			available = val;
		}

		internal int PathIndex
		{
			get {return pathIndex;}
			set {pathIndex = value;}
		}

		internal DOM.MoveDirection MoveDirection
		{
			get { return moveDirection; }
			set{moveDirection = value;}
		}
		/// <summary>
		/// Derived from MoveDirection: Forward maps to AfterCurrentPage, Backward to
		/// BeforeCurrentPage, and any other value to CurrentPage.
		/// </summary>
		public MapItemPosition MapItemPosition
		{
			get
			{
				if ( moveDirection == DOM.MoveDirection.Forward )
				{
					return MapItemPosition.AfterCurrentPage;
				}
				else if ( moveDirection == DOM.MoveDirection.Backward )
				{
					return MapItemPosition.BeforeCurrentPage;
				}
				else
				{
					return MapItemPosition.CurrentPage;
				}
			}
		}
		
		public string Text 
		{
			get {return text;}
			set { 
				text = value;
			}
		}

		public bool CausesValidation
		{
			get {return causesValidation;}
			set {causesValidation = value;}
		}
		protected MapItem(ViewerModel model)
		{
			viewerModel = model;
		}

		/// <summary>
		/// Each call with a non-blank ImageUrl builds a new Image with a fresh GUID as its ID and
		/// stores it in the image field; with a null or blank ImageUrl it returns whatever was
		/// stored before, which is null if none was built.
		/// </summary>
		public Image GetImage()
		{
			if ( HasImageUrl() == true )
			{
				image = new Image();
				image.ImageUrl = ImageUrl;
				image.AlternateText = imageAltText;
				image.ID = Guid.NewGuid().ToString();
			}
			return image;
		}
		protected override void CreateChildControls()		
		{
			if ( IsLink == true )
			{
				LinkButton link = new LinkButton();
				link.Text = text;
				link.Click += new EventHandler( Link_Click);
				link.CausesValidation = CausesValidation;
				// The mouse handlers pass the stored image's ClientID to client script, so they
				// depend on GetImage having run first.
				if ( (HasImageUrl() == true)
					&&(ExecuteJavaScript == true) )
				{
					link.Attributes.Add ("onMouseOver", "eDocumentViewer_DocumentMap_OnMouseOver('" + image.ClientID +"')");
					link.Attributes.Add ("onMouseOut", "eDocumentViewer_DocumentMap_OnMouseOut('" + image.ClientID +"')");				
				}
				Controls.Add( link );
			}
			else
			{
				Label label = new Label();
				label.Text = text;
				Controls.Add(label);
			}
		}
		private bool HasImageUrl()
		{
			return ( (ImageUrl != null)&&(ImageUrl.Trim().Length > 0) );
		}
		protected virtual void Link_Click(object sender, EventArgs e)
		{
			ViewerMoveEventArgs ve = new ViewerMoveEventArgs();
			ve.SectionLocation.PathIndex = pathIndex;
			OnMapItemClick(ve);
		}
	}
}
