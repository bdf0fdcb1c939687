using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A single-line edit box: TCustomEdit as it is placed on forms.
	/// </summary>
	[TUnitName("Borland.Vcl.StdCtrls")]
	public class TEdit : TCustomEdit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TEdit(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class EditClass : TCustomEdit.ClassRegistration
		{
			public static new TEdit.EditClass SharedInstance = new TEdit.EditClass();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EditClass() : base()
			{
				FInstanceTypeHandle = typeof(TEdit).TypeHandle;
				FClassParent = TCustomEdit.ClassRegistration.SharedInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TEdit(AOwner);
			}
		}
	}
}
