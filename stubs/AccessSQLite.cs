// Stand-in for SYSQLite.AccessSQLite, the chip-library access class the program was built
// against (not in the tree). It reads the chip library, a SQLite file (TKLIB.syw beside the
// exe, or a *.tklib picked for the "Update MCU library" merge), into a DataSet and writes single
// rows back for that merge. Only the members the program calls (JaldaNo.cs GetDBInfor,
// JaldaNo.CommandsHeaderMenus.cs IncreaseUpdateMcuLib). The work is done by Mono's
// Mono.Data.Sqlite (Mono's GAC, on Debian's libsqlite3).
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace SYSQLite
{
    public class AccessSQLite
    {
        /// <summary>
        /// 语言编号 "1" 简体中文, "2" 繁体中文, "3" English: chooses the table IC1, IC2 or IC3.
        /// </summary>
        private string strLanguage = "";

        /// <summary>
        /// Connection of the library last read with GetDatas; DBUpdateRow and DBAddRow write there.
        /// </summary>
        private string strConnection = "";

        public AccessSQLite(string lang)
        {
            strLanguage = lang;
        }

        /// <summary>
        /// The chip library TKLIB.syw in the exe's folder.
        /// </summary>
        public DataSet GetDatas()
        {
            return GetDatas("data source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TKLIB.syw"));
        }

        /// <summary>
        /// Reads the library named by conn ("data source=" + path) into the tables IC (from
        /// IC + language), Language, Analyze and Version. A table the file lacks is left out of the
        /// DataSet; the callers test for it.
        /// </summary>
        public DataSet GetDatas(string conn)
        {
            strConnection = ToConnection(conn);
            DataSet ds = new DataSet();
            string[] srcTables = new string[] { "IC" + strLanguage, "Language", "Analyze", "Version" };
            string[] dstTables = new string[] { "IC", "Language", "Analyze", "Version" };
            using (SqliteConnection con = new SqliteConnection(strConnection))
            {
                con.Open();
                for (int i = 0; i < srcTables.Length; i++)
                {
                    using (SqliteCommand cmd = new SqliteCommand("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @name", con))
                    {
                        cmd.Parameters.AddWithValue("@name", srcTables[i]);
                        if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                            continue;
                    }
                    using (SqliteDataAdapter da = new SqliteDataAdapter("SELECT * FROM " + QuoteName(srcTables[i]), con))
                    {
                        da.Fill(ds, dstTables[i]);
                    }
                }
            }
            return ds;
        }

        /// <summary>
        /// Sets one column of the row whose ID is id (IC tables). rowIndex is the row's place in
        /// the DataSet; the row is found by its ID.
        /// </summary>
        public void DBUpdateRow(string table, int rowIndex, string column, string value, int id)
        {
            Execute("UPDATE " + QuoteName(table) + " SET " + QuoteName(column) + " = @value WHERE ID = @key", value, id);
        }

        /// <summary>
        /// Sets one column of the row whose keyColumn holds keyValue (Language by Name, Version
        /// by Version).
        /// </summary>
        public void DBUpdateRow(string table, int rowIndex, string column, string value, string keyColumn, string keyValue)
        {
            Execute("UPDATE " + QuoteName(table) + " SET " + QuoteName(column) + " = @value WHERE " + QuoteName(keyColumn) + " = @key", value, keyValue);
        }

        /// <summary>
        /// Appends row to table, column by column name. The ID column is left to SQLite (INTEGER
        /// PRIMARY KEY), so a row taken from another library gets the next free ID and comes last.
        /// </summary>
        public void DBAddRow(string table, DataRow row)
        {
            string strColumns = "";
            string strValues = "";
            using (SqliteConnection con = new SqliteConnection(strConnection))
            using (SqliteCommand cmd = new SqliteCommand())
            {
                for (int i = 0; i < row.Table.Columns.Count; i++)
                {
                    string name = row.Table.Columns[i].ColumnName;
                    if (name.Equals("ID", StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (strColumns.Length > 0)
                    {
                        strColumns += ", ";
                        strValues += ", ";
                    }
                    strColumns += QuoteName(name);
                    strValues += "@p" + i.ToString();
                    cmd.Parameters.AddWithValue("@p" + i.ToString(), row[i]);
                }
                cmd.CommandText = "INSERT INTO " + QuoteName(table) + " (" + strColumns + ") VALUES (" + strValues + ")";
                cmd.Connection = con;
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private void Execute(string sql, object value, object key)
        {
            using (SqliteConnection con = new SqliteConnection(strConnection))
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("@value", value);
                cmd.Parameters.AddWithValue("@key", key);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The callers build "data source=" + a Windows-style path (StartupPath + "\\TKLIB.syw");
        /// under Mono the backslashes become the system's separator so the same file opens. A
        /// library that does not exist is an error, not a new empty file.
        /// </summary>
        private static string ToConnection(string conn)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.ConnectionString = conn;
            builder.DataSource = builder.DataSource.Replace('\\', Path.DirectorySeparatorChar);
            builder.FailIfMissing = true;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Table and column names cannot be parameters; they are quoted as SQLite identifiers.
        /// </summary>
        private static string QuoteName(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
