/*
 * Exposes one shared RestartingAutomaton<char> over .NET Remoting through HTTP.
 * RestartingAutomatonServer.Run stores the automaton in a static field, registers a channel and a
 * singleton service type, then blocks until its BackgroundWorker is cancelled. Every
 * RestartingAutomatonService method reads that static field and catches any exception, returning
 * null or false instead. For Decide, false therefore covers both a rejected word and an error.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;

namespace RegularLanguages
{
    /// <summary>
    /// Deriving from MarshalByRefObject means remote clients call into this object on the server
    /// rather than receiving a copy of it.
    /// </summary>
    public class RestartingAutomatonService : MarshalByRefObject
    {
        public string GetAlphabet()
        {
            try
            {
                return RestartingAutomatonServer.restartingAutomaton.Alphabet.ToString();
            }
            catch
            {
                return null;
            }
        }

        public bool IsFromAlphabet(string word)
        {
            try
            {
                return RestartingAutomatonServer.restartingAutomaton.Alphabet.Contains(word);
            }
            catch
            {
                return false;
            }
        }

        public bool Decide(string word)
        {
            try
            {
                // Decide runs only when Alphabet.Contains accepts the word; otherwise the answer
                // is false without running the automaton.
                if (RestartingAutomatonServer.restartingAutomaton.Alphabet.Contains(word))
                    return RestartingAutomatonServer.restartingAutomaton.Decide(new GenericString<char>(word));
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        public string WordToWord(string fromWord, string toWord)
        {
            try
            {
                StringBuilder wwp = new StringBuilder(1024);
                GenericString<char> from = new GenericString<char>(fromWord);
                GenericString<char> to = new GenericString<char>(toWord);
                // Each path becomes one line of the result, so an empty string means no path was
                // produced.
                foreach (WordToWordPath<char> path in RestartingAutomatonServer.restartingAutomaton.WordToWordPaths(from, to, null))
                    wwp.AppendLine(path.ToString());
                return wwp.ToString();
            }
            catch
            {
                return null;
            }
        }

        public string WordToAll(string fromWord)
        {
            try
            {
                StringBuilder awp = new StringBuilder(1024);
                GenericString<char> from = new GenericString<char>(fromWord);
                // Each word is written on its own line. When it is accepted, the names in
                // acceptingNames follow in brackets, for example "ab [A1, A2]".
                foreach (WordAcceptNames<char> wan in RestartingAutomatonServer.restartingAutomaton.WordToAll(from, null))
                {
                    awp.Append(wan.word.ToString());
                    if (wan.accept)
                    {
                        awp.Append(" [");
                        awp.Append(string.Join(", ", wan.acceptingNames));
                        awp.Append("]");
                    }
                    awp.AppendLine();
                }
                return awp.ToString();
            }
            catch
            {
                return null;
            }
        }
    }

    public static class RestartingAutomatonServer
    {
        // restartingAutomaton is static in order to be accessable from instances of RestartingAutomatonService class.
        public static RestartingAutomaton<char> restartingAutomaton;

        public static void Run(int channelPort, string serviceName, RestartingAutomaton<char> restartingAutomaton, BackgroundWorker backgroundWorker)
        {
            HttpChannel channel = new HttpChannel(channelPort);

            // The field is set before the channel is registered, so calls made during this run see
            // this automaton; it replaces the one from any earlier run.
            RestartingAutomatonServer.restartingAutomaton = restartingAutomaton;

            ChannelServices.RegisterChannel(channel, false);
            // A name stays registered after the channel is unregistered; registering it again
            // throws, so a server run again under the same name registers it only once.
            if (Array.Find(RemotingConfiguration.GetRegisteredWellKnownServiceTypes(), entry => entry.ObjectUri == serviceName) == null)
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(RestartingAutomatonService), serviceName, WellKnownObjectMode.Singleton);

            // This polls every 100 ms, and the thread stays here with the channel registered until
            // CancelAsync is called on the worker.
            while (!backgroundWorker.CancellationPending)
                Thread.Sleep(100);

            // Unregistering the channel stops listening on the port, so a later Run can open it
            // again.
            ChannelServices.UnregisterChannel(channel);
        }
    }
}
