/*
 * Stores one signing assignment as a form meta-generator: a list of signer persons whose fields
 * point at form boxes, a Direct or Portal type, and title, message and deadline settings, all
 * shown in the designer and serialized under the multisign names. PortalSignAction reads Type,
 * Title and Signers from it to build a portal job. It adds nothing to the generated XML or XSD.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Integration.MetaGenerator;
using eDocument.Integration.Validator;

namespace eDocument.Integration.DifiSignering
{
	[Serializable, MetaGeneratorAttribute(Name = "Difi Signering")]
	public class SignJob : eDocument.Core.MetaGenerator
	{
		public enum SignStatus
		{
			Pending,
			Signed,
			Rejected
		}

		public enum SignType
		{
			Direct,
			Portal
		}


		public SignJob()
		{
			// A new job starts with an empty signer list, so enumerating Signers yields nothing
			// rather than throwing.
			Signers = new List<Person>();
		}


		[Browsable(true), Category("Signering"), Description("Signatarer")]
		[JsonSerializable("multisignSigners")]
		public List<Person> Signers { get; set; }

		[Browsable(true), Category("Signering"), Description("Type")]
		[JsonSerializable("multisignType")]
		public SignType Type { get; set; }

		[Browsable(true), Category("Signering"), Description("Overskrift")]
		[JsonSerializable("multisignTitle")]
		public string Title { get; set; }

		[Browsable(true), Category("Signering"), Description("Melding")]
		[JsonSerializable("multisignMessage")]
		public string Message { get; set; }

		[Browsable(true), Category("Signering"), Description("Frist i antall dager")]
		[JsonSerializable("multisignAvailableDays")]
		public int AvailableDays { get; set; }

		public bool IsJobCreated(ICoreModel coreModel)
		{
			return false;
		}

		public SignStatus GetSignStatus(ICoreModel coreModel)
		{
			return SignStatus.Pending;
		}

		public override eDocument.Controls.Field Clone()
		{
			var field = new SignJob();
			CopyTo(field);
			return field;
		}

		/// <summary>
		/// The clone gets a new list holding the same Person objects, so editing a Person through
		/// the clone also changes the original; a null Signers makes the list constructor throw.
		/// </summary>
		public override void CopyTo(eDocument.Controls.Field to)
		{
			base.CopyTo(to);
			var job = (SignJob)to;
			job.Signers = new List<Person>(Signers);
			job.Type = Type;
			job.Title = Title;
			job.Message = Message;
			job.AvailableDays = AvailableDays;
		}

		public override void GenerateXml(Context context)
		{
		}

		public override void GenerateXsd()
		{
		}


		[Serializable]
		public class Person
		{
			/// <summary>
			/// PortalSignAction fails when this box is null and skips the person when its value is
			/// blank.
			/// </summary>
			[Browsable(true), Category("Signering"), Description("Fødselsnummer")]
			[Editor(typeof(SelectField<SocialSecurityNumberBox>), typeof(UITypeEditor))]
			[JsonSerializable("SocialSecurityNumber")]
			public SocialSecurityNumberBox SocialSecurityNumber { get; set; }

			/// <summary>
			/// Optional; together with Sms it decides which notification object the signer gets.
			/// </summary>
			[Browsable(true), Category("Signering"), Description("E-post")]
			[Editor(typeof(SelectField<eMailBox>), typeof(UITypeEditor))]
			[JsonSerializable("Email")]
			public eMailBox Email { get; set; }

			[Browsable(true), Category("Signering"), Description("SMS")]
			[Editor(typeof(SelectField<TelephoneBox>), typeof(UITypeEditor))]
			[JsonSerializable("SMS")]
			public TelephoneBox Sms { get; set; }
		}
	}
}
