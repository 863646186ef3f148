/*
 * Turns any exception escaping a Web API action into an HTTP response after logging it, choosing
 * the status and plain-text body by exception type. An AggregateException is unwrapped one level
 * first. Domain exceptions become 400, remote HTTP failures keep the remote status code, and
 * client-library network failures become 500 with a NetworkError reason phrase. Everything else
 * becomes 500 carrying the exception message.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Filters;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Exceptions;
using Newtonsoft.Json;
using WebApiClient;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;

namespace Velraren.OnsiteClient.LocalServices.Application.Filters
{
    public class HttpGlobalExceptionFilter : ExceptionFilterAttribute
    {
        public override async Task OnExceptionAsync(System.Web.Http.Filters.HttpActionExecutedContext actionExecutedContext, CancellationToken cancellationToken)
        {
            Exception exception = actionExecutedContext.Exception;

            Logger.Error(new Exception("HttpGlobalExceptionFilter 捕获异常：", exception));

            // Only the direct inner exception is taken, so a failure wrapped by task waiting is
            // classified by its own type.
            if (exception is AggregateException)
            {
                exception = exception.InnerException;
            }

            if (exception is OnsiteClientDomainException)
            {
                actionExecutedContext.Response =
                    new HttpResponseMessage(HttpStatusCode.BadRequest);
                actionExecutedContext.Response.Content =
                    new StringContent(exception.Message);
            }
            else if (exception is HttpStatusFailureException)
            {
                HttpStatusFailureException ex = exception as HttpStatusFailureException;

                RemoteException remoteException=new RemoteException(ex);

                // The remote error text is preferred; if it is null or whitespace, the exception's
                // own message is sent instead.
                string message = await remoteException.GetRemoteException();

                actionExecutedContext.Response = new HttpResponseMessage(ex.StatusCode);
                actionExecutedContext.Response.Content =
                    new StringContent(string.IsNullOrWhiteSpace(message)? exception.Message: message);
            }
            else if (exception is HttpApiException)
            {
                // Takes the deepest of up to two inner levels. An HttpApiException wrapping a
                // request exception that wraps a socket error reports the socket error's message.
                Exception baseException = exception.InnerException?.InnerException ?? exception.InnerException ?? exception;

                actionExecutedContext.Response =
                    new HttpResponseMessage(HttpStatusCode.InternalServerError) { ReasonPhrase = "NetworkError" };
                actionExecutedContext.Response.Content =
                    new StringContent("网络异常：" + baseException.Message);
            }
            else
            {
                actionExecutedContext.Response =
                    new HttpResponseMessage(HttpStatusCode.InternalServerError);
                actionExecutedContext.Response.Content =
                    new StringContent(exception.Message);
            }

          

          // Runs last, after Response has been assigned in whichever branch matched.
          await  base.OnExceptionAsync(actionExecutedContext, cancellationToken);
        }
    }
}
