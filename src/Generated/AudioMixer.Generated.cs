
/*
 * Generated body of AudioService.InitializeMixer, which adds one dictionary entry per
 * AudioGroupType, taking the first mixer group that FindMatchingGroups returns for that group's
 * name.
 */
#pragma warning disable CS0105 

// using Code.Infrastructure.Audio;

#pragma warning restore CS0105
namespace Code.Infrastructure.Audio{
public partial class AudioService
    {
private partial void InitializeMixer(){ 
        
            // _mixer must already be set; a name with no match makes [0] throw, and a second call
            // throws on a key already present.
            _audioMixerGroups.Add(Code.Infrastructure.Audio.AudioGroupType.Master, _mixer.FindMatchingGroups("Master")[0]);
    

            _audioMixerGroups.Add(Code.Infrastructure.Audio.AudioGroupType.SFX, _mixer.FindMatchingGroups("SFX")[0]);
    

            _audioMixerGroups.Add(Code.Infrastructure.Audio.AudioGroupType.Music, _mixer.FindMatchingGroups("Music")[0]);
    

            _audioMixerGroups.Add(Code.Infrastructure.Audio.AudioGroupType.UIFX, _mixer.FindMatchingGroups("UIFX")[0]);
    

}
    }
}
