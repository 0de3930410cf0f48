/*
 * Receives the map control's events through the _IXrMapControlEvents interface and passes each one
 * on to a delegate held in a public field. Each interface method checks its own field and, if a
 * handler is assigned, calls it with the same arguments. An unassigned field makes that event do
 * nothing. ClassInterfaceType.None keeps COM from generating a class interface, so COM callers see
 * only the implemented event interface. FHidden marks the type as hidden in the type library.
 */
using System;
using System.Runtime.InteropServices;

namespace XrMapLib
{
	/// <summary>
	/// augmentation of IXrMapControlEvents
	/// </summary>
	[ClassInterface( ClassInterfaceType.None )]
	[TypeLibType( TypeLibTypeFlags.FHidden )]
	public sealed class _IXrMapControlEvents_SinkHelper : _IXrMapControlEvents
	{
		/// <summary>
		/// Each public delegate field backs exactly one event method below. Replacing a field swaps
		/// the handler, and null turns that event off.
		/// </summary>
		public _IXrMapControlEvents_OnLayerConnectionErrorEventHandler m_OnLayerConnectionErrorDelegate;
		public _IXrMapControlEvents_OnLayerConnectionCompletedEventHandler m_OnLayerConnectionCompletedDelegate;
		public _IXrMapControlEvents_OnMapDrawCompletedEventHandler m_OnMapDrawCompletedDelegate;
		public _IXrMapControlEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
		public _IXrMapControlEvents_OnLButtonDownEventHandler m_OnLButtonDownDelegate;
		public _IXrMapControlEvents_OnLButtonUpEventHandler m_OnLButtonUpDelegate;
		public _IXrMapControlEvents_OnExtensionCompletedEventHandler m_OnExtensionCompletedDelegate;
		public _IXrMapControlEvents_OnEditSelectionChangedEventHandler m_OnEditSelectionChangedDelegate;
		public _IXrMapControlEvents_OnEditSelectionChangingEventHandler m_OnEditSelectionChangingDelegate;
		public _IXrMapControlEvents_OnEditBeforeDeleteRowsEventHandler m_OnEditBeforeDeleteRowsDelegate;
		public _IXrMapControlEvents_OnEditAddedRowEventHandler m_OnEditAddedRowDelegate;
		public _IXrMapControlEvents_OnEditDeletedRowsEventHandler m_OnEditDeletedRowsDelegate;
		public _IXrMapControlEvents_OnEditModifiedRowsEventHandler m_OnEditModifiedRowsDelegate;
		public _IXrMapControlEvents_OnBeforeMapDrawingEventHandler m_OnBeforeMapDrawingDelegate;


		/// <summary>
		/// Set to 0 by the constructor and not read by any method in this class.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// This check-then-call pattern repeats in every event method. Invoking a null delegate
		/// throws NullReferenceException, so the check turns an event with no handler into a no-op.
		/// </summary>
		public void OnLayerConnectionError( String a )
		{
			if ( m_OnLayerConnectionErrorDelegate != null )
			{
				m_OnLayerConnectionErrorDelegate( a );
			}
		}

		public void OnLayerConnectionCompleted( String a )
		{
			if ( m_OnLayerConnectionCompletedDelegate != null )
			{
				m_OnLayerConnectionCompletedDelegate( a );
			}
		}

		public void OnMapDrawCompleted()
		{
			if ( m_OnMapDrawCompletedDelegate != null )
			{
				m_OnMapDrawCompletedDelegate();
			}
		}

		/// <summary>
		/// The four arguments are forwarded unchanged and in the same order. OnLButtonDown and
		/// OnLButtonUp follow the same shape.
		/// </summary>
		public void OnMouseMove( Int32 a, Int32 b, Boolean c, Boolean d )
		{
			if ( m_OnMouseMoveDelegate != null )
			{
				m_OnMouseMoveDelegate( a, b, c, d );
			}
		}

		public void OnLButtonDown( Int32 a, Int32 b, Boolean c, Boolean d )
		{
			if ( m_OnLButtonDownDelegate != null )
			{
				m_OnLButtonDownDelegate( a, b, c, d );
			}
		}

		public void OnLButtonUp( Int32 a, Int32 b, Boolean c, Boolean d )
		{
			if ( m_OnLButtonUpDelegate != null )
			{
				m_OnLButtonUpDelegate( a, b, c, d );
			}
		}

		public void OnExtensionCompleted( String a )
		{
			if ( m_OnExtensionCompletedDelegate != null )
			{
				m_OnExtensionCompletedDelegate( a );
			}
		}

		/// <summary>
		/// Fires when Selection is changed
		/// </summary>
		public void OnEditSelectionChanged()
		{
			// The Changing and Changed selection events each have their own field. A handler on
			// one does not receive the other.
			if ( m_OnEditSelectionChangedDelegate != null )
			{
				m_OnEditSelectionChangedDelegate();
			}
		}

		/// <summary>
		/// Fires while Selection is changing
		/// </summary>
		public void OnEditSelectionChanging()
		{
			if ( m_OnEditSelectionChangingDelegate != null )
			{
				m_OnEditSelectionChangingDelegate();
			}
		}

		/// <summary>
		/// Fires prior to deleting rows from the edit buffer
		/// </summary>
		public void OnEditBeforeDeleteRows()
		{
			if ( m_OnEditBeforeDeleteRowsDelegate != null )
			{
				m_OnEditBeforeDeleteRowsDelegate();
			}
		}

		/// <summary>
		/// Fires after a row has been added to the edit buffer
		/// </summary>
		/// <param name="a"></param>
		public void OnEditAddedRow( Int32 a )
		{
			// The Int32 argument is the only payload among the edit events. It is passed straight
			// to the handler without being checked.
			if ( m_OnEditAddedRowDelegate != null )
			{
				m_OnEditAddedRowDelegate( a );
			}
		}

		/// <summary>
		/// Fires after rows have been deleted
		/// </summary>
		public void OnEditDeletedRows()
		{
			if ( m_OnEditDeletedRowsDelegate != null )
			{
				m_OnEditDeletedRowsDelegate();
			}
		}

		/// <summary>
		/// Fires after rows have been modified
		/// </summary>
		public void OnEditModifiedRows()
		{
			if ( m_OnEditModifiedRowsDelegate != null )
			{
				m_OnEditModifiedRowsDelegate();
			}
		}

		/// <summary>
		/// Fires just before map is drawn
		/// </summary>
		public void OnBeforeMapDrawing()
		{
			if ( m_OnBeforeMapDrawingDelegate != null )
			{
				m_OnBeforeMapDrawingDelegate();
			}
		}

		/// <summary>
		/// Because the constructor is internal, only code in this assembly can create the sink.
		/// Callers then fill in the delegate fields they need.
		/// </summary>
		internal _IXrMapControlEvents_SinkHelper()
		{
			// These assignments repeat the CLR defaults of 0 and null, so every event starts with
			// no handler.
			m_dwCookie            = 0;
			m_OnLayerConnectionErrorDelegate=null;
			m_OnLayerConnectionCompletedDelegate=null;
			m_OnMapDrawCompletedDelegate=null;
			m_OnMouseMoveDelegate=null;
			m_OnLButtonDownDelegate=null;
			m_OnLButtonUpDelegate=null;
			m_OnExtensionCompletedDelegate=null;
			m_OnEditSelectionChangedDelegate=null;
			m_OnEditSelectionChangingDelegate=null;
			m_OnEditBeforeDeleteRowsDelegate=null;
			m_OnEditAddedRowDelegate=null;
			m_OnEditDeletedRowsDelegate=null;
			m_OnEditModifiedRowsDelegate=null;
			m_OnBeforeMapDrawingDelegate=null;
		}
	}
}
