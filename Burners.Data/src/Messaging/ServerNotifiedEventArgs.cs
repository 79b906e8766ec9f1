/*
 * Event arguments for a server notice, optionally with a tag path and an extra object. The
 * constructors chain, each setting one field, so any value not supplied stays null.
 */
using System;

namespace Burners.Data.Messaging
{
	public class ServerNotifiedEventArgs : EventArgs
	{
		private string _notice;
		private string _tagPath;
		private object _altTag;

		public string Notice
		{
			get { return _notice; }
		}

		public string TagPath
		{
			get { return _tagPath; }
		}
		public		object AltTag
		{
			get { return _altTag; }
		}

		public ServerNotifiedEventArgs(string notice)
		{
			_notice = notice;
		}

		public ServerNotifiedEventArgs(string notice, string tagPath) : this(notice)
		{
			_tagPath = tagPath;
		}

		public ServerNotifiedEventArgs(string notice, string tagPath, object altTag) : this(notice, tagPath)
		{
			_altTag = altTag;
		}

	}
}
