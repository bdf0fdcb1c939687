using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// String list kept in an array of string/object pairs. It can keep itself sorted (then Find
	/// does a binary search and Duplicates decides what a repeated string does), compares with or
	/// without case, and reports changes through OnChanging and OnChange outside of updates.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class TStringList : TStrings, IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class li : TStrings.StringsClassInfo
		{
			public static li cpo;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public li()
			{
				FInstanceTypeHandle = typeof(TStringList).TypeHandle;
				FClassParent = TStrings.StringsClassInfo.StringsClassInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static li()
			{
				cpo = new li();
				RuntimeHelpers.RunClassConstructor(typeof(TStringList).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return new TStringList();
			}
		}

		internal TStringItem[] FList = new TStringItem[0];
		internal int FCount;
		internal bool FSorted;
		internal TDuplicates FDuplicates;
		internal bool FCaseSensitive;
		internal TNotifyEvent FOnChanging;
		/// <summary>Called after each change made outside BeginUpdate/EndUpdate.</summary>
		public TNotifyEvent OnChange;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStringList()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TStringList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		/// <summary>Drops the event handlers and the items without reporting any change.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				OnChange = null;
				FOnChanging = null;
				FList = new TStringItem[0];
				FCount = 0;
				Disposed_ = true;
			}
		}

		#region Change notification

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Changed()
		{
			if (FUpdateCount == 0 && OnChange != null)
				OnChange(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Changing()
		{
			if (FUpdateCount == 0 && FOnChanging != null)
				FOnChanging(this);
		}

		/// <summary>The first BeginUpdate reports Changing, the last EndUpdate reports Changed.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetUpdateState(bool Updating)
		{
			if (Updating)
				Changing();
			else
				Changed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void set_OnChange(TNotifyEvent Value)
		{
			OnChange = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void set_OnChanging(TNotifyEvent Value)
		{
			FOnChanging = Value;
		}

		#endregion

		#region Storage

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckIndex(int Index, int Limit)
		{
			if (Index < 0 || Index >= Limit)
				Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SListIndexError"), Index);
		}

		/// <summary>Grows by a quarter above 64 slots, by 16 above 8, otherwise by 4.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Grow()
		{
			int Capacity = FList.Length;
			int Delta;
			if (Capacity > 64)
				Delta = Capacity / 4;
			else if (Capacity > 8)
				Delta = 16;
			else
				Delta = 4;
			Array.Resize(ref FList, Capacity + Delta);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string Get(int Index)
		{
			CheckIndex(Index, FCount);
			return FList[Index].FString;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetCount()
		{
			return FCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override object GetObject(int Index)
		{
			CheckIndex(Index, FCount);
			return FList[Index].FObject;
		}

		/// <summary>A sorted list cannot have a string replaced in place.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Put(int Index, [In] string S)
		{
			if (FSorted)
				Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SSortedListError"), 0);
			CheckIndex(Index, FCount);
			Changing();
			FList[Index].FString = S;
			Changed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void PutObject(int Index, object AObject)
		{
			CheckIndex(Index, FCount);
			Changing();
			FList[Index].FObject = AObject;
			Changed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void InsertItem(int Index, [In] string S, object AObject)
		{
			Changing();
			if (FCount == FList.Length)
				Grow();
			if (Index < FCount)
				Array.Copy(FList, Index, FList, Index + 1, FCount - Index);
			FList[Index].FString = S;
			FList[Index].FObject = AObject;
			FCount++;
			Changed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ExchangeItems(int Index1, int Index2)
		{
			TStringItem Temp = FList[Index1];
			FList[Index1] = FList[Index2];
			FList[Index2] = Temp;
		}

		#endregion

		#region List operations

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Add([In] string S)
		{
			return AddObject(S, null);
		}

		/// <summary>
		/// Appends, or in a sorted list inserts at the sorted place. In a sorted list a string that
		/// is already there is skipped (dupIgnore, returning the index found), refused (dupError)
		/// or added beside the others (dupAccept).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int AddObject([In] string S, object AObject)
		{
			int Result = 0;
			if (!FSorted)
				Result = FCount;
			else if (Find(S, ref Result))
			{
				switch (FDuplicates)
				{
					case TDuplicates.dupIgnore:
						return Result;
					case TDuplicates.dupError:
						Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SDuplicateString"), 0);
						break;
				}
			}
			InsertItem(Result, S, AObject);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Clear()
		{
			if (FCount != 0)
			{
				Changing();
				FCount = 0;
				FList = new TStringItem[0];
				Changed();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Delete(int Index)
		{
			CheckIndex(Index, FCount);
			Changing();
			FCount--;
			if (Index < FCount)
				Array.Copy(FList, Index + 1, FList, Index, FCount - Index);
			FList[FCount] = default(TStringItem);
			Changed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Exchange(int Index1, int Index2)
		{
			CheckIndex(Index1, FCount);
			CheckIndex(Index2, FCount);
			Changing();
			ExchangeItems(Index1, Index2);
			Changed();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Insert(int Index, [In] string S)
		{
			InsertObject(Index, S, null);
		}

		/// <summary>Index may equal Count, which appends; a sorted list refuses any insert.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void InsertObject(int Index, [In] string S, object AObject)
		{
			if (FSorted)
				Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SSortedListError"), 0);
			CheckIndex(Index, FCount + 1);
			InsertItem(Index, S, AObject);
		}

		/// <summary>A sorted list is searched by Find; an unsorted one from the start.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int IndexOf([In] string S)
		{
			int Result = 0;
			if (!FSorted)
				return base.IndexOf(S);
			if (!Find(S, ref Result))
				Result = -1;
			return Result;
		}

		/// <summary>
		/// Binary search of a sorted list. True when S is there; Index is then its position (the
		/// first of equal strings unless dupAccept), otherwise the place where S would go.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool Find([In] string S, ref int Index)
		{
			bool Result = false;
			int L = 0;
			int H = FCount - 1;
			while (L <= H)
			{
				int I = (L + H) >> 1;
				int C = CompareStrings(FList[I].FString, S);
				if (C < 0)
					L = I + 1;
				else
				{
					H = I - 1;
					if (C == 0)
					{
						Result = true;
						if (FDuplicates != TDuplicates.dupAccept)
							L = I;
					}
				}
			}
			Index = L;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void QuickSort(int L, int R, TStringListSortCompare SCompare)
		{
			int I;
			do
			{
				I = L;
				int J = R;
				int P = (L + R) >> 1;
				do
				{
					while (SCompare(this, I, P) < 0)
						I++;
					while (SCompare(this, J, P) > 0)
						J--;
					if (I <= J)
					{
						if (I != J)
							ExchangeItems(I, J);
						if (P == I)
							P = J;
						else if (P == J)
							P = I;
						I++;
						J--;
					}
				}
				while (I <= J);
				if (L < J)
					QuickSort(L, J, SCompare);
				L = I;
			}
			while (I < R);
		}

		/// <summary>Sorts an unsorted list with Compare; a list kept sorted is left as it is.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CustomSort(TStringListSortCompare Compare)
		{
			if (!FSorted && FCount > 1)
			{
				Changing();
				QuickSort(0, FCount - 1, Compare);
				Changed();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Sort()
		{
			CustomSort(new TStringListSortCompare(Borland.Vcl.Units.Classes.CompareStringItems));
		}

		/// <summary>With CaseSensitive the comparison is ordinal by case, otherwise case-blind.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int CompareStrings([In] string S1, [In] string S2)
		{
			return string.Compare(S1, S2, !FCaseSensitive);
		}

		#endregion

		#region Properties

		/// <summary>Turning Sorted on sorts the list at once.</summary>
		public bool Sorted
		{
			get { return FSorted; }
			set
			{
				if (FSorted != value)
				{
					if (value)
						Sort();
					FSorted = value;
				}
			}
		}

		public TDuplicates Duplicates
		{
			get { return FDuplicates; }
			set { FDuplicates = value; }
		}

		/// <summary>Changing it re-sorts a sorted list under the new comparison.</summary>
		public bool CaseSensitive
		{
			get { return FCaseSensitive; }
			set
			{
				if (value != FCaseSensitive)
				{
					FCaseSensitive = value;
					if (FSorted)
					{
						FSorted = false;
						Sorted = true;
					}
				}
			}
		}

		#endregion
	}
}
