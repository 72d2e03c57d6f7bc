using System.Collections.Generic;

namespace Bellalin.Common.Models.States
{
    /// <summary>
    /// Runs a queue of states one after another. Leftover frame time spills into the next state
    /// within the same update. Finished states are held until Clear, then flushed.
    /// </summary>
    public class StateManager<T>
        where T : IState
    {
        private readonly Queue<T> states;
        private readonly List<T> flushList;
        private readonly T defaultT;

        public StateManager()
        {
            states = new Queue<T>(64);
            flushList = new List<T>(64);

            // NOTE: Trivial use of defaults causes compiler warnings.
            defaultT = default(T);
        }

        public int Count
        {
            get { return states.Count; }
        }

        public T Current
        {
            get { return states.Count > 0 ? states.Peek() : defaultT; }
        }

        public IEnumerable<T> Queue
        {
            get { return states; }
        }

        public void Enqueue(T state)
        {
            // Queued states are marked to skip the flush, so they are not released while still in
            // use.
            state.SkipFlush = true;

            states.Enqueue(state);

            // If this is the only state, then tell it to enter
            if (states.Count == 1)
            {
                state.Enter();
            }
        }

        public void Update(float elapsedTime)
        {
            while (states.Count > 0)
            {
                IState state = states.Peek();

                state.Update(ref elapsedTime);

                // If the state has completed, we need to see if there are any more states in the queue to go to, since this is an update call, we have to spill time correctly.
                if (state.IsComplete)
                {
                    T removedState;
                    // States that are already complete on entry are removed in the same pass, so a
                    // zero-length state cannot stall the queue for a frame.
                    do
                    {
                        if (states.Count > 0)
                        {
                            removedState = states.Dequeue();
                            removedState.SkipFlush = false;

                            flushList.Add(removedState);
                        }

                        if (states.Count > 0)
                        {
                            T nextState = states.Peek();
                            nextState.Enter();
                        }
                        else
                        {
                            break;
                        }
                    } while (states.Count > 0 && states.Peek().IsComplete);

                    // Only continue with the while loop if we didn't consume all of the time
                    if (elapsedTime <= 0)
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
        }

        public void Clear()
        {
            while (states.Count > 0)
            {
                T state = states.Dequeue();
                state.SkipFlush = false;

                flushList.Add(state);
            }

            for (int i = 0; i < flushList.Count; ++i)
            {
                // A state that was flushed and then enqueued again has SkipFlush set back to true,
                // so it is skipped here and not released while queued. Each flushed state is
                // marked so it is never flushed twice.
                if (!flushList[i].SkipFlush)
                {
                    flushList[i].GCFlush();
                    flushList[i].SkipFlush = true;
                }
            }

            // Make sure to clear it out
            flushList.Clear();
        }
    }
}
