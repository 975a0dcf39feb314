/*
 * Checks three program singletons against files on disk: the tracer's log format and its archiving
 * past one megabyte, the user list's Users.xml with its default Admin and saved changes, and
 * string lookup. The singletons keep state between tests, so each test first resets what it reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so they never touch the shared
    /// singletons and data folder at the same time.
    /// </summary>
    [Collection(ProgramDataCollection.Name)]
    public class CoreTests
    {
        [Fact]
        public void LogWritesTimestampedLinesAndArchivesPastOneMegabyte()
        {
            string dir = TestPaths.NewTempFolder();
            string log = dir + "\\QuaroTro.log";
            TracerST trace = TracerST.Instance;
            trace.SetupTraceSource("QuaroTroTest", log);

            trace.LogMsg("first message");
            trace.LogException("it failed", new InvalidOperationException("boom"));
            string[] lines = File.ReadAllLines(log);
            Assert.Contains(lines, l => l.EndsWith("; first message") && l.Contains(";Information;"));
            Assert.Contains(lines, l => l.Contains("it failed") && l.Contains("boom") && l.Contains(";Error;"));
            // The first line must start with two two-digit pairs, a time with seven fractional
            // digits, then the source name passed to SetupTraceSource.
            Assert.Matches(@"^\d\d/\d\d \d\d:\d\d:\d\d\.\d{7}; QuaroTroTest;", lines[0]);

            // 1100 lines of 1000 characters come to about 1,100,000 bytes, more than 1024 × 1024 =
            // 1,048,576, so the log must pass one megabyte; Single expects exactly one zip.
            string filler = new string('x', 1000);
            for (int i = 0; i < 1100; i++)
            {
                trace.LogMsg(filler);
            }
            trace.LogMsg("after the archive");

            string zip = Directory.GetFiles(dir, "*.zip").Single();
            using (var zf = new ZipFile(zip))
            {
                Assert.NotNull(zf.GetEntry("QuaroTro.log"));
            }
            Assert.True(new FileInfo(log).Length < 1024 * 1024);
            Assert.Contains(File.ReadAllLines(log), l => l.EndsWith("after the archive"));
        }

        [Fact]
        public void UserListIsCreatedWithAdminAndKeepsChanges()
        {
            string file = TestPaths.DataFolder() + "\\Users.xml";
            // Deleting the file and clearing the in-memory list make SetupUserList create
            // Users.xml anew, holding only Admin.
            File.Delete(file);
            UserListST users = UserListST.Instance;
            users.UserList.Clear();

            users.SetupUserList();
            Assert.True(File.Exists(file));
            Assert.Equal(UserType.Admin, users.GetUser("Admin").UserType);

            Assert.True(users.AddUser(new User { UserName = "Ann", PrintCode = "AN", UserType = UserType.Normal }));
            // A second user with a name already in the list is refused, even with a different
            // print code.
            Assert.False(users.AddUser(new User { UserName = "Ann", PrintCode = "A2", UserType = UserType.Normal }));
            Assert.True(users.AddUser(new User { UserName = "Bob", PrintCode = "BO", UserType = UserType.Normal }));
            Assert.True(users.RemoveUser("Bob"));

            // Clearing and reloading reads the list back from Users.xml, which shows that both the
            // add and the removal were saved.
            users.UserList.Clear();
            users.SetupUserList();
            Assert.Equal(new[] { "Admin", "Ann" }, users.UserList.Select(u => u.UserName).ToArray());
            Assert.Equal("AN", users.GetUser("Ann").PrintCode);
        }

        [Fact]
        public void StringsComeFromTheEnglishResources()
        {
            TestPaths.UseProgramStrings();
            StringHandlerST strings = StringHandlerST.Instance;
            Assert.Equal("Pending Jobs", strings.GetString("PendingJobs"));
            Assert.Contains("%SLIDES%", strings.GetString("StatusSlidesRemaining"));
            Assert.Null(strings.GetString("NoSuchKey"));
        }
    }
}
