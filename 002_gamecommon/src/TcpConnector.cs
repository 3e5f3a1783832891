/*
 * Opens a TCP connection without blocking the caller. Connect resolves the host, creates a
 * non-blocking socket, calls BeginConnect and starts two TimerManager timers. One timer polls the
 * pending IAsyncResult every 0.1 seconds and, once the result completes, sets State to 2, or sets
 * State back to 0 with Reason 2 when the socket is not connected. The other timer fires once after
 * Define.CONNECTING_TIMEOUT and closes the socket. Whichever timer acts first calls StopTimer,
 * which cancels both timers. The OnConnected callback only finishes the connect and never changes
 * State.
 */
using UnityEngine;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;


public class TcpConnector : BaseConnector
{	
	private string _remoteHost = null;
	private int _remotePort = 0;
	/// <summary>
	/// OnCheckConnected polls this result and sets it to null once it sees the connect complete, so
	/// a completion is handled only once.
	/// </summary>
	private IAsyncResult _connectAsyncResult = null;
	private int _checkConnectedTimerId = 0;
	private int _connectingTimeouTimerId = 0;
	public override void Connect(string host, int port)
	{
		base.Connect(host, port);
		if (string.IsNullOrEmpty(host) || port <= 0)
		{
			Debug.LogError("TcpConnector:Connect => string.IsNullOrEmpty(host) || port <= 0");
			return;
		}
		// A non-zero State (1 while connecting, 2 once connected) turns a further Connect call
		// into a no-op.
		if (this.State != 0)
		{
			return;
		}
		Debug.LogFormat("TcpConnector:准备连接{0}:{1}", host, port);
		try
		{
			StartTimer();
			this._remoteHost = host;
			this._remotePort = port;
			this._connectMode = false;
			this.State = 1;
			// Only the first resolved address is tried. An empty result throws at the index and
			// lands in the catch, which resets State to 0 and calls Close(0).
			var addresses = Dns.GetHostAddresses(host);
			this._socket = new Socket(addresses[0].AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			this._socket.SendTimeout = 1000;
			this._socket.ReceiveTimeout = 3000;
			this._socket.NoDelay = true;
			this._socket.Blocking = false;			
			this._connectAsyncResult = this._socket.BeginConnect(addresses[0], port, new AsyncCallback(this.OnConnected), this._socket);
		}
		catch (Exception ex)
		{
			StopTimer();
			string errMsg = string.Format("TcpConnector:连接异常{0}:{1}\n{2}", host, port, ex);
			Debug.LogError(errMsg);
			APM.Send(APMCode.connectException_1210, errMsg);
			this.State = 0;
			this.Close(0);			
		}		
	}

	private void StartTimer()
	{
		if (0 != this._checkConnectedTimerId)
		{
			TimerManager.UnRegist(this._checkConnectedTimerId);
		}
		if (0 != this._connectingTimeouTimerId)
		{
			TimerManager.UnRegist(this._connectingTimeouTimerId);
		}
		// Any timers left from an earlier attempt are cancelled first, so a stale poller or
		// timeout cannot act on the new attempt.
		this._checkConnectedTimerId = TimerManager.Regist(0.1f, new Action<int>(this.OnCheckConnected), true, 2147483647);
		this._connectingTimeouTimerId = TimerManager.Regist(Define.CONNECTING_TIMEOUT, new Action<int>(this.OnConnectingTimeout), true, 1);
	}

	private void StopTimer()
	{
		TimerManager.UnRegist(this._checkConnectedTimerId);
		this._checkConnectedTimerId = 0;
		TimerManager.UnRegist(this._connectingTimeouTimerId);
		this._connectingTimeouTimerId = 0;
	}

	private void OnConnectingTimeout(int timerId)
	{
		StopTimer();
		string errMsg = System.String.Format("TcpConnector:连接{0}:{1}超时", this._remoteHost, this._remotePort);
		Debug.LogError(errMsg);
		if (null != this._socket)
		{
			try
			{
				// The field is cleared before the socket is closed, so OnConnected, which compares
				// against _socket, ignores any late callback from this socket.
				Socket socket = this._socket;
				this._socket = null;
				if (socket.Connected)
				{
					socket.Shutdown(SocketShutdown.Both);
					socket.Disconnect(true);
				}
				socket.Close();
			}
			catch (Exception e)
			{
				Debug.LogError("TcpConnector:连接超时处理异常,e:" + e);
				APM.Send(APMCode.connectException_1210, errMsg);
			}
			this.State = 0;
		}
	}

	private void OnCheckConnected(int timerId)
	{
		if (null != this._connectAsyncResult && this._connectAsyncResult.IsCompleted)
		{
			this._connectAsyncResult = null;
			StopTimer();
			if (null != this._socket && this._socket.Connected)
			{
				this._connectMode = true;
				this.State = 2;
				this.Reason = 0;
				Debug.LogFormat("TcpConnector:连接{0}:{1}成功", this._remoteHost, this._remotePort);
			}
			else
			{
				this.Reason = 2;
				this.State = 0;
				Debug.LogFormat("TcpConnector:连接{0}:{1}失败", this._remoteHost, this._remotePort);
			}
		}
	}

	private void OnConnected(IAsyncResult ar)
	{
		Socket socket = ar.AsyncState as Socket;
		// Callbacks are ignored when their socket has already been replaced or dropped by the
		// timeout path.
		if (this._socket != socket || !socket.Connected)
		{
			return;
		}
		try
		{
			socket.EndConnect(ar);
		}        
		catch (Exception e) 
        {
			string errMsg = string.Format("TcpConnector:连接异常{0}:{1}\n{2}", this._remoteHost, this._remotePort, e);
			Debug.LogError(errMsg);
			APM.Send(APMCode.connectException_1210, errMsg);
		}
	}

	public string remoteHost
	{
		get
		{
			return this._remoteHost;
		}
	}

	public int remotePort
	{
		get
		{
			return this._remotePort;
		}
	}

	public override string ToString()
	{
		return string.Format("{0}({1}:{2})", base.ToString(), this._remoteHost, this._remotePort);
	}
}
