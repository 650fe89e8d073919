/*
 * Holds two empty internal serializable types marked Obsolete with the error flag set, so any
 * reference to either fails to compile.
 */
using System;
using System.Security.Cryptography.X509Certificates;

using eDocument.DOM;

namespace eDocument.DOM
{
	[global::System.Serializable]
	[Obsolete("Relevant functionality moved to priroRo.GetMetaXMLData. The CoreModel itself contains all necessary meta.", true)]
	internal sealed class eDocumentMeta
	{
	}

	[global::System.Serializable]
	[Obsolete("No longer in use", true)]
	internal sealed class SignInfo
	{
	}
}
