/*
 * Calls a Noark 4 archive web service through its generated SOAP proxy to store journal posts,
 * fetch cases and store cases. Every public method follows the same sequence. It rejects a null
 * request, logs and validates the request, and builds a fresh proxy with GetServiceProxy from the
 * request's URL, timeout and credentials. It then copies the wrapper's payload into the service's
 * request type and makes the call. Finally it logs the reply and turns the returned status into
 * IsSuccess and ErrorMessages on a result object. Exceptions thrown by the proxy call are not
 * caught and reach the caller.
 */
namespace eDocument.Integration.Noark4Ws {

    public sealed class Service {
        private static global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(Service).FullName);

        /// <summary>
        /// Lagrer nytt journalpost, dokument, dokumentversjon og tilhørende filer.<br/><br/>

        /// Journalpostens grunndata vil eventuelt bli overskrevet med verdiene angitt i elementet &lt;Journalpost&gt;.rdJp.<br/><br/>
       
        /// Returverdiene er noarksak.Journalpost.jpId, &lt;Journalpost&gt;.sakDocumentDescription.bsmId og &lt;Journalpost&gt;.sakDocumentDescription.fil.filId.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public Noark4WsResponse PutJournalpost(PutJournalpostRequest request) {

            log.Debug("PutJournalpost() start");

            if (request == null) {
                throw new System.ArgumentNullException("request");
            }

            // The request is logged and validated before any proxy is built or any call is made.
            request.Log();
            request.Validate();

            KS_Noark4_WebService.noark4ws client = GetServiceProxy(request);

            KS_Noark4_WebService.PutJournpostRequestType webserviceRequest = new KS_Noark4_WebService.PutJournpostRequestType();
            webserviceRequest.journpost = request.Journpost;

            // This is a synchronous call; transport or SOAP faults are not caught here.
            KS_Noark4_WebService.PutJournpostResponseType webserviceResponse = client.PutJournpost(webserviceRequest);

            LogResponse(webserviceResponse);

            Noark4WsResponse response = new Noark4WsResponse();

            // ErrorMessages is filled even when IsSuccess is true, because it always begins with
            // the status type. Example: a non-OK status with one message of code 12 gives
            // "Status.Type=<type> Status.Message[0].Code=12 Status.Message[0].Text=<text> ". Null
            // entries in the message array are skipped.
            System.Text.StringBuilder errorMessages = new System.Text.StringBuilder();

            if (webserviceResponse != null && webserviceResponse.status != null) {
                if (webserviceResponse.status.type == KS_Noark4_WebService.StatusTypeType.OK) {
                    response.IsSuccess = true;
                } else {
                    response.IsSuccess = false;
                }

                errorMessages.Append(string.Format("Status.Type={0} ", webserviceResponse.status.type));

                if (webserviceResponse.status.message != null && webserviceResponse.status.message.Length > 0) {
                    for (int i = 0; i < webserviceResponse.status.message.Length; i++) {
                        if (webserviceResponse.status.message[i] != null) {
                            errorMessages.Append(string.Format("Status.Message[{0}].Code={1} ", i, webserviceResponse.status.message[i].code));
                            errorMessages.Append(string.Format("Status.Message[{0}].Text={1} ", i, webserviceResponse.status.message[i].text));
                        }
                    }
                }

                response.ErrorMessages = errorMessages.ToString();
            } else {
                // A missing response or a missing status is reported the same way.
                response.IsSuccess = false;
                response.ErrorMessages = "PutJournalpostResponse is null. ";
            }

            log.Debug("PutJournalpost() end");

            return response;
        }

        /// <summary>
        /// Henter sakskomplett og metadata til saksmappe og evt. evt tilhørende korrespondanseparter og tilleggsinformasjon.<br/><br/>

        /// Søkekriteriene er i prioritert rekkefølge saksnummer, saksId, søkspesifikasjonens kriterier og eksterngrupperingens eksternNokkel.<br/>
        /// For lazyload av journalposter og sakspart er det laget underliggende setServicer som henter det forespurte lagdeling. I saksmappe returneres klasseringer, 
        /// dokumentbeskrivelser, skjerming, korrespondansepart og tilleggsInformasjon. Journalposten returneres med dokumentbeskrivelser. Øverste lagdeling i 
        /// dokumentbeskrivelse returneres med filet indikert. Det samme gjelder øverste lagdeling i dokument, dokumentversjon og fil. Dokumentinnhold returneres ikke.
        /// </summary>
        /// <param name="inputRequest"></param>
        /// <returns></returns>
        public GetSakResponse GetSak(GetSakRequest inputRequest) {

            log.Debug("GetSak() start");

            if (inputRequest == null) {
                throw new System.ArgumentNullException("inputRequest");
            }

            inputRequest.Log();
            inputRequest.Validate();

            KS_Noark4_WebService.noark4ws client = GetServiceProxy(inputRequest);

            KS_Noark4_WebService.GetNoarksakRequestType request = new KS_Noark4_WebService.GetNoarksakRequestType();
            // The request carries exactly one search item.
            request.Items = new object[1];

            // Criteria are chosen by priority. A non-null Saksnummer wins even when the others are
            // set, and an empty SaksId is passed over. If none is present, Items[0] stays null and
            // the request is sent with no criterion.
            if (inputRequest.Saksnummer != null) {
                request.Items[0] = inputRequest.Saksnummer;
            } else if (!string.IsNullOrEmpty(inputRequest.SaksId)) { 
                request.Items[0] = inputRequest.SaksId;
            } else if (inputRequest.SearchCriteria != null) {
                request.Items[0] = inputRequest.SearchCriteria;
            } else if (inputRequest.EksternNokkel != null) { 
                request.Items[0] = inputRequest.EksternNokkel;
            }
   
            // Every return flag is off, so the case is requested without journalposts, klassering,
            // sakspart or tilleggsinfo. Journalpost details (avmot, dokument, fil, tilleggsinfo)
            // are also not requested.
            KS_Noark4_WebService.NoarksakReturnRequestsType returnKeys = new KS_Noark4_WebService.NoarksakReturnRequestsType();
            returnKeys.returnJposts = false;
            returnKeys.returnKlassering = false;
            returnKeys.returnSakspart = false;
            returnKeys.returnTilleggsinfo = false;

            KS_Noark4_WebService.JournpostReturnRequestsType returnJposts = new KS_Noark4_WebService.JournpostReturnRequestsType();
            returnJposts.returnAvmot = false;
            returnJposts.returnDokument = false;
            returnJposts.returnFil = false;
            returnJposts.returnTilleggsinfo = false;

            request.returnNoarksakRequests = returnKeys;
            request.returnJournpostRequests = returnJposts;

            KS_Noark4_WebService.GetNoarksakResponseType response = client.GetNoarksak(request);

            LogResponse(response);

            GetSakResponse outputResponse = new GetSakResponse();
            // IsSuccess starts true, and each failure branch below sets it false and appends a
            // reason. On success, ErrorMessages ends up as an empty string.
            outputResponse.IsSuccess = true;

            System.Text.StringBuilder errorMessages = new System.Text.StringBuilder();

            if (response != null) {
                if (response.status != null) {
                    if (response.status.type == KS_Noark4_WebService.StatusTypeType.OK) {
                        if (response.noarksak != null) {
                            // Sak receives the whole noarksak array as the service returned it.
                            outputResponse.Sak = response.noarksak;
                        } else {
                            outputResponse.IsSuccess = false;
                            errorMessages.Append("GetNoarkSakResponse.noarksak is null. ");
                        }
                    } else {
                        outputResponse.IsSuccess = false;
                        // A non-OK status fails the call even if noarksak data came back, and each
                        // status message's code and text is appended.
                        errorMessages.Append(string.Format("GetNoarkSakResponse.status.type: {0}. ", response.status.type));

                        if (response.status.message != null && response.status.message.Length > 0) {
                            for (int i = 0; i < response.status.message.Length; i++) {
                                errorMessages.Append(string.Format("GetNoarkSakResponse.status.message[{0}].Code={1}. ", i, response.status.message[i].code));
                                errorMessages.Append(string.Format("GetNoarkSakResponse.status.message[{0}].Text={1}. ", i, response.status.message[i].text));
                            }
                        }
                    }
                } else {
                    outputResponse.IsSuccess = false;
                    errorMessages.Append("GetNoarkSakResponse.status is null. "); 
                }
            } else {
                outputResponse.IsSuccess = false;
                errorMessages.Append("GetNoarkSakResponse is null. "); 
            }

            outputResponse.ErrorMessages = errorMessages.ToString(); 

            log.Debug("GetSak() end");

            return outputResponse;
        }

        /// <summary>
        /// Lagrer en sak (noarksak) med eksterne data. The case counts as stored when the archive
        /// returns no status messages.
        /// </summary>
        public Noark4WsResponse PutSak(PutSakRequest request) {

            log.Debug("PutSak() start");

            if (request == null) {
                throw new System.ArgumentNullException("request");
            }

            request.Log();
            request.Validate();

            KS_Noark4_WebService.noark4ws client = GetServiceProxy(request);

            KS_Noark4_WebService.PutNoarksakRequestType webserviceRequest = new KS_Noark4_WebService.PutNoarksakRequestType();
            webserviceRequest.noarksak = request.Noarksak;
            webserviceRequest.eksternData = request.EksternData;

            KS_Noark4_WebService.PutNoarksakResponseType webserviceResponse = client.PutNoarksak(webserviceRequest);

            LogResponse(webserviceResponse);

            Noark4WsResponse response = new Noark4WsResponse();
            if (webserviceResponse != null && webserviceResponse.status != null) {
                // Success is decided by the message array alone, not by status.type. A null
                // message array counts as success even when the type is not OK, while a non-null
                // but empty array counts as failure. ErrorMessages holds only the status type.
                response.IsSuccess = IsSuccess(webserviceResponse);
                response.ErrorMessages = string.Format("Status.Type={0} ", webserviceResponse.status.type);
            } else {
                response.IsSuccess = false;
                response.ErrorMessages = "PutNoarksakResponse is null. ";
            }

            log.Debug("PutSak() end");

            return response;
        }

        /// <summary>
        /// Expects response and status to be non-null; PutSak checks both before calling this.
        /// </summary>
        private bool IsSuccess(KS_Noark4_WebService.PutNoarksakResponseType response) {
            return response.status.message == null;
        }

        /// <summary>
        /// Debug tracing of the GetNoarksak reply. An empty noarksak array is logged with the same
        /// "is null" text as a null one.
        /// </summary>
        private void LogResponse(KS_Noark4_WebService.GetNoarksakResponseType response) {

            if (response != null && response.status != null) {
                log.Debug("GetNoarksakResponse.status.type = " + response.status.type.ToString());

                if (response.status.message != null && response.status.message.Length > 0) {
                    for (int i = 0; i < response.status.message.Length; i++) {
                        log.Debug(string.Format("GetNoarksakResponse.status.message[{0}]: {1} - {2}", i, response.status.message[i].code, response.status.message[i].text));
                    }
                }

                if (response.noarksak != null && response.noarksak.Length > 0) {
                    for (int i = 0; i < response.noarksak.Length; i++) {
                        log.Debug(string.Format("GetNoarksakResponse.noarksak[{0}].saId: {1}", i, response.noarksak[i].saId));
                    }
                } else {
                    log.Debug("GetNoarksakResponse.noarksak is null.");
                }
            } else {
                log.Debug("GetNoarksakResponse is null");
            }
        }

        /// <summary>
        /// Debug tracing of the PutNoarksak status type and messages. It does not affect the
        /// result.
        /// </summary>
        private void LogResponse(KS_Noark4_WebService.PutNoarksakResponseType response) {

            if (response != null && response.status != null) {
                log.Debug("PutNoarksakResponse.status.type = " + response.status.type.ToString());

                if (response.status.message != null && response.status.message.Length > 0) {
                    for (int i = 0; i < response.status.message.Length; i++) {
                        log.Debug(string.Format("PutNoarksakResponse.status.message[{0}]: {1} - {2}", i, response.status.message[i].code, response.status.message[i].text));
                    }
                }

            } else {
                log.Debug("PutNoarksakResponse is null");
            }
        }

        /// <summary>
        /// Debug tracing of the PutJournpost status type and each message's code and text.
        /// </summary>
        private void LogResponse(KS_Noark4_WebService.PutJournpostResponseType response) {

            if (response != null && response.status != null) {
                log.Debug("PutJournpostResponse.status.type = " + response.status.type.ToString());

                if (response.status.message != null && response.status.message.Length > 0) {
                    for (int i = 0; i < response.status.message.Length; i++) {
                        log.Debug(string.Format("PutJournpostResponse.status.message[{0}].code: {1}. PutJournpostResponse.status.message[{0}].text: {2}.", i, response.status.message[i].code, response.status.message[i].text));
                    }
                }

            } else {
                log.Debug("PutJournpostResponse is null");
            }
        }

        /// <summary>
        /// Builds a new proxy for every call, so settings never carry over between requests.
        /// </summary>
        private static KS_Noark4_WebService.noark4ws GetServiceProxy(Noark4WsRequest request) {

            KS_Noark4_WebService.noark4ws client = new KS_Noark4_WebService.noark4ws();
            client.Url = request.Url;

            // A Timeout of zero or less keeps the proxy's default timeout.
            if (request.Timeout > 0) client.Timeout = request.Timeout;

            client.PreAuthenticate = true;

            System.Net.CredentialCache credentialCache = new System.Net.CredentialCache();
            // Credentials are registered only for the Basic scheme and keyed to the service URL.
            // Building the Uri throws if Url is null or is not a valid absolute URI.
            credentialCache.Add(new System.Uri(client.Url), "Basic", new System.Net.NetworkCredential(request.Username, request.Password));

            client.Credentials = credentialCache;

            return client;
        }
    }
}
