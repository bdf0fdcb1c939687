using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class ParamTests
	{
		[Fact]
		public void DateTimeValueGivesAFreshParamTheDateTimeType()
		{
			TParam param = new TParam((TCollection)null);
			param.Value = (TDateTime)40000.5;
			Assert.Equal(TFieldType.ftDateTime, param.DataType);
		}

		[Fact]
		public void BcdParamSetAsCurrencyWritesItsValueAsBcd()
		{
			TParam param = new TParam((TCollection)null);
			param.AsBCD = new Currency(12.34m);
			IntPtr buffer = Marshal.AllocHGlobal(param.GetDataSize());
			try
			{
				param.GetData(buffer);
				TParam copy = new TParam((TCollection)null);
				copy.DataType = TFieldType.ftBCD;
				copy.SetData(buffer);
				Assert.Equal(12.34m, (decimal)copy.AsBCD);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		[Fact]
		public void StoredParamsLoadATypedParamWithNoData()
		{
			TMemoryStream stream = new TMemoryStream();
			byte[] data = {
				2, 0,                 // format version
				1, 0, 0, 0,           // param count
				1, 0, 0, 0, (byte)'P',// name
				1,                    // ptInput
				(byte)TFieldType.ftString,
				0, 0, 0, 0,           // data size
				1,                    // null flag
				1 };                  // bound flag
			stream.Write(data, 0, data.Length);
			stream.Position = 0;

			TParams list = new TParams();
			list.ReadParams(stream);
			Assert.Equal(1, list.Count);
			Assert.Equal("P", list[0].Name);
			Assert.True(list[0].IsNull);
		}
	}
}
