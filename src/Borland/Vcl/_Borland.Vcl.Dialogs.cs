using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

using Borland.Delphi;

using DialogsUnit = Borland.Vcl.Units.Dialogs;

namespace Borland.Vcl
{
	using THandle = System.IntPtr;
	using LPARAM = System.IntPtr;
	using WPARAM = System.IntPtr;
	using LRESULT = System.IntPtr;
	using NativeUInt = System.UInt32;
	using Longint = System.Int32;

	/// <summary>
	/// Collection item for one file-type filter: a label and a mask. It owns unmanaged wide-string
	/// copies of both and frees them on Dispose.
	/// </summary>
	[TUnitNameAttribute("Borland.Vcl.Dialogs")]
	public class TFileTypeItem : TCollectionItem
	{
		internal string DisplayNameValue = default(string);
		internal IntPtr DisplayNameWStrHandle = default(IntPtr);
		internal string FileMaskValue = default(string);
		internal IntPtr FileMaskWStrHandle = default(IntPtr);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal IntPtr AllocDisplayNameWStr()
		{
			IntPtr Result = default(IntPtr);
			if (DisplayNameWStrHandle != IntPtr.Zero)
			{
				 IntPtr Memory = DisplayNameWStrHandle;
				 Marshal.FreeCoTaskMem(Memory);
			}
			// Freed with Marshal.FreeCoTaskMem here and in Dispose.
			DisplayNameWStrHandle = DialogsUnit.AllocUnicodeString(DisplayNameValue);
			Result = DisplayNameWStrHandle;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal IntPtr AllocFileMaskWStr()
		{
			IntPtr Result = default(IntPtr);
			if (FileMaskWStrHandle != IntPtr.Zero)
			{
				 IntPtr Memory = FileMaskWStrHandle;
				 Marshal.FreeCoTaskMem(Memory);
			}
			FileMaskWStrHandle = DialogsUnit.AllocUnicodeString(FileMaskValue);
			Result = FileMaskWStrHandle;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetDisplayName()
		{
			string Result = default(string);
			// An empty label falls back to the collection item's default display name.
			if (Borland.Delphi.Units.System.CompareStrings(DisplayNameValue, (""))!=0)
			{
				Result = DisplayNameValue;
			}
			else
			{
				Result = base.GetDisplayName();
			}
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileTypeItem(TCollection Collection) : base(Collection)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			DisplayNameWStrHandle = IntPtr.Zero;
			FileMaskWStrHandle = IntPtr.Zero;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// Runs once. Both buffers are released before base.Dispose, and a zero handle means
			// nothing was allocated.
			if (!Disposed_)
			{
				if (DisplayNameWStrHandle != IntPtr.Zero)
				{
					 IntPtr Memory = DisplayNameWStrHandle;
					 Marshal.FreeCoTaskMem(Memory);
				}
				if (FileMaskWStrHandle != IntPtr.Zero)
				{
					 IntPtr Memory3 = FileMaskWStrHandle;
					 Marshal.FreeCoTaskMem(Memory3);
				}
				base.Dispose();
				Disposed_ = true;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public IntPtr DisplayNameWStr
		{
			// Every read allocates a fresh buffer and frees the one from the previous read. Use
			// the pointer before reading again.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				IntPtr Result = default(IntPtr);
				 IntPtr v = AllocDisplayNameWStr();
				Result = v;
				return Result;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public IntPtr FileMaskWStr
		{
			// Same rule as DisplayNameWStr: each read replaces and frees the previous mask buffer.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				IntPtr Result = default(IntPtr);
				 IntPtr v = AllocFileMaskWStr();
				Result = v;
				return Result;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public string DisplayName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string Result = default(string);
				 string v = DisplayNameValue;
				Result = v;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				 string v = value;
				DisplayNameValue = v;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public string FileMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string Result = default(string);
				 string v = FileMaskValue;
				Result = v;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				 string v = value;
				FileMaskValue = v;
			}
		}

		#region Library initialization

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TFileTypeItem()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the Dialogs unit's class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DialogsUnit).TypeHandle);
		}

		#endregion

		#region Compatibility impl.

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class FileTypeItemMeta : TCollectionItem.CollectionItemFactory
		{
			public static TFileTypeItem.FileTypeItemMeta Instance166 = null;

			[MethodImpl(MethodImplOptions.NoInlining)]
            public FileTypeItemMeta()
                :base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TFileTypeItem).TypeHandle;
				FClassParent = TCollectionItem.CollectionItemFactory.Instance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static FileTypeItemMeta()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared factory instance is created once, when this nested type is first
				// touched.
				Instance166 = new TFileTypeItem.FileTypeItemMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(TFileTypeItem).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(TCollection Collection)
			{
				object Instance = IntPtr.Zero;
				 object v = (new TFileTypeItem(Collection));
				Instance = v;
				return Instance;
			}
 		}

		#endregion

	}
}
