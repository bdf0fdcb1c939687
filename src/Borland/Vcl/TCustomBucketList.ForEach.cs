using System;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
	public abstract partial class TCustomBucketList
	{
		/// <summary>
		/// Calls AProc(AInfo, item, data, out continue) for every entry, bucket by bucket. The list
		/// is locked meanwhile, so AProc cannot add or remove entries. Returns false as soon as
		/// AProc clears its continue flag, true when every entry was visited.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ForEach(TBucketProc AProc, object AInfo)
		{
			bool Result = true;
			IsLocked = true;
			try
			{
				for (int I = 0; I < BucketCount; I++)
				{
					TBucket LBucket = Buckets[I];
					for (int J = 0; J < LBucket.Count; J++)
					{
						bool LContinue;
						AProc(AInfo, LBucket.Items[J].Item, LBucket.Items[J].Data, out LContinue);
						if (!LContinue)
							return false;
					}
				}
			}
			finally
			{
				IsLocked = false;
			}
			return Result;
		}
	}
}
