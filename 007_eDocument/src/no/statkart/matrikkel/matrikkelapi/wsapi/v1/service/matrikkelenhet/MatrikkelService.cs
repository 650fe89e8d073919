using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
using eDocument.Integration.Matrikkel.Services;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet
{
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findEideMatrikkelenheterForMatrikkelenheter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findEideMatrikkelenheterForMatrikkelenheterRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetId[] matrikkelenhetIds;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public MatrikkelContext matrikkelContext;

		public findEideMatrikkelenheterForMatrikkelenheterRequest()
		{
		}

		public findEideMatrikkelenheterForMatrikkelenheterRequest(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext)
		{
			this.matrikkelenhetIds = matrikkelenhetIds;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findEideMatrikkelenheterForMatrikkelenheterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findEideMatrikkelenheterForMatrikkelenheterResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetIdTilEideMatrikkelenhetIdsMapEntry[] @return;

		public findEideMatrikkelenheterForMatrikkelenheterResponse()
		{
		}

		public findEideMatrikkelenheterForMatrikkelenheterResponse(MatrikkelenhetIdTilEideMatrikkelenhetIdsMapEntry[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetIdent[] matrikkelenhetIdentList;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public MatrikkelContext matrikkelContext;

		public findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest()
		{
		}

		public findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest(MatrikkelenhetIdent[] matrikkelenhetIdentList, MatrikkelContext matrikkelContext)
		{
			this.matrikkelenhetIdentList = matrikkelenhetIdentList;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetIdentTilMatrikkelenhetIdentMapEntry[] @return;

		public findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse()
		{
		}

		public findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse(MatrikkelenhetIdentTilMatrikkelenhetIdentMapEntry[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findGamleMatrikkelenhetIdentForMatrikkelenhetIdent", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		public MatrikkelenhetIdent matrikkelenhetIdent;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public MatrikkelContext matrikkelContext;

		public findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest()
		{
		}

		public findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext)
		{
			this.matrikkelenhetIdent = matrikkelenhetIdent;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetIdent[] @return;

		public findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse()
		{
		}

		public findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse(MatrikkelenhetIdent[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetIdent[] matrikkelenhetIdentList;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public MatrikkelContext matrikkelContext;

		public findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest()
		{
		}

		public findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest(MatrikkelenhetIdent[] matrikkelenhetIdentList, MatrikkelContext matrikkelContext)
		{
			this.matrikkelenhetIdentList = matrikkelenhetIdentList;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetIdentTilMatrikkelenhetIdentsMapEntry[] @return;

		public findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse()
		{
		}

		public findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse(MatrikkelenhetIdentTilMatrikkelenhetIdentsMapEntry[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findGrunnervervForReferanse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findGrunnervervForReferanseRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		public string referanse;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public KommuneId kommuneId;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 2)]
		public MatrikkelContext matrikkelContext;

		public findGrunnervervForReferanseRequest()
		{
		}

		public findGrunnervervForReferanseRequest(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext)
		{
			this.referanse = referanse;
			this.kommuneId = kommuneId;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findGrunnervervForReferanseResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findGrunnervervForReferanseResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public GrunnervervId[] @return;

		public findGrunnervervForReferanseResponse()
		{
		}

		public findGrunnervervForReferanseResponse(GrunnervervId[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findJordskifteKrevdForReferanse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findJordskifteKrevdForReferanseRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		public string referanse;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public KommuneId kommuneId;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 2)]
		public MatrikkelContext matrikkelContext;

		public findJordskifteKrevdForReferanseRequest()
		{
		}

		public findJordskifteKrevdForReferanseRequest(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext)
		{
			this.referanse = referanse;
			this.kommuneId = kommuneId;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findJordskifteKrevdForReferanseResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findJordskifteKrevdForReferanseResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public JordskifteKrevdId[] @return;

		public findJordskifteKrevdForReferanseResponse()
		{
		}

		public findJordskifteKrevdForReferanseResponse(JordskifteKrevdId[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findKlageForReferanse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findKlageForReferanseRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		public string referanse;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public KommuneId kommuneId;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 2)]
		public MatrikkelContext matrikkelContext;

		public findKlageForReferanseRequest()
		{
		}

		public findKlageForReferanseRequest(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext)
		{
			this.referanse = referanse;
			this.kommuneId = kommuneId;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findKlageForReferanseResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findKlageForReferanseResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public KlageId[] @return;

		public findKlageForReferanseResponse()
		{
		}

		public findKlageForReferanseResponse(KlageId[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findFellesarealOgJordsameierForMatrikkelenhet", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findFellesarealOgJordsameierForMatrikkelenhetRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		public MatrikkelenhetId matrikkelenhetId;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public bool utgatte;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 2)]
		public MatrikkelContext matrikkelContext;

		public findFellesarealOgJordsameierForMatrikkelenhetRequest()
		{
		}

		public findFellesarealOgJordsameierForMatrikkelenhetRequest(MatrikkelenhetId matrikkelenhetId, bool utgatte, MatrikkelContext matrikkelContext)
		{
			this.matrikkelenhetId = matrikkelenhetId;
			this.utgatte = utgatte;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findFellesarealOgJordsameierForMatrikkelenhetResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findFellesarealOgJordsameierForMatrikkelenhetResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetId[] @return;

		public findFellesarealOgJordsameierForMatrikkelenhetResponse()
		{
		}

		public findFellesarealOgJordsameierForMatrikkelenhetResponse(MatrikkelenhetId[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findMatrikkelenheterForTeiggrense", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findMatrikkelenheterForTeiggrenseRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		public TeiggrenseId teiggrenseId;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public MatrikkelContext matrikkelContext;

		public findMatrikkelenheterForTeiggrenseRequest()
		{
		}

		public findMatrikkelenheterForTeiggrenseRequest(TeiggrenseId teiggrenseId, MatrikkelContext matrikkelContext)
		{
			this.teiggrenseId = teiggrenseId;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findMatrikkelenheterForTeiggrenseResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findMatrikkelenheterForTeiggrenseResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetId[] @return;

		public findMatrikkelenheterForTeiggrenseResponse()
		{
		}

		public findMatrikkelenheterForTeiggrenseResponse(MatrikkelenhetId[] @return)
		{
			this.@return = @return;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findMatrikkelenheterForTeiggrensepunkt", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findMatrikkelenheterForTeiggrensepunktRequest
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		public TeiggrensepunktId grensepunktId;

		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
		public MatrikkelContext matrikkelContext;

		public findMatrikkelenheterForTeiggrensepunktRequest()
		{
		}

		public findMatrikkelenheterForTeiggrensepunktRequest(TeiggrensepunktId grensepunktId, MatrikkelContext matrikkelContext)
		{
			this.grensepunktId = grensepunktId;
			this.matrikkelContext = matrikkelContext;
		}
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "findMatrikkelenheterForTeiggrensepunktResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
	public class findMatrikkelenheterForTeiggrensepunktResponse
	{
		[MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
		[XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
		public MatrikkelenhetId[] @return;

		public findMatrikkelenheterForTeiggrensepunktResponse()
		{
		}

		public findMatrikkelenheterForTeiggrensepunktResponse(MatrikkelenhetId[] @return)
		{
			this.@return = @return;
		}
	}
}
