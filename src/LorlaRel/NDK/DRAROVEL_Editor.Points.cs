namespace LorlaRel.NDK
{
	/// <summary>
	/// Vertex operations behind AddPoint, AddPointEx, InsertPoint, MovePoint and DeletePoint: each
	/// one sets up the pending operation in pointState and commits it with ApplyPointEdit, which
	/// records the undo step and writes the part back to the shape.
	/// </summary>
	public partial class DRAROVEL_Editor
	{
		/// <summary>
		/// Adds _ptg as a new vertex of the edited part: after the last vertex, or with
		/// _afterActive after the active vertex. The new vertex becomes the active one.
		/// </summary>
		internal void AddPointInternal(DRAROVEL_Point3D _ptg, bool _afterActive)
		{
			if (!InEdit)
				return;
			pointState.Action = DRAROVEL_EditorAction.gisEditorAdd;
			pointState.Point = _ptg;
			if (!_afterActive)
				pointState.Pos = pointState.Count - 1;
			CommitPointChange();
		}

		/// <summary>Inserts _ptg so that it becomes vertex _pos of the edited part.</summary>
		internal void InsertPointInternal(int _pos, DRAROVEL_Point3D _ptg)
		{
			if (!InEdit)
				return;
			pointState.Action = DRAROVEL_EditorAction.gisEditorAdd;
			pointState.Point = _ptg;
			pointState.Pos = _pos - 1;
			CommitPointChange();
		}

		/// <summary>Moves vertex _pos to the X and Y of _ptg.</summary>
		internal void MovePointInternal(int _pos, DRAROVEL_Point3D _ptg)
		{
			if (!InEdit)
				return;
			pointState.Action = DRAROVEL_EditorAction.gisEditorMove;
			pointState.Point = _ptg;
			pointState.Pos = _pos;
			CommitPointChange();
		}

		/// <summary>Deletes vertex _pos; the last vertex of a part is kept.</summary>
		internal void DeletePointInternal(int _pos)
		{
			if (!InEdit)
				return;
			pointState.Action = DRAROVEL_EditorAction.gisEditorDelete;
			pointState.Pos = _pos;
			CommitPointChange();
		}
	}
}
