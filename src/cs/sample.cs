/*
 * Holds one int property per message name, pairing Req and Rsp names where both exist, for login,
 * registration, token refresh, server info, fights, frame data and soldier upgrades. The
 * constructor assigns nothing, so every property starts at 0 until it is set.
 */
namespace cs
{
	class sample
	{
		public sample()
		{
		}

		// 登录
		public int LoginReq { set; get; }
		public int LoginRsp { set; get; }

		// 注册
		public int RegisterReq { set; get; }
		public int RegisterRsp { set; get; }

		// 刷新token
		public int TokenRefreshReq { set; get; }
		public int TokenRefreshRsp { set; get; }

		// 请求登录数据
		public int LoginDataGetReq { set; get; }
		public int LoginDataGetRsp { set; get; }

		// 登出
		public int LogoutReq { set; get; }
		public int LogoutRsp { set; get; }

		/// <summary>
		/// CommonRsp, FightStartRsp, FrameSynchronizationDataRsp and the Req-only entries have no
		/// counterpart here.
		/// </summary>
		public int CommonRsp { set; get; }

		public int GameServerInfoGetReq { set; get; }
		public int GameServerInfoGetRsp { set; get; }

		public int FightTestReq { set; get; }
		public int FightTestRsp { set; get; }

		public int ClientLoadCompleteReq { set; get; }

		public int FrameSynchronizationDataRsp { set; get; }

		public int SendFrameDataReq { set; get; }

		public int SendLostFrameDataToClientReq { set; get; }
		public int SendLostFrameDataToClientRsp { set; get; }

		public int FightMatchReq { set; get; }
		public int FightMatchRsp { set; get; }

		public int CancelFightMatchReq { set; get; }
		public int CancelFightMatchRsp { set; get; }

		public int FightStartRsp { set; get; }

		public int FightEndReq { set; get; }

		public int SoldierUpgradeReq { set; get; }
		public int SoldierUpgradeRsp { set; get; }
	}
}
