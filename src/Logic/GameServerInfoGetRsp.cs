/*
 * Response describing game servers: a result code, an ExtraMessage, a repeated Server list, an
 * announcement text, two version numbers, a resource URL, a domainName flag and a repeated list of
 * update channel strings. Scalar fields keep a nullable backing value, so unset ones read as 0,
 * false or "" and are skipped on serialization. Both lists are created in the constructor and
 * filled in place.
 */
using global::System;
using System.Collections.Generic;
namespace Logic
{

    [global::ProtoBuf.ProtoContract()]
	public class GameServerInfoGetRsp
	{
		public GameServerInfoGetRsp()
		{
			// Both repeated fields are allocated before deserialization, so incoming tag 3 and tag
			// 9 items are appended to existing lists; because the setters are private, the lists
			// can be cleared but not replaced.
			this.Servers = new List<Server>();
            this.updateChannels = new List<string>();
		}
		
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() => __pbn__Code != null;
		public void ResetCode() => __pbn__Code = null;
		
		[global::ProtoBuf.ProtoMember(2)]
		public ExtraMessage extraMessage { get; set; }
		
		[global::ProtoBuf.ProtoMember(3, Name=@"server")]
		public List<Server> Servers { get; private set; }
		
		private string __pbn__Announcement;
		[global::ProtoBuf.ProtoMember(4, Name=@"announcement")]
		[global::System.ComponentModel.DefaultValue("")]
		public string Announcement
		{
			get { return __pbn__Announcement ?? ""; }
			set { __pbn__Announcement = value; }
		}
		public bool ShouldSerializeAnnouncement() => __pbn__Announcement != null;
		public void ResetAnnouncement() => __pbn__Announcement = null;

        private int? __pbn__majorVersion;
		[global::ProtoBuf.ProtoMember(5)]
		public int majorVersion
		{
			// Versions read 0 when absent, so a received 0 cannot be told apart from a missing
			// value without ShouldSerializemajorVersion.
			get { return __pbn__majorVersion ?? default(int); }
			set { __pbn__majorVersion = value; }
		}
		public bool ShouldSerializemajorVersion() => __pbn__majorVersion != null;
		public void ResetmajorVersion() => __pbn__majorVersion = null;
		
		private int? __pbn__resourceVersion;
		[global::ProtoBuf.ProtoMember(6)]
		public int resourceVersion
		{
			get { return __pbn__resourceVersion ?? default(int); }
			set { __pbn__resourceVersion = value; }
		}
		public bool ShouldSerializeresourceVersion() => __pbn__resourceVersion != null;
		public void ResetresourceVersion() => __pbn__resourceVersion = null;
		
		private string __pbn__resourceURL;
		[global::ProtoBuf.ProtoMember(7)]
		[global::System.ComponentModel.DefaultValue("")]
		public string resourceURL
		{
			get { return __pbn__resourceURL ?? ""; }
			set { __pbn__resourceURL = value; }
		}
		public bool ShouldSerializeresourceURL() => __pbn__resourceURL != null;
		public void ResetresourceURL() => __pbn__resourceURL = null;
		
		/// <summary>
		/// Unset and false read the same through the getter, and only ShouldSerializedomainName
		/// tells them apart; for example, false assigned explicitly is still written.
		/// </summary>
		private bool? __pbn__domainName;
		[global::ProtoBuf.ProtoMember(8)]
		public bool domainName
		{
			get { return __pbn__domainName ?? default(bool); }
			set { __pbn__domainName = value; }
		}
		public bool ShouldSerializedomainName() => __pbn__domainName != null;
		public void ResetdomainName() => __pbn__domainName = null;
		
		[global::ProtoBuf.ProtoMember(9, Name=@"updateChannel")]
		public List<string> updateChannels { get; private set; }
	}
}
