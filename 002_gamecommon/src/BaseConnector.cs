/*
 * Frames protobuf messages into fragments with 12-byte headers and exchanges them over a socket on
 * a worker thread. SendMsg queues fragment streams in a send ring buffer. The worker, started when
 * State changes to CS_CONNECTED, loops every 10 ms: it sends the queued streams, then polls the
 * socket into _buffer. ReceivePackage rebuilds each message from its fragments, whose last carries
 * DOG_HEAD, and writes it as a MsgInfo to the receive ring buffer registered with MsgRouter. Close
 * only sets a flag and the state; the worker closes the socket, parses what is buffered and clears
 * the cursors.
 */
using System;
using System.IO;

public class BaseConnector
{
	/// <summary>
	/// Connection states, held in _state and changed only through the State setter.
	/// </summary>
	public const int CS_NOTCONNECT = 0x0000;
	public const int CS_CONNECTING = 0x0001;
	public const int CS_CONNECTED = 0x0002;

	/// <summary>
	/// Close codes; Close stores any value other than RS_NONE in Reason, which goes into every
	/// state-change message.
	/// </summary>
	public const int RS_NONE = 0x0000;		// 默认
	public const int RS_NORMAL = 0x0001;		// 主动
	public const int RS_OFFLINE = 0x0002;		// 掉线

	/// <summary>
	/// When true, the send and receive paths also treat a socket whose Connected is false as
	/// offline.
	/// </summary>
	protected bool _connectMode;

	/// <summary>
	/// Volatile because both the worker thread and the caller's thread read it; writes go through
	/// the State setter under _objLock.
	/// </summary>
	private volatile int _state = CS_NOTCONNECT;

	protected System.Net.Sockets.Socket _socket;

	/// <summary>
	/// End of valid data in _buffer; new reads are appended here.
	/// </summary>
	protected int _received;
	protected byte[] _buffer;

	/// <summary>
	/// _bufferOffset is the first byte not yet consumed into a message; _lastFragmentEndIndex is
	/// how far ReceivePackage has walked complete FRAG_FLAG fragments ahead of it.
	/// </summary>
	protected int _bufferOffset;
	protected int _lastFragmentEndIndex;

	/// <summary>
	/// Set by Close and acted on by the worker in BeginReceive or OnReceived, which closes the
	/// socket there.
	/// </summary>
	protected bool _bCloseFlag;

	/// <summary>
	/// Each fragment carries at most 65507 - 12 = 65495 payload bytes, so its total length fits the
	/// 2-byte length field.
	/// </summary>
	protected const UInt16 MAX_PACKAGE_SIZE = 65507;
	protected const UInt16 PACKAGE_HEADER_SIZE = 12;
	protected const UInt16 MAX_PACKAGE_DATA_SIZE = MAX_PACKAGE_SIZE - PACKAGE_HEADER_SIZE;
	protected const int BUFFER_SIZE = 262144;
	/// <summary>
	/// Number of bytes skipped when the unparsed data begins with the text "&lt;?xml".
	/// </summary>
	protected const int FLASH_SECURE_SIZE = 189;
	private static readonly byte[] DOG_HEAD = new byte[] { 251, 0 };
	private static readonly byte[] FRAG_FLAG = new byte[] { 250, 0 };
	/// <summary>
	/// SendMsg fills the send queue and the worker drains it; sent streams go to the recycle buffer
	/// for reuse by SendMsg.
	/// </summary>
	private ProtoBuf.Net.RingBuffer<System.IO.MemoryStream> _sendRingBuffer = new ProtoBuf.Net.RingBuffer<System.IO.MemoryStream>(16);
	private ProtoBuf.Net.RingBuffer<System.IO.MemoryStream> _recycleSendRingBuffer = new ProtoBuf.Net.RingBuffer<System.IO.MemoryStream>(8);

	/// <summary>
	/// Filled by ReceivePackage and the State setter and read through MsgRouter; RecycleMsgInfo
	/// refills the recycle buffer.
	/// </summary>
	private ProtoBuf.Net.RingBuffer<MsgInfo> _receiveRingBuffer = new ProtoBuf.Net.RingBuffer<MsgInfo>(16);
	private ProtoBuf.Net.RingBuffer<MsgInfo> _recycleMsgInfoRingBuffer = new ProtoBuf.Net.RingBuffer<MsgInfo>(8);

	/// <summary>
	/// Scratch stream for serializing one message; SendMsg empties it after each call.
	/// </summary>
	System.IO.MemoryStream _tmpSendMemoryStream = new System.IO.MemoryStream();

	object _objLock = new object();

	public void LogNums()
	{
		Log.LogNormal(_sendRingBuffer.ReadAvailable, _receiveRingBuffer.ReadAvailable, _recycleMsgInfoRingBuffer.ReadAvailable);
	}

	/// <summary>
	/// Records the constructing thread's id; the State setter dispatches state changes directly
	/// only on that thread and queues them otherwise.
	/// </summary>
	public BaseConnector()
	{
		_mainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
		MsgRouter.instance.AddReceiveRingBuff(_receiveRingBuffer);
	}

	/// <summary>
	/// The base version opens no socket; it only resets the receive cursors and the close flag.
	/// </summary>
	public virtual void Connect(string host, int port)
	{
		// Under the lock the worker's close of the old socket either finishes first or sees the
		// flag cleared, so it never closes the socket this connect makes.
		lock (_objLock)
		{
			_received = 0;
			_bufferOffset = 0;
			_lastFragmentEndIndex = 0;
			_bCloseFlag = false;
		}
	}

	/// <summary>
	/// Runs on the worker. If a send fails and closes the connection, the remaining streams are
	/// still dequeued, but SendData refuses them because State is no longer CS_CONNECTED, so they
	/// are recycled unsent.
	/// </summary>
	void BeginSend()
	{
		while (_sendRingBuffer.ReadAvailable > 0)
		{
			var memStream = _sendRingBuffer.Read();

			SendData(memStream);
			_recycleSendRingBuffer.Write(memStream);
		}
	}

	public void SendMsg(ProtoBuf.Net.Msg msg)
	{
		if (State != CS_CONNECTED)
		{
			Log.LogWarning(this, "send socket is unused!", Log.GetObjStr(msg));
			return;
		}
		Log.LogNetObj(msg, "send: ", this);
		ProtoBuf.ProtoWriter writer = new ProtoBuf.ProtoWriter(_tmpSendMemoryStream, ProtoBuf.Meta.RuntimeTypeModel.Default, null);
		msg.Write(writer);
		writer.Close();
		var buffer = _tmpSendMemoryStream.GetBuffer();
		var length = (int)_tmpSendMemoryStream.Position;

		// Example: length 0 gives 1 header-only fragment; 65495 gives 1; 65496 gives 2.
		int fragNum = length % MAX_PACKAGE_DATA_SIZE != 0 ? length / MAX_PACKAGE_DATA_SIZE + 1 : (length / MAX_PACKAGE_DATA_SIZE == 0 ? 1 : length / MAX_PACKAGE_DATA_SIZE);
		for (int i = 0; i < fragNum; ++i)
		{
			// The last fragment takes the rest: for 65496 bytes, fragment 0 holds 65495 and
			// fragment 1 holds 1.
			UInt16 fragLen = (ushort)(i == (fragNum - 1) ? (length - MAX_PACKAGE_DATA_SIZE * i) : MAX_PACKAGE_DATA_SIZE);

			// Header layout, 12 bytes little-endian on common platforms: a 2-byte marker, a 2-byte
			// total length including the header, a 4-byte fragment index that is always written as
			// 0, and a 4-byte message id. Every fragment but the last carries FRAG_FLAG; the last
			// carries DOG_HEAD, which ends the message.
			byte[] tmp = i == (fragNum - 1) ? DOG_HEAD : FRAG_FLAG;
			// A recycled stream is only rewound, not truncated; SendData sends only up to
			// Position, so older bytes past it are ignored.
			MemoryStream ms = _recycleSendRingBuffer.Read();
			if (ms == null) 
			{
				ms = new MemoryStream();
			}
			ms.Position = 0;
			ms.Write(tmp, 0, tmp.Length);

			// At most 65495 + 12 = 65507, so the cast to UInt16 cannot overflow.
			tmp = BitConverter.GetBytes((UInt16)(fragLen + PACKAGE_HEADER_SIZE));
			ms.Write(tmp, 0, tmp.Length);

			tmp = BitConverter.GetBytes(0);
			ms.Write(tmp, 0, tmp.Length);

			tmp = BitConverter.GetBytes(msg.MsgId);
			ms.Write(tmp, 0, tmp.Length);

			// An empty message is sent as a header with no payload.
			if (length > 0)
			{
				ms.Write(buffer, MAX_PACKAGE_DATA_SIZE * i, fragLen);
			}
			_sendRingBuffer.Write(ms);
		}
		_tmpSendMemoryStream.SetLength(0);
		_tmpSendMemoryStream.Position = 0;
	}

	/// <summary>
	/// Sends bytes 0 up to Position of the stream. Any exception, or a missing or disconnected
	/// socket, closes with RS_OFFLINE.
	/// </summary>
	public void SendData(System.IO.MemoryStream memoryStream)
	{
		if (State != CS_CONNECTED)
		{
			UnityEngine.Debug.LogError("BaseConnector:SendData => Socket is closed");
			return;
		}

		if (_socket == null || (_connectMode && !_socket.Connected))
		{
			UnityEngine.Debug.LogError("BaseConnector:SendData => _connectMode && !_socket.Connected");
			Close(RS_OFFLINE);
			return;
		}

		bool bValid = true;
		try
		{
			_socket.Send(memoryStream.GetBuffer(), 0, (int)memoryStream.Position, System.Net.Sockets.SocketFlags.None);
		}
		catch (System.Net.Sockets.SocketException e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:SendData SocketException => {0}\n{1}", this, e);
			bValid = false;
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:SendData SystemException => {0}\n{1}", this, e);
			bValid = false;
		}
		finally
		{
			if (!bValid)
			{
				Close(RS_OFFLINE);
			}
		}

	}

	/// <summary>
	/// A non-positive count or a disconnected socket counts as failure; the early return inside try
	/// still runs finally, which closes with RS_OFFLINE.
	/// </summary>
	private void OnSend(int sendCount)
	{
		if (_socket == null)
		{
			return;
		}

		bool bValid = true;
		try
		{
			if (_connectMode && !_socket.Connected)
			{
				UnityEngine.Debug.LogError("BaseConnector:OnSend => _connectMode && !socket.Connected " + this);
				bValid = false;
				return;
			}
			if (sendCount <= 0)
				throw new Exception("SendCount <= 0");
		}
		catch (System.Net.Sockets.SocketException e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:OnSend SocketException => {0}\n{1}", this, e);
			bValid = false;
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:OnSend SystemException => {0}\n{1}", this, e);
			bValid = false;
		}
		finally
		{
			if (!bValid)
			{
				Close(RS_OFFLINE);
			}
		}
	}

	/// <summary>
	/// Runs on the worker. The close flag is checked under _objLock so that a pending Close is
	/// carried out on this thread. Available is polled so Receive is called only when data is
	/// waiting.
	/// </summary>
	protected void BeginReceive()
	{
		if (_socket == null)
			return;
		lock (_objLock)
		{
			if (_bCloseFlag)
			{
				CloseSocket();
				return;
			}
		}
		if (!_socket.Connected)
			return;
		bool bReadable;
		try
		{
			bReadable = _socket.Available > 0;
		}
		catch (System.Net.Sockets.SocketException e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:BeginReceive SocketException => {0}\n{1}", this, e);
			Close(RS_OFFLINE);
			return;
		}
		if (!bReadable)
			return;
		if (_buffer == null)
		{
			_buffer = new byte[BUFFER_SIZE];
		}

		// When under 300 bytes are free, unconsumed bytes move to the front: with _received 262000
		// and _bufferOffset 261900, 100 bytes move and _received becomes 100. The FRAG_FLAG walk
		// restarts from 0. With _bufferOffset 0 nothing can move, so the read gets only the
		// remaining space.
		if (_buffer.Length - _received < 300)
		{
			if (_bufferOffset > 0)
			{
				System.Array.Copy(_buffer, _bufferOffset, _buffer, 0, _received - _bufferOffset);
				_received -= _bufferOffset;
				_bufferOffset = 0;
				_lastFragmentEndIndex = 0;
			}
			else
				UnityEngine.Debug.LogErrorFormat("BaseConnector:OnReceived => Buffer Not enouth, LeftSize {0}, BufferOffset {1}", _buffer.Length - _received, _bufferOffset);
		}
		System.Net.Sockets.SocketError receiveError;
		// A result of zero or less is treated by OnReceived as going offline.
		var readCount = _socket.Receive(_buffer, _received, _buffer.Length - _received, System.Net.Sockets.SocketFlags.None, out receiveError);
		OnReceived(readCount);
	}

	/// <summary>
	/// Any exception, including a header-length error thrown by ReceivePackage, leaves bClose true,
	/// so finally closes with RS_OFFLINE.
	/// </summary>
	protected void OnReceived(int readCount)
	{
		if (_socket == null)
		{
			return;
		}

		// Close only sets _bCloseFlag. The socket is actually closed on the worker thread,
		// on its next receive poll or read.
		if (_bCloseFlag)
		{
			CloseSocket();
			return;
		}

		bool bClose = true;
		try
		{
			if (_connectMode && !_socket.Connected)
				throw new Exception("_connectMode && !_socket.Connected");

			if (readCount <= 0)
				throw new Exception("readCount <= 0");
			_received += readCount;
			ReceivePackage();
			bClose = false;
		}
		catch (System.Net.Sockets.SocketException e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:OnReceived SocketException => {0}\n{1}", this, e);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:OnReceived SystemException => {0}\n{1}", this, e);
		}
		finally
		{
			if (bClose)
			{
				Close(RS_OFFLINE);
			}
		}
	}

	/// <summary>
	/// Callers check first that at least a header's worth of bytes follows fragmentIndex, so
	/// reading index + 1 stays within the received data.
	/// </summary>
	protected bool CheckIsFragmentPackage(int fragmentIndex)
	{
		if (_buffer[fragmentIndex] == FRAG_FLAG[0] && _buffer[fragmentIndex + 1] == FRAG_FLAG[1])
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// 判断包是否完整
	/// </summary>
	/// <returns></returns>
	protected bool GetPackageFromFragmentBuffer(MemoryStream kStream)
	{
		// Starts at _bufferOffset, appends each fragment's payload to kStream and moves
		// _bufferOffset past it. It continues while the fragment just read has FRAG_FLAG and stops
		// after the first one without it. It returns false only for a header length below 12,
		// leaving _bufferOffset at that header.
		int i;
		bool bFragment;
		do
		{
			if ((_bufferOffset + PACKAGE_HEADER_SIZE) > _received)
			{	// 半个包都没有，直接退出
				break;
			}

			i = _bufferOffset;
			bFragment = CheckIsFragmentPackage(i);		// 头部
			i += sizeof(ushort);
			UInt16 packLen = BitConverter.ToUInt16(_buffer, i);	// 包总长度
			i += sizeof(UInt16);
			i += sizeof(int);				// 包分片索引
			UInt32 msgId = BitConverter.ToUInt32(_buffer, i);		// 包消息ID
			i += sizeof(UInt32);

			if (packLen < PACKAGE_HEADER_SIZE)
			{
				return false;
			}

			if ((_bufferOffset + packLen) > _received)
			{	// 完整数据不到一个包
				break;
			}

			// The payload starts right after the 12-byte header.
			kStream.Write(_buffer, i, packLen - PACKAGE_HEADER_SIZE);

			_bufferOffset = (_bufferOffset + packLen);
		}
		while (bFragment);

		return true;
	}

	/// <summary>
	/// Walks complete FRAG_FLAG fragments without consuming them. At a complete DOG_HEAD fragment
	/// it builds one MsgInfo from _bufferOffset onward. Incomplete data returns with the cursors
	/// kept, so the next read resumes. Example: FRAG of 65507 bytes at 0, then DOG of 20 at 65507:
	/// the walk reaches 65507, reassembly yields 65495 + 8 bytes, and _bufferOffset becomes 65527.
	/// </summary>
	protected void ReceivePackage()
	{
		while (true)
		{
			int remainLength = (_received - _lastFragmentEndIndex);

			if (remainLength < PACKAGE_HEADER_SIZE)
			{	// 不够PACKAGE_HEADER_SIZE，退出
				return;
			}

			if (CheckIsFragmentPackage(_lastFragmentEndIndex))
			{
				int n = _lastFragmentEndIndex;
				n += sizeof(UInt16);
				UInt16 packLen = BitConverter.ToUInt16(_buffer, n);	// 包总长度
				n += sizeof(UInt16);

				if (packLen < PACKAGE_HEADER_SIZE)
					throw new Exception("packLen < PACKAGE_HEADER_SIZE");

				if (remainLength < packLen)
				{	// 数据不够，退出
					return;
				}

				_lastFragmentEndIndex = _lastFragmentEndIndex + packLen;
			}
			else
			{
				int n = _lastFragmentEndIndex;
				int leftLength = (_received - _lastFragmentEndIndex);
				if (_buffer[n] == DOG_HEAD[0] && _buffer[n + 1] == DOG_HEAD[1])
				{// 找到标识头
					n += sizeof(UInt16);
					UInt16 packLen = BitConverter.ToUInt16(_buffer, n);	// 包总长度
					n += sizeof(UInt16);

					if (packLen < PACKAGE_HEADER_SIZE)
						throw new Exception("packLen < PACKAGE_HEADER_SIZE");

					if (leftLength < packLen)
					{	// 数据不够，退出
						return;
					}

					int fragmentIndex = BitConverter.ToInt32(_buffer, n);	// 包分片索引
					n += sizeof(int);
					UInt32 msgId = BitConverter.ToUInt32(_buffer, n);		// 包消息ID
					n += sizeof(UInt32);

					// Reuses a pooled MsgInfo when one is available; Init prepares it before use.
					MsgInfo kMsgInfo = _recycleMsgInfoRingBuffer.Read();
					if (kMsgInfo == null)
					{
						kMsgInfo = new MsgInfo();
					}
					kMsgInfo.Init();

					kMsgInfo._msgId = msgId;
					kMsgInfo._connector = this;
					MemoryStream kStream = kMsgInfo._ms;

					kStream.SetLength(0);
					kStream.Position = 0;
					bool bParseResult = GetPackageFromFragmentBuffer(kStream);
					kMsgInfo._isValid = bParseResult;
					if (bParseResult)
					{
						_lastFragmentEndIndex = _bufferOffset;
					}
					else
					{	// 解析失败，继续获取下一个包
						// After a parse failure the DOG_HEAD fragment is skipped. The MsgInfo is
						// still queued, with _isValid false.
						_bufferOffset = _lastFragmentEndIndex + packLen;
						_lastFragmentEndIndex = _bufferOffset;
					}

					_receiveRingBuffer.Write(kMsgInfo);
				}
				else if (_buffer[n] == (byte)'<' && _buffer[n + 1] == (byte)'?'
					&& _buffer[n + 2] == (byte)'x' && _buffer[n + 3] == (byte)'m'
					&& _buffer[n + 4] == (byte)'l')
				{
					if (leftLength < FLASH_SECURE_SIZE)
					{
						return;
					}
					_bufferOffset += FLASH_SECURE_SIZE;
					_lastFragmentEndIndex = _bufferOffset;
				}
				else
				{   // error
					UnityEngine.Debug.LogError("BaseConnector:OnReceived DogHead error");
					_bufferOffset++;
					NextDogHead();
					_lastFragmentEndIndex = _bufferOffset;
				}
				// 数据都处理完了
				if (_bufferOffset >= _received)
				{
					break;
				}
			}
		}

		// 清空状态
		UnityEngine.Debug.Assert(_bufferOffset == _received, "BaseConnector:OnReceive => _bufferOffset >= _received");

		// All buffered data is consumed, so the next read starts at the front of _buffer.
		_received = 0;
		_bufferOffset = 0;
		_lastFragmentEndIndex = 0;
	}

	/// <summary>
	/// Consumers hand back each MsgInfo here; it is disposed and pooled for ReceivePackage and the
	/// State setter.
	/// </summary>
	public void RecycleMsgInfo(MsgInfo msgInfo)
	{
		msgInfo.Dispose();
		_recycleMsgInfoRingBuffer.Write(msgInfo);
	}

	/// <summary>
	/// Called on the worker. After closing, the data already buffered is still parsed, with errors
	/// only logged. Clear then zeroes _threadId so ThreadWorker's loop ends, and drops the socket.
	/// </summary>
	protected void CloseSocket()
	{
		try
		{
			_socket.Close();
		}
		catch (System.Net.Sockets.SocketException e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:Close => SocketException {0}\n{1}", this, e);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogErrorFormat("BaseConnector:Close => SystemException {0}\n{1}", this, e);
		}
		finally
		{
			try
			{
				ReceivePackage();
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogErrorFormat("BaseConnector:Close => ReceivePackage {0}\n{1}", this, e);
			}
			Clear();

			State = CS_NOTCONNECT;
		}
	}

	/// <summary>
	/// Does nothing while connecting or without a socket. Reason is set before State, so the change
	/// message carries it; RS_NONE keeps the previous Reason. The socket itself is closed later by
	/// the worker.
	/// </summary>
	public virtual void Close(int reason = RS_NORMAL)
	{
		if (State == CS_CONNECTING)
		{
			UnityEngine.Debug.LogError("BaseConnector:Close => socket is connecting");
			return;
		}

		if (_socket == null)
		{
			return;
		}

		if (reason != RS_NONE)
			Reason = reason;

		UnityEngine.Debug.LogFormat("BaseConnector:Close => reason {0}, realReason {1}", reason, Reason);
		_bCloseFlag = true;
		State = CS_NOTCONNECT;
	}

	/// <summary>
	/// The worker runs only while this equals the id it was started with; Clear zeroing it, or a
	/// new worker starting, ends the old loop at its next check.
	/// </summary>
	private volatile int _threadId = 0;
	private System.Threading.Thread _thread;
	private int _mainThreadId;

	void Clear()
	{
		_threadId = 0;
		_socket = null;

		_received = 0;
		_bufferOffset = 0;
		_lastFragmentEndIndex = 0;
	}

	/// <summary>
	/// Each pass sends first, then receives, then sleeps 10 ms.
	/// </summary>
	void ThreadWorker(System.Object obj)
	{
		int threadId = (int)obj;
		while (_threadId == threadId)
		{
			BeginSend();
			BeginReceive();

			System.Threading.Thread.Sleep(10);
		}
	}

	/// <summary>
	/// 查找下一个DogHead
	/// </summary>
	/// <returns></returns>
	bool NextDogHead()
	{
		// Stops at _received - 1 so that i + 1 stays within the received data.
		for (int i = _bufferOffset; i < _received - 1; ++i)
		{
			if (_buffer[i] == DOG_HEAD[0] && _buffer[i + 1] == DOG_HEAD[1])
			{
				_bufferOffset = i;
				return true;
			}
		}
		_received = 0;
		_bufferOffset = 0;
		_lastFragmentEndIndex = 0;
		return false;
	}

	/// <summary>
	/// The setter acts only on a real change, under _objLock. It builds a MsgConnectStateChange
	/// holding the old state, the new state and Reason. It dispatches the message at once on the
	/// constructing thread; on other threads it queues the message as a MsgInfo with _msg set.
	/// </summary>
	public int State
	{ 
		get
		{
			return _state;
		}

		protected set
		{
			lock (_objLock)
			{
				if (_state != value)
				{
					int currThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

					var msg = new game_common.net_msg.MsgConnectStateChange();
					msg.OldState = _state;
					msg.NewState = value;
					msg.Reason = Reason;

					_state = value;
					if (currThreadId == _mainThreadId)
					{
						try
						{
							MsgRouter.instance.DispatchMessage(msg, this);
						}
						catch (Exception exp)
						{
							UnityEngine.Debug.LogError("DispatchMessage Exception =>\n" + exp);
						}
					}
					else
					{
						var msgInfo = _recycleMsgInfoRingBuffer.Read();
						if (msgInfo == null)
						{
							msgInfo = new MsgInfo();
						}
						msgInfo.Init();

						msgInfo._msgId = msg.MsgId;
						msgInfo._connector = this;
						msgInfo._msg = msg;

						_receiveRingBuffer.Write(msgInfo);
					}

					// Every change into CS_CONNECTED starts a new worker thread.
					if (_state == CS_CONNECTED)
					{// 状态切换到CS_CONNECTED才创建线程
						_thread = new System.Threading.Thread(ThreadWorker);
						// The id is stored before Start, so the new worker's loop condition
						// already matches the argument it receives.
						_threadId = _thread.ManagedThreadId;
						_thread.Start(_threadId);
					}
				}
			}
		}
	}

	public int Reason { get; set; }
}
