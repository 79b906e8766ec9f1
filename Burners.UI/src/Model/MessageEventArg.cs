using System;
using Burners.UI.Model;

namespace Burners.UI.Model
{
    /// <summary>
    /// Used by PerfLoader to pass message arg with event handlers
    /// </summary>
    public class MessageEventArg : EventArgs
    {
        public IRequest Request;
        public MessageType Type;
        public String Message;
        public object Tag;

        public MessageEventArg(IRequest request, MessageType type, String message, object tag) 
        { 
            Request = request;
            Type = type;
            Message = message;
            Tag = tag;
        }

        /// <summary>
        /// The private constructor is used only by Empty, whose fields are all null.
        /// </summary>
        private MessageEventArg() { }
        private static MessageEventArg _empty = null;
        public static MessageEventArg Empty
        {
	        get 
	        { 
                // Lazy creation is not locked. Concurrent first reads may create two instances,
                // and callers can rely only on the fields being null, not on reference identity.
                if (_empty == null)
                {
                    // The shared instance has public mutable fields, so a change made by one
                    // handler is seen by every later Empty reader.
                    _empty = new MessageEventArg();
                }
                return _empty;
	        }
        }
    }

    /// <summary>
    /// EventArg for generic events returning an IResponse. 
    /// Used by PerfLoader, GPALoader and HeatDataLoader to pass a response object (with optional tag) to the event handler
    /// </summary>
    public class LoaderResponseEvenArg : EventArgs
    {
	    public IResponse Response;
	    public object Tag;

        public LoaderResponseEvenArg(IResponse response, object tag = null)
        {
            Response = response;
            Tag = tag;
        }

        private LoaderResponseEvenArg() { }
        private static LoaderResponseEvenArg _empty = null;
        public static LoaderResponseEvenArg Empty
        {
	        get 
	        { 
                if (_empty == null)
                {
                    // Same lazy, unlocked and shared pattern as MessageEventArg.Empty. Do not
                    // modify the returned instance.
                    _empty = new LoaderResponseEvenArg();
                }
                return _empty;
	        }
        }
    }
}
