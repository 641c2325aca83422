/*
 * Lists, counts and deletes the account's tables through one TableStorage made from the account
 * info. Count fetches the full list again on each call, and Delete reports whether a table was
 * removed.
 */
using Microsoft.Samples.ServiceHosting.StorageClient;
using System.Collections.Generic;
using System.Linq;

namespace StorageManager.Repositories
{
    class TableRepository : IBaseRepository
    {
        TableStorage _ts = null;

        public TableRepository(StorageAccountInfo accountInfo)
        {
            _ts = TableStorage.Create(accountInfo);
        }

        public List<string> List()
        {
            return _ts.ListTables().ToList();
        }

        public bool Delete(string storageItem)
        {
            return _ts.DeleteTable(storageItem);
        }

        public int Count()
        {
            return List().Count;
        }
    }
}
