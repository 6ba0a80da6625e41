// Adapts the served System.Data.SQLite.EF6 1.0.115.5 to System.Data.SQLite 2.0.4, the one served that loads
// e_sqlite3 on x64 and arm64: ParseConnectionString takes a fourth bool, last_rows_affected() is changes().
using System;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

static class Program
{
    static void Main(string[] args)
    {
        var module = ModuleDefinition.ReadModule(args[0]);
        module.AssemblyReferences.First(a => a.Name == "System.Data.SQLite").Version = new Version(2, 0, 4, 0);
        foreach (var method in module.GetTypes().SelectMany(t => t.Methods).Where(m => m.HasBody))
        {
            var il = method.Body.GetILProcessor();
            foreach (var i in method.Body.Instructions.ToList())
            {
                var text = i.Operand as string;
                if (text != null && text.Contains("last_rows_affected()"))
                    i.Operand = text.Replace("last_rows_affected()", "changes()");
                var called = i.Operand as MethodReference;
                if (called != null && called.DeclaringType.Name == "SQLiteConnection" && called.Name == "ParseConnectionString")
                {
                    if (called.Parameters.Count == 3)
                        called.Parameters.Add(new ParameterDefinition(module.TypeSystem.Boolean));
                    il.InsertBefore(i, il.Create(OpCodes.Ldc_I4_0));
                }
            }
        }
        module.Write(args[1]);
    }
}
