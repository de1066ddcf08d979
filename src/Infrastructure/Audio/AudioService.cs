using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

namespace Code.Infrastructure.Audio
{
    /// <summary>
    /// Keeps one listener hearing: the one given last. The audio mixer generator writes InitializeMixer,
    /// which maps each AudioGroupType to its mixer group.
    /// </summary>
    public partial class AudioService : IAudioService
    {
        private AudioListener _audioListener;
        private AudioMixer _mixer;
        private readonly Dictionary<AudioGroupType, AudioMixerGroup> _audioMixerGroups = new();

        private partial void InitializeMixer();

        public void SetAudioListener(AudioListener audioListener)
        {
            if (_audioListener)
                _audioListener.enabled = false;
            _audioListener = audioListener;
            _audioListener.enabled = true;
        }
    }
}
