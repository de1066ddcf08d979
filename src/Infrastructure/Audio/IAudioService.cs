/*
 * Chooses which AudioListener is enabled; AudioService disables the one set before.
 */
using UnityEngine;

namespace Code.Infrastructure.Audio
{
    public interface IAudioService
    {
        void SetAudioListener(AudioListener audioListener);
    }
}
