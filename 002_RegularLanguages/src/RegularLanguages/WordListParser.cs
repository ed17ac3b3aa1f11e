using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SimpleTextParser;

namespace RegularLanguages
{
    /// <summary>
    /// Reads the word lists that the user types in the language dialogs.
    /// </summary>
    public static class WordListParser
    {
        /// <summary>
        /// Splits the text with SimpleTextParser.TextParser: each token is a word, and a quoted ''
        /// or "" is the empty word. A word with a letter outside the alphabet is refused with a
        /// warning, and then the result is null.
        /// </summary>
        public static List<GenericString<char>> Parse(string text, Alphabet<char> alphabet)
        {
            List<GenericString<char>> words = new List<GenericString<char>>();
            TextParserStruct[] tokens = new TextParser().Parse(text);
            // The parser gives null for an empty text.
            if (tokens == null)
                return words;
            foreach (TextParserStruct token in tokens)
            {
                if (!alphabet.Contains(token.word))
                {
                    MessageBox.Show("All the letters of the word " + token.word + " must be from the alphabet.", "Warning");
                    return null;
                }
                words.Add(new GenericString<char>(token.word));
            }
            return words;
        }
    }
}
