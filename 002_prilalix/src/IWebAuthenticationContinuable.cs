/*
 * Contract for an object that resumes work from a web authentication broker's continuation
 * arguments.
 */
using Windows.ApplicationModel.Activation;

namespace prilalix
{
    public interface IWebAuthenticationContinuable
    {
        void ContinueWebAuthentication(WebAuthenticationBrokerContinuationEventArgs args);
    }
}
