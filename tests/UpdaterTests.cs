/*
 * Builds release folders in a temporary root, publishes them with Publisher to a folder or another
 * target URI, and checks how AppUpdater finds and applies the difference. The old release holds a,
 * b and c. The new one keeps a, changes b and replaces c with d. FolderServer serves a published
 * folder over HTTP, so the updater downloads as it would from a remote site. Each test instance
 * has its own Root, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Dorvanex.ApplicationUpdater;
using Dorvanex.ApplicationUpdater.Publishing;
using Xunit;

namespace KkmManager.Tests
{
	public class UpdaterTests : IDisposable
	{
		internal static readonly string[] OldFiles = { "a.txt=один", "b.txt=два", "c.txt=три" };
		internal static readonly string[] NewFiles = { "a.txt=один", "b.txt=два!", "d.txt=четыре" };
		internal readonly string Root = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// A recursive delete removes releases and published sites in one call.
			Directory.Delete(Root, true);
		}

		/// <summary>A release folder: the files ("name=text") and update.gz built from them.</summary>
		internal string Release(string name, int day, string[] files)
		{
			var dir = Path.Combine(Root, name);
			Directory.CreateDirectory(dir);
			// The day argument gives each release its own time stamp in UpdateXml.
			var xml = new UpdateXml { TimeStamp = new DateTime(2024, 1, day, 0, 0, 0, DateTimeKind.Utc) };
			foreach (var file in files.Select(f => f.Split('=')))
			{
				File.WriteAllText(Path.Combine(dir, file[0]), file[1]);
				// Each record is made from the file just written, so update.gz describes exactly
				// that content.
				xml.UpdateFiles.Add(FileRecord.FromFile(Path.Combine(dir, file[0]), file[0], null));
			}
			// update.gz is written into the release folder, where Publisher and the install
			// configuration read it.
			xml.WriteToFile(dir, "update.gz");
			return dir;
		}

		internal static List<string> Publish(Uri target, string release)
		{
			var output = new Output();
			using (var publisher = new Publisher(target, Path.Combine(release, "update.gz")))
			{
				publisher.SetCustomOutput(output);
				publisher.Publish();
			}
			// Only steps starting with "Публикация" are kept, giving tests the ordered list of
			// uploaded files.
			return output.Steps.Where(s => s.StartsWith("Публикация")).ToList();
		}

		/// <summary>Publishes the old release and then the new one into a folder.</summary>
		string Site()
		{
			var site = Path.Combine(Root, "site");
			Publish(new Uri("dir://" + site), Release("old", 1, OldFiles));
			// The second publish goes into the same folder, leaving the site at the new release.
			Publish(new Uri("dir://" + site), Release("new", 2, NewFiles));
			return site;
		}

		[Fact]
		public void Publish_copies_a_release_and_then_uploads_only_its_changes()
		{
			var site = Path.Combine(Root, "site");
			Publish(new Uri("dir://" + site), Release("old", 1, OldFiles));
			Assert.Equal(new[] { "a.txt", "b.txt", "c.txt", "update.gz" }, Directory.GetFiles(site).Select(Path.GetFileName).OrderBy(f => f));

			var uploaded = Publish(new Uri("dir://" + site), Release("new", 2, NewFiles));

			// Only the new d.txt, the changed b.txt and update.gz are uploaded; the unchanged
			// a.txt is skipped.
			Assert.Equal(new[] { "Публикация d.txt", "Публикация b.txt", "Публикация update.gz" }, uploaded);
			// c.txt, absent from the new release, is gone from the site.
			Assert.Equal(new[] { "a.txt", "b.txt", "d.txt", "update.gz" }, Directory.GetFiles(site).Select(Path.GetFileName).OrderBy(f => f));
			Assert.Equal("два!", File.ReadAllText(Path.Combine(site, "b.txt")));
		}

		[Fact]
		public void Publish_uploads_the_whole_file_again_after_a_failed_attempt()
		{
			var site = Path.Combine(Root, "site");
			var output = new Output();
			// FailingOnce wraps the folder publisher, so the first upload throws after reading one
			// byte.
			using (var publisher = new Publisher(new FailingOnce(new DirUpdatesPublisher(site)), Path.Combine(Release("old", 1, OldFiles), "update.gz")))
			{
				publisher.SetCustomOutput(output);
				publisher.Publish();
			}
			// The retry message shows a second of five attempts ran; a.txt holding its full text
			// shows the retry sent the whole file.
			Assert.Contains("Попытка 2 из 5...", output.Steps);
			Assert.Equal("один", File.ReadAllText(Path.Combine(site, "a.txt")));
		}

		internal static void AssertUpdateOf(string url, string install)
		{
			// An install with the old files checked against a site at the new release sees one
			// new, one changed and one deleted file.
			var result = new AppUpdater(new UpdateConfig("Тест", new Uri(url), "update", install)).CheckForUpdate();
			Assert.Equal(CheckStatus.UpdateExists, result.Status);
			Assert.Equal("d.txt", result.DiffResult.NewFiles.Single().FileName);
			Assert.Equal("b.txt", result.DiffResult.ChangedFiles.Single().NewFile.FileName);
			Assert.Equal("c.txt", result.DiffResult.DeletedFiles.Single().FileName);
		}

		[Fact]
		public void Check_over_http_finds_new_changed_and_deleted_files_then_the_actual_version()
		{
			using (var server = new FolderServer(Site()))
			{
				AssertUpdateOf(server.Url, Release("install", 1, OldFiles));

				var updater = new AppUpdater(new UpdateConfig("Тест", new Uri(server.Url), "update", Release("install", 2, NewFiles)));
				// An install built from the new files with the day-2 stamp reports the current
				// version.
				Assert.Equal(CheckStatus.ActualVersion, updater.CheckForUpdate().Status);
			}
		}

		[Fact]
		public void Asking_accepts_the_update_with_the_Yes_button()
		{
			using (var server = new FolderServer(Site()))
			{
				var updater = new AppUpdater(new UpdateConfig("Тест", new Uri(server.Url), "update", Release("install", 1, OldFiles)));
				EventHandler clickYes = null;
				// Application.Idle fires while the dialog runs its message loop. The handler finds
				// the last visible form with an accept button, unsubscribes so it clicks only
				// once, and clicks, which AskForUpdate returns as true.
				clickYes = (s, e) =>
				{
					var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.AcceptButton != null);
					if (form == null) return;
					Application.Idle -= clickYes;
					((Button) form.AcceptButton).PerformClick();
				};
				Application.Idle += clickYes;
				Assert.True(updater.AskForUpdate(updater.CheckForUpdate()));
			}
		}

		[Fact]
		public void Update_downloads_checks_md5_backs_up_and_replaces_the_files()
		{
			var site = Site();
			var install = Release("install", 1, OldFiles);
			using (var server = new FolderServer(site))
			{
				var updater = new AppUpdater(new UpdateConfig("Тест", new Uri(server.Url), "update", install));
				// Corrupting b.txt on the site makes its checksum disagree with update.gz, so
				// Update stops with WrongChecksum and leaves the installed b.txt unchanged.
				File.WriteAllText(Path.Combine(site, "b.txt"), "испорчен");
				Assert.Equal(UpdateStatus.WrongChecksum, updater.Update(updater.CheckForUpdate()).Status);
				Assert.Equal("два", File.ReadAllText(Path.Combine(install, "b.txt")));

				File.WriteAllText(Path.Combine(site, "b.txt"), "два!");
				var backup = new List<string>();
				// The handler runs after the backup folder is filled and records what it holds:
				// the old b.txt and the deleted c.txt, but not the unchanged a.txt.
				updater.BeforeReplaceFiles += () => backup.AddRange(Directory.GetFiles(Path.Combine(install, ".update_backup")).Select(f => Path.GetFileName(f) + "=" + File.ReadAllText(f)));
				Assert.Equal(UpdateStatus.Done, updater.Update(updater.CheckForUpdate()).Status);

				Assert.Equal(new[] { "b.txt=два", "c.txt=три" }, backup.OrderBy(f => f));
				Assert.Equal(new[] { "a.txt", "b.txt", "d.txt", "update.gz" }, Directory.GetFiles(install).Select(Path.GetFileName).OrderBy(f => f));
				Assert.Equal("два!", File.ReadAllText(Path.Combine(install, "b.txt")));
				// After the update, a fresh check finds nothing more to do.
				Assert.Equal(CheckStatus.ActualVersion, updater.CheckForUpdate().Status);
			}
		}

		[Fact]
		public void Update_restores_the_backup_when_replacing_fails()
		{
			var install = Release("install", 1, OldFiles);
			using (var server = new FolderServer(Site()))
			{
				var updater = new AppUpdater(new UpdateConfig("Тест", new Uri(server.Url), "update", install));
				// Deleting the downloaded d.txt from the staging folder just before replacement
				// makes the replace step fail.
				updater.BeforeReplaceFiles += () => File.Delete(Path.Combine(install, ".update_files", "d.txt"));

				Assert.Equal(UpdateStatus.ReplaceError, updater.Update(updater.CheckForUpdate()).Status);

				// After ReplaceError the install holds its old file set, and b.txt has its old
				// text.
				Assert.Equal(new[] { "a.txt", "b.txt", "c.txt", "update.gz" }, Directory.GetFiles(install).Select(Path.GetFileName).OrderBy(f => f));
				Assert.Equal("два", File.ReadAllText(Path.Combine(install, "b.txt")));
			}
		}

		[Fact]
		public void Update_restores_the_backup_when_backing_up_fails()
		{
			var install = Release("install", 1, OldFiles);
			using (var server = new FolderServer(Site()))
			{
				var config = new UpdateConfig("Тест", new Uri(server.Url), "update", install);
				var updater = new AppUpdater(config);
				// A downloader built here lets the test act once the download completes, before
				// the backup starts.
				var downloader = new WebUpdatesDownloader();
				downloader.Initialize(config);
				// c.txt can't be moved aside once b.txt is: its place in the backup is taken
				downloader.DownloadFileCompleted += (c, e, s) => Directory.CreateDirectory(Path.Combine(install, ".update_backup", "c.txt"));
				updater.SetCustomDownloader(downloader);

				Assert.Equal(UpdateStatus.BackupError, updater.Update(updater.CheckForUpdate()).Status);

				Assert.Equal(new[] { "a.txt", "b.txt", "c.txt", "update.gz" }, Directory.GetFiles(install).Select(Path.GetFileName).OrderBy(f => f));
				Assert.Equal("два", File.ReadAllText(Path.Combine(install, "b.txt")));
			}
		}

		[Fact]
		public void Update_stops_when_another_copy_runs_from_the_same_file()
		{
			var install = Release("install", 1, OldFiles);
			// Another copy of the program this test runs in (the test host waits for its runner until this process ends)
			var copy = Process.Start(new ProcessStartInfo(Environment.GetCommandLineArgs()[0], "--parentprocessid " + Process.GetCurrentProcess().Id) { UseShellExecute = false });
			try
			{
				using (var server = new FolderServer(Site()))
				{
					var updater = new AppUpdater(new UpdateConfig("Тест", new Uri(server.Url), "update", install));
					UpdateResult result = null;
					// The updater asks to close the other copy; Cancel stops the update
					UiTestHelpers.Answering(() => result = updater.Update(updater.CheckForUpdate()), x => x.DialogResult = DialogResult.Cancel);

					Assert.Equal(UpdateStatus.MultipleCopiesFound, result.Status);
					Assert.Equal("два", File.ReadAllText(Path.Combine(install, "b.txt")));
				}
			}
			finally
			{
				// The copy is killed in finally, so it does not outlive a failed test.
				copy.Kill();
			}
		}

		sealed class Output : IPublisherOutput
		{
			public readonly List<string> Steps = new List<string>();
			/// <summary>
			/// Collects every publisher step in order for later filtering.
			/// </summary>
			public void OnNextPublisherStep(string step) => Steps.Add(step);
		}

		/// <summary>The first upload reads a byte of the file and then fails.</summary>
		sealed class FailingOnce : IUpdatesPublisher
		{
			readonly IUpdatesPublisher _impl;
			/// <summary>
			/// Set on the first put, so only that call fails and later calls go straight to the
			/// wrapped publisher.
			/// </summary>
			bool _failed;
			public FailingOnce(IUpdatesPublisher impl) => _impl = impl;
			public void EnsureRemoteStore() => _impl.EnsureRemoteStore();
			public Stream GetRemoteFile(string name) => _impl.GetRemoteFile(name);
			public void DeleteRemoteFile(string name) => _impl.DeleteRemoteFile(name);
			public void PutRemoteFile(string name, Stream fileStream)
			{
				if (!_failed)
				{
					_failed = true;
					// Reading one byte moves the stream position, so a retry that reused the
					// stream without rewinding would upload a shortened file.
					fileStream.ReadByte();
					throw new IOException("Связь прервана");
				}
				_impl.PutRemoteFile(name, fileStream);
			}
		}

		/// <summary>Serves a folder over HTTP on 127.0.0.1, on a free port.</summary>
		sealed class FolderServer : IDisposable
		{
			readonly HttpListener _listener = new HttpListener();
			public readonly string Url;

			public FolderServer(string dir)
			{
				// Port 0 lets the system pick a free port; the probe stops before HttpListener
				// binds that port.
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				Url = "http://127.0.0.1:" + ((IPEndPoint) probe.LocalEndpoint).Port + "/";
				probe.Stop();
				_listener.Prefixes.Add(Url);
				_listener.Start();
				// A background thread does not keep the process alive if Dispose is never reached.
				new Thread(() =>
				{
					try
					{
						while (true)
						{
							// GetContext throws once Dispose closes the listener; the empty catch
							// ends the loop quietly.
							var context = _listener.GetContext();
							// The unescaped URL path, without its leading slash, is joined onto
							// the served folder.
							var path = Path.Combine(dir, Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/')));
							if (File.Exists(path))
							{
								var bytes = File.ReadAllBytes(path);
								context.Response.OutputStream.Write(bytes, 0, bytes.Length);
							}
							else
								context.Response.StatusCode = 404;
							// Every response is closed, found or not, which sends it to the
							// client.
							context.Response.Close();
						}
					}
					catch (Exception) { }
				}) { IsBackground = true }.Start();
			}

			public void Dispose() => _listener.Close();
		}
	}
}
