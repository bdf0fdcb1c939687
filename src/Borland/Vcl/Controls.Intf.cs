/*
 * Abstract list control that adds a multi-select flag and a selected-item count and leaves both to
 * subclasses. MultiSelect reads FMultiSelect directly, but writes go only through the abstract
 * SetMultiSelect, which must update the field itself. SelCount is computed on every read by
 * GetSelCount.
 */
namespace Borland.Vcl
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	[Borland.Delphi.TUnitName(@"Borland.Vcl.Controls")]
	public abstract class TCustomMultiSelectListControl : TCustomListControl
	{
		/// <summary>
		/// Class info for the abstract control, parented to the list-control class info.
		/// CreateInstance returns null since an abstract class cannot be constructed.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MultiSelectListMetadata : TCustomListControl.ListControlClassInfo
		{
			public static TCustomMultiSelectListControl.MultiSelectListMetadata SharedInstance;
			public MultiSelectListMetadata()
			{
				FInstanceTypeHandle = typeof(TCustomMultiSelectListControl).TypeHandle;
				FClassParent = TCustomListControl.ListControlClassInfo.ListControlClassInstance;
			}
			
			static MultiSelectListMetadata()
			{
				SharedInstance = new TCustomMultiSelectListControl.MultiSelectListMetadata();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return null;
			}
		}


		/// <summary>
		/// Backing field for MultiSelect. The property setter never assigns it, so a subclass's
		/// SetMultiSelect has to.
		/// </summary>
		protected internal bool FMultiSelect;

		protected internal abstract int GetSelCount();

		protected internal abstract void SetMultiSelect(bool Value);

		/// <summary>
		/// Hidden from the designer's property browser; the getter returns the field without
		/// calling into subclasses.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool MultiSelect
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return FMultiSelect;
			}
		
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetMultiSelect(value);
			}
		}
		
		/// <summary>
		/// Read-only and hidden from the property browser; its value is recalculated by GetSelCount
		/// on each access.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int SelCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetSelCount();
			}
		}
		static TCustomMultiSelectListControl()
		{
		}
		
		/// <summary>
		/// Create an instance of TCustomMultiSelectListControl
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCustomMultiSelectListControl(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
