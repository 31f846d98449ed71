using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.VisualBasic;

namespace SELVETIA
{
    /// <summary>
    /// The VB CodeDOM provider of the sync, compiling with the Roslyn Visual Basic compiler in
    /// process (the framework provider runs an outside vbc, which Mono does not have).
    /// </summary>
    internal class VBCodeProvider : Microsoft.VisualBasic.VBCodeProvider
    {
        public override CompilerResults CompileAssemblyFromSource(CompilerParameters options, params string[] sources)
        {
            CompilerResults Results = new CompilerResults(options.TempFiles);
            string FrameworkFolder = Path.GetDirectoryName(typeof(object).Assembly.Location);
            var References = options.ReferencedAssemblies.Cast<string>().Select(Reference =>
            {
                string FilePath = Reference.Replace('\\', Path.DirectorySeparatorChar);
                if (!File.Exists(FilePath))
                    FilePath = Directory.GetFiles(FrameworkFolder, "*.dll").FirstOrDefault(f => string.Equals(Path.GetFileName(f), Path.GetFileName(FilePath), StringComparison.OrdinalIgnoreCase)) ?? FilePath;
                return MetadataReference.CreateFromFile(FilePath);
            }).ToList();
            VisualBasicCompilation Compilation = VisualBasicCompilation.Create("CodeDom" + Guid.NewGuid().ToString("N"),
                sources.Select(s => VisualBasicSyntaxTree.ParseText(s)), References,
                new VisualBasicCompilationOptions(OutputKind.DynamicallyLinkedLibrary, optimizationLevel: OptimizationLevel.Release, generalDiagnosticOption: options.TreatWarningsAsErrors ? ReportDiagnostic.Error : ReportDiagnostic.Default));
            using (MemoryStream Image = new MemoryStream())
            {
                var Emitted = Compilation.Emit(Image);
                foreach (Diagnostic d in Emitted.Diagnostics.Where(d => d.Severity >= DiagnosticSeverity.Warning))
                {
                    var Position = d.Location.GetLineSpan().StartLinePosition;
                    Results.Errors.Add(new CompilerError("", Position.Line + 1, Position.Character + 1, d.Id, d.GetMessage()) { IsWarning = d.Severity == DiagnosticSeverity.Warning });
                }
                if (Emitted.Success)
                    Results.CompiledAssembly = System.Reflection.Assembly.Load(Image.ToArray());
            }
            return Results;
        }
    }
}
