/*
 * Wraps a BlobStorage client built from one account's info and exposes container and blob
 * operations by name, looking the container up again on every call. SaveContainerToDisk and the
 * public SaveBlobToDisk both end in the private overload, which maps each blob name to a file
 * beneath the target folder through GetPathInFolder and streams the blob's contents into it. The
 * counting methods list containers and blobs from the service on each call.
 */
using Microsoft.Samples.ServiceHosting.StorageClient;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace StorageManager.Repositories
{
    class BlobRepository : IDisposable
    {
        BlobStorage _bs = null;

        public BlobRepository(StorageAccountInfo accountInfo)
        {
            _bs = BlobStorage.Create(accountInfo);
        }

        public List<string> GetContainerNames()
        {
            return _bs.ListBlobContainers().Select(cont => cont.ContainerName).ToList();
        }

        public void DeleteContainer(string containerName)
        {
            var container = _bs.GetBlobContainer(containerName);
            container.DeleteContainer();
        }

        public bool SaveContainerToDisk(string containerName, string savePath)
        {
            var blobProperties = GetBlobPropertiesInContainer(containerName);
            // An empty container returns false and writes nothing. Otherwise every listed blob is
            // saved under a subfolder named after the container: savePath "C:\out" and container
            // "logs" put blob "a.txt" at "C:\out\logs\a.txt".
            if (blobProperties.Count() == 0) return false;

            var container = _bs.GetBlobContainer(containerName);

            foreach (var blobProperty in blobProperties)
            {
                SaveBlobToDisk(container, blobProperty.Name, Path.Combine(savePath, containerName));
            }

            return true;
        }

        public int CountContainers()
        {
            var conts = _bs.ListBlobContainers();
            return conts.Count();
        }

        public ContainerProperties GetContainerProperties(string containerName)
        {
            var container = _bs.GetBlobContainer(containerName);
            return container.GetContainerProperties();
        }

        public void SaveBlobToDisk(string containerName, string blobName, string savePath)
        {
            var container = _bs.GetBlobContainer(containerName);
            SaveBlobToDisk(container, blobName, savePath);
        }

        void SaveBlobToDisk(BlobContainer container, string blobName, string savePath)
        {
            // Missing folders along the blob's path are created before the file, and File.Create
            // replaces any existing file at the same path.
            var path = GetPathInFolder(savePath, blobName);
            var dirName = Path.GetDirectoryName(path);

            Directory.CreateDirectory(dirName);
            using (FileStream fileStream = File.Create(path))
            {
                BlobContents blobContents = new BlobContents(fileStream);
                container.GetBlob(blobName, blobContents, false);
            }
        }

        /// <summary>
        /// Resolves name against folder and rejects results outside it: with folder "C:\out",
        /// "x/y.txt" gives "C:\out\x\y.txt", while "..\y.txt" resolves to "C:\y.txt" and throws
        /// ArgumentException. The trailing separator keeps a sibling such as "C:\out2\y.txt" from
        /// passing the prefix check, and an empty folder means the current directory.
        /// </summary>
        static string GetPathInFolder(string folder, string name)
        {
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;

            var fullPath = Path.GetFullPath(Path.Combine(basePath, name));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Blob name resolves outside the target folder: " + name, "name");

            return fullPath;
        }

        public IEnumerable<BlobProperties> GetBlobPropertiesInContainer(string containerName)
        {
            var container = _bs.GetBlobContainer(containerName);
            return container.ListBlobs("", false).Select(blobProp => blobProp as BlobProperties);
        }

        public BlobProperties GetBlobProperties(string containerName, string blobName)
        {
            var container = _bs.GetBlobContainer(containerName);
            return container.GetBlobProperties(blobName);
        }

        public int CountAllBlobs()
        {
            var containers = GetContainerNames();
            int count = 0;
            // Issues one blob listing per container, so the cost grows with the number of
            // containers.
            foreach (var containerName in containers)
                count += GetBlobPropertiesInContainer(containerName).Count();

            return count;
        }

        public void DeleteBlob(string containerName, string blobName)
        {
            var container = _bs.GetBlobContainer(containerName);
            container.DeleteBlob(blobName);
        }

        public void Dispose()
        {
            _bs = null;
        }
    }
}
