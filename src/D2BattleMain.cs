/*
 * Runs one battle's frame loop through a single frame manager picked at StartFrame: a sync manager
 * given the battle GUID and server type, or a local manager. Pause, resume, commands and frame
 * queries pass straight to it and do nothing, or return defaults, while no manager exists. Tick
 * turns elapsed seconds into milliseconds to drive updates. StopFrame releases the manager, so
 * StartFrame must run again before any other call takes effect. Reconnect, lost-frame requests,
 * recorded frames and battle state act only when the manager has the matching type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using cs;
using LuaInterface;
using lockstep.proto;

public class D2BattleMain : Singleton<D2BattleMain>, IUpdate {
  #region Manager
  private IFrameManager m_frameManager;
  #endregion

  #region Interface
  public void StartFrame(
    bool a_bFrameSync,
    LuaFunction a_funcUpdate,
    LuaTable a_tableParam,
    string a_battleGUID = "",
    int a_nBattleServerType = 100) {
    if (a_bFrameSync) {
      D2FrameSyncManager D2FM = new D2FrameSyncManager();
      D2FM.battleGUID = a_battleGUID;
      D2FM.battleServerType = a_nBattleServerType;
      m_frameManager = D2FM;
    }
    else {
      m_frameManager = new FrameLocalManager ();
    }

    // The Lua update function and its parameter table are registered with whichever manager was
    // chosen before it starts.
    m_frameManager.SetFrameUpdateCallback(a_funcUpdate, a_tableParam);
    m_frameManager.StartFrame(null);
  }
  public void StopFrame() {
    if (m_frameManager != null) {
      m_frameManager.StopFrame();
      // Clearing the field turns all later calls into no-ops until StartFrame runs again.
      m_frameManager = null;
    }

    // 清理一下, 近似读条开始检测
    System.GC.Collect();
  }
  public void PauseFrame() {
    if (m_frameManager != null) {
      m_frameManager.PauseFrame();
    }
  }
  public void RecoveryFrame() {
    if (m_frameManager != null) {
      m_frameManager.RecoveryFrame();
    }
  }
  public void SendFrameCommand(FrameCommand a_cmd) {
    if (m_frameManager != null) {
      m_frameManager.SendFrameCommand(a_cmd);
    }
  }
  public int GetCurrentFrame() {
    if (m_frameManager != null) {
      return m_frameManager.GetCurrentFrame();
    }
    return 0;
  }
  public void Reconnect() {
    // On a local manager or none, the cast gives null and nothing happens.
    D2FrameSyncManager D2FM = m_frameManager as D2FrameSyncManager;
    if (D2FM != null) {
      D2FM.Reconnect();
    }
  }
  public void ReenterBattle()
  {
    D2FrameSyncManager D2FM = m_frameManager as D2FrameSyncManager;
    if(D2FM != null)
    {
      D2FM.ReenterBattle();
    }
  }
  public void RequestLostFrames()
  {
    D2FrameSyncManager D2FM = m_frameManager as D2FrameSyncManager;
    if(D2FM != null)
    {
      D2FM.RequestLostFrames();
    }
  }
  /// <summary>
  /// Recorded frames come only from a local battle; otherwise null is returned, so callers must
  /// check.
  /// </summary>
  public List<FrameData> GetFramesData() {
    FrameLocalManager FLM = m_frameManager as FrameLocalManager;
    if (FLM != null) {
      return FLM.GetFramesData();
    }
    return null;
  }
  public FrameSyncManager.EState GetBattleState()
  {
    FrameSyncManager FSM = m_frameManager as FrameSyncManager;
    if (FSM != null) {
      return FSM.state;
    }
    // Returned both with no manager and with one that isn't a FrameSyncManager.
    return FrameSyncManager.EState.Invalid;
  }
  #endregion

  # region IUpdate
  public void Tick(float a_fElapsed) {
    if (m_frameManager != null) {
      // The cast truncates, so 0.0167 s becomes 16 ms and sub-millisecond remainders are dropped
      // each tick.
      m_frameManager.UpdateFrame((int)(a_fElapsed * 1000f));
    }
  }
  #endregion

  #region Singleton
  protected override void _Initialize() {
  }
  protected override void _Clear() {
    if (m_frameManager != null) {
      // Only the Lua callback is detached; the manager is neither stopped nor set to null here.
      m_frameManager.SetFrameUpdateCallback(null, null);
    }

    // 销毁场景指针
    if (D2Scene.Get() != null) {
      D2Scene.Get().Destroy();
    }
  }
  #endregion
}
