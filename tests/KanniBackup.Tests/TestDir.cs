using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using TelteLix.KanniBackup.BackupCore;
using TelteLix.KanniBackup.Config;
using Xunit;

// BackupExec keeps its abort flag in a static field, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelteLix.KanniBackup.Tests
{
    /// <summary>A temporary folder of the test's own, with the helpers the backup and form tests share.</summary>
    public class TestDir : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "kanni-" + Guid.NewGuid().ToString("N"));

        public TestDir()
        {
            Directory.CreateDirectory(Root);
        }

        public string P(params string[] parts)
        {
            string path = Root;
            foreach (string part in parts) path = Path.Combine(path, part);
            return path;
        }

        public string Write(string text, params string[] parts)
        {
            string path = P(parts);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public static BackupItem Folder(string path, string filter = "*", string exclusiveExt = "", bool includeSubFolders = true)
        {
            return new BackupItem { backupType = BackupItem.BackupType.Folder, FilePath = path, Filter = filter, ExclusiveExt = exclusiveExt, IncludeSubFolders = includeSubFolders };
        }

        public static BackupProp Prop(string title, string backupTo, params BackupItem[] items)
        {
            BackupProp prop = new BackupProp { Title = title, BackupTo = backupTo, BackupItems = items };
            prop.Option.CopyError = BackupOption.CopyErrorAction.Ignore;
            return prop;
        }

        /// <summary>Runs one profile as the main window does: both events subscribed, the copied pairs returned.</summary>
        public static List<string[]> Run(BackupProp prop)
        {
            BackupExec backup = new BackupExec();
            backup.BackupInfo += (title, eventType, info) => { };
            backup.Copy += (title, path, nowCnt, totalCnt) => { };
            return backup.Execute(prop);
        }

        /// <summary>A form's private field, read or set as the form itself does.</summary>
        public static FieldInfo Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>Calls a form's private handler or method.</summary>
        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        public void Dispose()
        {
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
        }
    }
}
