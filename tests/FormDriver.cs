using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using Xunit;

namespace Suite.Tests
{
    /// <summary>What the form-driving tests share: the messages the code shows, its data file's template, form fields and handlers.</summary>
    static class FormDriver
    {
        /// <summary>
        /// Shared by every test and emptied only by Listen, so it holds what was shown since the
        /// last Listen. Entries read "caption: text".
        /// </summary>
        internal static readonly List<string> messages = new List<string>();

        // Records each message; a question is answered yes.
        internal static void Listen()
        {
            messages.Clear();
            // Only a text ending in the Persian question mark, after trailing whitespace, gets
            // Yes. Every other message gets OK.
            ParizMessage.Answer = (text, caption) => { messages.Add(caption + ": " + text); return text.TrimEnd().EndsWith("؟") ? DialogResult.Yes : DialogResult.OK; };
        }

        /// <summary>
        /// Matches on the start of each entry, which is the caption because Listen puts the caption
        /// first.
        /// </summary>
        internal static string[] Errors => messages.Where(m => m.StartsWith("Error") || m.StartsWith("خطا")).ToArray();

        // The statements of DordeRa/Templates/<name>.sql, without comments.
        internal static string[] Template(string name)
        {
            string sql = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(FormDriver).Assembly.Location), "../DordeRa/Templates/" + name + ".sql"));
            // Comment lines are dropped before splitting. A statement must end with ';' directly
            // followed by '\n' to be cut there. Pieces that are only whitespace are discarded.
            return string.Join("\n", sql.Split('\n').Where(l => !l.TrimStart().StartsWith("--"))).Split(new[] { ";\n" }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Trim() != "").ToArray();
        }

        internal static object Scalar(string sql)
        {
            // The failure message is the query itself.
            Assert.True(Database.ExecuteScalar(MedicalVars.dataConnectionString, sql, out object o), sql);
            return o;
        }

        internal static T F<T>(object o, string name)
        {
            // DeclaredOnly hides fields inherited from base types, so the chain is walked by hand.
            // The most derived declaration of the name wins.
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        // Calls an event handler; without args as (null, EventArgs.Empty).
        internal static void Call(object o, string name, params object[] args)
        {
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                // Only non-public instance methods are searched. An empty args array becomes
                // (null, EventArgs.Empty) to fit an (object, EventArgs) handler.
                if (m != null) { m.Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args); return; }
            }
            throw new MissingMethodException(name);
        }

        internal static void Click(object form, string button) => F<Button>(form, button).PerformClick();
    }
}
