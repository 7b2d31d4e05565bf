/*
 * Writes the name of each Pocket Outlook email account, followed by a comma, as UTF-8 into
 * \TempFile, replacing any earlier file. Accounts are read by rising index until the collection
 * throws IndexOutOfRangeException, which ends the loop.
 */
using System;
using Microsoft.WindowsMobile.PocketOutlook;
using System.IO;
using System.Text;

namespace EmailAccountEnum
{
    class Program
    {
        static void Main(string[] args)
        {
            OutlookSession ooSession = new OutlookSession();

            // Deleting first lets FileMode.CreateNew succeed, since CreateNew fails when the file
            // exists.
            File.Delete(@"\TempFile");
            FileStream storeFile = new FileStream(@"\TempFile", FileMode.CreateNew, FileAccess.Write);

            int i = 0;

            try
            {
                while (1 == 1)
                {
                    // Post-increment reads index i, then advances it; with two accounts, indexes 0
                    // and 1 succeed and 2 throws.
                    EmailAccount ooEmailAccount = ooSession.EmailAccounts[i++];

                    String toBeStored = ooEmailAccount.Name + ",";

                    byte[] storedBytes = Encoding.UTF8.GetBytes(toBeStored);
                    int length = storedBytes.Length;

                    byte[] fileData = new byte[1048];

                    for (int j = 0; j < length; j++)
                    {
                        fileData[j] = storedBytes[j];
                    }

                    if (length > 0)
                    {
                        storeFile.Write(fileData, 0, length);
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                //No further email accounts
            }

            // Runs once enumeration ends, closing the file and then releasing the session.
            storeFile.Close();
            ooSession.Dispose();
        }
    }
}
