namespace eDocument.ValnoTec.Schemes.hentProkuraSignatur
{
	/// <remarks/>
	public enum grunndataMeldingSamendringRolleEnhetFratraadt {
		
		/// <remarks/>
		K,
		
		/// <remarks/>
		R,
		
		/// <remarks/>
		F,
		
		/// <remarks/>
		N,
	}
	
	/// <remarks/>
	public enum grunndataMeldingSamendringRollePersonFratraadt {
		
		/// <remarks/>
		K,
		
		/// <remarks/>
		R,
		
		/// <remarks/>
		F,
		
		/// <remarks/>
		N,
	}
}
