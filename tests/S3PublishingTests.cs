/*
 * Runs the publishing flow against an S3-compatible bucket, reusing UpdaterTests for release
 * folders, publishing and the update check. A random bucket name keeps runs apart. The old release
 * uploads every file, and the new one uploads only d.txt, the changed b.txt and update.gz.
 */
using System;
using Xunit;

namespace KkmManager.Tests
{
	public class S3PublishingTests
	{
		/// <summary>
		/// Needs s3rver on 127.0.0.1, reached through the AWS SDK's settings AWS_ENDPOINT_URL_S3 and
		/// AWS_SHARED_CREDENTIALS_FILE (profile "dorvanex"); .ci/run starts it.
		/// </summary>
		[Fact]
		public void Publishing_to_s3_uploads_a_release_then_its_changes_and_the_bucket_serves_the_update()
		{
			var endpoint = Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_S3");
			if (endpoint == null)
			{
				// Without the endpoint the test passes quietly, except when CI is "true", where it
				// fails with this message.
				Assert.False(Environment.GetEnvironmentVariable("CI") == "true", "s3rver is not running: AWS_ENDPOINT_URL_S3 is not set.");
				return;
			}
			var releases = new UpdaterTests();
			try
			{
				var bucket = "updates-" + Guid.NewGuid().ToString("N").Substring(0, 8);
				Assert.Equal(new[] { "Публикация a.txt", "Публикация b.txt", "Публикация c.txt", "Публикация update.gz" },
					UpdaterTests.Publish(new Uri("aws://" + bucket), releases.Release("old", 1, UpdaterTests.OldFiles)));
				Assert.Equal(new[] { "Публикация d.txt", "Публикация b.txt", "Публикация update.gz" },
					UpdaterTests.Publish(new Uri("aws://" + bucket), releases.Release("new", 2, UpdaterTests.NewFiles)));

				// The bucket is then read over HTTP at the endpoint plus the bucket name, and an
				// old install must see d.txt as new, b.txt as changed and c.txt as deleted.
				UpdaterTests.AssertUpdateOf(endpoint.TrimEnd('/') + "/" + bucket + "/", releases.Release("install", 1, UpdaterTests.OldFiles));
			}
			finally
			{
				// Disposing UpdaterTests deletes its temporary root together with the release
				// folders.
				releases.Dispose();
			}
		}
	}
}
