// Stand-in for Unity's audio mixer (namespace UnityEngine.Audio): exposed floats and snapshots.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        internal Dictionary<string, float> floats = new Dictionary<string, float>();
        internal AudioMixerSnapshot snapshot;

        public AudioMixer(string name)
        {
            this.name = name;
            Host.mixers.Add(this);
        }

        /// <summary>
        /// Unity returns false for an unexposed name and blends TransitionTo over time; this stub
        /// does neither.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            floats[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) { return floats.TryGetValue(name, out value); }
    }

    public class AudioMixerSnapshot : Object
    {
        public AudioMixer audioMixer;

        public void TransitionTo(float timeToReach) { audioMixer.snapshot = this; }
    }
}
