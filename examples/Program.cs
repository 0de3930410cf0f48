/*
 * Attaches console-printing handlers to the map control's events through an event provider, raises
 * four events, then disconnects the provider and raises one event again.
 */
using System;
using XrMapLib;

class Program
{
	static void Main()
	{
		XrMapControl control = new XrMapControl();
		_IXrMapControlEvents_EventProvider provider = new _IXrMapControlEvents_EventProvider( control );
		_IXrMapControlEvents_SinkHelper sink = provider.m_SinkHelper;
		sink.m_OnLayerConnectionCompletedDelegate += a => Console.WriteLine( "OnLayerConnectionCompleted( " + a + " )" );
		sink.m_OnMouseMoveDelegate += ( x, y, c, d ) => Console.WriteLine( "OnMouseMove( {0}, {1}, {2}, {3} )", x, y, c, d );
		sink.m_OnEditAddedRowDelegate += a => Console.WriteLine( "OnEditAddedRow( " + a + " )" );
		sink.m_OnMapDrawCompletedDelegate += () => Console.WriteLine( "OnMapDrawCompleted()" );
		// The control runs this action once per connected sink, so with one sink each handler
		// prints once, in raise order.
		control.Raise( e =>
		{
			e.OnLayerConnectionCompleted( "roads" );
			e.OnMouseMove( 120, 45, true, false );
			e.OnEditAddedRow( 7 );
			e.OnMapDrawCompleted();
		} );
		provider.Dispose();
		Console.WriteLine( "disconnected; raising OnMapDrawCompleted again" );
		// Dispose has removed the only sink, so this raise reaches no handler and prints nothing.
		control.Raise( e => e.OnMapDrawCompleted() );
	}
}
