/*
 * Runs the code generators once into a fresh temporary folder, then checks that their output
 * matches the checked-in src/Generated files and that the audio mixer file holds one
 * InitializeMixer and one group registration per enum member.
 */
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

        /// <summary>
        /// A static constructor runs once before the class is first used, so every test reads the
        /// same generated folder.
        /// </summary>
        static GeneratorTests() => Host.Generate(Folder);

        /// <summary>
        /// Keeps the trimmed lines that contain a match anywhere, since IsMatch is unanchored, so
        /// "InitializeMixer" catches any line naming it.
        /// </summary>
        static string[] Lines(string text, string pattern) =>
            text.Split('\n').Select(line => line.Trim()).Where(line => Regex.IsMatch(line, pattern)).ToArray();

        // The build compiles src/Generated, so what the generators write must be those files; the tests' own
        // TestMixerGroup entries are left out.
        [Fact]
        public void Generate_WritesTheFilesThatTheBuildCompiles()
        {
            // Four folders up from the folder the test binaries run from.
            var checkedIn = Path.Combine(AppContext.BaseDirectory, "../../../../src/Generated");

            Assert.Equal(Directory.GetFiles(checkedIn).Select(Path.GetFileName).Order(), Directory.GetFiles(Folder).Select(Path.GetFileName).Order());
            // Before comparing, removes each generated line that adds a Code.Tests group, together
            // with the line of four spaces after it.
            foreach (var file in Directory.GetFiles(checkedIn))
                Assert.Equal(File.ReadAllText(file),
                    Regex.Replace(File.ReadAllText(Path.Combine(Folder, Path.GetFileName(file))), @"\n {12}_audioMixerGroups\.Add\(Code\.Tests\.[^\n]*\n    \n", ""));
        }

        [Fact]
        public void AudioMixerGenerator_WritesOneInitializeMixerWithAGroupPerMemberOfEveryMarkedEnum()
        {
            var text = File.ReadAllText(Path.Combine(Folder, "AudioMixer.Generated.cs"));
            var groups = Lines(text, @"_audioMixerGroups\.Add");

            Assert.Single(Lines(text, "InitializeMixer"));
            // Both sides are sorted, so order is free but counts are not: each AudioGroupType name
            // plus Ambience must appear in exactly one Add line.
            Assert.Equal(Enum.GetNames<AudioGroupType>().Append(nameof(TestMixerGroup.Ambience)).Select(name => $"FindMatchingGroups(\"{name}\")").Order(),
                groups.Select(line => Regex.Match(line, @"FindMatchingGroups\(""\w+""\)").Value).Order());
        }
    }
}
