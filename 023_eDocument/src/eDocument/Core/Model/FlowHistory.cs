/*
 * Plain serializable record of one flow transition: the rule type, when it ran, the user, and the
 * source and target endpoint and status, each kept as a name plus a caption.
 */
using System;

namespace eDocument.Core.Model
{
	/// <summary>
	/// A class that keeps flow status history.
	/// </summary>
	[Serializable]
	public class FlowHistory
	{
		#region Properties (11)
		public string RuleType { get; set; }
		public System.DateTime ExecutedOn { get; set; }
		public string FromEndpointName { get; set; }
		public string FromEndpointCaption { get; set; }
		public string ToEndpointName { get; set; }
		public string ToEndpointCaption { get; set; }
		public string FromStatusName { get; set; }
		public string FromStatusCaption { get; set; }
		public string ToStatusName { get; set; }
		public string ToStatusCaption { get; set; }
		public string Username { get; set; }
		#endregion Properties
	}
}
