// Adapts System.Data.SQLite.EF6 1.0.115.5 to System.Data.SQLite 2.0.4 (e_sqlite3 on x64 and arm64).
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
        foreach (var body in module.GetTypes().SelectMany(t => t.Methods).Where(m => m.HasBody).Select(m => m.Body))
            foreach (var i in body.Instructions.ToList())
            {
                var called = i.Operand as MethodReference;
                if (i.Operand is string)
                    i.Operand = ((string)i.Operand).Replace("last_rows_affected()", "changes()");
                else if (called != null && called.Name == "ParseConnectionString" && called.DeclaringType.Name == "SQLiteConnection")
                {
                    if (called.Parameters.Count == 3)
                        called.Parameters.Add(new ParameterDefinition(module.TypeSystem.Boolean));
                    // Pushes 0 (false) just before each call as its last argument, matching the
                    // boolean parameter added once above.
                    body.GetILProcessor().InsertBefore(i, Instruction.Create(OpCodes.Ldc_I4_0));
                }
            }
        module.Write(args[1]);
    }
}
