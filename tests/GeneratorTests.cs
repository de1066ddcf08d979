using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Code.Example;
using Code.Infrastructure.Audio;
using Xunit;

namespace Code.Tests
{
    public class GeneratorTests
    {
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "generated-" + Guid.NewGuid());

        static GeneratorTests() => Host.Generate(Folder);

        static string[] Lines(string text, string pattern) =>
            text.Split('\n').Select(line => line.Trim()).Where(line => Regex.IsMatch(line, pattern)).ToArray();

        [Fact]
        public void ConfigGenerator_RegistersWhatConfigLocatorRegistersLineForLine()
        {
            var generated = Lines(File.ReadAllText(Path.Combine(Folder, "ConfigLocator.Generated.cs")), @"ConfigReferences\.Add")
                .Select(line => Regex.Replace(line, @"typeof\([\w.]+\.(\w+)\)", "typeof($1)"));
            var handWritten = Lines(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../src/Infrastructure/Configs/ConfigLocator.cs")), @"ConfigReferences\.Add");

            Assert.Equal(handWritten, generated);
        }

        [Fact]
        public void StateMachineGenerator_GivesAppStateMachineTheTestingStateAndNoCameraState()
        {
            var registrations = Lines(File.ReadAllText(Path.Combine(Folder, "Code.Infrastructure.App.AppStateMachine.Generated.cs")), @"^var state");

            Assert.Equal(new[] { "var stateTestingState = new TestingState(StateMachineContext);" }, registrations);
        }

        [Fact]
        public void AudioMixerGenerator_AddsOneGroupPerAudioGroupType()
        {
            var groups = Lines(File.ReadAllText(Path.Combine(Folder, "AudioMixer.Generated.cs")), @"_audioMixerGroups\.Add");

            Assert.Equal(Enum.GetNames<AudioGroupType>().Select(name => $"FindMatchingGroups(\"{name}\")"),
                groups.Select(line => Regex.Match(line, @"FindMatchingGroups\(""\w+""\)").Value));
        }
    }
}
