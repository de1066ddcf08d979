using UnityEngine;

namespace Code.Infrastructure.Audio
{
    /// <summary>
    /// Keeps one listener hearing: the one given last.
    /// </summary>
    public class AudioService : IAudioService
    {
        private AudioListener _audioListener;

        public void SetAudioListener(AudioListener audioListener)
        {
            if (_audioListener)
                _audioListener.enabled = false;
            _audioListener = audioListener;
            _audioListener.enabled = true;
        }
    }
}
