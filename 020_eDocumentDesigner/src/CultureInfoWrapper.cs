/*
 * Pairs a CultureInfo with an optional file path; equality and hashing use only the culture, so a
 * wrapper matches another wrapper or a bare CultureInfo of the same culture. The display name
 * serves as its text, and GetBinary returns the file's bytes when a path is set, otherwise null.
 */
#region Using Directives

using System;
using System.Globalization;
using System.IO;

#endregion

namespace eDocument.Designer
{
	/// <summary>
	/// A wrapper of the <see cref="CultureInfo"/> class, which expands the original class' functionality.
	/// </summary>
	internal class CultureInfoWrapper
	{
		#region Fields

		private readonly CultureInfo _cultureInfo;
		/// <summary>
		/// Settable after construction; null or empty means the culture has no file behind it.
		/// </summary>
		private string _path;

		#endregion

		#region Properties

		public CultureInfo CultureInfo
		{
			get { return _cultureInfo; }
		}

		public string Path
		{
			get { return _path; }
			set { _path = value; }
		}

		#endregion

		#region Constructor

		public CultureInfoWrapper(CultureInfo culture)
		{
			if (culture == null) throw new ArgumentNullException("culture");
			_cultureInfo = culture;
		}

		public CultureInfoWrapper(CultureInfo culture, string path)
			: this(culture)
		{
			// Only null is rejected, so an empty path is accepted and leaves IsPersisted false.
			if (path == null) throw new ArgumentNullException("path");
			_path = path;
		}
		#endregion

		#region Methods

		public override string ToString()
		{
			return _cultureInfo.DisplayName;
		}

		public override bool Equals(object obj)
		{
			bool ret = false;
			CultureInfo otherCultureInfo = obj as CultureInfo;
			if (otherCultureInfo != null)
			{
				ret = _cultureInfo.Equals(otherCultureInfo);
			}
			else
			{
				CultureInfoWrapper otherWrapper = obj as CultureInfoWrapper;
				if (otherWrapper != null)
				{
					ret = _cultureInfo.Equals(otherWrapper.CultureInfo);
				}
			}
			return ret;
		}

		public override int GetHashCode()
		{
			return _cultureInfo.GetHashCode();
		}

		public bool IsPersisted
		{
			get { return !String.IsNullOrEmpty(Path); }
		}

		public byte[] GetBinary()
		{
			byte[] ret = null;
			if (IsPersisted)
			{
				using (FileStream fs = File.OpenRead(Path))
				{
					// Reads the whole file in one call, sized by the stream length cast to int.
					ret = new BinaryReader(fs).ReadBytes((int)fs.Length);
				}
			}
			return ret;
		}
		#endregion
	}
}
