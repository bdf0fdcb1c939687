using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// The exception of the dbExpress framework. It carries one of the TDBXErrorCodes values
	/// (or a driver's own code) next to the message; TDBXContext.Error raises it after the context's
	/// error handler has seen it.
	/// </summary>
	[Serializable]
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXError : Exception
	{
		internal int FErrorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXError()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXError(int ErrorCode, [In] string ErrorMessage) : base(ErrorMessage)
		{
			FErrorCode = ErrorCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXError(string message, Exception innerException) : base(message, innerException)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDBXError(SerializationInfo Info, StreamingContext Context) : base(Info, Context)
		{
			FErrorCode = Info.GetInt32("ErrorCode");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ErrorCode", FErrorCode);
		}

		/// <summary>The error code given when the error was raised.</summary>
		public int ErrorCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return FErrorCode; }
		}

		/// <summary>
		/// The name of the TDBXErrorCodes constant that has the value ErrorCode, prefixed with the
		/// class name; a code that no constant has is given as its number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ErrorCodeToString(int ErrorCode)
		{
			foreach (FieldInfo field in typeof(TDBXErrorCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (field.IsLiteral && field.FieldType == typeof(byte) && (byte)field.GetRawConstantValue() == ErrorCode)
				{
					return typeof(TDBXErrorCodes).Name + "." + field.Name;
				}
			}
			return ErrorCode.ToString();
		}

		/// <summary>Class reference of TDBXError.</summary>
		[CLSCompliant(false), ComVisible(false)]
		public class TDBXErrorClass : ComponentClassType
		{
			public static TDBXError.TDBXErrorClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TDBXErrorClass()
			{
				this.FInstanceTypeHandle = typeof(TDBXError).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TDBXErrorClass()
			{
				Instance = new TDBXError.TDBXErrorClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXError).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(int ErrorCode, [In] string ErrorMessage)
			{
				object Result = new TDBXError(ErrorCode, ErrorMessage);
				return Result;
			}
		}
	}
}
