/*
 * A LoadingTask that runs its own child tasks in sequence, so a group can sit in a LoadingContext
 * or in another group as one weighted step. StartTask starts the first child. Each Update advances
 * the current child and, when it reports done, calls _OnSubTaskDone and starts the next; after the
 * last child it sets m_bDone. m_nCurrentTaskID is the cursor read by Update, GetProgress, GetDesc
 * and GetCurrentTask.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace cs
{
	public class LoadingTaskGroup : LoadingTask
	{
		protected bool m_bStarted = false;
		protected bool m_bDone = false;
		protected int m_nCurrentTaskID = 0;
		/// <summary>
		/// Starts at 1, AddTask adds each child's weight to it, and Discard sets it to 0.
		/// </summary>
		protected float m_fGuessSize = 1.0f;

		protected List<LoadingTask> m_LoadingTaskQueue = new List<LoadingTask>();


		public LoadingTaskGroup()
		{
		}
			
		public override void StartTask()
		{
			// A second StartTask is ignored until Discard clears m_bStarted.
			if (!m_bStarted)
			{
				m_bStarted = true;
				m_bDone = false;
				m_nCurrentTaskID = 0;

				// With no children nothing starts here; the next Update finds the queue empty and
				// sets m_bDone.
				if (m_LoadingTaskQueue.Count > 0)
				{
					m_LoadingTaskQueue.First().StartTask();
				}
			}
		}

		public override float GetProgress()
		{
			// Done, empty, or cursor past the end all read as complete.
			if (m_bDone || m_LoadingTaskQueue.Count <= 0 || m_nCurrentTaskID >= m_LoadingTaskQueue.Count)
			{
				return 1.0f;
			}
			
			LoadingTask curTask = m_LoadingTaskQueue[m_nCurrentTaskID];
			if (curTask != null)
			{
				// Finished children count in full and the current one by its own progress.
				// Example: two children of weight 1 give a total of 1 + 1 + 1 = 3; with the cursor
				// at 1 and that child at 50%: (0.5 + 1) / 3 = 0.5.
				float weightedSize = curTask.GetProgress() * curTask.GuessSizeFactor() ;
				for (int i = 0; i < m_nCurrentTaskID; ++i)
				{
					weightedSize += m_LoadingTaskQueue[i].GuessSizeFactor();
				}

				if (m_fGuessSize <= 0)
				{
					return 0.0f;
				}

				weightedSize /= m_fGuessSize;
				return weightedSize;
			}

			return 0.0f;
		}

		public override bool IsDone()
		{
			return m_bDone;
		}

		public override void Update()
		{
			if (m_bStarted && !m_bDone)
			{
				if (m_nCurrentTaskID >= 0 && m_nCurrentTaskID < m_LoadingTaskQueue.Count)
				{
					m_LoadingTaskQueue[m_nCurrentTaskID].Update();
					if (m_LoadingTaskQueue[m_nCurrentTaskID].IsDone())
					{
						_OnSubTaskDone(m_LoadingTaskQueue[m_nCurrentTaskID]);
						m_nCurrentTaskID++;
						// _StartCurrentTask fails only when the cursor has passed the last child,
						// and that marks the group done.
						if (!_StartCurrentTask())
						{
							m_bDone = true;
						}
					}
				}
				else if (m_LoadingTaskQueue.Count <= 0)
				{
					m_bDone = true;
				}
			}
		}

		public override void Discard()
		{
			for (int i = 0; i < m_LoadingTaskQueue.Count;++i)
			{
				// Only children from the cursor on are discarded, and only while the group is
				// running; finished children are skipped.
				if (m_bStarted && !m_bDone && i >= m_nCurrentTaskID)
				{
					m_LoadingTaskQueue[i].Discard();
				}
			}

			m_LoadingTaskQueue.Clear();
			m_bStarted = false;
			m_bDone = false;
			// The group ends empty, unstarted and with zero weight, so it can be refilled with
			// AddTask and started again.
			m_fGuessSize = 0.0f;
		}

		public override int GetError()
		{
			int error = 0;
			// Adds up the errors of every child, finished or not, so one child's error keeps the
			// group's total above zero and makes a LoadingContext stop on it.
			for (int i = 0; i < m_LoadingTaskQueue.Count; ++i)
			{
				error += m_LoadingTaskQueue[i].GetError();
			}

			return error;
		}

		public override string GetDesc()
		{
			if (m_bDone || m_LoadingTaskQueue.Count <= 0 || m_nCurrentTaskID >= m_LoadingTaskQueue.Count)
			{
				// Empty string when no child is current.
				return string.Empty;
			}

			LoadingTask curTask = m_LoadingTaskQueue[m_nCurrentTaskID];
			return curTask.GetDesc();
		}

		/// <summary>
		/// 添加子任务（子任务之间没有依赖）
		/// </summary>
		/// <param name="a_task"></param>
		public virtual void AddTask(LoadingTask a_task)
		{
			// Null and duplicate children are ignored; a child added after StartTask still runs if
			// the group is not yet done.
			if (a_task != null && !m_LoadingTaskQueue.Contains(a_task))
			{
				m_LoadingTaskQueue.Add(a_task);
				m_fGuessSize += a_task.GuessSizeFactor();
			}
		}

		public virtual LoadingTask GetCurrentTask()
		{
			if (m_nCurrentTaskID >= 0  && m_nCurrentTaskID < m_LoadingTaskQueue.Count)
			{
				return m_LoadingTaskQueue[m_nCurrentTaskID];
			}
			return null;
		}
		

		/// <summary>
		/// 加载当前的进度任务
		/// </summary>
		/// <returns></returns>
		protected virtual bool _StartCurrentTask()
		{
			if (m_nCurrentTaskID >= 0 && m_nCurrentTaskID < m_LoadingTaskQueue.Count)
			{
				m_LoadingTaskQueue[m_nCurrentTaskID].StartTask();
				_OnSubTaskStarted(m_LoadingTaskQueue[m_nCurrentTaskID]);
				return true;
			}

			return false;
		}

		protected virtual void _OnSubTaskStarted(LoadingTask a_task)
		{

		}

		protected virtual void _OnSubTaskDone(LoadingTask a_task)
		{

		}
		
		protected override void _DisposeImpl(bool a_bDisposeManagedResources)
		{
			if (a_bDisposeManagedResources)
			{
				// Children are disposed only on the Dispose path, not from the finalizer.
				for (int i = 0; i < m_LoadingTaskQueue.Count; ++i)
				{
					m_LoadingTaskQueue[i].Dispose();
				}
				m_LoadingTaskQueue.Clear();
			}
		}
	}
}
