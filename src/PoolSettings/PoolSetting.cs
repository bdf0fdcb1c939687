using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace PoolSettings
{
	/// <summary>
	/// A record describing a setting of the connection pool.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct PoolSetting
	{
		public string ConnectionName;
		public int FirstIndex;
		public int LastIndex;
		public int Count;
		public int Flags;
		public int Position;
		public int Length;

		/// <summary>
		/// Runs the class constructor of the DBXPool unit on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static PoolSetting()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPool).TypeHandle);
		}
	}
}
