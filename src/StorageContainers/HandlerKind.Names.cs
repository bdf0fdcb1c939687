using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace StorageContainers
{
	internal partial class HandlerKind
	{
		/// <summary>
		/// Adds the names of the elements (sub-storages and streams) of holder's storage to
		/// names, in the order the storage enumerates them. A holder without a storage adds
		/// nothing; a failing enumeration raises through OleError.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadStorageNames([In()] TStrings names, [In()] StorageCore.StorageHolder holder)
		{
			if (holder == null || holder.Storage == null)
			{
				return;
			}
			object enumerator;
			int result = holder.Storage.EnumElements(0, IntPtr.Zero, 0, out enumerator);
			if ((result & int.MinValue) != 0)
			{
				ComObj.OleError(result);
			}
			IEnumSTATSTG elements = enumerator as IEnumSTATSTG;
			if (elements == null)
			{
				return;
			}
			tagSTATSTG element;
			int fetched;
			// Next returns S_OK (0) while it hands out the one element asked for.
			while (elements.Next(1, out element, out fetched) == 0 && fetched == 1)
			{
				names.Add(element.pwcsName);
			}
		}
	}
}
