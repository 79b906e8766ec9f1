/*
 * Reads length-prefixed messages from a network stream as a chain of asynchronous reads. The
 * constructor starts reading a four-byte size header, FrameSizeReaded collects it and allocates
 * the body buffer, and MessageReaded collects the body, raises MessageReceived with the
 * unserialized message and starts the next header read. The counter _received tracks progress in
 * both stages and is reset between them. A read error, an early end of stream or an out-of-range
 * size closes the stream and ends the chain.
 */
using System;
using System.Net.Sockets;
using Kernel.Message;
using Burners.Diagnostics;

namespace Burners.Data.Messaging
{
	public class PeerPointConnection
	{
		// A frame announcing more than this is refused, so a peer cannot make it allocate at will.
		public const int MaxMessageSize = 64 * 1024 * 1024;

		private byte[] _messageHeader = new byte[4];
		private string _endPoint;
		private NetworkStream _stream;
		private byte[] _messageFrame;
		private int _messageSize;
		private int _received;

		public MessageReceivedEventHandler	MessageReceived;

		public PeerPointConnection(string endPoint, NetworkStream stream, TcpClient client)
		{
			_endPoint = endPoint;
			_stream = stream;
			_stream.BeginRead(_messageHeader, 0, 4, FrameSizeReaded, null);
		}

		private void FrameSizeReaded(IAsyncResult res)
		{
			int read;
			try
			{
				read = _stream.EndRead(res);
			}
			catch (Exception)
			{
				_stream.Close();
				return;
			}
			if (read == 0)
			{
				_stream.Close();
				return;
			}
			_received += read;
			if (_received < 4)
			{
				_stream.BeginRead(_messageHeader, _received, 4 - _received, FrameSizeReaded, null);
				return;
			}
			_received = 0;
			// BitConverter uses the host byte order, so on a little-endian host the bytes 00 01 00
			// 00 give 256.
			_messageSize = BitConverter.ToInt32(_messageHeader, 0);
			if (_messageSize < 0 || _messageSize > MaxMessageSize)
			{
				_stream.Close();
				return;
			}
			_messageFrame = new byte[_messageSize];
			_stream.BeginRead(_messageFrame, 0, _messageSize, MessageReaded, null);	
		}


		private void MessageReaded(IAsyncResult res)
		{
			int read;
			try
			{
				read = _stream.EndRead(res);
			}
			catch (Exception)
			{
				_stream.Close();
				return;
			}
			// A zero-length body reads 0 bytes but is already complete, so 0 means end of stream
			// only when a body is expected.
			if (read == 0 && _messageSize > 0)
			{
				_stream.Close();
				return;
			}
			_received += read;
			if (_received < _messageSize)
			{
				_stream.BeginRead(_messageFrame, _received, _messageSize - _received, MessageReaded, null);
				return;
			}
			_received = 0;
			Composite message = MessageHandler.Unserialize(_messageFrame);
			if(MessageReceived != null)
			{
				MessageReceived(this, new MessageReceivedEventArgs(message));
			}
			_stream.BeginRead(_messageHeader, 0, 4, FrameSizeReaded, null);


		}

	}
}
