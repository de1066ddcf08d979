/*
 * Editor-time generator that keeps ConfigReferences and ConfigLocator in step with every type that
 * carries the Config attribute. A single pass over those types builds three strings at once: a
 * using per namespace, a field per type and a registration line per type. It then writes
 * ConfigLocator.Generated.cs holding LoadConfigs, and ConfigReferences.Generated.cs holding the
 * fields.
 */
using System;
using System.Linq;
using System.Reflection;
using Code.Infrastructure.Particles;
using Code.Infrastructure.SceneLoader;
using Code.Infrastructure.StateMachine;
using Code.OfficeGame.Player;
using Unity.VisualScripting;
using UnityCodeGen;
using UnityEditor;
using UnityEngine;

namespace Code.Infrastructure.Generators
{
    [GeneratorAttribute]
    public class ConfigGenerator : ICodeGenerator
    {
        public void Execute(GeneratorContext context)
        {
            var allTypes = TypeCache.GetTypesWithAttribute(typeof(Config));
            
            string textToPaste= "";
            string locator = "";
            string fields = "";
            string usings = "";
            string refs = "";
            
            // Sorted descending by short name, so InputServiceConfig is handled before GameCamera;
            // two config types that share a short name would produce duplicate field names.
            foreach (var type in allTypes.OrderByDescending(o => o.Name))
            {
                Config attribute = (Config)Attribute.GetCustomAttribute(type, typeof(Config));
                usings += $"using {type.Namespace};\n";
                if (attribute.Multiple)
                {
                    fields += $"public string {type.Name};\n";
                    locator += $@"
             _multipleConfigReferences.Add(typeof({type.FullName}), _configReferences.{type.Name});
";
                }
                else
                {
                    // For GameCamera this yields the field public AssetReference GameCamera and a
                    // line adding typeof(Code.Infrastructure.Camera.GameCamera) to the single map.
                    fields += $"public AssetReference {type.Name};\n";
                    locator += $@"
             _singleConfigReferences.Add(typeof({type.FullName}), _configReferences.{type.Name});
";
                }
            }

            // CS0105 is disabled because several configs in one namespace repeat the same using.
            textToPaste += $@"
#pragma warning disable CS0105 
    {usings}
#pragma warning restore CS0105

                  namespace Code.Infrastructure.Configs
                    {{
              
                  public partial class ConfigLocator
                  {{
                      partial void LoadConfigs()
                      {{
                           {locator}
                      }}
                  }}
              }}
              ";
            context.AddCode("ConfigLocator.Generated.cs",textToPaste);

            refs += $@"
#pragma warning disable CS0105 
    {usings}
    using UnityEngine.AddressableAssets;
#pragma warning restore CS0105

    namespace Code.Infrastructure.Configs{{
    public partial class ConfigReferences
    {{
        {fields}
    }}
}}
";
            context.AddCode("ConfigReferences.Generated.cs",refs);
        }
    }
}
