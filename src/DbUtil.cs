/*
 * Holds one shared SQLite connection for the program, opened by the static constructor on first
 * use of the class. The database file is data/data.db under the current directory; its folder is
 * created when missing, and the tables are created only when the file did not exist before
 * opening. closeConnection closes and nulls conn, and nothing here opens it again, since the
 * static constructor runs only once.
 */
using System;
using System.Data.SQLite;
using System.Data.Common;
using System.Windows.Forms;
using System.IO;

namespace MivoTo
{
    class DbUtil
    {
        
        static string dbPassword = "";
        public static SQLiteConnection conn = null;
        static DbUtil()
        {
            if (conn == null)
            {
                connection();
            }
        }

        private static void connection()
        {
            
            bool isNew = false;
            string dbPath = FileUtils.getDataRoot(null) + @"/data/data.db";


            FileInfo file = new FileInfo(dbPath);
            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }

            // Existence is checked before Open, which creates a missing file, so isNew still tells
            // a fresh database apart from an existing one.
            if (!file.Exists)
            {
                isNew = true;
            }
            String sqlCon = "Data Source =" + dbPath + ";Password=" + dbPassword + ";";
            conn = new SQLiteConnection(sqlCon);
            conn.Open();
            if (isNew)
            {
                initTables();
            }
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        public static void initTables()
        {
            //本地用户表;
            String sql = "CREATE TABLE IF NOT EXISTS tb_users(operid integer PRIMARY KEY,"
                + "username varchar(50), password varchar(32),emp_name varchar(128));";
            // Each statement uses IF NOT EXISTS, so running initTables on an existing database
            // leaves its tables as they are.
            SQLiteCommand command = new SQLiteCommand(sql, conn);
            command.ExecuteNonQuery();
            sql = "CREATE TABLE IF NOT EXISTS tb_config(key varchar(128) PRIMARY KEY, val TEXT);";
            command = new SQLiteCommand(sql, conn);
            command.ExecuteNonQuery();
            sql = "CREATE TABLE IF NOT EXISTS tb_sns(id integer PRIMARY KEY, school_id varchar(32),caption varchar(128),activation_mac varchar(128),machine_id varchar(32));";
            command = new SQLiteCommand(sql, conn);
            command.ExecuteNonQuery();
        }

        public static void closeConnection()
        {
            if (conn != null)
            {
                try
                {
                    conn.Close();
                }
                catch (Exception e1)
                {

                }
                conn = null;
            }
        }

    }
}
