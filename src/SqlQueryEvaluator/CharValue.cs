namespace SqlQueryEvaluator
{
	/// <summary>
	/// Operator codes of a prepared filter. WhereClauseEvaluator.ProcessOperator ranks operators
	/// by their numeric order: Begin, End and the parentheses lowest, then OR, BETWEEN (below AND, so the AND of
	/// "x BETWEEN low AND high" stacks on it), AND, NOT, the tests
	/// and comparisons, IN, the arithmetic operators and the unary signs highest. The codes are
	/// stored in tokens as a byte.
	/// </summary>
	internal enum CharValue : byte
	{
		Begin,
		End,
		CloseParen,
		OpenParen,
		Or,
		Between,
		And,
		Not,
		IsNull,
		IsNotNull,
		Equal,
		NotEqual,
		Less,
		LessOrEqual,
		Greater,
		GreaterOrEqual,
		Like,
		In,
		Add,
		Subtract,
		Multiply,
		Divide,
		UnaryPlus,
		UnaryMinus
	}

	/// <summary>
	/// Kind of a filter token: an operator code, a constant value, a column index or a LIKE
	/// pattern index.
	/// </summary>
	internal enum EntryKind
	{
		Operator,
		Constant,
		Field,
		Function
	}
}
