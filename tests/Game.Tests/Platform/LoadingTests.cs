/*
 * Runs a LoadingContext over plain tasks and a LoadingTaskGroup. It checks that tasks start in
 * order, that progress is weighted by GuessSizeFactor, that state changes are reported, and that
 * loading stops at a task reporting an error without starting the next one.
 */
using System.Collections.Generic;
using cs;
using Xunit;

public class LoadingTests
{
    class Context : LoadingContext
    {
        protected override void _DisposeImpl(bool a_bDisposeManagedResources) { }
    }

    // Finishes after a number of updates; with failing set, reports an error on its first update instead.
    class Step : LoadingTask
    {
        readonly string m_name;
        readonly int m_nSteps;
        readonly float m_fWeight;
        readonly bool m_bFailing;
        readonly List<string> m_log;
        int m_nDone;

        public Step(List<string> log, string name, int steps, float weight = 1f, bool failing = false)
        {
            m_log = log; m_name = name; m_nSteps = steps; m_fWeight = weight; m_bFailing = failing;
        }
        public override float GuessSizeFactor() { return m_fWeight; }
        public override void StartTask() { m_log.Add(m_name); }
        public override float GetProgress() { return (float)m_nDone / m_nSteps; }
        public override bool IsDone() { return m_nDone >= m_nSteps; }
        /// <summary>
        /// A failing step never advances, so IsDone stays false while GetError reports 1.
        /// </summary>
        public override void Update() { if (!m_bFailing) m_nDone++; }
        public override void Discard() { }
        public override int GetError() { return m_bFailing ? 1 : 0; }
        public override string GetDesc() { return m_name; }
        protected override void _DisposeImpl(bool a_bDisposeManagedResources) { }
    }

    [Fact]
    public void RunsTasksAndGroupsInOrderWithWeightedProgressAndStopsAtAnError()
    {
        List<string> log = new List<string>();
        Context ctx = new Context();
        ctx.onStateChanged = (from, to) => log.Add(from + ">" + to);
        LoadingTaskGroup group = new LoadingTaskGroup();
        group.AddTask(new Step(log, "B", 1));
        group.AddTask(new Step(log, "C", 1));
        ctx.AddTask(new Step(log, "A", 2));
        ctx.AddTask(group);
        // D weighs 2 against A's 1, and the progress values below fit a total weight of 4 with the
        // group counting as 1.
        ctx.AddTask(new Step(log, "D", 2, 2f));

        ctx.StartLoading();
        List<float> progress = new List<float>();
        for (int i = 0; i < 6; i++)
        {
            ctx.Update();
            progress.Add(ctx.GetProgress());
        }
        // After one update A is half done: 0.5 * 1 / 4 = 0.125. After four updates A and the group
        // are done: 2 / 4 = 0.5. Each of D's two updates then adds 0.5 * 2 / 4 = 0.25.
        Assert.Equal(new[] { 0.125f, 0.25f, (1f + 1f / 3f) / 4f, 0.5f, 0.75f, 1f }, progress);
        Assert.Equal(new[] { "NotStart>Loading", "A", "B", "C", "D", "Loading>Done" }, log);

        log.Clear();
        Context failing = new Context();
        failing.onStateChanged = (from, to) => log.Add(from + ">" + to);
        failing.AddTask(new Step(log, "E", 1, 1f, true));
        failing.AddTask(new Step(log, "F", 1));
        failing.StartLoading();
        failing.Update();
        failing.Update();
        // F is never started, and the context moves to Stopped while E is still its current task.
        Assert.Equal(new[] { "NotStart>Loading", "E", "Loading>Stopped" }, log);
        Assert.Equal("E", failing.GetCurrentLoading().GetDesc());
    }
}
