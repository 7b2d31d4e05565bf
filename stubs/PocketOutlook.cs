// Stand-in for the device's Pocket Outlook, which exists only on Windows Mobile. The device's
// email accounts are the names in the environment variable OUTLOOK_ACCOUNTS, separated by ';'.
using System;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        public EmailAccountCollection EmailAccounts = new EmailAccountCollection();

        // The stand-in holds no native resources, so there is nothing to release.
        public void Dispose()
        {
        }
    }

    public class EmailAccountCollection
    {
        // An array, so that indexing past the last account throws IndexOutOfRangeException.
        private EmailAccount[] accounts;

        public EmailAccountCollection()
        {
            String names = Environment.GetEnvironmentVariable("OUTLOOK_ACCOUNTS") ?? "";
            accounts = Array.ConvertAll(names.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries),
                name => new EmailAccount { Name = name });
        }

        public EmailAccount this[int index]
        {
            get { return accounts[index]; }
        }
    }

    public class EmailAccount
    {
        public String Name;
    }
}
