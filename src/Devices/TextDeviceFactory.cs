using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Runtime.CompilerServices;
namespace Devices
{
	/// <summary>
	/// A text device factory that reads and writes files.
	/// </summary>
	internal class TextDeviceFactory : ITextDeviceFactory
	{
		/// <summary>
		/// Opens the file of the text device for reading or writing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Open(Text F, ushort Mode)
		{
			int Result = 0;
			// Only the modes 55217, 55218 and 55219 (input, output, in-out) open the file. With any
			// other mode the file is left untouched and 0 is still returned.
			if ((Mode == 55217) || (Mode == 55218) || (Mode == 55219))
			{
				if (Mode == 55217)
				{
					// Reads with the ANSI encoding. The third argument lets a byte-order mark in
					// the file override it.
					F.Reader = new System.IO.StreamReader(F.Filename, Borland.Delphi.Units.System.AnsiEncoding,
						true);
					// The unused side is cleared, so Close shuts only the stream that was opened
					// here.
					F.Writer = null;
				}
				else if ((Mode & 55218) == 55218)
				{
					// 55219 & 55218 == 55218, so both values reach this branch. Append is true
					// only for 55219, and 55218 overwrites the file.
					F.Writer = new System.IO.StreamWriter(F.Filename, Mode == 55219);
					F.Reader = null;
				}
				// Result never changes from 0 above, so the requested mode is always stored. Errors
				// from the stream constructors escape as exceptions.
				if (Result == 0)
				{
					F.Mode = Mode;
				}
			}
			return Result;
		}

		/// <summary>
		/// Closes the file of the text device.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Close(Text F)
		{
			if (F.Reader != null)
			{
				(((System.IO.StreamReader)(F.Reader))).BaseStream.Close();
			}
			if (F.Writer != null)
			{
				(((System.IO.StreamWriter)(F.Writer))).BaseStream.Close();
			}
			F.Reader = null;
			F.Writer = null;
			// After Close the mode is 55216 (closed), from which Open can open the file again.
			F.Mode = 55216;
			// Close always reports 0.
			return 0;
		}

		/// <summary>
		/// The constructor of the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextDeviceFactory()
		{
		}

		[ComVisible(false), CLSCompliant(false)]
		public class TextDeviceClass : Borland.Delphi.ComponentClassType
		{
			public static TextDeviceFactory.TextDeviceClass Instance;
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TextDeviceClass()

			{
				FInstanceTypeHandle = typeof(TextDeviceFactory).TypeHandle;
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			static TextDeviceClass()
			{
				Instance = new Devices.TextDeviceFactory.TextDeviceClass();
				// The instance is set before the factory's class constructor runs.
				RuntimeHelpers.RunClassConstructor(typeof(TextDeviceFactory).TypeHandle);
			}
	
			[MethodImpl(MethodImplOptions.NoInlining)]
			virtual public object CreateInstance()
			{
				object Result = new TextDeviceFactory();
				return Result;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
			// Frees this object through the Delphi object helper; the instance must not be used
			// afterwards.
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// This static helper and the ones below forward to TObjectHelper with the class reference,
		/// as Delphi class methods would.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetClassName(TextDeviceFactory.TextDeviceClass A_0)
		{
			return TObjectHelper.ClassName(A_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool IsClassNamed(TextDeviceFactory.TextDeviceClass A_0, [In]string ClassName)
		{
			return TObjectHelper.ClassNameIs(A_0, ClassName);
		}

		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(TextDeviceFactory.TextDeviceClass A_0)
		{
			return TObjectHelper.ClassParent(A_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static System.Type GetClassInfo(TextDeviceFactory.TextDeviceClass A_0)
		{
			return TObjectHelper.ClassInfo(A_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static bool InheritsFromType(TextDeviceFactory.TextDeviceClass A_0, Borland.Delphi.ComponentClassType ParentClass)
		{
			return TObjectHelper.InheritsFrom(A_0, ParentClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo GetMethodAddress(TextDeviceFactory.TextDeviceClass cls, [In]string name)
		{
			return TObjectHelper.MethodAddress(cls, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining), TMethodAttribute(4u)]
		public static string GetMethodName(TextDeviceFactory.TextDeviceClass cls, System.Reflection.MemberInfo info)
		{
			return TObjectHelper.MethodName(cls, info);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In]string Name)
		{
			return TObjectHelper.FieldAddress(this, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object aMessage)
		{
			TObjectHelper.Dispatch(this, ref aMessage);
		}

		/// <summary>Runs the class constructor of the System unit on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TextDeviceFactory()
		{
			// Makes sure the System unit's static setup has finished before this class is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
	}
}
