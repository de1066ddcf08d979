/*
 * Marker attributes that editor-time code generators look up by type; they only store their
 * constructor arguments and hold no logic.
 */
#nullable enable
using System;

namespace Code.Infrastructure.Generators
{
    public class StateMachine : Attribute
    {
        public Type StateMachineContextType;
        public Type StateMachineEnumType;
        public StateMachine(Type stateMachineContextType, Type stateMachineEnumType)
        {
            StateMachineContextType = stateMachineContextType;
            StateMachineEnumType = stateMachineEnumType;
        }
    }
    
    public class State : Attribute
    {
        public Type StateEnum;
        public Type StateMachineContext;
        public bool ManualInherit;
        public State(Type stateEnum, Type stateMachineContext, bool manualInherit = false)
        {
            this.StateEnum = stateEnum;
            this.StateMachineContext = stateMachineContext;
            this.ManualInherit = manualInherit;
        }
    }
    public class Config : Attribute
    {
        /// <summary>
        /// When true, ConfigGenerator emits a string field and a multiple-map entry for the type;
        /// otherwise it emits an AssetReference field and a single-map entry.
        /// </summary>
        public bool Multiple;
        public bool OnlyLocator;
        public string MenuName;

        public Config(string menuName, bool multiple = false, bool onlyLocator = false)
        {
            Multiple = multiple;
            MenuName = menuName;
            OnlyLocator = onlyLocator;
        }
    }
    public class SceneIdEnum: Attribute
    {
    }
    /// <summary>
    /// AudioMixerGenerator turns each value of an enum marked with this into a mixer group lookup
    /// by the value's name.
    /// </summary>
    public class AudioMixerEnum : Attribute { }
}
