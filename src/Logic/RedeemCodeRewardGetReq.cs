/*
 * Request message carrying cmd (field 1), a redeemCode string (field 2) and channelType (field 3),
 * all optional on the wire. Unset values read back as 0 or "" and are skipped when writing,
 * because each ShouldSerialize method checks its nullable or null backing field.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class RedeemCodeRewardGetReq
	{
		public RedeemCodeRewardGetReq() {}
		
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		
		public bool ShouldSerializeCmd()
		{
			return __pbn__Cmd != null;
		}
		public void ResetCmd()
		{
			__pbn__Cmd = null;
		}
	
	
		/// <summary>
		/// Stored exactly as assigned, with no trimming or case change here. Setting null has the
		/// same effect as calling ResetredeemCode.
		/// </summary>
		private string __pbn__redeemCode;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"redeemCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string redeemCode
		{
			get { return __pbn__redeemCode ?? ""; }
			set { __pbn__redeemCode = value; }
		}
		public bool ShouldSerializeredeemCode()
		{
			return __pbn__redeemCode != null;
		}
		public void ResetredeemCode()
		{
			__pbn__redeemCode = null;
		}
		
		/// <summary>
		/// An unset channelType and a channelType of 0 read alike. Only ShouldSerializechannelType
		/// reveals whether the value will be sent.
		/// </summary>
		private int? __pbn__channelType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"channelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int channelType
		{
			get { return __pbn__channelType ?? default(int); }
			set { __pbn__channelType = value; }
		}
		public bool ShouldSerializechannelType()
		{
			return __pbn__channelType != null;
		}
		public void ResetchannelType()
		{
			__pbn__channelType = null;
		}
	
	}
}
