namespace SimpleTextParser
{
    /// <summary>
    /// This structure contains information about a given string, such as quoted or not.
    /// </summary>
    internal struct TextParserStruct
    {
        public string word;
        /// <summary>
        /// Positions and quoting flags describing word.
        /// </summary>
        public int begin;
        public int end;
        public bool singleQuoted;
        public bool doubleQuoted;
        public bool quoted;
    }
}
