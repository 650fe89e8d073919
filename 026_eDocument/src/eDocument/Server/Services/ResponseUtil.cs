/*
 * Turns a failed request into a failed response by calling Response.Fail with a fixed error code,
 * one helper each for an invalid request, a null request and an unexpected exception.
 */
namespace eDocument.Server.Services
{
    using System;
    using Model;
    using Model.Requests;
    using Model.Responses;

    internal static class ResponseUtil
    {
        public static void SetInvalidRequestResponse(Request request, Response response, ValidateResult validateResult)
        {
            response.Fail("request_invalid", request, validateResult.InvalidMessage);
        }

        public static void SetNullRequestResponse(Response response)
        {
            response.Fail("request_is_null", null, null, new Object[] { });
        }

        public static void SetUnexpectedExceptionResponse(Request request, Response response, Exception ex)
        {
            // The exception is also stored on the response so GenericService can hand it to
            // log.Error.
            response.Fail("unexpected_exception", request, ex.Message);
            response.Exception = ex;
        }
    }
}
