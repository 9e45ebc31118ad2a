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
        /// Festival names, each followed by its greetings. A festival's ID is its place here plus one,
        /// and its greetings are stored with that ID as their Type.
        /// </summary>
        private static readonly string[][] m_Festivals = new string[][]
        {
            new string[] { "春节", "新春快乐！祝您在新的一年里身体健康，万事如意！", "爆竹声声辞旧岁，祝您全家幸福，新年大吉！", "恭喜发财，愿您来年心想事成！" },
            new string[] { "元宵节", "元宵佳节，花好月圆，祝您和家人团团圆圆！", "元宵节快乐！愿您的生活像汤圆一样甜甜蜜蜜。" },
            new string[] { "中秋节", "月到中秋分外明，祝您中秋快乐，阖家团圆！", "但愿人长久，千里共婵娟。中秋节快乐！" },
            new string[] { "国庆节", "国庆长假，祝您玩得开心，休息得好！", "普天同庆，祝您国庆节快乐，事事顺心！" }
        };

        /// <summary>
        /// Copies the database bundled with the package into isolated storage on first run only, so
        /// user data is never overwritten. The copy goes in 4 KB chunks until Read returns 0. A
        /// package that bundles no database gets one created instead, see CreateDatabase.
        /// </summary>
        public static void MoveDatabase()
        {
            IsolatedStorageFile appStorage = IsolatedStorageFile.GetUserStoreForApplication();
            var resource = Application.GetResourceStream(new Uri("Database.sdf", UriKind.Relative));
            if (resource == null)
            {
                CreateDatabase();
                return;
            }
            using (var source = resource.Stream)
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
        /// Creates the database from the LINQ to SQL mapping when it does not exist yet, and fills it
        /// with the festivals and their greetings. The user's own messages (Type 0) start empty.
        /// </summary>
        private static void CreateDatabase()
        {
            using (Database db = DBObject)
            {
                if (!db.DatabaseExists())
                {
                    db.CreateDatabase();
                    for (int i = 0; i < m_Festivals.Length; i++)
                    {
                        db.Festival.InsertOnSubmit(new Festival() { ID = i + 1, Name = m_Festivals[i][0] });
                        for (int j = 1; j < m_Festivals[i].Length; j++)
                        {
                            db.SMS.InsertOnSubmit(new SMS() { Content = m_Festivals[i][j], Type = i + 1 });
                        }
                    }
                    db.SubmitChanges();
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
