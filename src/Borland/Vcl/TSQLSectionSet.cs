using System;

namespace Borland.Vcl
{
	/// <summary>
	/// A set of the TSQLToken values that open a section of a SELECT statement: bit n stands for
	/// the token with value n.
	/// </summary>
	[Flags]
	public enum TSQLSectionSet : uint
	{
		stSelect = 1u << 5,
		stFrom = 1u << 6,
		stWhere = 1u << 7,
		stGroupBy = 1u << 8,
		stHaving = 1u << 9,
		stUnion = 1u << 10,
		stPlan = 1u << 11,
		stOrderBy = 1u << 12,
		stForUpdate = 1u << 13
	}
}
