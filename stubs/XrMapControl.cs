// Stand-in for the map control, a Windows ActiveX control that cannot run here: it serves one
// connection point for _IXrMapControlEvents and raises events on the sinks connected to it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace XrMapLib
{
	public sealed class XrMapControl : IConnectionPointContainer, IConnectionPoint
	{
		private Dictionary<Int32, _IXrMapControlEvents> m_Sinks = new Dictionary<Int32, _IXrMapControlEvents>();
		private Int32 m_LastCookie;

		public void FindConnectionPoint( ref Guid riid, out IConnectionPoint ppCP )
		{
			if ( riid != typeof( _IXrMapControlEvents ).GUID )
			{
				// Unknown IIDs here, and unknown cookies in Unadvise, throw ArgumentException in
				// this stub, whereas a COM object returns CONNECT_E_NOCONNECTION, which .NET
				// interop raises as COMException.
				throw new ArgumentException( "no connection point for " + riid );
			}
			ppCP = this;
		}

		public void Advise( Object pUnkSink, out Int32 pdwCookie )
		{
			pdwCookie = ++m_LastCookie;
			m_Sinks.Add( pdwCookie, ( _IXrMapControlEvents )pUnkSink );
		}

		public void Unadvise( Int32 dwCookie )
		{
			if ( !m_Sinks.Remove( dwCookie ) )
			{
				throw new ArgumentException( "no sink with cookie " + dwCookie );
			}
		}

		public void Raise( Action<_IXrMapControlEvents> raise )
		{
			foreach ( _IXrMapControlEvents sink in m_Sinks.Values )
			{
				raise( sink );
			}
		}

		public void EnumConnectionPoints( out IEnumConnectionPoints ppEnum ) { throw new NotSupportedException(); }
		public void GetConnectionInterface( out Guid pIID ) { throw new NotSupportedException(); }
		public void GetConnectionPointContainer( out IConnectionPointContainer ppCPC ) { throw new NotSupportedException(); }
		public void EnumConnections( out IEnumConnections ppEnum ) { throw new NotSupportedException(); }
	}
}
