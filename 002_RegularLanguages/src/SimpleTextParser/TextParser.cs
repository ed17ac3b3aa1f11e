/*
 * Splits a string into tokens in one left-to-right pass driven by a ParseState machine. Tokens are
 * runs of letters, digits and underscores, quoted strings, and operator symbols, where a fixed set
 * of two-character operators is kept together. Whitespace only separates tokens and never becomes
 * one. Each step either extends the StringBuilder accumulator or closes the token with
 * AddTokenToList and opens the next with a Start helper, and MoveIndex advances after every step.
 * Each result carries the word, its begin offset, its exclusive end offset and its quote flags.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SimpleTextParser
{
	/// <summary>
	/// Rozděluje vstupní text na neoddělitelné dílky - identifikátory, uvozovky a oddělovače (mezery, závorky aj.)
	/// </summary>
	class TextParser
	{
		/// <summary>
		/// Initial capacity of every accumulator StringBuilder; words may grow past it.
		/// </summary>
		const int minimal_capacity = 50;

		/// <summary>
		/// When true, the delimiting quote characters are kept in the word of a quoted token; the
		/// begin and end offsets cover the quotes either way.
		/// </summary>
		public bool includeSingleQuotes;
		public bool includeDoubleQuotes;

		#region PrivateVariables
		/// <summary>
		/// Per-call scan state shared by Parse and the private helpers; Parse sets all of it before
		/// the loop, so nothing carries over from an earlier call.
		/// </summary>
		int length;
		int index;
		string currentText;
		char currentChar;
		StringBuilder acc_word;
		int acc_begin;
		int acc_end;
		bool singleQuoted;
		bool doubleQuoted;
		List<TextParserStruct> list;

		ParseState state;
		#endregion

		public TextParser()
		{ includeSingleQuotes = false; includeDoubleQuotes = false; }

		/// <summary>
		/// Vstupní text rozloží na jednotlivé dílky
		/// </summary>
		/// <param name="text">vstupní text</param>
		/// <returns>pole struktur s načteným dílkem a pozicí jeho začátku a konce.</returns>
		public TextParserStruct[] Parse(string text)
		{
			// Null and empty input both give null, not an empty array.
			if (text == null) return null;
			length = text.Length;
			index = 0;
			if (length == 0) return null;
			currentText = text;
			currentChar = text[0];
			acc_word = new StringBuilder(minimal_capacity);
			acc_begin = 0;
			acc_end = 0;
			singleQuoted = false;
			doubleQuoted = false;
			list = new List<TextParserStruct>();
			state = ParseState.Start;

			while (index < length)
			{
				switch (state)
				{
					case ParseState.Start:
						if (IsIdentifierLetter(currentChar))
						{
							StartToken(ParseState.Text);
						}
						else if (IsSingleQuote(currentChar))
						{
							StartQuoteToken(ParseState.SingleQuote);
						}
						else if (IsDoubleQuote(currentChar))
						{
							StartQuoteToken(ParseState.DoubleQuote);
						}
						else if (IsWhiteSpace(currentChar))
						{
							StartBlankToken(ParseState.WhiteSpace);
						}
						else
						{
							StartToken(ParseState.SpecialSymbol);
						}
						break;
					case ParseState.WhiteSpace:
						if (IsIdentifierLetter(currentChar))
						{
							StartToken(ParseState.Text);
						}
						else if (IsSingleQuote(currentChar))
						{
							StartQuoteToken(ParseState.SingleQuote);
						}
						else if (IsDoubleQuote(currentChar))
						{
							StartQuoteToken(ParseState.DoubleQuote);
						}
						else if (IsWhiteSpace(currentChar))
						{
						}
						else
						{
							StartToken(ParseState.SpecialSymbol);
						}
						break;
					case ParseState.Text:
						// A quote after an identifier letter does not open a quoted token but is
						// appended, so don't stays one token.
						if (IsIdentifierLetter(currentChar))
						{
							acc_word.Append(currentChar);
						}
						else if (IsSingleQuote(currentChar))
						{
							acc_word.Append('\'');
						}
						else if (IsDoubleQuote(currentChar))
						{
							acc_word.Append('"');
						}
						else if (IsWhiteSpace(currentChar))
						{
							AddTokenToList();
							StartBlankToken(ParseState.WhiteSpace);
						}
						else
						{
							AddTokenToList();
							StartToken(ParseState.SpecialSymbol);
						}
						break;
					case ParseState.SingleQuote:
						if (IsSingleQuote(currentChar))
						{
							// Two quotes in a row are an escaped quote: one is appended and the
							// extra MoveIndex skips the second. For example, 'it''s' yields the
							// word it's with begin 0 and end 7.
							if (index + 1 < length && IsSingleQuote(text[index + 1]))
							{
								acc_word.Append('\'');
								MoveIndex();
							}
							else
							{
								if(includeSingleQuotes) acc_word.Append('\'');
								// The closing quote belongs to the token, so its end is one past
								// the quote; afterwards the state returns to Start.
								AddTokenToList_CurrentIncluded();
								StartBlankToken(ParseState.Start);
							}
						}
						else
						{
							acc_word.Append(currentChar);
						}
						break;
					case ParseState.DoubleQuote:
						if (IsDoubleQuote(currentChar))
						{
							if (index + 1 < length && IsDoubleQuote(text[index + 1]))
							{
								acc_word.Append('"');
								MoveIndex();
							}
							else
							{
								if (includeDoubleQuotes) acc_word.Append('"');
								AddTokenToList_CurrentIncluded();
								StartBlankToken(ParseState.Start);
							}
						}
						else
						{
							acc_word.Append(currentChar);
						}
						break;
					case ParseState.SpecialSymbol:
						if (IsIdentifierLetter(currentChar))
						{
							AddTokenToList();
							StartToken(ParseState.Text);
						}
						else if (IsSingleQuote(currentChar))
						{
							AddTokenToList();
							StartQuoteToken(ParseState.SingleQuote);
						}
						else if (IsDoubleQuote(currentChar))
						{
							AddTokenToList();
							StartQuoteToken(ParseState.DoubleQuote);
						}
						else if (IsWhiteSpace(currentChar))
						{
							AddTokenToList();
							StartBlankToken(ParseState.WhiteSpace);
						}
						else
						{
							// Only a one-character symbol can be extended, so +++ gives ++ then +.
							// For example, in a+=b the token a spans 0 to 1, += spans 1 to 3, and
							// b spans 3 to 4.
							string ss = acc_word.ToString();
							if ((
								(ss == "/" && currentChar == '/') ||
								(ss == "/" && currentChar == '*') ||
								(ss == "*" && currentChar == '/') ||
								(ss == "*" && currentChar == '*') ||
								(ss == "+" && currentChar == '+') ||
								(ss == "-" && currentChar == '-') ||
								(ss == ":" && currentChar == ':') ||
								(ss == ":" && currentChar == '=') ||
								(ss == "-" && currentChar == '>') ||
								(ss == ">" && currentChar == '=') ||
								(ss == "<" && currentChar == '=') ||
								(ss == "=" && currentChar == '=') ||
								(ss == "<" && currentChar == '>') ||
								(ss == "=" && currentChar == '>') ||
								(ss == "=" && currentChar == '<') ||
								(ss == "!" && currentChar == '=') ||
								(ss == "+" && currentChar == '=') ||
								(ss == "-" && currentChar == '=') ||
								(ss == "*" && currentChar == '=') ||
								(ss == "/" && currentChar == '=') ||
								(ss == "%" && currentChar == '=') ||
								(ss == "&" && currentChar == '=') ||
								(ss == "|" && currentChar == '=') ||
								(ss == "|" && currentChar == '|') ||
								(ss == "&" && currentChar == '&') ||
								(ss == "." && currentChar == '.')
							   )
							   )
							{
								acc_word.Append(currentChar);
							}else
							{
								AddTokenToList();
								StartToken(ParseState.SpecialSymbol);
							}
						}
						break;
					default:
						break;
				}
				MoveIndex();
			}
			// The open token, if any, is flushed with its end equal to the text length; an
			// unclosed quoted string still becomes a token and gets a closing quote only when the
			// include flag is set.
			switch (state)
			{
				case ParseState.Start:
				case ParseState.WhiteSpace:
					return list.ToArray();
				case ParseState.Text:
				case ParseState.SpecialSymbol:
					AddTokenToList();
					return list.ToArray();
				case ParseState.SingleQuote:
					if (includeSingleQuotes) acc_word.Append('\'');
					AddTokenToList();
					return list.ToArray();
				case ParseState.DoubleQuote:
					if (includeDoubleQuotes) acc_word.Append('"');
					AddTokenToList();
					return list.ToArray();
			}
			return null;
		}

		#region PrivateMethods
		private bool IsIdentifierLetter(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_';
		}

		private bool IsWhiteSpace(char c)
		{
			return char.IsWhiteSpace(c);
		}

		private bool IsSingleQuote(char c)
		{
			// 39 and 34 are the character codes of the apostrophe and the double quote.
			return c == 39;
		}

		private bool IsDoubleQuote(char c)
		{
			return c == 34;
		}

		private void MoveIndex()
		{
			index++;
			if (index < length) currentChar = currentText[index];
			else currentChar = '\n';
		}

		private void StartToken(ParseState newstate)
		{
			// The token starts with the current character already in its word.
			acc_word = new StringBuilder(currentChar.ToString(), minimal_capacity);
			acc_begin = index;
			state = newstate;
		}

		private void StartBlankToken(ParseState newState)
		{
			// Starts an empty word and clears both quote flags; this is used for whitespace, after
			// a closing quote and for quotes that are not kept.
			acc_word = new StringBuilder(minimal_capacity);
			acc_begin = index;
			singleQuoted = false;
			doubleQuoted = false;
			state = newState;
		}

		private void StartQuoteToken(ParseState newState)
		{
			if (newState == ParseState.SingleQuote)
			{
				// The quote flag is set after the start helper because StartBlankToken clears it.
				if(includeSingleQuotes) StartToken(ParseState.SingleQuote);
				else StartBlankToken(ParseState.SingleQuote);
				singleQuoted = true;
			}
			else if (newState == ParseState.DoubleQuote)
			{
				if (includeDoubleQuotes) StartToken(ParseState.DoubleQuote);
				else StartBlankToken(ParseState.DoubleQuote);
				doubleQuoted = true;
			}
		}

		private void AddTokenToList()
		{
			// The end is exclusive: it is the index of the first character not in the token.
			acc_end = index;
			TextParserStruct p = new TextParserStruct();
			p.word = acc_word.ToString();
			p.begin = acc_begin;
			p.end = acc_end;
			p.singleQuoted = singleQuoted;
			p.doubleQuoted = doubleQuoted;
			p.quoted = singleQuoted || doubleQuoted;
			list.Add(p);
			acc_word = new StringBuilder(minimal_capacity);
			acc_begin = acc_end;
		}

		private void AddTokenToList_CurrentIncluded()
		{
			// Moves the index past the current character so the recorded end includes it, then
			// restores it for the main loop's MoveIndex.
			index++;
			AddTokenToList();
			index--;
		}

		#endregion

		#region PrivateTypes

		enum ParseState
		{
			Start,
			WhiteSpace,
			Text,
			SingleQuote,
			DoubleQuote,
			SpecialSymbol
		}

		#endregion
	}
}
