using System;
using System.Runtime.InteropServices.ComTypes;

namespace XrMapLib
{
	/// <summary>
	/// Connects one sink to the control's connection point for _IXrMapControlEvents;
	/// callers register handlers on the m_On...Delegate fields of m_SinkHelper
	/// </summary>
	public sealed class _IXrMapControlEvents_EventProvider : IDisposable
	{
		public _IXrMapControlEvents_SinkHelper m_SinkHelper;
		private IConnectionPoint m_ConnectionPoint;

		public _IXrMapControlEvents_EventProvider( Object control )
		{
			Guid iid = typeof( _IXrMapControlEvents ).GUID;
			( ( IConnectionPointContainer )control ).FindConnectionPoint( ref iid, out m_ConnectionPoint );
			m_SinkHelper = new _IXrMapControlEvents_SinkHelper();
			m_ConnectionPoint.Advise( m_SinkHelper, out m_SinkHelper.m_dwCookie );
		}

		public void Dispose()
		{
			m_ConnectionPoint.Unadvise( m_SinkHelper.m_dwCookie );
			m_SinkHelper.m_dwCookie = 0;
		}
	}
}
