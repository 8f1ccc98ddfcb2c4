/*
 * Flag enums that set a lexer's skipping and identifier or string handling, plus the token kinds.
 */
using System;

namespace calrivio.lexer
{
	[Flags]
	public enum LexerBehavior
	{
		SkipWhiteSpaces = 0x01,
		SkipComments = 0x02,
		PersistTokenText = 0x04,
		Default = PersistTokenText,
	}

	[Flags]
	public enum LexerOptions
	{
		IdentIgnoreCase = 0x01,
		/// <summary>
		/// IdentToLower (0x03) and IdentToUpper (0x05) both include the IdentIgnoreCase bit 0x01,
		/// so testing for IdentIgnoreCase is true for either.
		/// </summary>
		IdentToLower = 0x03,
		IdentToUpper = 0x05,
		IdentDoubleQuote = 0x08,
		StringEscaping = 0x10,
		StringDoubleQuote = 0x20,
		EndOfLineAsToken = 0x40,
	}

	public enum TokenType
	{
		Char = 0,
		Symbol,
		Number,
		Decimal,
		Identifier,
		Keyword,
		QuotedString,
		WhiteSpace,
		EndOfLine,
		Comment,
		Start,
		End,
	}
}
