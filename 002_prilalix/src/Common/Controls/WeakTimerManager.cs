/*
 * Keeps one WeakReferenceTimer per source, keyed by the source's hash code, and lets callers
 * register, remove, wake or sleep them. Sources with equal hash codes share one slot, so a later
 * AddHandler for a colliding key is ignored. The lock guards only insertion, removal and the key
 * snapshot; lookups read the dictionary without it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Windows.UI.Xaml;

namespace prilalix.Common.Controls
{
    internal static class WeakTimerManager
    {
        static readonly Dictionary<int, WeakReferenceTimer> timers_ = new Dictionary< int, WeakReferenceTimer>();

        public static void AddHandler(IWeakTimerEvent source, TimeSpan span, bool auto_animated)
        {
            int key = source.GetHashCode();
            if (timers_.ContainsKey(key))
            {
                return;
            }
            
            var timer = new WeakReferenceTimer(source, span, auto_animated);

            lock (lock_obj)
            {
                timers_[key] = timer;
            }

        }
        
        public static void RemoveHandler(IWeakTimerEvent source)
        {
            int key = source.GetHashCode();
            if (!timers_.ContainsKey(key))
            {
                return;
            }

            var timer = timers_[key];
            lock (lock_obj)
            {
                timers_.Remove(key);
            }

            timer.IsEnabled = false;
            // Setting Interval to InfiniteTimeSpan also stops the underlying timer, since the
            // setter passes -1 milliseconds to Change.
            timer.Interval = Timeout.InfiniteTimeSpan;

        }

        public static void Wake(List<IWeakTimerEvent> sources)
        {
            List<int> keys = null;
            IDictionary<int, IWeakTimerEvent> transforms;
            lock (lock_obj)
            {
                keys =  timers_.Keys.ToList();
            }

            // ToDictionary throws if two sources in the list share a hash code.
            transforms = sources.ToDictionary<IWeakTimerEvent, int>(c => { return c.GetHashCode(); });

            // Every registered timer gets either Sleep or Wake: with timers for A, B and C and a
            // list holding only B, A and C get Sleep and B gets Wake.
            foreach (var key in keys)
            {
                WeakReferenceTimer reference_timer = null;
                if (timers_.TryGetValue(key, out reference_timer))
                {
                    if (!transforms.ContainsKey(key))
                    {
                        reference_timer.Sleep();
                    }
                    else
                    {
                        reference_timer.Wake();
                    }
                }
            }
        }

        public static void Wake(IWeakTimerEvent source)
        {
            WeakReferenceTimer reference_timer = null;

            int key = source.GetHashCode();
            if (!timers_.TryGetValue(key, out reference_timer))
            {
                return;
            }
            reference_timer.Wake();

        }

        public static void Sleep(IWeakTimerEvent source)
        {
            WeakReferenceTimer reference_timer = null;

            int key = source.GetHashCode();
            // As in Wake, a source with no registered timer is ignored.
            if (!timers_.TryGetValue(key, out reference_timer))
            {
                return;
            }

            reference_timer.Sleep();
        }

        public static void outputTimerCount()
        {

            timers_.Count(c => { return c.Value.IsEnabled; });

        }
        static object lock_obj = new object();
    }
}
