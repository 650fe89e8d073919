using System;
using System.Text.RegularExpressions;
using eDocument.Core.Resources;
using eDocument.Controls;

using Newtonsoft.Json;
using eDocument.Core.JsonSerializer;

namespace eDocument.Controls
{
	/// <summary>
	/// Represents a regular expression field. This field should only accept input that matches a regular expression.
	/// </summary>
	[Serializable]
	public class RegularExpressionBox : StrictTextBox
	{
		private const string JsonProperty_Match		= "match";
		private const string JsonProperty_Options	= "options";
		/// <summary>
		/// This is used as the default pattern whenever no expression has been set. CopyTo carries
		/// it to clones.
		/// </summary>
		internal const string DefaultExpression	= "{}";

		private string expression;

		private RegexOptions options;


		public override string JsonValidationType => "regex";

		/// <summary>
		/// Use these regular expressions to force user to enter entires into field.
		/// </summary>
		[Localizable( "Expression" )]
		[JsonSerializable( JsonProperty_Match, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer )]
		public string Expression
		{
			get => expression;
			set => expression = value;
		}

		[JsonSerializable( JsonProperty_Options, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer )]
		public RegexOptions Options
		{
			get => options;
			set => options = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RegularExpressionBox"/> class.
		/// </summary>
		public RegularExpressionBox()
		{
			// Setting default MaxLength value. 
			this.MaxLength = 30;
			this.Expression = DefaultExpression;
		}


		public override Field Clone()
		{
			RegularExpressionBox rxb = new RegularExpressionBox();
			this.CopyTo(rxb);
			return rxb;
		}

		public override void CopyTo(Field to)
		{
			base.CopyTo(to);
			// This must be called with a RegularExpressionBox, otherwise the cast throws.
			RegularExpressionBox rxb = (RegularExpressionBox)to;
			rxb.expression = this.expression;
			rxb.options = this.options;
		}


		/// <summary>
		/// Gets the validation expression.
		/// </summary>
		/// <returns></returns>
		protected override string GetValidationExpression()
		{
			// The pattern is returned as stored. Options is not applied here.
			return Expression;
		}
	}
}
