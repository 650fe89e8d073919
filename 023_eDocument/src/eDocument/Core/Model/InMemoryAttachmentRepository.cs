using System;
using System.IO;
using System.Collections.Generic;
using eDocument.Controls;

namespace eDocument.Core.Model
{
	/// <summary>
	/// A default <see cref="IAttachmentRepository"/> repository that stores
	/// attachments in memory.
	/// </summary>
	[Serializable]
	public sealed class InMemoryAttachmentRepository : IAttachmentRepository
	{
		#region Constructors (1)
		public InMemoryAttachmentRepository()
		{
			_attachments = new Dictionary<string, byte[]>();
		}
		#endregion
		#region Methods (8)

		// Public methods (8) 

		/// <summary>
		/// Stores the attachment in mapping defind by eDocumentInstanceID and attachmentID,
		/// or removes it when the binary is empty.
		/// </summary>
		/// <param name="instanceId">The eDocument instance ID.</param>
		/// <param name="attachmentId">The attachment ID.</param>
		/// <param name="binary">The attachment content.</param>
		public void SetBinary(Guid instanceId, string attachmentId, byte[] binary)
		{
			// Keys have the form "<instance guid>_<attachment id>", so DeleteFile(Guid) can find
			// all of one instance's attachments by prefix.
			var key = GetKey(instanceId, attachmentId);
			// A null or zero-length binary counts as a removal request, so an empty attachment is
			// never stored.
			if (binary != null && binary.Length > 0)
				_attachments[key] = binary;
			else
			{
				if (_attachments.ContainsKey(key))
					_attachments.Remove(key);
			}
		}

		public void RemoveAttachment(ICoreModel model, InputField field, IFieldIdentificator container = null)
		{
			// The key uses the field's identificator as resolved within the container, so the same
			// field in different rows maps to different attachments.
			var key = GetKey(model.eDocumentInstanceID, field.GetFieldIdentificator(container).Id);
			if (_attachments.ContainsKey(key))
				_attachments.Remove(key);
		}

		/// <summary>
		/// Gets the stream of attached file stored in attachment mapping defined by
		/// eDocumentID and attachmentID.
		/// </summary>
		/// <param name="eDocumentInstanceID">The eDocument instance ID.</param>
		/// <param name="attachmentID">The attachment ID.</param>
		/// <returns>A <see cref="Stream"/> to attached content if mapping exists; otherwise, null.</returns>
		public byte[] GetBinary(Guid instanceId, string attachmentId)
		{
			string key = GetKey(instanceId, attachmentId);
			if (!_attachments.ContainsKey(key))
				return null;

			return _attachments[key];
		}

		/// <summary>
		/// Streams are not supported by this repository.
		/// </summary>
		/// <param name="eDocumentInstanceID">The eDocument ID.</param>
		/// <param name="attachmentID">The attachment ID.</param>
		public Stream GetStream(Guid instanceId, string attachmentId)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Deletes the file stored in mapping defind by eDocumentInstanceID.
		/// </summary>
		/// <param name="eDocumentInstanceID">The eDocument instance ID.</param>
		/// <returns>The number of files deletes.</returns>
		public int DeleteFile(Guid instanceId)
		{
			// The trailing underscore stops one instance's prefix from also matching another key
			// that merely begins with the same text.
			var prefix = string.Format("{0}_", instanceId);
			// Matching keys are gathered first because removing entries while enumerating Keys
			// would throw.
			var keys = new List<string>();
			foreach (var key in _attachments.Keys)
			{
				if (key.StartsWith(prefix))
					keys.Add(key);
			}
			foreach (var key in keys)
				_attachments.Remove(key);
			return keys.Count;
		}

		/// <summary>
		/// Removes the attachment stored in mapping defind by eDocumentInstanceID and attachmentID.
		/// </summary>
		/// <param name="eDocumentInstanceID">The eDocument instance ID.</param>
		/// <param name="attachmentID">The attachment ID.</param>
		public void DeleteFile(Guid instanceId, string attachmentId)
		{
			string key = GetKey(instanceId, attachmentId);
			if (_attachments.ContainsKey(key))
				_attachments.Remove(key);
		}

		/// <summary>
		/// Determines whether a file exists in mapping defined by eDocumentID and
		/// attachmentID.
		/// </summary>
		/// <param name="eDocumentInstanceID">The eDocument instance ID.</param>
		/// <param name="attachmentID">The attachment ID.</param>
		/// <returns>
		///   <c>true</c> if file exists in mapping defined by eDocumentID and
		/// attachmentID; otherwise, <c>false</c>.
		/// </returns>
		public bool FileExists(Guid instanceId, string attachmentId)
		{
			// Existence is tied to a non-null stored array; since SetBinary never stores an empty
			// array, this matches the key being present.
			return GetBinary(instanceId, attachmentId) != null;
		}

		private static string GetKey(Guid eDocumentInstanceID, string attachmentId)
		{
			// 4788B1CF-BC06-4DAB-AAE1-85E466C589BE_aid-1
			return eDocumentInstanceID.ToString() + "_" + attachmentId;
		}

		#endregion Methods 

		#region Fields (1) 

		/// <summary>
		/// Holds key/value -> GUID_AttachmentID/byte[].
		/// </summary>
		Dictionary<string, byte[]> _attachments;

		#endregion Fields 
	}
}
