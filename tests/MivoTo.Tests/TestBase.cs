/*
 * Common setup for the tests, which run one at a time because they share the current directory,
 * data/, the application settings and Application.OpenForms. Each test runs from the output folder
 * with an empty data/, both host settings aimed at the stub server and MachineUtil.userInfo
 * cleared. Dispose closes any forms left open. The helpers find files under stubs/www, reproduce
 * the header-stripped decoded bytes, read private fields by reflection and click buttons while
 * pumping messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MivoTo.Tests
{
    /// <summary>
    /// Each test runs in the output folder, as the program does, with an empty data/ and the file
    /// host from stubs/nginx.conf; open forms are closed after it.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        /// <summary>
        /// Address of the stub file host; NoHost is used where a download has to fail.
        /// </summary>
        public const string Host = "http://127.0.0.1:8066";
        public const string NoHost = "http://127.0.0.1:1";

        protected TestBase()
        {
            // Makes the relative "data" paths resolve under the output folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (Directory.Exists("data"))
            {
                Directory.Delete("data", true);
            }
            SetHost(Host);
            MachineUtil.userInfo = null;
        }

        public void Dispose()
        {
            // ToList takes a snapshot because closing a form removes it from OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Application.DoEvents();
        }

        protected static void SetHost(string host)
        {
            // Both settings get the same host so that either lookup reaches the stub server.
            Properties.Settings.Default["serverFileHost"] = host;
            Properties.Settings.Default["qiniuHost"] = host;
        }

        protected static string DataPath(string subPath)
        {
            return Path.Combine(Environment.CurrentDirectory, "data", subPath);
        }

        /// <summary>A course file as the file host stores it, header included.</summary>
        protected static string Served(string name)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder to the first ancestor containing stubs/www; at the
            // root GetDirectoryName returns null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(dir, "stubs", "www")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return Path.Combine(dir, "stubs", "www", "course", name);
        }

        /// <summary>Puts a served course file into data/course, as a finished download leaves it.</summary>
        protected static string Stored(string name)
        {
            Directory.CreateDirectory(DataPath("course"));
            // File.Copy without overwrite throws if the file exists, which the empty data/ from
            // the constructor prevents.
            File.Copy(Served(name), DataPath("course/" + name));
            return DataPath("course/" + name);
        }

        protected static byte[] Decoded(string name)
        {
            // Drops the 100-byte header, matching the offset the tests give decodeFile.
            return File.ReadAllBytes(Served(name)).Skip(100).ToArray();
        }

        protected static T Get<T>(object target, string name)
        {
            // An unknown field name makes GetField return null, so the call fails with
            // NullReferenceException.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static void Click(object form, string button)
        {
            // DoEvents after PerformClick runs any messages the click handler posted before the
            // test asserts.
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        protected static T Open<T>() where T : Form
        {
            Application.DoEvents();
            // Last picks the most recently opened form of type T, which is the one the preceding
            // call just showed.
            return Application.OpenForms.OfType<T>().Last();
        }
    }
}
