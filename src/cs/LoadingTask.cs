/*
 * Abstract base for one unit of loading work run by LoadingContext or LoadingTaskGroup. The runner
 * calls StartTask once and then Update each frame, and reads IsDone, GetError and GetProgress to
 * decide when to move on. GuessSizeFactor weights the task within the runner's combined progress.
 * Dispose and the finalizer both lead to _DisposeImpl, which runs at most once.
 */
using System;

namespace cs
{
    public abstract class LoadingTask : IDisposable
    {
        protected LoadingTask() {}
        #region 构造、析构
        /// <summary>
        /// The finalizer passes false, so a derived class releases only unmanaged resources on that
        /// path.
        /// </summary>
        ~LoadingTask(){ _TryDispose(false); }
        public void Dispose()
        {
            _TryDispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        
        /// <summary>
        /// 任务中有多个子项的加载时，根据其加载难度/影响（如模型加载较贴图慢） 的估算,子类可以重写以重新估量难度，用于计算整个加载期的完成度
        /// </summary>
        /// <returns></returns>
        public virtual float GuessSizeFactor()
        {
            // With the default weight of 1, tasks that do not override this count equally in the
            // combined progress.
            return 1.0f;
        }

        /// <summary>
        /// 顺序任务启动子任务
        /// </summary>
        public abstract void StartTask();
        
        /// <summary>
        /// 任务完成度
        /// </summary>
        /// <returns></returns>
        public abstract float GetProgress();
        
        /// <summary>
        /// 判断任务是否完成
        /// </summary>
        /// <returns></returns>
        public abstract bool IsDone();
        
        /// <summary>
        /// 任务需要手动更新
        /// </summary>
        public abstract void Update();
        
        /// <summary>
        /// 取消任务
        /// </summary>
        public abstract void Discard();

        /// <summary>
        /// 获取任务内错误
        /// </summary>
        /// <returns></returns>
        public abstract int GetError();
        
        /// <summary>
        /// 获取任务描述
        /// </summary>
        /// <returns></returns>
        public abstract string GetDesc();
        
        /// <summary>
        /// 派生类释放资源的方法（非托管资源都需要实现）
        /// </summary>
        /// <param name="a_bDisposeManagedResources"></param>
        protected abstract void _DisposeImpl(bool a_bDisposeManagedResources);
        
        private bool m_bDisposed = false;
        
        private void _TryDispose(bool a_bDisposeManagedResources)
        {
            if (m_bDisposed)
            {
                return;
            }
			
            _DisposeImpl(a_bDisposeManagedResources);
            // Set only after _DisposeImpl returns, so if it throws, the task stays undisposed and
            // a later call tries again.
            m_bDisposed = true;
        }
    }
}
