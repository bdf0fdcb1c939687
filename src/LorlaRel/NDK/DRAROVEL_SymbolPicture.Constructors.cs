namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	public partial class DRAROVEL_SymbolPicture : DRAROVEL_SymbolAbstract, IDisposable
	{
		/// <summary>
		/// Picture symbol read from the file _name. Its larger side is the unit of Prepare's size,
		/// so a symbol prepared at 20 pixels is drawn 20 pixels across on its longer side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_SymbolPicture([In] string _name) : base(_name)
		{
			FileBased = true;
			Picture = new Borland.Vcl.TPicture();
			Picture.LoadFromFile(_name);
			ScaleBase = Math.Max(Picture.Width, Picture.Height);
		}

		/// <summary>
		/// Picture symbol read from _stream (a bitmap); _name stays its name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_SymbolPicture([In] string _name, [In] System.IO.Stream _stream) : base(_name)
		{
			FileBased = true;
			Picture = new Borland.Vcl.TPicture();
			Borland.Vcl.TMemoryStream ms = new Borland.Vcl.TMemoryStream();
			try
			{
				byte[] buf = new byte[65536];
				int n;
				while ((n = _stream.Read(buf, 0, buf.Length)) > 0)
					ms.Write(buf, 0, n);
				ms.Position = 0;
				Picture.Bitmap.LoadFromStream(ms);
			}
			finally
			{
				object obj = ms;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
			}
			ScaleBase = Math.Max(Picture.Width, Picture.Height);
		}
	}
}
