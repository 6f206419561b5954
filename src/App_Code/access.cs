using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

/// <summary>
/// Data layer of the back office. Stand-in: a SQLite database (Mono.Data.Sqlite) in place of the MS Access one.
/// </summary>
public class access
{
    private static SqliteConnection Open()
    {
        SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["shop"].ConnectionString);
        conn.Open();
        return conn;
    }
    public static DataSet GreatDs(string sql)
    {
        //--------------SQLite has no "select top N": it takes "limit N" at the end
        sql = Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        DataSet ds = new DataSet();
        using (SqliteConnection conn = Open())
        {
            new SqliteDataAdapter(sql, conn).Fill(ds);
        }
        return ds;
    }
    public static void DoSql(string sql)
    {
        using (SqliteConnection conn = Open())
        {
            new SqliteCommand(sql, conn).ExecuteNonQuery();
        }
    }
}
