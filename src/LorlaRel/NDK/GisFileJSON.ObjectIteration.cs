/*
 * Walks the members of a JSON object through a caller-held DRAROVEL_JSONIter. A
 * JSONObjectFindFirst overload creates an iterator over the object's members and loads the first
 * or searched-for member's name and value into key and val. JSONObjectFindNext advances that
 * iterator and JSONObjectFindClose frees it. A FindFirst call must come before FindNext or
 * FindClose, because both use the iterator it stores, and each FindFirst replaces that iterator.
 */
namespace LorlaRel.NDK
{
	namespace Units
	{

		public sealed class GisFileJSON 
		{
			#pragma warning disable 1591
			public const byte GIS_JSON_MAX_DEPTH = 32 ;
			#pragma warning restore 1591
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]static GisFileJSON(){InitializeJson();}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static bool JSONObjectFindFirst([System.Runtime.InteropServices.In]DRAROVEL_JSONObject _obj,ref DRAROVEL_JSONIter _iter){
_iter.Iter = new DRAROVEL_JSONIterator( _obj.AsObject );
_iter.Iter.First(  );
DRAROVEL_JSONItem item =_iter.Iter.GetIter(  );
bool found;
if ( item != null ) {
_iter.key = item.Name ;
_iter.val = item.Value ;
found = true;
} else {
found = false;
}
return found ;}

			/// <summary>
			/// Positions the iterator with Search and reports success only when the current
			/// member's name compares equal to _key. Key and val are filled from whichever member
			/// Search landed on, even when the names differ, so callers must check the result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static bool JSONObjectFindFirst([System.Runtime.InteropServices.In]string _key,[System.Runtime.InteropServices.In]DRAROVEL_JSONObject _obj,ref DRAROVEL_JSONIter _iter){
_iter.Iter = new DRAROVEL_JSONIterator( _obj.AsObject );
_iter.Iter.Search( _key );
DRAROVEL_JSONItem item =_iter.Iter.CurrentObj;
bool found;
if ( item != null ) {
found = Borland.Delphi.Units.System.CompareStrings( _iter.Iter.CurrentObj.Name, _key ) == 0;
_iter.key = _iter.Iter.CurrentObj.Name ;
_iter.val = _iter.Iter.CurrentObj.Value ;
} else {
found = false;
}
return found ;}

			/// <summary>
			/// Returns false once GetIter yields no item, leaving key and val from the last member
			/// found.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static bool JSONObjectFindNext(ref DRAROVEL_JSONIter _iter){
_iter.Iter.Next(  );
DRAROVEL_JSONItem item =_iter.Iter.GetIter(  );
bool found;
if ( item != null ) {
_iter.key = item.Name ;
_iter.val = item.Value ;
found = true;
} else {
found = false;
}
return found ;}

			/// <summary>
			/// Frees the iterator through GisDefs.FreeObject, which receives a local copy of the
			/// reference, so the Iter field keeps pointing at the freed iterator. A new FindFirst
			/// is needed before iterating again.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static void JSONObjectFindClose(ref DRAROVEL_JSONIter _iter){
DRAROVEL_JSONIterator iterator =_iter.Iter;
object obj = iterator;
GisDefs.FreeObject( ref obj  );
_iter.val = null ;}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static DRAROVEL_JSONType JSONObjectGetType([System.Runtime.InteropServices.In]DRAROVEL_JSONObject _obj){
DRAROVEL_JSONType result;
// A null object reports gisGeoJSONTypeNull rather than failing.
if ( _obj != null ) {
result = _obj.valueType;
} else {
result = DRAROVEL_JSONType.gisGeoJSONTypeNull ;
}
return result ;}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static void InitializeJson(){}
		}
	}
}
