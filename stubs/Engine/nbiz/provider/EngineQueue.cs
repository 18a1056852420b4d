// Part of the stand-in for the messaging engine (the maker's native component, which can't be had):
// the engine's answer queue. The servers answer a request a round trip after it was sent, so every
// answer, notice and document change the replacement has for the app is put here and handed to the
// app's callback by one background worker, after the call that caused it returned, in the order the
// calls were made. The answer is worked out (and the state changed) when the call is made; the
// callback is the one registered when the answer is delivered. With nothing left to deliver, the
// worker has the kept state written (EngineStore).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace nbiz.provider
{
    internal static class EngineQueue
    {
        /// <summary>A round trip to the servers, in milliseconds: no answer is delivered sooner.</summary>
        internal const int kRoundTripMs = 40;

        private sealed class Item
        {
            public long Due;
            public Action Work;
        }

        private static readonly BlockingCollection<Item> items_ = new BlockingCollection<Item>();
        private static readonly Thread worker_ = StartWorker();

        /// <summary>Runs work on the worker a round trip from now, after everything posted before it.</summary>
        internal static void Post(Action work)
        {
            if (work == null) return;
            items_.Add(new Item { Due = Stopwatch.GetTimestamp() + Stopwatch.Frequency * kRoundTripMs / 1000, Work = work });
        }

        /// <summary>Answers through the callback registered at delivery time (none: the answer is dropped).</summary>
        internal static void Answer(Func<Action> callback)
        {
            Post(() =>
            {
                Action cb = callback();
                if (cb != null) cb();
            });
        }

        internal static void Answer<T>(Func<Action<T>> callback, T param)
        {
            Post(() =>
            {
                Action<T> cb = callback();
                if (cb != null) cb(param);
            });
        }

        internal static void Answer<T1, T2>(Func<Action<T1, T2>> callback, T1 first, T2 second)
        {
            Post(() =>
            {
                Action<T1, T2> cb = callback();
                if (cb != null) cb(first, second);
            });
        }

        private static Thread StartWorker()
        {
            var thread = new Thread(Run) { IsBackground = true, Name = "engine answers" };
            thread.Start();
            return thread;
        }

        private static void Run()
        {
            foreach (Item item in items_.GetConsumingEnumerable())
            {
                long wait = (item.Due - Stopwatch.GetTimestamp()) * 1000 / Stopwatch.Frequency;
                if (wait > 0) Thread.Sleep((int)wait);
                try
                {
                    item.Work();
                }
                catch (Exception e)
                {
                    // The app's callback failed; the engine's worker goes on with the next answer.
                    LogProvider.LogErr("callback failed: " + e);
                }
                if (items_.Count == 0) EngineStore.Save();
            }
        }
    }
}
