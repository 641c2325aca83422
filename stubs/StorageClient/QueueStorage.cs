// Stand-in for the old StorageClient sample library: the account's queues, handed on to
// Azure.Storage.Queues. Every call makes the request; a failure surfaces as the SDK's exception.
using System.Collections.Generic;
using System.Linq;
using Azure.Storage;
using Azure.Storage.Queues;

namespace Microsoft.Samples.ServiceHosting.StorageClient
{
    public class QueueStorage
    {
        readonly QueueServiceClient _client;

        QueueStorage(QueueServiceClient client)
        {
            _client = client;
        }

        public static QueueStorage Create(StorageAccountInfo accountInfo)
        {
            var credential = new StorageSharedKeyCredential(accountInfo.AccountName, accountInfo.Base64Key);
            return new QueueStorage(new QueueServiceClient(accountInfo.ServiceUri, credential));
        }

        public IEnumerable<string> ListQueues()
        {
            return _client.GetQueues().Select(queue => queue.Name).ToList();
        }

        /// <summary>
        /// False when no queue has that name.
        /// </summary>
        public bool DeleteQueue(string queueName)
        {
            return _client.GetQueueClient(queueName).DeleteIfExists().Value;
        }
    }
}
