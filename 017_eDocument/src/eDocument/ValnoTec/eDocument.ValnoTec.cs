/*
 * Calls the register web service with stored credentials and turns each reply into a typed result.
 * Every Hent method calls one service operation with the organisation number and loads the
 * returned XML into the matching WebMethodResult subclass. When the reply is not a success it logs
 * the status details, and it returns the result either way. Exceptions are logged and rethrown.
 * IsValidOrgNo builds on HentBasisData.
 */
using System;
using System.Text;
using System.Web;
using System.Xml.Serialization;

using log4net;

using eDocument.ValnoTec.Data;
using eDocument.ValnoTec.no.valnotec.ws;
using eDocument.ValnoTec.Schemes;

namespace eDocument.ValnoTec
{
	#region EnhetsregisteretService
	[Serializable]
	public class EnhetsregisteretService
	{
		#region fields
		private string username;
		private string password;

		/// <summary>
		/// Created on first use through GrunndataWebService and not serialized, so a deserialized
		/// instance builds a new client the next time it calls out.
		/// </summary>
		[NonSerialized]
		private ErFrService grunndataWebService = null;
		private ErFrService GrunndataWebService
		{
			get
			{
				if (this.grunndataWebService == null)
				{
					this.grunndataWebService = new ErFrService();
				}

				return this.grunndataWebService;
			}
		}

		[NonSerialized]
		private static readonly ILog log = 
			LogManager.GetLogger(typeof(EnhetsregisteretService).FullName);
		#endregion

		#region constructors
		public EnhetsregisteretService(string username, string password)
		{
			this.username = username;
			this.password = password;
		}

		/// <summary>
		/// Leaves both credentials empty, so they are sent as empty strings unless set through the
		/// properties before a call.
		/// </summary>
		public EnhetsregisteretService()
		{
			this.username = "";
			this.password = "";
		}
		#endregion

		#region properties
		public string Username
		{
			get { return username; }
			set { username = value; }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}
		#endregion

		#region methods

		/// <summary>
		/// Only a non-null value whose trimmed length is nine characters reaches the service. Other
		/// values return false without a call, and the characters are not checked for digits. The
		/// answer is the success status of the basis data reply, so a failing status gives false,
		/// while an exception from the call propagates.
		/// </summary>
		public bool IsValidOrgNo(string orgNo)
		{
			bool isValidOrgNo = false;

			if (orgNo != null && orgNo.Trim().Length == 9)
			{
				IWebMethodResult webMethodResult = HentBasisData(orgNo);
				isValidOrgNo = webMethodResult.IsSuccess;
			}

			return isValidOrgNo;
		}

		#region internal members
		/// <summary>
		/// Returns the result even when its status is not success, so callers must check IsSuccess.
		/// The ErrorMessage built by LoadXml is what gets logged here.
		/// </summary>
		internal WebMethodResult HentBasisData(string orgNo)
		{
			try
			{
				HentBasisDataWebMethodResult webMethodResult = new HentBasisDataWebMethodResult();
				string result = GrunndataWebService.hentBasisdata(username, password, orgNo);
				webMethodResult.LoadXml(result);

				if (!webMethodResult.IsSuccess)
				{
					LogError("hentBasisDataWebMethodResult", webMethodResult.ErrorMessage);
				}

				return webMethodResult;
			}
			catch (Exception ex)
			{
				log.Error("Error in HentBasisData(): " + ex.Message, ex);
				// Rethrows with throw so the original stack trace is kept after logging.
				throw;
			}
		}

		/// <summary>
		/// Same pattern as HentBasisData, as are the methods below it; only the service call, the
		/// result type and the log label differ.
		/// </summary>
		internal WebMethodResult HentBasisDataMini(string orgNo)
		{
			try
			{
				HentBasisDataMiniWebMethodResult webMethodResult = new HentBasisDataMiniWebMethodResult();
				string result = GrunndataWebService.hentBasisdataMini(username, password, orgNo);
				webMethodResult.LoadXml(result);

				if (!webMethodResult.IsSuccess)
				{
					LogError("hentBasisDataMiniWebMethodResult", webMethodResult.ErrorMessage);
				}

				return webMethodResult;
			}
			catch (Exception ex)
			{
				log.Error("Error in HentBasisDataMini(): " + ex.Message, ex);
				throw;
			}
		}

		internal WebMethodResult HentKontaktData(string orgNo)
		{
			try
			{
				HentKontaktDataWebMethodResult webMethodResult = new HentKontaktDataWebMethodResult();
				string result = GrunndataWebService.hentKontaktdata(username, password, orgNo);
				webMethodResult.LoadXml(result);

				if (!webMethodResult.IsSuccess)
				{
					LogError("hentKontaktDataWebMethodResult", webMethodResult.ErrorMessage);
				}

				return webMethodResult;
			}
			catch (Exception ex)
			{
				log.Error("Error in HentKontaktData(): " + ex.Message, ex);
				throw;
			}
		}

		internal WebMethodResult HentRoller(string orgNo)
		{
			try
			{
				HentRollerWebMethodResult webMethodResult = new HentRollerWebMethodResult();
				string result = GrunndataWebService.hentRoller(username, password, orgNo);
				webMethodResult.LoadXml(result);

				if (!webMethodResult.IsSuccess)
				{
					LogError("hentRollerWebMethodResult", webMethodResult.ErrorMessage);
				}

				return webMethodResult;
			}
			catch (Exception ex)
			{
				log.Error("Error in HentRoller(): " + ex.Message, ex);
				throw;
			}
		}

		internal WebMethodResult HentOpplysningerTilknyttedeRegister(string orgNo)
		{
			try
			{
				HentOpplTilknRegisterWebMethodResult webMethodResult = new HentOpplTilknRegisterWebMethodResult();
				string result = GrunndataWebService.hentOpplTilknRegister(username, password, orgNo);
				webMethodResult.LoadXml(result);

				if (!webMethodResult.IsSuccess)
				{
					LogError("hentOpplTilknWebMethodResult", webMethodResult.ErrorMessage);
				}

				return webMethodResult;
			}
			catch (Exception ex)
			{
				log.Error("Error in HentOpplysningerTilknyttedeRegister(): " + ex.Message, ex);
				throw;
			}
		}

		internal WebMethodResult HentBedrifterVirksomheter(string orgNo)
		{
			try
			{
				HentBedrifterVirksomheterWebMethodResult webMethodResult = new HentBedrifterVirksomheterWebMethodResult();
				string result = GrunndataWebService.hentBedrifterVirksomheter(username, password, orgNo);
				webMethodResult.LoadXml(result);

				if (!webMethodResult.IsSuccess)
				{
					LogError("hentBedrifterVirksomheterWebMethodResult", webMethodResult.ErrorMessage);
				}

				return webMethodResult;
			}
			catch (Exception ex)
			{
				log.Error("Error in HentBedrifterVirksomheter(): " + ex.Message, ex);
				throw;
			}
		}

		/// <summary>
		/// Writes one error line naming the result type, the three status values and the username;
		/// the password is not included. Nothing is logged when error is null.
		/// </summary>
		private void LogError(string resultName, ErrorMessage error)
		{
			if (error != null)
			{
				StringBuilder errorMessage = new StringBuilder(6);
				errorMessage.Append("ResultType = [" + resultName + "] ");
				errorMessage.Append("HovedStatus = [");
				errorMessage.Append(error.HovedStatus);
				errorMessage.Append("] ");
				errorMessage.Append("UnderStatusKode = [");
				errorMessage.Append(error.UnderStatusKode);
				errorMessage.Append("] ");
				errorMessage.Append("UnderStatusMelding = [");
				errorMessage.Append(error.UnderStatusMelding);
				errorMessage.Append("] ");
				errorMessage.Append("Username = [");
				errorMessage.Append(this.Username);
				errorMessage.Append("] ");

				// The StringBuilder is passed as the message object, and log4net renders it as
				// text.
				log.Error(errorMessage);
			}
		}
		#endregion
		#endregion
	}
	#endregion #EnhetsregisteretService
}
