/*
 * Keeps attachments in memory as base64 strings in a Hashtable, with one entry per pair of
 * document instance and attachment id. Byte-based methods convert to and from base64 around the
 * same store. A null or empty value is never stored, so an entry that exists always holds data.
 * Deleting by instance scans all keys for that instance's prefix.
 */
using System;
using System.Collections;
using System.IO;


using eDocument.Controls;

namespace eDocument.Core.Model
{
	/// <summary>
	/// Stores attachments in memory (ctxt.Attachments)
	/// </summary>
	[Serializable]
	public sealed class DefaultAttachmentRepository : IAttachmentRepository
	{
		/// <summary>
		/// Key "{instanceGuid}_{attachmentId}", value a non-empty base64 string.
		/// </summary>
		private Hashtable _attachments;

		public DefaultAttachmentRepository()
		{
			_attachments = new Hashtable();
		}

		public void SetBinaryAsBase64(Guid eDocumentInstanceID, string attachmentId, string base64binary)
		{
			string key = GetKey(eDocumentInstanceID, attachmentId);
			// An empty or null value deletes the entry rather than storing nothing, so FileExists
			// reports false afterwards.
			if (base64binary != null && base64binary.Length > 0)
				_attachments[key] = base64binary;
			else
				_attachments.Remove(key);
		}

		public void RemoveAttachment(ICoreModel model, InputField field, IFieldIdentificator container = null)
		{
			// The attachment id is the field's OuterGuid, resolved through the optional container.
			string attahcmentInfo = GetKey(model.eDocumentInstanceID, field.GetFieldIdentificator(container).OuterGuid);
			if(_attachments.ContainsKey(attahcmentInfo))
				_attachments.Remove(attahcmentInfo);
		}

		public string GetBinaryAsBase64(Guid eDocumentInstanceID, string attachmentId)
		{
			string key = GetKey(eDocumentInstanceID, attachmentId);
			// A missing key returns null.
			return (string)_attachments[key];
		}

		public byte[] GetBinary(Guid eDocumentInstanceID, string attachmentId)
		{
			string key = GetKey(eDocumentInstanceID, attachmentId);
			string base64binary = (string)_attachments[key];
			// For a missing key the lookup gives null, and FromBase64String then throws.
			return Convert.FromBase64String(base64binary);
		}

		public Stream GetStream(Guid eDocumentInstanceID, string attachmentId)
		{
			throw new NotImplementedException();
		}

		public bool FileExists(Guid eDocumentInstanceID, string attachmentId, string multiFileId = null)
		{
			string key = GetKey(eDocumentInstanceID, attachmentId);
			// The answer depends only on the instance and the attachment id. multiFileId plays no
			// part.
			if (!_attachments.ContainsKey(key))
				return false;

			object o = _attachments[key];
			return o != null;
		}

		public bool FileExists(Guid instanceId, string attachmentId)
		{
			return FileExists(instanceId, attachmentId, null);
		}

		public void SetBinary(Guid instanceId, string attachmentId, byte[] binary)
		{
			// Null bytes pass null, and an empty array encodes to "". Both delete the entry.
			SetBinaryAsBase64(instanceId, attachmentId, binary == null ? null : Convert.ToBase64String(binary));
		}

		/// <summary>
		/// Removes every attachment of the instance; returns how many were removed.
		/// </summary>
		public int DeleteFile(Guid instanceId)
		{
			// A Guid's string form always has 36 characters, so "G_" matches only keys of instance
			// G, whatever the attachment id holds.
			var prefix = instanceId.ToString() + "_";
			var keys = new ArrayList();
			// Matching keys are gathered first, because a Hashtable cannot be changed while its
			// Keys are enumerated.
			foreach (string key in _attachments.Keys)
				if (key.StartsWith(prefix))
					keys.Add(key);
			foreach (string key in keys)
				_attachments.Remove(key);
			return keys.Count;
		}

		public void DeleteFile(Guid instanceId, string attachmentId)
		{
			_attachments.Remove(GetKey(instanceId, attachmentId));
		}

		private static string GetKey(Guid eDocumentInstanceID, string attachmentId)
		{
			return eDocumentInstanceID.ToString() + "_" + attachmentId;
		}
	}
}
