/*
 * Publishes update files to an Amazon S3 bucket, with the S3 client built from explicit keys or a
 * named credential profile, fixed to region EU West 1 and using proxy settings from
 * Config.Instance. Every publisher operation goes through Client.PerformRequest, which makes up to
 * five attempts per call. File names become object keys by turning backslashes into slashes, and
 * the bucket and every uploaded object get a public-read ACL. Disposing the publisher disposes the
 * wrapped S3 client.
 */
using System;
using System.IO;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;
using Amazon.Runtime.CredentialManagement;
using System.Linq;

namespace Dorvanex.ApplicationUpdater.Publishing
{
  using Internal;

  /// <summary>
  /// Removable updates publisher, which is based on AWS S3.
  /// </summary> 
  public sealed class AwsUpdatesPublisher : IUpdatesPublisher, IDisposable
  {
    /// <summary>
    /// Total number of tries per request, counting the first one; PerformRequest rethrows the
    /// exception from the last try.
    /// </summary>
    private const int MAX_ATTEMPTS = 5;

    private readonly string _bucketName;
    private readonly Client _client;

    private AwsUpdatesPublisher(string bucketName, Client client)
    {
      _bucketName = bucketName;
      _client = client;
    }

    public AwsUpdatesPublisher(string bucketName, string accessKey, string secretKey)
      : this(bucketName, new Client(new BasicAWSCredentials(accessKey, secretKey)))
    {
    }

    public AwsUpdatesPublisher(string bucketName, string profileName)
      : this(bucketName, new Client(GetProfileCredentials(profileName)))
    {
    }

    private static AWSCredentials GetProfileCredentials(string profileName)
    {
      AWSCredentials result;
      // The profile chain looks the name up in the credential stores the AWS SDK knows; an unknown
      // name aborts construction with an exception naming the profile.
      if (!new CredentialProfileStoreChain().TryGetAWSCredentials(profileName, out result))
      {
        throw new Exception(string.Format("Не найден профиль AWS с именем {0}.", profileName));
      }
      return result;
    }

    #region IDisposable and AWS Clients

    public void Dispose()
    {
      _client.Dispose();
    }

    private sealed class Client : IDisposable
    {
      private readonly AmazonS3Client _client;

      public Client(AWSCredentials credentials)
      {
        var config = new AmazonS3Config() { RegionEndpoint = RegionEndpoint.EUWest1 };

        var proxyHost = Config.Instance.ProxyHost;

        // Proxy settings apply only when a host is configured, and proxy credentials are attached
        // only when a login is also set.
        if (!string.IsNullOrEmpty(proxyHost))
        {
          config.ProxyHost = proxyHost;
          config.ProxyPort = Config.Instance.ProxyPort;

          var proxyLogin = Config.Instance.ProxyLogin;
          if (!string.IsNullOrEmpty(proxyLogin))
          {
            config.ProxyCredentials = new System.Net.NetworkCredential(
              proxyLogin, Config.Instance.ProxyPassword);
          }
        }

        _client = new AmazonS3Client(credentials, config);
      }

      public void Dispose()
      {
        _client.Dispose();
      }

      /// <summary>
      /// Выполнить запрос к AWS с повторением в случае провала.
      /// </summary>
      public T PerformRequest<T>(Func<AmazonS3Client, T> func)
      {
        // i counts attempts: with MAX_ATTEMPTS 5, four failures followed by a success return that
        // result, while a fifth failure rethrows its own exception. Any exception type is retried,
        // immediately and with no delay.
        int i = 1;
        while (true)
        {
          try
          {
            return func(_client);
          }
          catch
          {
            if (i >= MAX_ATTEMPTS)
            {
              throw;
            }
          }

          i++;
        }
      }
    }
    #endregion

    #region IUpdatesPublisher

    public void EnsureRemoteStore()
    {
      // Bucket names are compared exactly against those listed for the account, and the bucket is
      // created only when there is no match.
      var existingBuckets = _client.PerformRequest(e => e.ListBuckets()).Buckets;
      if (!existingBuckets.Any(e => e.BucketName == _bucketName))
      {
        _client.PerformRequest(e => e.PutBucket(new PutBucketRequest
        {
          BucketName = _bucketName,
          CannedACL = S3CannedACL.PublicRead
        }));
      }
    }

    public Stream GetRemoteFile(string name)
    {
      return _client.PerformRequest(e =>
      {
        try
        {
          return e
            .GetObject(_bucketName, GetObjectName(name))
            .ResponseStream;
        }
        catch (AmazonS3Exception exception)
        {
          // A missing key becomes null inside the retried lambda, so it is not retried; other S3
          // errors are rethrown and then retried by PerformRequest. The caller owns the returned
          // response stream.
          if (exception.ErrorCode == "NoSuchKey")
          {
            return null;
          }
          throw;
        }
      });
    }

    private static string GetObjectName(string name)
    {
      // Turns a relative Windows path into an S3 key, e.g. bin\app.exe becomes bin/app.exe.
      return name.Replace('\\', '/');
    }

    public void PutRemoteFile(string name, Stream fileStream)
    {
      // PutObject seeks the stream back to its start before each attempt (AutoResetStreamPosition),
      // so a retry sends the whole file.
      _client.PerformRequest(e => e.PutObject(new PutObjectRequest
      {
        BucketName = _bucketName,
        Key = GetObjectName(name),
        InputStream = fileStream,
        AutoCloseStream = false,
        CannedACL = S3CannedACL.PublicRead,
      }));
    }

    public void DeleteRemoteFile(string name)
    {
      _client.PerformRequest(e => e.DeleteObject(_bucketName, GetObjectName(name)));
    }
    #endregion
  }
}
