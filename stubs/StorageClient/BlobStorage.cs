// Stand-in for the old StorageClient sample library: blob containers and blobs, handed on to
// Azure.Storage.Blobs. Every call makes the request; a failure surfaces as the SDK's exception.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;

namespace Microsoft.Samples.ServiceHosting.StorageClient
{
    public class BlobStorage
    {
        readonly BlobServiceClient _client;

        BlobStorage(BlobServiceClient client)
        {
            _client = client;
        }

        public static BlobStorage Create(StorageAccountInfo accountInfo)
        {
            var credential = new StorageSharedKeyCredential(accountInfo.AccountName, accountInfo.Base64Key);
            return new BlobStorage(new BlobServiceClient(accountInfo.ServiceUri, credential));
        }

        public IEnumerable<BlobContainer> ListBlobContainers()
        {
            return _client.GetBlobContainers().Select(item => GetBlobContainer(item.Name)).ToList();
        }

        public BlobContainer GetBlobContainer(string containerName)
        {
            return new BlobContainer(_client.GetBlobContainerClient(containerName));
        }
    }

    public class BlobContainer
    {
        readonly BlobContainerClient _client;

        internal BlobContainer(BlobContainerClient client)
        {
            _client = client;
        }

        public string ContainerName
        {
            get { return _client.Name; }
        }

        public void DeleteContainer()
        {
            _client.Delete();
        }

        public ContainerProperties GetContainerProperties()
        {
            _client.GetProperties();
            return new ContainerProperties();
        }

        /// <summary>
        /// Yields a BlobProperties for each blob whose name starts with prefix; with
        /// combineCommonPrefixes the names are cut at "/" and each folder comes once as a string.
        /// </summary>
        public IEnumerable<object> ListBlobs(string prefix, bool combineCommonPrefixes)
        {
            if (!combineCommonPrefixes)
                return _client.GetBlobs(new GetBlobsOptions { Prefix = prefix }).Select(item => (object)new BlobProperties(item.Name, item.Properties.ContentLength ?? 0)).ToList();

            return _client.GetBlobsByHierarchy(BlobTraits.None, BlobStates.None, "/", prefix)
                .Select(item => item.IsPrefix ? item.Prefix : (object)new BlobProperties(item.Blob.Name, item.Blob.Properties.ContentLength ?? 0)).ToList();
        }

        public BlobProperties GetBlobProperties(string name)
        {
            var properties = _client.GetBlobClient(name).GetProperties().Value;
            return new BlobProperties(name, properties.ContentLength);
        }

        /// <summary>
        /// Streams the blob into contents; the SDK decides how to split the transfer, whatever
        /// transferAsChunks says.
        /// </summary>
        public BlobProperties GetBlob(string name, BlobContents contents, bool transferAsChunks)
        {
            using (BlobDownloadStreamingResult result = _client.GetBlobClient(name).DownloadStreaming().Value)
            {
                result.Content.CopyTo(contents.Stream);
                return new BlobProperties(name, result.Details.ContentLength);
            }
        }

        public void DeleteBlob(string name)
        {
            _client.GetBlobClient(name).Delete();
        }
    }

    public class BlobProperties
    {
        internal BlobProperties(string name, long contentLength)
        {
            Name = name;
            ContentLength = contentLength;
        }

        public string Name { get; private set; }
        public long ContentLength { get; private set; }
    }

    /// <summary>
    /// What GetContainerProperties gives once the container has answered; no caller reads a value.
    /// </summary>
    public class ContainerProperties
    {
    }

    public class BlobContents
    {
        public BlobContents(Stream stream)
        {
            Stream = stream;
        }

        internal Stream Stream { get; private set; }
    }
}
