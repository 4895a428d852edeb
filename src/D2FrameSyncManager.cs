/*
 * Runs frame sync for one battle over the network. It sends local frame commands to the battle
 * server and turns incoming FrameSynchronizationDataRsp packets into pooled Frame objects for the
 * base class. The highest frame progress received is tracked in m_nFrameProgress. While
 * reconnecting or re-entering, live frames are parsed but held in m_cacheFrameList;
 * RequestLostFrames asks the server for frames after the known progress, and the reply is merged
 * with the cache, applied, and returns the manager to the Update state. The packet handler is
 * registered only between _OnFrameStart and _OnFrameStop.
 */
using lockstep.proto;
using System.Collections.Generic;
using cs;

/// <summary>
/// 处理玩法: session/lol/ad，
/// 处理该玩法的帧数据
/// </summary>
public class D2FrameSyncManager : FrameSyncManager
{
    /// <summary>
    /// Highest frameProgress seen in any received batch; it only rises, and it is sent as the
    /// resume point in RequestLostFrames.
    /// </summary>
    private int m_nFrameProgress;

    public string battleGUID { get; set; }

    public int battleServerType { get; set; }

    /// <summary>
    /// Frames that arrive during Reconnect or ReenterBattle, held until the lost-frame reply either
    /// merges them or returns them to the pool.
    /// </summary>
    private List<Frame> m_cacheFrameList = new List<Frame>();

    /// <summary>
    /// Only changes state and reconnects the socket; frames arriving from now on are cached until
    /// lost frames are fetched.
    /// </summary>
    public void Reconnect()
    {
        m_state = EState.Reconnect;
        Singleton<SocketManager>.Get().ReconnectSocket(battleServerType);
    }

    /// <summary>
    /// Unlike Reconnect, this asks for lost frames at once, and the reply then sets a catch-up time
    /// offset.
    /// </summary>
    public void ReenterBattle()
    {
        m_state = EState.ReenterBattle;
        RequestLostFrames();
    }

    public override void SendFrameCommand(FrameCommand a_frameCommand)
    {
        FrameCommandData data = a_frameCommand.Serialization();

        int cmdId = JsonBase.Load().GetCmdID("SendFrameDataReq");

        SendFrameDataReq msg = new SendFrameDataReq();
        msg.uniqueKey = battleGUID;
        FrameCmdData frameCmdData = new FrameCmdData();
        frameCmdData.Seat = data.seat;
        // Milliseconds since startup, truncated: 12.3456 s becomes 12345.
        frameCmdData.sendTime = (long)(UnityEngine.Time.realtimeSinceStartup * 1000.0f);
        frameCmdData.Type = data.type;
        frameCmdData.Param1 = data.param1;
        frameCmdData.Param2 = data.param2;
        frameCmdData.Param3 = data.param3;
        msg.frameCmdData = frameCmdData;

        Singleton<SocketManager>.Get().SendMsg<SendFrameDataReq>(battleServerType, cmdId, msg);

        Logger.LogEx("frameSync", "SendFrameCommand seat:{0} type:{1} param1:{2} param2:{3} param3:{4}", frameCmdData.Seat, frameCmdData.Type, frameCmdData.Param1, frameCmdData.Param2, frameCmdData.Param3);
    }

    /// <summary>
    /// Routes by state. During recovery, frames go only to the cache and the base class does not
    /// see them. Otherwise they are applied at once through a pooled list that is returned right
    /// after.
    /// </summary>
    public void OnFramesReceived(int a_serverType, byte[] a_data, int a_nLength)
    {
        if (m_state == EState.Reconnect || m_state == EState.ReenterBattle)
        {
            FrameSynchronizationDataRsp msg = CSPacket.Deserialize<FrameSynchronizationDataRsp>(a_data, 0, a_nLength);
            _PhraseServerFramesData(msg.frameDatas, m_cacheFrameList);
        }
        else
        {
            List<Frame> list = ListPool<Frame>.Get();
            // 解析数据
            FrameSynchronizationDataRsp msgPhrase = CSPacket.Deserialize<FrameSynchronizationDataRsp>(a_data, 0, a_nLength);
            _PhraseServerFramesData(msgPhrase.frameDatas, list);
            _ReceiveFrames(list);
            ListPool<Frame>.Release(list);
        }
    }

    protected override void _OnFrameStart()
    {
        Singleton<SocketManager>.Get().RegisterMsgHandler(JsonBase.Load().GetCmdID("FrameSynchronizationDataRsp"), OnFramesReceived);
    }

    protected override void _OnFrameStop()
    {
        Singleton<SocketManager>.Get().UnRegisterMsgHandler(JsonBase.Load().GetCmdID("FrameSynchronizationDataRsp"));
    }

    private void _PhraseServerFramesData(List<FrameData> a_serverFrames, List<Frame> a_resultFrames)
    {
        for (int i = 0; i < a_serverFrames.Count; ++i)
        {
            FrameData serverData = a_serverFrames[i];
            // Frames come from the base pool, and a reused frame may already have a commands list,
            // so a list is created only when one is missing.
            Frame frame = _GetFrameObj();
            frame.frameIdx = serverData.frameId;
            frame.frameProgress = serverData.frameSynProcess;

            if (frame.commands == null)
            {
                frame.commands = new List<FrameCommand>();
            }

            for (int m = 0; m < serverData.frameCmdDatas.Count; ++m)
            {
                FrameCmdData cmdData = serverData.frameCmdDatas[m];

                FrameCommandData data = new FrameCommandData();
                data.seat = cmdData.Seat;
                data.type = cmdData.Type;
                data.param1 = cmdData.Param1;
                data.param2 = cmdData.Param2;
                data.param3 = cmdData.Param3;
                FrameCommand cmd = Singleton<FrameCommandFactory>.Get().Create(data);

                Logger.LogEx("frameSync", "ReceiveFrameCommand seat:{0} type:{1} param1:{2} param2:{3} param3:{4}",
                    cmdData.Seat, cmdData.Type, cmdData.Param1,
                    cmdData.Param2, cmdData.Param3);

                frame.commands.Add(cmd);
            }

            a_resultFrames.Add(frame);
        }
    }

    /// <summary>
    /// Returns the largest frameProgress in the batch, or -1 for an empty batch, so the running
    /// progress is left unchanged.
    /// </summary>
    private int _CalculateFrameProdress(List<Frame> a_frames)
    {
        int maxProgress = -1;
        for (int i = 0; i < a_frames.Count; ++i)
        {
            if (a_frames[i].frameProgress > maxProgress)
            {
                maxProgress = a_frames[i].frameProgress;
            }
        }
        return maxProgress;
    }

    /// <summary>
    /// The reply is caught through WaitMsg on the response command id and handled in
    /// _OnLostFramesReceived.
    /// </summary>
    public void RequestLostFrames()
    {
        int cmdId = JsonBase.Load().GetCmdID("SendLostFrameDataToClientReq");

        SendLostFrameDataToClientReq msg = new SendLostFrameDataToClientReq();
        msg.uniqueKey = battleGUID;
        msg.frameSynProcess = m_nFrameProgress;

        Singleton<SocketManager>.Get().SendMsg<SendLostFrameDataToClientReq>(battleServerType, cmdId, msg);

        Logger.LogEx("common", "发送请求丢失帧数据消息");

        int resultCmdId = JsonBase.Load().GetCmdID("SendLostFrameDataToClientRsp");
        Singleton<SocketManager>.Get().WaitMsg(resultCmdId, _OnLostFramesReceived);
    }

    void _OnLostFramesReceived(int a_serverType, byte[] a_data, int a_length)
    {
        SendLostFrameDataToClientRsp resMsg =
            CSPacket.Deserialize<SendLostFrameDataToClientRsp>(a_data, 0, a_length);

        // On a non-zero code the event reports the code, and both the recovery state and the cache
        // stay as they were.
        if (resMsg.Code != 0)
        {
            Singleton<EventSystem>.Get().SendEventImmediate((int)ED2EventID.FrameSyncLostFramesReceived, resMsg.Code);
            return;
        }
        List<Frame> list = ListPool<Frame>.Get();
        _PhraseServerFramesData(resMsg.frameDatas, list);

        for (int i = 0; i < m_cacheFrameList.Count; ++i)
        {
            Frame frame = m_cacheFrameList[i];

            // Cached frames inside the reply's progress range are covered by the reply and go back
            // to the pool. Those outside it are appended after the recovered frames; for example,
            // progress 51 is kept when the reply covers 40 to 50.
            if (frame.frameProgress >= resMsg.startFrameSynProcess &&
                frame.frameProgress <= resMsg.endFrameSynProcess)
            {
                _ReleaseFrameObj(frame, true);
            }
            else
            {
                list.Add(frame);
            }
        }

        m_cacheFrameList.Clear();

        _ReceiveFrames(list);
        ListPool<Frame>.Release(list);

        Logger.LogEx("battleCheck", "获取丢失帧数据成功，当前进度：{0} 最大帧的有效帧：{1}", m_nFrameProgress, _GetMaxValidFrameCount());

        // Frames are applied right after merging, before the time offset and the state change.
        UpdateAllFrames();

        if (m_state == EState.ReenterBattle)
        {
            // Re-entering shifts time by the full span of known frames (m_nMaxFrameCount times the
            // server step); a plain reconnect resets the offset to zero.
            m_nTimeOffset = m_nMaxFrameCount * m_nServerFrameTimeStep;
        }
        else
        {
            m_nTimeOffset = 0;
        }

        m_state = EState.Update;

        Singleton<EventSystem>.Get().SendEventImmediate((int)ED2EventID.FrameSyncLostFramesReceived, resMsg.Code);
    }

    /// <summary>
    /// Progress is raised before the base class handles the frames, so it is already current during
    /// that call.
    /// </summary>
    protected override void _ReceiveFrames(List<Frame> a_frames)
    {
        int frameProgress = _CalculateFrameProdress(a_frames);

        if (frameProgress > m_nFrameProgress)
        {
            m_nFrameProgress = frameProgress;
        }

        base._ReceiveFrames(a_frames);
    }
}
