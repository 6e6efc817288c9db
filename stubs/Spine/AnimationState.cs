// Stand-in for the Spine runtime (Spine.AnimationState, TrackEntry): plays named animations on tracks over time and reports their completion.
using System.Collections.Generic;

namespace Spine {
    public class TrackEntry {
        internal int trackIndex;
        internal string animationName;
        internal bool loop;
        // Seconds after the previous entry started before this queued entry takes over.
        internal float delay;
        internal float trackTime;
        internal float duration;
        internal TrackEntry next;
    }

    public class AnimationState {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        // Every animation lasts this long: the stand-in has no skeleton data to read durations from.
        internal const float AnimationDuration = 1f;

        /// <summary>Raised each time an entry's animation reaches its end (every loop for a looping one).</summary>
        public event TrackEntryDelegate Complete;

        private readonly List<TrackEntry> tracks = new List<TrackEntry>();
        private readonly List<TrackEntry> pendingComplete = new List<TrackEntry>();

        /// <summary>Plays the animation on the track at once, dropping whatever was playing or queued there.</summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) {
            TrackEntry entry = NewEntry(trackIndex, animationName, loop);
            while (tracks.Count <= trackIndex) {
                tracks.Add(null);
            }
            tracks[trackIndex] = entry;
            return entry;
        }

        /// <summary>
        /// Queues the animation after the last one on the track. A delay of 0 or less counts from the end of
        /// the previous animation (its next loop end if it loops), so -0.5 starts half a second before it ends.
        /// </summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay) {
            TrackEntry last = trackIndex < tracks.Count ? tracks[trackIndex] : null;
            if (last == null) {
                TrackEntry first = SetAnimation(trackIndex, animationName, loop);
                first.delay = delay > 0f ? delay : 0f;
                first.trackTime = -first.delay;
                return first;
            }
            while (last.next != null) {
                last = last.next;
            }
            TrackEntry entry = NewEntry(trackIndex, animationName, loop);
            if (delay <= 0f) {
                float end = last.duration;
                if (last.loop && last.duration > 0f) {
                    end = last.duration * ((int)(last.trackTime / last.duration) + 1);
                }
                delay += end;
                if (delay < 0f) {
                    delay = 0f;
                }
            }
            entry.delay = delay;
            last.next = entry;
            return entry;
        }

        /// <summary>Advances every track; a queued entry takes over once its delay after the previous start has passed.</summary>
        public void Update(float delta) {
            for (int i = 0; i < tracks.Count; i++) {
                TrackEntry current = tracks[i];
                if (current == null) {
                    continue;
                }
                float last = current.trackTime;
                current.trackTime += delta;
                QueueComplete(current, last);
                while (current.next != null && current.trackTime >= current.next.delay) {
                    TrackEntry next = current.next;
                    next.trackTime = current.trackTime - next.delay;
                    tracks[i] = next;
                    current = next;
                    QueueComplete(current, 0f);
                }
            }
        }

        /// <summary>Poses the skeleton (nothing to draw here) and raises the completions found by Update.</summary>
        public bool Apply(Skeleton skeleton) {
            if (pendingComplete.Count == 0) {
                return false;
            }
            TrackEntry[] done = pendingComplete.ToArray();
            pendingComplete.Clear();
            for (int i = 0; i < done.Length; i++) {
                if (Complete != null) {
                    Complete(done[i]);
                }
            }
            return true;
        }

        public void ClearTracks() {
            tracks.Clear();
            pendingComplete.Clear();
        }

        internal void ClearTrack(int trackIndex) {
            if (trackIndex < tracks.Count) {
                tracks[trackIndex] = null;
            }
        }

        internal TrackEntry GetCurrent(int trackIndex) {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        private TrackEntry NewEntry(int trackIndex, string animationName, bool loop) {
            TrackEntry entry = new TrackEntry();
            entry.trackIndex = trackIndex;
            entry.animationName = animationName;
            entry.loop = loop;
            entry.duration = AnimationDuration;
            return entry;
        }

        // Notes a completion when the time moved past the animation's end (or a loop's end).
        private void QueueComplete(TrackEntry entry, float lastTime) {
            if (entry.duration <= 0f || entry.trackTime <= lastTime) {
                return;
            }
            if (entry.loop) {
                if ((int)(entry.trackTime / entry.duration) > (int)(System.Math.Max(lastTime, 0f) / entry.duration)) {
                    pendingComplete.Add(entry);
                }
            }
            else if (lastTime < entry.duration && entry.trackTime >= entry.duration) {
                pendingComplete.Add(entry);
            }
        }
    }
}
