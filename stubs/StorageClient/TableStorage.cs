// Stand-in for the old StorageClient sample library: the account's tables, handed on to
// Azure.Data.Tables. Every call makes the request; a failure surfaces as the SDK's exception.
using System.Collections.Generic;
using System.Linq;
using Azure.Data.Tables;

namespace Microsoft.Samples.ServiceHosting.StorageClient
{
    public class TableStorage
    {
        readonly TableServiceClient _client;

        TableStorage(TableServiceClient client)
        {
            _client = client;
        }

        public static TableStorage Create(StorageAccountInfo accountInfo)
        {
            var credential = new TableSharedKeyCredential(accountInfo.AccountName, accountInfo.Base64Key);
            return new TableStorage(new TableServiceClient(accountInfo.ServiceUri, credential));
        }

        public IEnumerable<string> ListTables()
        {
            return _client.Query().Select(table => table.Name).ToList();
        }

        /// <summary>
        /// False when no table has that name.
        /// </summary>
        public bool DeleteTable(string tableName)
        {
            return _client.DeleteTable(tableName).Status != 404;
        }
    }
}
