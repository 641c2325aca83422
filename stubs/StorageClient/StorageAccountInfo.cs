// Stand-in for the old StorageClient sample library: holds an account's endpoint and shared key.
// The environment variables STORAGE_BLOB_ENDPOINT, STORAGE_QUEUE_ENDPOINT and
// STORAGE_TABLE_ENDPOINT point the matching service at another host (path style, e.g. a local
// emulator); without them the account's own host under the base URI is used.
using System;

namespace Microsoft.Samples.ServiceHosting.StorageClient
{
    public class StorageAccountInfo
    {
        public StorageAccountInfo(Uri baseUri, bool? usePathStyleUris, string accountName, string base64Key)
        {
            BaseUri = baseUri;
            UsePathStyleUris = usePathStyleUris;
            AccountName = accountName;
            Base64Key = base64Key;
        }

        internal Uri BaseUri { get; private set; }
        internal bool? UsePathStyleUris { get; private set; }
        internal string AccountName { get; private set; }
        internal string Base64Key { get; private set; }

        /// <summary>
        /// The account's service address, e.g. "http://blob.core.windows.net" with account "dev" gives
        /// "http://dev.blob.core.windows.net", or "http://127.0.0.1:10000/dev" when
        /// STORAGE_BLOB_ENDPOINT is "http://127.0.0.1:10000".
        /// </summary>
        internal Uri ServiceUri
        {
            get
            {
                string service = BaseUri.Host.Split('.')[0].ToUpperInvariant();
                string endpoint = Environment.GetEnvironmentVariable("STORAGE_" + service + "_ENDPOINT");
                if (!string.IsNullOrEmpty(endpoint))
                    return new Uri(endpoint.TrimEnd('/') + "/" + AccountName);
                if (UsePathStyleUris == true)
                    return new Uri(BaseUri, AccountName);
                return new UriBuilder(BaseUri) { Host = AccountName + "." + BaseUri.Host }.Uri;
            }
        }
    }
}
