using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Db")]
	public partial class TIndexDefs : TDefCollection
	{
		[Browsable(false)]
		[IndexerName("Items")]
		public TIndexDef this[Int32 Index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetItem3(Index);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetItem3(Index, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TIndexDef GetItem3([In] Int32 Index)
		{
			return (Object)base[Index] as TIndexDef;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetItem3([In] Int32 Index, TIndexDef Value)
		{
			base[Index] = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TIndexDef AddIndexDef()
		{
			return (Object)Add() as TIndexDef;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TIndexDef Find([In] String Name)
		{
			// A name that is not found is passed, with the dataset, to DatabaseErrorFmt.
			TIndexDef result = (Object)base.Find(Name) as TIndexDef;
			if (result == null)
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(21430)), new Object[]{Name}, DataSet);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Update()
		{
			// Without a dataset the definitions are left as they are.
			if (DataSet != null)
				UpdateDefs(new TDefUpdateMethod(DataSet.UpdateIndexDefs));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add([In] String Name, [In] String Fields, TIndexOptions Options)
		{
			// The duplicate check runs before AddIndexDef, so a duplicate name is reported before
			// any item is created.
			if (IndexOf(Name) >= 0)
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(21584)), new Object[]{Name}, DataSet);
			TIndexDef tmpNdx = AddIndexDef();
			tmpNdx.Name = Name;
			tmpNdx.Fields = Fields;
			tmpNdx.Options = Options;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TIndexDef FindIndexForFields([In] String Fields)
		{
			TIndexDef result = GetIndexForFields(Fields, false);
			if (result == null)
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(21504)), new Object[]{Fields}, DataSet);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TIndexDef GetIndexForFields([In] String Fields, Boolean CaseInsensitive)
		{
			// Refreshes from the dataset first so the search sees current definitions.
			Update();
			Int32 fieldsLength = Fields?.Length ?? 0;
			// The first pass needs an exact case-insensitive match. The second pass accepts an
			// index whose field list starts with Fields.
			Boolean exactMatch = true;
			while (true)
			{
				Int32 lastIndex = Count - 1;
				for (Int32 tmpNdx = 0; tmpNdx <= lastIndex; tmpNdx++)
				{
					TIndexDef result = this[tmpNdx];
					// Descending and expression indexes never match. With CaseInsensitive set,
					// only ixCaseInsensitive indexes count.
					if ((result.Options & (TIndexOptions.ixDescending | TIndexOptions.ixExpression)) == 0
						&& (!CaseInsensitive || (result.Options & TIndexOptions.ixCaseInsensitive) != 0))
					{
						// Prefix example: Fields "A;B" has length 3. "A;B;C" matches because its
						// first three characters are "A;B" and character [3] is ';'. "A;BC" does
						// not match.
						if (exactMatch)
						{
							if (Borland.Vcl.Units.SysUtils.CompareText(Fields, result.Fields) == 0)
								return result;
						}
						else if (Borland.Vcl.Units.SysUtils.CompareText(Fields, Borland.Delphi.Units.System.CopyStringPart(result.Fields, 1, fieldsLength)) == 0
							&& ((result.Fields?.Length ?? 0) == fieldsLength || result.Fields[fieldsLength] == ';'))
							return result;
					}
				}
				if (!exactMatch)
					break;
				exactMatch = false;
			}
			// Reached only after both passes find nothing.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TIndexDefs()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class IndexDefsFactory : TDefCollection.TDefCollectionClass
		{
			public static IndexDefsFactory Instance176;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IndexDefsFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof (TIndexDefs).TypeHandle;
				FClassParent = TDefCollection.TDefCollectionClass.Prototype;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TDataSet ADataSet)
			{
				Object tmpResult397 = new TIndexDefs(ADataSet);
				return tmpResult397;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static IndexDefsFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance176 = new IndexDefsFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TIndexDefs).TypeHandle);
			}
		}
	}
}
