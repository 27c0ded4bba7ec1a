// Stands in for .NET MAUI animations (Microsoft.Maui.Controls.Animation, Microsoft.Maui.Easing): a timer ticks every
// `rate` ms for `length` ms and drives the animation and its children over their [beginAt, finishAt] share.
using System.Diagnostics;

namespace Microsoft.Maui
{
    public class Easing(Func<double, double> easingFunc)
    {
        public static readonly Easing Linear = new(x => x);

        public double Ease(double v) => easingFunc(v);
    }
}

namespace Microsoft.Maui.Controls
{
    public class Animation
    {
        private readonly Action<double>? _step;
        private readonly double _start;
        private readonly double _end;
        private readonly Easing _easing;
        private readonly List<(double BeginAt, double FinishAt, Animation Child)> _children = new();

        public Animation() : this(null)
        {
        }

        public Animation(Action<double>? callback, double start = 0.0, double end = 1.0, Easing? easing = null)
        {
            _step = callback;
            _start = start;
            _end = end;
            _easing = easing ?? Easing.Linear;
        }

        public Animation Add(double beginAt, double finishAt, Animation animation)
        {
            _children.Add((beginAt, finishAt, animation));
            return this;
        }

        public void Commit(IAnimatable owner, string name, uint rate = 16, uint length = 250, Easing? easing = null,
            Action<double, bool>? finished = null)
        {
            // The name is ignored, so a second Commit under one name runs beside the first; MAUI
            // aborts the animation already running under that name on the owner.
            _ = RunAsync(owner, rate, length, easing ?? Easing.Linear, finished);
        }

        private async Task RunAsync(IAnimatable owner, uint rate, uint length, Easing easing, Action<double, bool>? finished)
        {
            var clock = Stopwatch.StartNew();
            using var timer = new PeriodicTimer(TimeSpan.FromMilliseconds(Math.Max(1, rate)));
            double t, value;
            do
            {
                await timer.WaitForNextTickAsync();
                t = length == 0 ? 1 : Math.Min(1, clock.Elapsed.TotalMilliseconds / length);
                value = easing.Ease(t);
                owner.BatchBegin();
                Step(value);
                owner.BatchCommit();
            }
            while (t < 1);

            // finished always gets false here; MAUI passes true when the run was aborted.
            finished?.Invoke(value, false);
        }

        // progress: 0..1 over this animation's own share of the time.
        private void Step(double progress)
        {
            var f = _easing.Ease(progress);
            _step?.Invoke(_start + (_end - _start) * f);
            foreach (var (beginAt, finishAt, child) in _children)
            {
                if (progress >= beginAt)
                {
                    child.Step(Math.Min(1, (progress - beginAt) / (finishAt - beginAt)));
                }
            }
        }
    }
}
