using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Vertices of the part being edited and the pending vertex operation (see
	/// DRAROVEL_Editor.ApplyPointEdit).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	internal struct DRAROVEL_EditorPointState
	{
		/// <summary>Vertices of the part; the first Count entries are used.</summary>
		public DRAROVEL_Point3D[] Buf;
		public int Count;
		/// <summary>Active vertex; -1 before the first one.</summary>
		public int Pos;
		/// <summary>Operation ApplyPointEdit carries out.</summary>
		public DRAROVEL_EditorAction Action;
		/// <summary>Vertex the operation adds or moves to.</summary>
		public DRAROVEL_Point3D Point;
		/// <summary>Screen position of the mouse press that started the operation.</summary>
		public Borland.Vcl.TPoint MouseStart;
		public bool MustDeleteOrMove;
		public bool WasMouseBegin;
	}

	/// <summary>
	/// Part operation pending on the edited shape: a new part to create at PointToAdd, or the
	/// current part to delete.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	internal struct DRAROVEL_EditorPartState
	{
		public bool MustCreate;
		public bool MustDelete;
		public DRAROVEL_Point3D PointToAdd;
	}

	/// <summary>
	/// One entry of the editor's undo or redo stack.
	/// </summary>
	internal class UndoRecord
	{
		/// <summary>Set while the record sits on the undo stack: applying it reverts Action.</summary>
		public bool IsUndo;
		public DRAROVEL_EditorAction Action;
		/// <summary>Vertex index the action worked on.</summary>
		public int Pos;
		/// <summary>Vertex added or deleted, or the delta of a move.</summary>
		public DRAROVEL_Point3D Point;
	}
}
