// Stand-in for the game framework library (this fork's tick system): calls each tick once per
// interval of game time that has passed, until it is killed.
using System.Collections.Generic;

namespace GameFramework
{
    internal sealed class TickSystem : GameModule, ITickSystem
    {
        private sealed class TickInfo
        {
            public GameTick Tick;
            public double Interval;
            public double NextTime;
        }

        private readonly List<TickInfo> m_Ticks = new List<TickInfo>();
        private double m_Time;

        public void AddTick(GameTick tick, uint interval, string name)
        {
            m_Ticks.Add(new TickInfo { Tick = tick, Interval = interval, NextTime = m_Time + interval });
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            m_Time += elapseSeconds * 1000.0;
            foreach (TickInfo info in m_Ticks.ToArray())
            {
                // An interval of 0 ticks once per update.
                while (!info.Tick.IsKilled && info.NextTime <= m_Time)
                {
                    info.NextTime = info.Interval > 0 ? info.NextTime + info.Interval : m_Time + 1;
                    info.Tick.OnTick();
                }
            }
            m_Ticks.RemoveAll(info => info.Tick.IsKilled);
        }

        internal override void Shutdown()
        {
            m_Ticks.Clear();
        }
    }
}
