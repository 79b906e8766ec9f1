using System;
using System.Net.Sockets;
using Kernel.Message;
using Burners.Diagnostics;

namespace Burners.Data.Messaging
{
	public class PeerPointConnection
	{
		private byte[] _messageHeader = new byte[4];
		private string _endPoint;
		private NetworkStream _stream;
		private byte[] _messageFrame;
		private int _messageSize;

		public MessageReceivedEventHandler	MessageReceived;

		public PeerPointConnection(string endPoint, NetworkStream stream, TcpClient client)
		{
			_endPoint = endPoint;
			_stream = stream;
			_stream.BeginRead(_messageHeader, 0, 4, FrameSizeReaded, null);
		}

		private void FrameSizeReaded(IAsyncResult res)
		{
			try
			{
				_stream.EndRead(res);
			}
			catch (Exception)
			{
			}
			_messageSize = BitConverter.ToInt32(_messageHeader, 0);
			if (_messageSize < 0)
			{
				_stream.Close();
				return;
			}
			_messageFrame = new byte[_messageSize];
			_stream.BeginRead(_messageFrame, 0, _messageSize, MessageReaded, null);	
		}


		private void MessageReaded(IAsyncResult res)
		{
			try
			{
				_stream.EndRead(res);
			}
			catch (Exception)
			{
			}
			Composite message = MessageHandler.Unserialize(_messageFrame);
			if(MessageReceived != null)
			{
				MessageReceived(this, new MessageReceivedEventArgs(message));
			}


		}

	}
}
