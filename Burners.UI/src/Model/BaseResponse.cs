/*
 * Pairs a request with the result it produced. The abstract base stores both untyped, and the
 * generic subclass hides Result and Request behind casts to T and Y, so callers get typed access
 * without a separate store.
 */
using System;

namespace Burners.UI.Model
{
    public abstract class BaseResponse : IResponse
    {
        protected IRequest _request;
        protected Object _result = null;

        public BaseResponse(IRequest request)
        {
            _request = request;
        }
        public BaseResponse(IRequest request, Object result)
            : this(request)
        {
            _result = result;
        }

        public IRequest Request
        {
            get { return _request; }
        }
        public virtual object Result
        {
            get { return _result; }
        }
    }

    public class BaseResponse<T, Y> : BaseResponse
        where Y : IRequest
    {
        public new T Result
        {
            // The cast throws if the stored object is not a T.
            get { return (T)base.Result; }
        }
        public new Y Request
        {
            // The constructor accepts any IRequest, so a request that is not a Y fails only here,
            // when read.
            get { return (Y)base.Request; }
        }

        public BaseResponse(IRequest request, T result)
            : base(request, result)
        {
        }
    }
}
