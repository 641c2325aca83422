/*
 * Contract for repositories that list, delete and count storage items by name.
 */
using System.Collections.Generic;

namespace StorageManager.Repositories
{
    internal interface IBaseRepository
    {
        List<string> List();

        bool Delete(string storageItem);

        int Count();
    }
}
