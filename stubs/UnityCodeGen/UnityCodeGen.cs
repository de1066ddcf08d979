// Stand-in for UnityCodeGen: [Generator] ICodeGenerator classes add files to a GeneratorContext, and the
// editor's Generate runs every one of them and writes their files into a folder.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEditor;

namespace UnityCodeGen
{
    [AttributeUsage(AttributeTargets.Class)]
    public class GeneratorAttribute : Attribute
    {
    }

    public interface ICodeGenerator
    {
        void Execute(GeneratorContext context);
    }

    public class GeneratorContext
    {
        internal readonly List<(string fileName, string code)> files = new();

        public void AddCode(string fileName, string code) => files.Add((fileName, code));
    }

    public static class UnityCodeGenUtility
    {
        public static void Generate(string folder)
        {
            Directory.CreateDirectory(folder);
            foreach (var type in TypeCache.GetTypesWithAttribute(typeof(GeneratorAttribute)))
            {
                var context = new GeneratorContext();
                ((ICodeGenerator)Activator.CreateInstance(type)).Execute(context);
                foreach (var (fileName, code) in context.files)
                    File.WriteAllText(Path.Combine(folder, fileName), code);
            }
        }
    }
}
