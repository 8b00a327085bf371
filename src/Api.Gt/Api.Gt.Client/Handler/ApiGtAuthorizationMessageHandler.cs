/*
 * An HTTP message handler that sits in an HttpClient pipeline and puts a bearer token on every
 * outgoing request before passing it on to the next handler. It gets the token from the injected
 * client-credentials token manager under the client name "ApiGt". It keeps no state between calls
 * except the injected logger and manager.
 */
using Duende.AccessTokenManagement;
using Microsoft.Extensions.Logging;
using System.Runtime;

namespace Api.Gt.Client.Handler
{
    public class ApiGtAuthorizationMessageHandler : DelegatingHandler
    {
        private readonly ILogger<ApiGtAuthorizationMessageHandler> _logger;
        private readonly IClientCredentialsTokenManager _tokenManager;
        public ApiGtAuthorizationMessageHandler(ILogger<ApiGtAuthorizationMessageHandler> logger,
                                                IClientCredentialsTokenManager tokenManager)
        {
            _logger = logger;
            _tokenManager = tokenManager;
            _logger.LogTrace("ApiGtAuthorizationMessageHandler created.");
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            _logger.LogTrace($"add bearer authentication");
            // The token fetch gets CancellationToken.None, so cancelling the request does not stop
            // a token fetch that is still running. Only the forwarded send below uses the caller's
            // token.
            var tokenResult = await _tokenManager.GetAccessTokenAsync(ClientCredentialsClientName.Parse("ApiGt"),
                                                                      new TokenRequestParameters(), CancellationToken.None);

            // Any Authorization header already on the request is replaced.
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenResult.Token.AccessToken);


            return await base.SendAsync(request, cancellationToken);
        }

    }

}
