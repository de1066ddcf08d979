/*
 * Editor-time generator that writes AudioService.InitializeMixer. For every value of each enum
 * marked AudioMixerEnum, it emits one line that adds that enum value to _audioMixerGroups, paired
 * with the first mixer group whose name matches the value's name. The result is saved as
 * AudioMixer.Generated.cs.
 */
using System.Reflection;
using Code.Infrastructure.Audio;
using UnityCodeGen;
using UnityEditor;
using UnityEngine;

namespace Code.Infrastructure.Generators
{
    [GeneratorAttribute]
    public class AudioMixerGenerator : ICodeGenerator
    {
        public void Execute(GeneratorContext context)
        {
            var allTypes = TypeCache.GetTypesWithAttribute(typeof(AudioMixerEnum));
            
            string textToPaste = "";
            string res = "";
            string usings = "\n// using Code.Infrastructure.Audio;\n";
            foreach (var enumType in allTypes)
            {
                if (!enumType.IsEnum)
                    return;
                FieldInfo[] fields = enumType.GetFields();
                foreach (var field in fields)
                {
                    // GetFields on an enum also returns the instance field value__, whose type is
                    // the underlying integer type; this check keeps only the enum's own values.
                    if(field.FieldType.FullName != enumType.FullName) 
                    {
                        continue;
                    }
                    // If no mixer group matches a name, indexing [0] throws when InitializeMixer
                    // runs.
                    textToPaste += @$"
            _audioMixerGroups.Add({enumType.FullName}.{field.Name}, _mixer.FindMatchingGroups(""{field.Name}"")[0]);
    
";
                }
                res = $@"
#pragma warning disable CS0105 
{usings}
#pragma warning restore CS0105
namespace Code.Infrastructure.Audio{{
public partial class AudioService
    {{
private partial void InitializeMixer(){{ 
        {textToPaste}
}}
    }}
}}";

            }
            // Each pass rebuilds the one class from the entries of every marked enum so far, so the
            // file holds a single InitializeMixer.
            context.AddCode("AudioMixer.Generated.cs", res);
        }
    }
}
