/*
 * Checks that the client library's service proxy, made with no URL, reaches the program's server
 * on port 8001 under the name "service". The extern alias keeps that proxy type apart from the
 * service class of the same name in the program. The finally block stops the server even when an
 * assertion fails. Failure is checked only once the worker has ended.
 */
extern alias client;

using Xunit;

namespace RestartingAutomaton.Tests
{
    public class ClientLibraryTests
    {
        [Fact]
        public void TheClientProxyCallsTheServiceThatTheProgramRuns()
        {
            // The proxy calls the program's server on port 8001 under the name "service".
            Example.Server server = new Example.Server(8001);
            try
            {
                client::RegularLanguages.RestartingAutomatonService service = new client::RegularLanguages.RestartingAutomatonService();

                // The alphabet comes back as one string, with the letters joined by ", ".
                Assert.Equal("a, b", service.GetAlphabet());
                Assert.True(service.IsFromAlphabet("aab"));
                Assert.False(service.IsFromAlphabet("abc"));
                Assert.True(service.Decide("aabb"));
                Assert.False(service.Decide("abc"));
                Assert.Equal("aaabbb -R00-> aabb -R00-> ab -R00-> ", service.WordToWord("aaabbb", "").TrimEnd('\r', '\n'));
                // "aab" reduces to "a", and neither word is accepted, so neither line has an
                // accepting rule in brackets.
                Assert.Equal("a\naab", service.WordToAll("aab").Replace("\r", "").Trim('\n'));
            }
            finally
            {
                server.Stop();
            }
            Assert.Null(server.Failure);
        }
    }
}
