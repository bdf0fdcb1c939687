namespace Borland.Vcl.Units {
using System;
using Borland.Delphi;
using StreamPairModels;

public sealed partial class Classes
{
	/// <summary>
	/// Peeks the first SignatureLength bytes (at most 4) of Input, little-endian, and puts the
	/// position back. 'TPF0' reads as 809914452; a resource header starts with the byte 255.
	/// </summary>
	private static int PeekSignature(TStream Input, byte SignatureLength)
	{
		long pos = Input.Position;
		if (SignatureLength > 4)
		{
			SignatureLength = 4;
		}
		byte[] buffer = new byte[4];
		Input.Read(ref buffer, SignatureLength);
		Input.Position = pos;
		return BitConverter.ToInt32(buffer, 0);
	}

	/// <summary>
	/// Converts a binary image to text when Input starts with BinarySignature; any other input
	/// is taken to be text already and copied unchanged. OriginalFormat, when still unknown,
	/// records which of the two Input was.
	/// </summary>
	internal static void InternalBinaryToText(TStream Input, TStream Output, ref TStreamOriginalFormat OriginalFormat, StreamPairHandler ConvertProc, int BinarySignature, byte SignatureLength)
	{
		if (PeekSignature(Input, SignatureLength) == BinarySignature)
		{
			if (OriginalFormat == TStreamOriginalFormat.sofUnknown)
			{
				OriginalFormat = TStreamOriginalFormat.sofBinary;
			}
			ConvertProc(Input, Output);
		}
		else
		{
			if (OriginalFormat == TStreamOriginalFormat.sofUnknown)
			{
				OriginalFormat = TStreamOriginalFormat.sofText;
			}
			Output.CopyFrom(Input, Input.Size - Input.Position);
		}
	}

	/// <summary>
	/// Converts text to a binary image unless Input already starts with BinarySignature, in
	/// which case it is copied unchanged. OriginalFormat, when still unknown, records which of
	/// the two Input was.
	/// </summary>
	internal static void InternalTextToBinary(TStream Input, TStream Output, ref TStreamOriginalFormat OriginalFormat, StreamPairHandler ConvertProc, int BinarySignature, byte SignatureLength)
	{
		if (PeekSignature(Input, SignatureLength) == BinarySignature)
		{
			if (OriginalFormat == TStreamOriginalFormat.sofUnknown)
			{
				OriginalFormat = TStreamOriginalFormat.sofBinary;
			}
			Output.CopyFrom(Input, Input.Size - Input.Position);
		}
		else
		{
			if (OriginalFormat == TStreamOriginalFormat.sofUnknown)
			{
				OriginalFormat = TStreamOriginalFormat.sofText;
			}
			ConvertProc(Input, Output);
		}
	}
}
}
