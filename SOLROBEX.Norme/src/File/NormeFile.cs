/*
 * Pairs a loaded norm with its file path and builds file dialog filters and calculated-rubrique
 * scripts from it. Attach must run first, since every other member reads Norme. PrepareAssembly
 * turns each rubrique script into a static method of one generated class and compiles it in
 * memory. It then stores a delegate in each Rubrique.CompiledScript, which Rubrique.Compute and
 * ReplaceRule.Compute call. A flag limits this work to one successful run per instance.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using Microsoft.CSharp;
using Tools;

namespace SOLROBEX.Norme.File
{
    /// <summary>
    /// Une norme chargée avec le chemin de son fichier.
    /// </summary>
    [Serializable]
    public class NormeFile
    {
        [Flags]
        public enum LoadFlags
        {
            None = 0
        }

        /// <summary>
        /// Set only after a successful compile, so a call that throws can be retried.
        /// </summary>
        private bool assemblyPrepared;

        public Norme Norme { get; private set; }

        public string Path { get; private set; }

        public void Attach(Norme norme, string path, LoadFlags flags)
        {
            this.Norme = norme;
            this.Path = path;
        }

        public string Nom
        {
            get { return Norme.Nom; }
        }

        public bool IsObsoleteForNewFile
        {
            get { return Norme.ObsoleteForNewFile; }
        }

        /// <summary>
        /// Formats des fichiers que produisent les générateurs de la norme.
        /// </summary>
        public FileFilter GeneratedFileDialogFilter
        {
            get
            {
                // One entry per generator, in array order. With no generators the filter is empty.
                FileFilter filter = new FileFilter();
                if (Norme.Generators != null)
                {
                    foreach (Generator g in Norme.Generators)
                        filter.Add(g.DisplayName, g.Extension);
                }
                return filter;
            }
        }

        /// <summary>
        /// Format des bases de travail de la norme.
        /// </summary>
        public FileFilter DatabaseFileDialogFilter
        {
            get
            {
                FileFilter filter = new FileFilter();
                if (Norme.DatabaseExtension != null)
                    filter.Add(Norme.DatabaseExtension.DisplayName, Norme.DatabaseExtension.Value);
                return filter;
            }
        }

        /// <summary>
        /// Compile une fois les scripts des rubriques calculées de la norme. Un script est une
        /// expression C# sur "data" (IScriptData) ; son résultat devient la valeur de la rubrique.
        /// </summary>
        public void PrepareAssembly()
        {
            if (assemblyPrepared)
                return;
            // A rubrique's position in this list is also its method name suffix, and the binding
            // loop below relies on that.
            List<Rubrique> scripted = new List<Rubrique>();
            // The namespace and class name must match the GetType lookup after compilation.
            StringBuilder code = new StringBuilder("namespace SOLROBEX.Norme.Scripts { public static class Script {\n");
            foreach (SousGroupe sg in Norme.ScriptSousGroupes)
            {
                if (sg.Rubriques == null)
                    continue;
                foreach (Rubrique r in sg.Rubriques)
                {
                    // Rubriques with a DefaultValue, or with no Item, are skipped and get no
                    // delegate.
                    if (r.Item != null && r.ItemElementName == ItemChoiceType.Script)
                    {
                        // Doubled braces are literal braces for AppendFormat. For example, the
                        // third script, data.Count("S") * 2, becomes R2 returning
                        // Convert.ToString(data.Count("S") * 2, InvariantCulture). The invariant
                        // culture makes a decimal 1.5 come out as "1.5".
                        code.AppendFormat("public static string R{0}(SOLROBEX.Norme.IScriptData data) {{ return System.Convert.ToString({1}, System.Globalization.CultureInfo.InvariantCulture); }}\n", scripted.Count, r.Item);
                        scripted.Add(r);
                    }
                }
            }
            code.Append("} }");
            // With no scripts nothing is compiled, but the flag is still set below.
            if (scripted.Count > 0)
            {
                CompilerParameters parameters = new CompilerParameters();
                parameters.GenerateInMemory = true;
                parameters.ReferencedAssemblies.Add("System.dll");
                // Lets the generated code resolve IScriptData from this library.
                parameters.ReferencedAssemblies.Add(typeof(IScriptData).Assembly.Location);
                CompilerResults results;
                using (CSharpCodeProvider provider = new CSharpCodeProvider())
                    results = provider.CompileAssemblyFromSource(parameters, code.ToString());
                // Only the first compiler error is reported, and the flag stays false.
                if (results.Errors.HasErrors)
                    throw new NormeException(string.Format(Properties.Resources.BadScript, Nom, results.Errors[0].ErrorText));
                Type script = results.CompiledAssembly.GetType("SOLROBEX.Norme.Scripts.Script");
                // Method "R" + i belongs to scripted[i], so the lookup uses the same invariant
                // numbering as generation.
                for (int i = 0; i < scripted.Count; i++)
                    scripted[i].CompiledScript = (Func<IScriptData, string>)Delegate.CreateDelegate(typeof(Func<IScriptData, string>), script.GetMethod("R" + i.ToString(CultureInfo.InvariantCulture)));
            }
            assemblyPrepared = true;
        }

        public override string ToString()
        {
            // Falls back to the norm's Nom when it has no description.
            return string.IsNullOrEmpty(Norme.Description) ? Nom : Norme.Description;
        }
    }
}
