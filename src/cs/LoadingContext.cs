/*
 * Runs a list of LoadingTask objects one after another and tracks the whole run through an EState
 * machine. Tasks are queued with AddTask, and StartLoading starts the first. The owner must call
 * Update each frame: it updates the current task, moves on when that task reports done, and sets
 * Done when the list runs out or Stopped when the task reports an error. m_nCurrentLoadingIndex is
 * the cursor that the counts and GetProgress read, and every change of loadState is reported
 * through onStateChanged with the old and new states.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace cs
{
    public abstract class LoadingContext : IDisposable
    {
        /// <summary>
        /// Tasks in run order; Dispose disposes all of them, and CleanupTask discards the
        /// unfinished ones.
        /// </summary>
        protected List<LoadingTask> m_arrLoadingTasks = new List<LoadingTask>();
        /// <summary>
        /// Cursor of the running task: -1 before StartLoading, and equal to the task count once the
        /// last task has run.
        /// </summary>
        protected int m_nCurrentLoadingIndex = -1;
        
        public LoadingContext.EState loadState
        {
            get
            {
                return m_state;
            }
            set
            {
                // Assigning the current state again does nothing, so onStateChanged fires only on
                // real changes.
                if (m_state != value)
                {
                    EState preState = m_state;
                    m_state = value;
                    
                    if(onStateChanged != null)
                        onStateChanged(preState, m_state);
                }
            }
        }
        public UnityAction<EState, EState> onStateChanged { get; set;}
        
        private bool m_bDisposed = false;
        protected EState m_state = EState.NotStart;
        /// <summary>
        /// Sum of GuessSizeFactor over all queued tasks; the denominator of GetProgress.
        /// </summary>
        protected float m_fGuessSize = 0.0f;
        
        #region 构造、析构
        protected LoadingContext(){}
        /// <summary>
        /// The finalizer passes false, so the queued tasks are left alone and only _DisposeImpl
        /// runs; Dispose passes true and then suppresses finalization.
        /// </summary>
        ~LoadingContext(){ _TryDispose(false); }
        public void Dispose()
        {
            _TryDispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 导出给外部的接口
        /// <summary>
        /// 开始加载
        /// </summary>
        public virtual void StartLoading()
        {
            if (loadState == EState.NotStart)
            {
                loadState = EState.Loading;
                // With no tasks the cursor moves past the end at once, so this one call goes
                // NotStart → Loading → Done and fires onStateChanged twice.
                if (!_TryStartNextTask())
                {
                    loadState = EState.Done;
                    _OnContextDone();
                }
            }
        }

        /// <summary>
        /// 停止加载
        /// </summary>
        public virtual void StopLoading()
        {
            if (loadState == EState.Loading)
            {
                loadState = EState.Stopped;
                // CleanupTask ends by setting NotStart, so a stop goes Stopped → NotStart and
                // empties the list; tasks must be added again before StartLoading can run
                // anything.
                CleanupTask();
            }
        }

        /// <summary>
        /// 暂停加载
        /// </summary>
        public virtual void PauseLoading()
        {
            if (loadState == EState.Loading)
            {
                // Pausing only stops Update from advancing; the current task is neither told nor
                // discarded.
                loadState = EState.Pause;
            }
        }

        /// <summary>
        /// 回复加载
        /// </summary>
        public virtual void ResumeLoading()
        {
            if (loadState == EState.Pause)
            {
                loadState = EState.Loading;
            }
        }

        /// <summary>
        /// 判断是否正在加载
        /// </summary>
        /// <returns></returns>
        public virtual bool IsLoading()
        {
            return loadState == EState.Loading;
        }

        /// <summary>
        /// 判断是否加载完成
        /// </summary>
        /// <returns></returns>
        public virtual bool IsDone()
        {
            return loadState == EState.Done;
        }
        
        /// <summary>
        /// 清理任务
        /// </summary>
        public virtual void CleanupTask()
        {
            for (int i = 0; i < m_arrLoadingTasks.Count; ++i)
            {
                // Unless the run is Done, the current task and every later one are discarded, and
                // the earlier ones are skipped because they finished. With the cursor at -1,
                // before any start, every task is discarded.
                if (loadState != EState.Done && i >= m_nCurrentLoadingIndex)
                {
                    m_arrLoadingTasks[i].Discard();
                }
            }

            m_arrLoadingTasks.Clear();
            m_fGuessSize = 0.0f;
            loadState = EState.NotStart;
            m_nCurrentLoadingIndex = -1;
        }
        
        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="a_task"></param>
        public virtual void AddTask(LoadingTask a_task)
        {
            if (a_task != null && !m_arrLoadingTasks.Contains(a_task))
            {
                m_arrLoadingTasks.Add(a_task);
                // Each task's weight is read once, when it is added; a task whose factor changes
                // later keeps its old weight in the total.
                m_fGuessSize += a_task.GuessSizeFactor();
            }
        }
        
        /// <summary>
        /// 获取总共完成度（包括排队中的各任务完成度）
        /// </summary>
        /// <returns></returns>
        public virtual float GetProgress()
        {
            if (loadState == EState.Done)
            {
                return 1.0f;
            }
            
            LoadingTask curTask = GetCurrentLoading();
            if (curTask != null)
            {
                // Finished tasks count in full and the current one by its own progress. Example:
                // weights 1, 2 and 1 (total 4), cursor at 1, and the current task at 50%: (0.5 × 2
                // + 1) / 4 = 0.5.
                float weightedSize = curTask.GetProgress() * curTask.GuessSizeFactor();
                for (int i = 0; i < m_nCurrentLoadingIndex; ++i)
                {
                    weightedSize += m_arrLoadingTasks[i].GuessSizeFactor();
                }

                if (m_fGuessSize <= 0)
                    return 0.0f;

                weightedSize /= m_fGuessSize;
                return weightedSize;
            }
            
            // Before StartLoading the cursor is -1, so there is no current task and progress reads
            // 0.
            return 0.0f;
        }
        #endregion
        
        #region 任务信息查询相关
        public virtual int GetTaskCount()
        {
            return m_arrLoadingTasks.Count;
        }

        public virtual int GetCompleteCount()
        {
            // Returns the raw cursor: -1 before StartLoading, and the task count after the last
            // task.
            return m_nCurrentLoadingIndex;
        }

        public virtual int GetUncompleteCount()
        {
            return m_arrLoadingTasks.Count - m_nCurrentLoadingIndex;
        }
        #endregion

        #region 导出给派生类的接口
        public virtual void Update()
        {
            if (loadState == EState.Loading)
            {
                LoadingTask currTask = GetCurrentLoading();
                // No current task while Loading means the cursor is past the list, so the run is
                // marked Done here.
                if (currTask == null)
                {
                    loadState = EState.Done;
                    _OnContextDone();
                }
                else
                {
                    currTask.Update();
                    if (currTask.IsDone())
                    {
                        // _OnTaskDone runs before the next task starts, so derived classes see
                        // each task finish before the next one begins.
                        _OnTaskDone(currTask);

                        if (!_TryStartNextTask())
                        {
                            loadState = EState.Done;
                            _OnContextDone();
                        }
                    }
                    else if (currTask.GetError() > 0)
                    {
                        // The cursor stays on the failed task, and Update does nothing while
                        // Stopped; StopLoading acts only from Loading, so only CleanupTask resets
                        // the run from here.
                        loadState = EState.Stopped;
                    }
                }
            }
        }
        
        public virtual LoadingTask GetCurrentLoading()
        {
            if (m_nCurrentLoadingIndex >= 0 && m_nCurrentLoadingIndex < m_arrLoadingTasks.Count)
            {
                return m_arrLoadingTasks[m_nCurrentLoadingIndex];
            }
            return null;
        }
        #endregion
        
        #region 派生类需要实现
        protected abstract void _DisposeImpl(bool a_bDisposeManagedResources);
        #endregion
        
        #region 导出给派生类，重载以使用等
        protected virtual void _OnTaskStarted(LoadingTask a_task)
        {

        }

        protected virtual void _OnTaskDone(LoadingTask a_task)
        {

        }

        protected virtual void _OnContextDone()
        {
            
        }
        #endregion
        
        #region 内部实现
        protected virtual bool _TryStartNextTask()
        {
            // The cursor advances even when no task is left, which is how it ends up equal to the
            // task count.
            m_nCurrentLoadingIndex++;
            LoadingTask task = GetCurrentLoading();
            if (task != null)
            {
                // The task is started before the _OnTaskStarted hook sees it.
                task.StartTask();
                _OnTaskStarted(task);
                return true;
            }

            return false;
        }
        
        private void _TryDispose(bool a_bDisposeManagedResources)
        {
            // Dispose and the finalizer both come here, so the work runs at most once.
            if (m_bDisposed)
            {
                return;
            }
            
            // 释放托管资源
            if (a_bDisposeManagedResources)
            {
                // Tasks are disposed only on the Dispose path; during finalization other managed
                // objects may already have been finalized.
                for(int i = 0; i < m_arrLoadingTasks.Count; ++i)
                {
                    m_arrLoadingTasks[i].Dispose();
                }
                m_arrLoadingTasks.Clear();
            }
            
            _DisposeImpl(a_bDisposeManagedResources);

            m_bDisposed = true;
        }

        /// <summary>
        /// Apart from direct assignment to loadState, Stopped and Done are left only through
        /// CleanupTask, which returns the context to NotStart.
        /// </summary>
        public enum EState : int
        {
            NotStart = 0,
            Loading = 1,
            Pause = 2,
            Stopped = 3,
            Done = 4,
        }
        #endregion
    }
}
