using System;
using eDocument.Core.Dsl;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// This attribture can be used to set metadata on a IResponseItem implementation. 
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ResponseItemAttribute : Attribute
    {
		#region Properties
		/// <summary>
		/// Defines a method for 'Loading' this ResponseItems data.
		/// NOTE:
		/// This has now been deprecated and can be removed, for some reason we never implemented / used the late loading of response items.
		/// </summary>
        public LoadTimes LoadTiming { get; set; }

		/// <summary>
		/// All properties are optional. An unset FileName makes the decorator fall back to the type
		/// name.
		/// </summary>
		private string _itemTypeID; 
		public string ItemTypeID
		{
			get { return _itemTypeID; }
			set { _itemTypeID = value; }
		}

		private string _name; 
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _description; 
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		private string _fileName; 
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		private string _fileExtension; 
		public string FileExtension
		{
			get { return _fileExtension; }
			set { _fileExtension = value; }
		}

		private string _mimeType; 
		public string MimeType
		{
			get { return _mimeType; }
			set { _mimeType = value; }
		}

		/// <summary>
		/// If true, the response items of this type wont be available for selection using a dropdown. Selection is handled in a "hidden" way internally.
		/// For instance the SummaryResponses are hidden and can only be selected when invoking them by using "Action=..." in the path. 
		/// </summary>
		public bool IsHidden { get; set; }

		private string _caption;
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}
		#endregion Properties

		/// <summary>
		/// Early is 0, so it is the default value of an unset LoadTiming.
		/// </summary>
		public enum LoadTimes
        {
            Normal = 1,
            Early = 0,
            Late = 2
        }
    }
}
