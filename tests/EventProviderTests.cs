/*
 * Checks that events raised on the stub control reach handlers attached to an event provider's
 * sink, with values unchanged and in raise order, and that disposing the provider stops delivery.
 * xUnit builds a new instance for each test, so every test gets a fresh control, an empty log and
 * two providers on that control. Handlers append a formatted entry to m_Seen, and Raise then
 * compares the whole log with the expected entries.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace XrMapLib.Tests
{
	public class EventProviderTests
	{
		private XrMapControl m_Control = new XrMapControl();
		private List<String> m_Seen = new List<String>();
		private _IXrMapControlEvents_EventProvider m_Provider;
		private _IXrMapControlEvents_SinkHelper m_Sink;
		// a second sink on the same control with no handlers: every event raised must be dropped there
		private _IXrMapControlEvents_EventProvider m_Other;

		public EventProviderTests()
		{
			m_Provider = new _IXrMapControlEvents_EventProvider( m_Control );
			m_Sink = m_Provider.m_SinkHelper;
			// Raise delivers to both sinks, and m_Other has no handlers, so a log holding only
			// m_Sink's entries shows that unhandled events are dropped.
			m_Other = new _IXrMapControlEvents_EventProvider( m_Control );
		}

		private void Seen( String name, params Object[] values )
		{
			// String.Join uses each value's ToString, so booleans log as True and False, for
			// example Move(1,-2,True,False).
			m_Seen.Add( name + "(" + String.Join( ",", values ) + ")" );
		}

		private void Raise( Action<_IXrMapControlEvents> raise, params String[] expected )
		{
			m_Control.Raise( raise );
			// The comparison covers the whole log, including entries from earlier raises in the
			// same test.
			Assert.Equal( expected, m_Seen );
		}

		[Fact]
		public void LayerConnectionStatusReachesHandlers()
		{
			m_Sink.m_OnLayerConnectionErrorDelegate += a => Seen( "Error", a );
			m_Sink.m_OnLayerConnectionCompletedDelegate += a => Seen( "Completed", a );
			Raise( e => { e.OnLayerConnectionError( "timeout" ); e.OnLayerConnectionCompleted( "roads" ); }, "Error(timeout)", "Completed(roads)" );
		}

		[Fact]
		public void MapDrawingReachesHandlers()
		{
			m_Sink.m_OnBeforeMapDrawingDelegate += () => Seen( "Before" );
			m_Sink.m_OnMapDrawCompletedDelegate += () => Seen( "Completed" );
			Raise( e => { e.OnBeforeMapDrawing(); e.OnMapDrawCompleted(); }, "Before()", "Completed()" );
		}

		[Fact]
		public void MouseValuesReachHandlersUnchangedAndInOrder()
		{
			m_Sink.m_OnMouseMoveDelegate += ( a, b, c, d ) => Seen( "Move", a, b, c, d );
			m_Sink.m_OnLButtonDownDelegate += ( a, b, c, d ) => Seen( "Down", a, b, c, d );
			m_Sink.m_OnLButtonUpDelegate += ( a, b, c, d ) => Seen( "Up", a, b, c, d );
			Raise( e => { e.OnMouseMove( 1, -2, true, false ); e.OnLButtonDown( 3, 4, false, true ); e.OnLButtonUp( 5, 6, false, true ); },
				"Move(1,-2,True,False)", "Down(3,4,False,True)", "Up(5,6,False,True)" );
		}

		[Fact]
		public void ExtensionCompletedReachesHandler()
		{
			m_Sink.m_OnExtensionCompletedDelegate += a => Seen( "Extension", a );
			Raise( e => e.OnExtensionCompleted( "full" ), "Extension(full)" );
		}

		[Fact]
		public void EditBufferEventsReachHandlers()
		{
			m_Sink.m_OnEditSelectionChangingDelegate += () => Seen( "Changing" );
			m_Sink.m_OnEditSelectionChangedDelegate += () => Seen( "Changed" );
			m_Sink.m_OnEditBeforeDeleteRowsDelegate += () => Seen( "BeforeDelete" );
			m_Sink.m_OnEditAddedRowDelegate += a => Seen( "Added", a );
			m_Sink.m_OnEditDeletedRowsDelegate += () => Seen( "Deleted" );
			m_Sink.m_OnEditModifiedRowsDelegate += () => Seen( "Modified" );
			Raise( e => { e.OnEditSelectionChanging(); e.OnEditSelectionChanged(); e.OnEditBeforeDeleteRows(); e.OnEditAddedRow( 9 ); e.OnEditDeletedRows(); e.OnEditModifiedRows(); },
				"Changing()", "Changed()", "BeforeDelete()", "Added(9)", "Deleted()", "Modified()" );
		}

		[Fact]
		public void DisconnectHandsBackTheCookieAndStopsEvents()
		{
			Assert.NotEqual( 0, m_Sink.m_dwCookie );
			// The stub hands out cookies 1, 2 and so on in advise order, so m_Sink gets 1 and
			// m_Other gets 2.
			Assert.NotEqual( m_Sink.m_dwCookie, m_Other.m_SinkHelper.m_dwCookie );
			m_Sink.m_OnMapDrawCompletedDelegate += () => Seen( "Disconnected" );
			m_Other.m_SinkHelper.m_OnMapDrawCompletedDelegate += () => Seen( "Connected" );
			m_Provider.Dispose();
			// Dispose zeroes the cookie after Unadvise removes the sink, so afterward only
			// m_Other's handler logs.
			Assert.Equal( 0, m_Sink.m_dwCookie );
			Raise( e => e.OnMapDrawCompleted(), "Connected()" );
		}

		[Fact]
		public void MulticastChainsRunEveryHandlerAndHandlerExceptionsReachTheControl()
		{
			_IXrMapControlEvents_OnEditAddedRowEventHandler first = a => Seen( "First", a );
			m_Sink.m_OnEditAddedRowDelegate += first;
			m_Sink.m_OnEditAddedRowDelegate += a => Seen( "Second", a );
			m_Control.Raise( e => e.OnEditAddedRow( 1 ) );
			// Removal matches by delegate equality, so the same instance held in first must be
			// passed; a fresh lambda would remove nothing.
			m_Sink.m_OnEditAddedRowDelegate -= first;
			Raise( e => e.OnEditAddedRow( 2 ), "First(1)", "Second(1)", "Second(2)" );
			m_Sink.m_OnEditSelectionChangedDelegate += () => { throw new InvalidOperationException(); };
			// A throwing handler is not caught on its way through the sink or the control's Raise,
			// so the exception reaches the caller.
			Assert.Throws<InvalidOperationException>( () => m_Control.Raise( e => e.OnEditSelectionChanged() ) );
		}
	}
}
