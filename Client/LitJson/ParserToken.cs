namespace LitJson {
	/// <summary>
	/// Values start above Char.MaxValue so a token can share an int with any char without
	/// colliding; None is 65536.
	/// </summary>
	internal enum ParserToken {
		// Lexer stuff

		None        = System.Char.MaxValue + 1,
		Number,
		True,
		False,
		Null,
		CharSeq,
		Char,
		Text,

		// Parser stuff

		Object,
		ObjectPrime,
		Pair,
		PairRest,
		Array,
		ArrayPrime,
		Value,
		ValueRest,
		String,

		// End of input
		End,

		// The empty rule
		Epsilon
	}
}
