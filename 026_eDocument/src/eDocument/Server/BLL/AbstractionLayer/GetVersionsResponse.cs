/// <summary>
/// GetVersionsResponse.
/// </summary>

namespace eDocument.Server.BLL.AbstractionLayer
{
	using System;
	using eDocument.Server.Model.Responses;

	/// <summary>
	/// Response with the list of form versions
	/// </summary>
	public class GetVersionsResponse : Response
	{
		/// <summary>
		/// Gets or sets the list of versions
		/// </summary>
		public Version[] Versions { get; set; }
	}

	/// <summary>
	/// Form version
	/// </summary>
	public class Version
	{
		/// <summary>
		/// Gets or sets the version number.
		/// </summary>
		public int Number { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether IsCurrent.
		/// </summary>
		public bool IsCurrent { get; set; }

		/// <summary>
		/// Gets or sets CreatedOn.
		/// </summary>
		public DateTime CreatedOn { get; set; }

		/// <summary>
		/// Gets or sets the comment.
		/// </summary>
		public string Comment { get; set; }
	}
}
