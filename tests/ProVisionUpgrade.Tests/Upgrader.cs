using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ProVisionUpgrade.Tests
{
    /// <summary>
    /// Runs the built upgrader as a user would: under mono with MONO_IOMAP=all, stdin not a
    /// terminal, in a temporary folder that holds its own registry, HOME and, when a kind is
    /// given, a previous install made by stubs/previous-install.sh.
    /// </summary>
    public sealed class Upgrader : IDisposable
    {
        static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Repo = Path.GetFullPath(Path.Combine(BaseDir, "../../../../.."));
        static readonly string Exe = Path.Combine(Repo, "src/bin", new DirectoryInfo(BaseDir).Parent.Name, "net48/ProVisionUpgrade.exe");
        public static readonly string Script = Path.Combine(Repo, "stubs/previous-install.sh");

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pvup-" + Guid.NewGuid().ToString("N"));
        public readonly string Folder = string.Empty;
        public string Desktop { get { return Path.Combine(Dir, "home/Desktop"); } }

        /// <param name="kind">human, pv3 or animal; null for a machine with nothing installed</param>
        /// <param name="under">folder, relative to Dir, that the install is laid out in</param>
        public Upgrader(string kind = null, string under = "")
        {
            Directory.CreateDirectory(Desktop);
            if (kind != null)
            {
                Folder = Exec("bash", Script, kind, Path.Combine(Dir, under)).Trim();
            }
        }

        public string Run(params string[] args)
        {
            return Exec("mono", new[] { Exe }.Concat(args).ToArray());
        }

        /// <summary>Runs a statement on a database of the install (its local one by default).</summary>
        public string Sql(string sql, string database = "NESPV.s3db")
        {
            return Exec("sqlite3", Path.Combine(Folder, database), sql).Trim();
        }

        public string RegistryValue(string key, string name)
        {
            string file = Path.Combine(Dir, "registry/LocalMachine/software/briravan health", key.ToLowerInvariant(), "values.xml");
            return XDocument.Load(file).Descendants("value").Where(v => (string)v.Attribute("name") == name).Select(v => v.Value).SingleOrDefault();
        }

        public string Exec(string program, params string[] args)
        {
            var start = new ProcessStartInfo(program, string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Dir,
            };
            start.EnvironmentVariables["HOME"] = Path.Combine(Dir, "home");
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Dir, "registry");
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(120000)) throw new TimeoutException(program + " did not end");
                return output;
            }
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }
    }
}
