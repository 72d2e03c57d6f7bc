/*
 * Stores the most recent frames in a circular buffer that is also its own enumerator. AddFrame
 * advances NewestFrame, appending until MaxNumberOfFrames slots exist and then overwriting the
 * oldest slot. Enumeration starts at the newest slot, steps forward with wraparound through the
 * older frames, and stops when it comes back to the newest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Replays
{
    public class ReplayBuffer : IEnumerator<object>, IEnumerable<object>
    {
        /// <summary>
        /// Only sets the list's initial capacity; the wrap limit is MaxNumberOfFrames.
        /// </summary>
        public const int MaxFrames = 120;
        public readonly int MaxNumberOfFrames;

        private List<object> frames = new List<object>(MaxFrames);
        private int newestFrame;
        private int currentIndex;

        public ReplayBuffer(int maxFrames)
        {
            // Starting at -1 makes the first AddFrame write slot 0.
            newestFrame = -1;
            MaxNumberOfFrames = maxFrames;
        }

        public int NewestFrame
        {
            get
            {
                return newestFrame;
            }

            // Setting also resets the cursor to the newest slot, so every AddFrame restarts
            // enumeration.
            set
            {
                newestFrame = value;
                Reset();
            }
        }

        public void AddFrame(object frame)
        {
            // With MaxNumberOfFrames 3, frames go to slots 0, 1, 2, then 0 again.
            if (NewestFrame < MaxNumberOfFrames - 1)
            {
                NewestFrame += 1;
            }
            else
            {
                NewestFrame = 0; // Wraps around to make a circular buffer.
            }

            // Either create a new element if we haven't gotten to max number of frames,
            // otherwise reuse previous frame object.
            if (frames.Count > NewestFrame)
            {
                frames[NewestFrame] = frame;
            }
            else
            {
                frames.Add(frame);
            }
        }

        public object Current
        {
            get
            {
                return frames[currentIndex];
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return frames[currentIndex];
            }
        }

        public bool MoveNext()
        {
            var framesCount = Math.Min(MaxNumberOfFrames, frames.Count);
            if (framesCount == 0)
            {
                return false;
            }

            // Example with 3 frames and currentIndex 2: (2 + 1 + 3) % 3 = 0.
            currentIndex = (currentIndex + 1 + framesCount) % framesCount;   // currentIndex += 1 circular.

            return currentIndex != NewestFrame;
        }

        public void Reset()
        {
            currentIndex = NewestFrame;
        }

        // Unused, needed to satisfy IEnumerator.
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns this instance without calling Reset, so all enumerations share one cursor.
        /// </summary>
        public IEnumerator<object> GetEnumerator()
        {
            return this;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this;
        }
    }
}
