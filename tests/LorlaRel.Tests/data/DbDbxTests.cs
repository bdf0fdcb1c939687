using Borland.Vcl;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>A query whose geometry blob, on the current row, is the bytes in Blob.</summary>
	public class BlobQuery : TSQLQuery
	{
		public byte[] Blob = new byte[0];

		public BlobQuery() : base(null)
		{
		}

		public override TStream CreateBlobStream(TField Field, TBlobStreamMode Mode)
		{
			TMemoryStream stream = new TMemoryStream();
			stream.WriteBuffer(Blob, Blob.Length);
			stream.Position = 0;
			return stream;
		}
	}

	public class DbDbxTests
	{
		[Fact]
		public void EmptyGeometryBlobGivesNoBytesEvenAfterARowWithGeometry()
		{
			DRAROVEL_DbDbx db = new DRAROVEL_DbDbx();
			BlobQuery query = new BlobQuery();
			db.Cursors[0].Query = query;
			db.Cursors[0].GeomField = new TBlobField(null);
			Assert.Null(db.sqlQueryGetGeomPtr("GEOM", 0));
			query.Blob = new byte[] { 1, 2, 3 };
			Assert.Equal(new byte[] { 1, 2, 3 }, db.sqlQueryGetGeomPtr("GEOM", 0));
			query.Blob = new byte[0];
			Assert.Null(db.sqlQueryGetGeomPtr("GEOM", 0));
		}
	}
}
