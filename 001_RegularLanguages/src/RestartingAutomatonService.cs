namespace RegularLanguages {
    /// <summary>
    ///A remoting proxy for the RestartingAutomatonService class.
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.Remoting.Metadata.SoapType(XmlNamespace = @"http://schemas.microsoft.com/clr/nsassem/RegularLanguages/RestartingAutomaton%2C%20Version%3D1.0.0.0%2C%20Culture%3Dneutral%2C%20PublicKeyToken%3Dnull", XmlTypeNamespace = @"http://schemas.microsoft.com/clr/nsassem/RegularLanguages/RestartingAutomaton%2C%20Version%3D1.0.0.0%2C%20Culture%3Dneutral%2C%20PublicKeyToken%3Dnull")]
    public class RestartingAutomatonService : System.Runtime.Remoting.Services.RemotingClientProxy {
        
        /// <summary>
        ///A remoting proxy for the RestartingAutomatonService class.
        ///</summary>
        public RestartingAutomatonService() {
            // This must run before any forwarding method, because it creates _tp; without it the
            // casts below would produce null and every call would throw.
            this.ConfigureProxy(this.GetType(), @"http://localhost:8001/service");
        }
        
        /// <summary>
        ///Gets the remoting proxy reference for the RestartingAutomatonService class.
        ///</summary>
        public object RemotingReference {
            get {
                // Returns the same transparent proxy that the methods below cast and call.
                return this._tp;
            }
        }
  
        [System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="http://schemas.microsoft.com/clr/nsassem/RegularLanguages.RestartingAutomatonServi" +
            "ce/RestartingAutomaton#GetAlphabet")]
        public string GetAlphabet() {
            // Casting the transparent proxy to this class sends the call through remoting instead
            // of recursing into this method.
            return ((RestartingAutomatonService)(this._tp)).GetAlphabet();
        }
        
        [System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="http://schemas.microsoft.com/clr/nsassem/RegularLanguages.RestartingAutomatonServi" +
            "ce/RestartingAutomaton#IsFromAlphabet")]
        public bool IsFromAlphabet(string word) {
            return ((RestartingAutomatonService)(this._tp)).IsFromAlphabet(word);
        }
        
        [System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="http://schemas.microsoft.com/clr/nsassem/RegularLanguages.RestartingAutomatonServi" +
            "ce/RestartingAutomaton#Decide")]
        public bool Decide(string word) {
            // The word is sent as given, and the bool is whatever the remote side returns.
            return ((RestartingAutomatonService)(this._tp)).Decide(word);
        }
        
        [System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="http://schemas.microsoft.com/clr/nsassem/RegularLanguages.RestartingAutomatonServi" +
            "ce/RestartingAutomaton#WordToWord")]
        public string WordToWord(string fromWord, string toWord) {
            // The two words travel in this order, so swapping the arguments changes the request.
            return ((RestartingAutomatonService)(this._tp)).WordToWord(fromWord, toWord);
        }
        
        [System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="http://schemas.microsoft.com/clr/nsassem/RegularLanguages.RestartingAutomatonServi" +
            "ce/RestartingAutomaton#WordToAll")]
        public string WordToAll(string fromWord) {
            return ((RestartingAutomatonService)(this._tp)).WordToAll(fromWord);
        }
    }
}
