/*
 * Holds the values of one document instance as plain properties with no checks or logic. LoadProxy
 * fills every one of them from the service's eDocumentInstance type of the same name, so the rest
 * of the program can work with this type instead of the service type.
 */
using System;

namespace eDocument.Server.Administrator.Model
{
	public sealed class eDocumentInstance
	{
		private Guid _eDocumentInstanceID;
		private Guid _eDocumentTemplateVersionID;
		private bool isSubmitted;
		private bool isSaved;
		private DateTime submittedOn;
		private DateTime savedOn;
		private DateTime createdOn;
		private Guid submitUserID;
		private int sectionIndex;
		private int pathIndex;
		/// <summary>
		/// Binary holds the same array reference it was given, so a caller that changes that array
		/// also changes this object's content.
		/// </summary>
		private byte[] binary;
		private Guid submittedByConsumerID;
		private bool isDeleted;
		private string referenceNumber;

		#region Encapsulation
		public Guid eDocumentInstanceID
		{
			get { return _eDocumentInstanceID; }
			set { _eDocumentInstanceID = value; }
		}

		public Guid eDocumentTemplateVersionID
		{
			get { return _eDocumentTemplateVersionID; }
			set { _eDocumentTemplateVersionID = value; }
		}

		public bool IsSubmitted
		{
			get { return isSubmitted; }
			set { isSubmitted = value; }
		}

		public bool IsSaved
		{
			get { return isSaved; }
			set { isSaved = value; }
		}

		public DateTime SubmittedOn
		{
			get { return submittedOn; }
			set { submittedOn = value; }
		}

		public DateTime SavedOn
		{
			get { return savedOn; }
			set { savedOn = value; }
		}

		public DateTime CreatedOn
		{
			get { return createdOn; }
			set { createdOn = value; }
		}

		public Guid SubmitUserID
		{
			get { return submitUserID; }
			set { submitUserID = value; }
		}

		public int SectionIndex
		{
			get { return sectionIndex; }
			set { sectionIndex = value; }
		}

		public int PathIndex
		{
			get { return pathIndex; }
			set { pathIndex = value; }
		}

		public byte[] Binary
		{
			get { return binary; }
			set { binary = value; }
		}

		public  Guid SubmittedByConsumerID
		{
			get { return submittedByConsumerID; }
			set { submittedByConsumerID = value; }
		}

		public bool IsDeleted
		{
			get { return isDeleted; }
			set { isDeleted = value; }
		}

		public string ReferenceNumber
		{
			get { return referenceNumber; }
			set { referenceNumber = value; }
		}
		#endregion

		/// <summary>
		/// Every field keeps its type's default until LoadProxy or the setters fill it.
		/// </summary>
		public eDocumentInstance()
		{
		}

		/// <summary>
		/// Copies all fourteen values one to one with no conversion, so an object reused for
		/// another proxy keeps nothing from the previous one; a null proxy throws at the first
		/// line.
		/// </summary>
		public void LoadProxy(global::eDocument.Server.Administrator.eDocument.Server.Services.eDocumentInstance proxy)
		{
			// The array reference is taken over from the proxy, not duplicated.
			Binary = proxy.Binary;
 			CreatedOn = proxy.CreatedOn;
 			eDocumentInstanceID = proxy.eDocumentInstanceID;
			eDocumentTemplateVersionID = proxy.eDocumentTemplateVersionID;
			IsDeleted = proxy.IsDeleted;
			IsSaved = proxy.IsSaved;
			IsSubmitted = proxy.IsSubmitted;
			PathIndex = proxy.PathIndex;
			ReferenceNumber  = proxy.ReferenceNumber;
			SavedOn = proxy.SavedOn;
			SectionIndex = proxy.SectionIndex;
			SubmittedByConsumerID = proxy.SubmittedByConsumerID;
			SubmittedOn = proxy.SubmittedOn;
			SubmitUserID = proxy.SubmitUserID;
		}
	}
}
