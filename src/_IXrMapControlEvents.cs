/*
 * Declares the events the map control raises, with one delegate type per event, fourteen of each,
 * whose parameter lists match the interface methods one to one. The event provider looks up the
 * control's connection point by this interface's Type.GUID, and the stub control accepts only that
 * same value, so both sides must use this type. In the example and the tests, handlers are
 * attached as these delegate types on the sink helper's fields rather than by implementing the
 * interface.
 */
using System;

namespace XrMapLib
{
	/// <summary>
	/// Event interface of the map control; the control's GUID and DISPIDs are not in this source
	/// </summary>
	public interface _IXrMapControlEvents
	{
		void OnLayerConnectionError( String a );
		void OnLayerConnectionCompleted( String a );
		void OnMapDrawCompleted();
		void OnMouseMove( Int32 a, Int32 b, Boolean c, Boolean d );
		void OnLButtonDown( Int32 a, Int32 b, Boolean c, Boolean d );
		void OnLButtonUp( Int32 a, Int32 b, Boolean c, Boolean d );
		void OnExtensionCompleted( String a );
		void OnEditSelectionChanged();
		void OnEditSelectionChanging();
		void OnEditBeforeDeleteRows();
		/// <summary>
		/// The only edit event that carries a value; the tests check it passes through unchanged,
		/// so 9 raised reaches the handler as 9.
		/// </summary>
		void OnEditAddedRow( Int32 a );
		void OnEditDeletedRows();
		void OnEditModifiedRows();
		void OnBeforeMapDrawing();
	}

	public delegate void _IXrMapControlEvents_OnLayerConnectionErrorEventHandler( String a );
	public delegate void _IXrMapControlEvents_OnLayerConnectionCompletedEventHandler( String a );
	public delegate void _IXrMapControlEvents_OnMapDrawCompletedEventHandler();
	public delegate void _IXrMapControlEvents_OnMouseMoveEventHandler( Int32 a, Int32 b, Boolean c, Boolean d );
	public delegate void _IXrMapControlEvents_OnLButtonDownEventHandler( Int32 a, Int32 b, Boolean c, Boolean d );
	public delegate void _IXrMapControlEvents_OnLButtonUpEventHandler( Int32 a, Int32 b, Boolean c, Boolean d );
	public delegate void _IXrMapControlEvents_OnExtensionCompletedEventHandler( String a );
	public delegate void _IXrMapControlEvents_OnEditSelectionChangedEventHandler();
	public delegate void _IXrMapControlEvents_OnEditSelectionChangingEventHandler();
	public delegate void _IXrMapControlEvents_OnEditBeforeDeleteRowsEventHandler();
	public delegate void _IXrMapControlEvents_OnEditAddedRowEventHandler( Int32 a );
	public delegate void _IXrMapControlEvents_OnEditDeletedRowsEventHandler();
	public delegate void _IXrMapControlEvents_OnEditModifiedRowsEventHandler();
	public delegate void _IXrMapControlEvents_OnBeforeMapDrawingEventHandler();
}
