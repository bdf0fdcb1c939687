using System;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_HashList
	{
		/// <summary>
		/// Calls _proc for every entry, bucket by bucket, with _info passed through, until _proc
		/// clears its continue flag. True when every entry was visited.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ForEach(LorlaRel.NDK.DRAROVEL_HashProc _proc, object _info)
		{
			for (int i = 0; i < this.BucketCount; i++)
			{
				for (int j = 0; j < this.Hashs[i].Count; j++)
				{
					bool cont;
					_proc(_info, this.Hashs[i].Items[j].Item, this.Hashs[i].Items[j].Data, out cont);
					if (!cont)
						return false;
				}
			}
			return true;
		}
	}

	public partial class DRAROVEL_HashStringList
	{
		/// <summary>
		/// Calls _proc for every entry, bucket by bucket, with _info passed through, until _proc
		/// clears its continue flag. True when every entry was visited.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ForEach(DRAROVEL_HashStrProc _proc, object _info)
		{
			for (int i = 0; i < BucketCount; i++)
			{
				for (int j = 0; j < Hashs[i].Count; j++)
				{
					bool cont;
					_proc(_info, Hashs[i].Items[j].Item, Hashs[i].Items[j].Data, out cont);
					if (!cont)
						return false;
				}
			}
			return true;
		}
	}
}
