/*
 * Groups the commands of one frame: an optional int32 frameId as field 1 and a repeated list of
 * PVEFrameCmdData as field 2. The list is created with the object, is never null and is filled by
 * adding to it.
 */
namespace Logic{
	using ProtoBuf;
	using System.Collections.Generic;

		[ProtoContract()] // message
		public class PVEFrameData
		{
			private int? __pbn__frameId;
			private readonly List<Logic.PVEFrameCmdData> _frameCmdDatas = new List<Logic.PVEFrameCmdData>();
			[ProtoMember(2, Name="frameCmdData")]
			public List<Logic.PVEFrameCmdData> frameCmdDatas
			{
				get { return _frameCmdDatas; }
			}
		
				[ProtoMember(1)] // optional int32 
				public int frameId
				{
   					get {return __pbn__frameId ?? default(int); }
					set {__pbn__frameId = value; }
				}
				public bool ShouldSerializeframeId() { return __pbn__frameId != null; }
				public void ResetframeId() { __pbn__frameId = null; }
		}
}
