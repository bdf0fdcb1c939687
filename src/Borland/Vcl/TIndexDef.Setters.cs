using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TIndexDef
	{
		/// <summary>
		/// Naming any case-insensitive field also switches ixCaseInsensitive on; clearing the
		/// list leaves the option as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCaseInsFields([In] String AValue)
		{
			if (Borland.Delphi.Units.System.CompareStrings(AValue, caseInsFields) != 0)
			{
				if (!String.IsNullOrEmpty(AValue))
					options |= TIndexOptions.ixCaseInsensitive;
				caseInsFields = AValue;
				Changed(false);
			}
		}

		/// <summary>
		/// Naming any descending field also switches ixDescending on; clearing the list leaves
		/// the option as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDescFields([In] String AValue)
		{
			if (Borland.Delphi.Units.System.CompareStrings(AValue, descFields) != 0)
			{
				if (!String.IsNullOrEmpty(AValue))
					options |= TIndexOptions.ixDescending;
				descFields = AValue;
				Changed(false);
			}
		}

		/// <summary>
		/// A non-empty expression turns the index into an expression index. An empty one is
		/// ignored, so assigning Expression = "" to a field index (as Assign does) keeps its
		/// field list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetExpression([In] String AValue)
		{
			if (!String.IsNullOrEmpty(AValue) && ((options & TIndexOptions.ixExpression) == 0 || Borland.Delphi.Units.System.CompareStrings(AValue, fields) != 0))
			{
				options |= TIndexOptions.ixExpression;
				fields = AValue;
				Changed(false);
			}
		}

		/// <summary>
		/// A field list turns an expression index back into a field index. Assigning "" to an
		/// expression index is ignored, so Assign's Fields = "" after Expression keeps the
		/// expression.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFields([In] String AValue)
		{
			if (String.IsNullOrEmpty(AValue) && (options & TIndexOptions.ixExpression) != 0)
				return;
			if ((options & TIndexOptions.ixExpression) != 0 || Borland.Delphi.Units.System.CompareStrings(AValue, fields) != 0)
			{
				options &= ~TIndexOptions.ixExpression;
				fields = AValue;
				Changed(false);
			}
		}
	}
}
