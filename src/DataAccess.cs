using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace LazySMS
{
    /// <summary>
    /// Holds the local database file in isolated storage.
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// Copies the database bundled with the package into isolated storage on first run only, so
        /// user data is never overwritten. The copy goes in 4 KB chunks until Read returns 0.
        /// </summary>
        public static void MoveDatabase()
        {
            IsolatedStorageFile appStorage = IsolatedStorageFile.GetUserStoreForApplication();
            using (var source = Application.GetResourceStream(new Uri("Database.sdf", UriKind.Relative)).Stream)
            {
                if (!appStorage.FileExists("Database.sdf"))
                {
                    using (IsolatedStorageFileStream targetStream = appStorage.CreateFile("Database.sdf"))
                    {
                        byte[] readBuffer = new byte[4096];
                        int bytesRead = -1;
                        while ((bytesRead = source.Read(readBuffer, 0, readBuffer.Length)) > 0)
                        {
                            targetStream.Write(readBuffer, 0, bytesRead);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new context on every access. Callers must keep one instance across a query and
        /// SubmitChanges.
        /// </summary>
        public static Database DBObject
        {
            get
            {
                return new Database("isostore:/Database.sdf");
            }
        }
    }
}
