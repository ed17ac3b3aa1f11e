using System;
using RegularLanguages;

namespace RestartingAutomatonClientExample
{
    /// <summary>
    /// Asks the automaton that the program serves on port 8001 under the name "service" about the
    /// words given on the command line.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            RestartingAutomatonService service = new RestartingAutomatonService();
            Console.WriteLine("Alphabet: " + service.GetAlphabet());
            foreach (string word in args)
            {
                bool fromAlphabet = service.IsFromAlphabet(word);
                Console.WriteLine(word + ": " + (fromAlphabet ? "from the alphabet" : "not from the alphabet")
                    + ", " + (service.Decide(word) ? "accepted" : "not accepted"));
                // Word to All: one word a line, the accepting metainstructions in brackets.
                if (fromAlphabet)
                    foreach (string line in service.WordToAll(word).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        Console.WriteLine("    " + line);
            }
        }
    }
}
