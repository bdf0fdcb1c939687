/*
 * Abstract base for DWG file readers: it keeps the DRAROVEL_DWGFile passed to its constructor and
 * inherits byte helpers from T_DWG_ByteUtils, while each concrete subclass supplies Read. Its
 * type-info class links to the byte-utilities descriptor but builds no reader.
 */
using System.Runtime.InteropServices;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileDWG")]
	public abstract class T_DWG_FileReader : T_DWG_ByteUtils
	{
		
		/// <summary>
		/// Never assigned in this class; any value comes from a subclass.
		/// </summary>
		protected internal string fileName;
		
		protected internal DRAROVEL_DWGFile dwgFile;
		
		/// <summary>
		/// Takes no arguments, so an override works from dwgFile and the other fields set before it
		/// is called.
		/// </summary>
		public abstract void Read();
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T_DWG_FileReader([global::System.Runtime.InteropServices.In()] DRAROVEL_DWGFile _dwgFIle)
		{
			dwgFile = _dwgFIle;
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static T_DWG_FileReader()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}
		
		
		[global::System.Runtime.InteropServices.ComVisible(false), global::System.CLSCompliant(false)]
		public new class FileReaderTypeInfo : T_DWG_ByteUtils.DwgByteUtilsClass
		{
			public static global::LorlaRel.NDK.T_DWG_FileReader.FileReaderTypeInfo Instance440;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public FileReaderTypeInfo()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.T_DWG_FileReader).TypeHandle;
				FClassParent = global::LorlaRel.NDK.T_DWG_ByteUtils.DwgByteUtilsClass.Instance;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static FileReaderTypeInfo()
			{
				Instance440 = new LorlaRel.NDK.T_DWG_FileReader.FileReaderTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.T_DWG_FileReader).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object NewObject([global::System.Runtime.InteropServices.In()] DRAROVEL_DWGFile _dwgFIle)
			{
				
				object _result = default(object);
				// Always returns null: the reader type is abstract, so this descriptor cannot
				// create an instance of it.
				_result = null;
				return _result;
			}
		}
	}
}
