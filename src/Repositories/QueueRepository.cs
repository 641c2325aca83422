/*
 * Lists, counts and deletes the account's queues through one QueueStorage made from the account
 * info. Count fetches the full list again on each call, and Delete reports whether a queue was
 * removed.
 */
using Microsoft.Samples.ServiceHosting.StorageClient;
using System.Collections.Generic;
using System.Linq;

namespace StorageManager.Repositories
{
    class QueueRepository : IBaseRepository
    {
        QueueStorage _qs = null;

        public QueueRepository(StorageAccountInfo accountInfo)
        {
            _qs = QueueStorage.Create(accountInfo);
        }

        public List<string> List()
        {
            return _qs.ListQueues().ToList();
        }

        public bool Delete(string storageItem)
        {
            return _qs.DeleteQueue(storageItem);
        }

        public int Count()
        {
            return List().Count;
        }
    }
}
