/*
 * Records in SQLite which objects, keyed by level, scene and id, have been opened. Awake opens a
 * database file in the persistent data folder and creates the table, so this component must have
 * woken before any query runs.
 */
using Microsoft.Data.Sqlite;
using UnityEngine;

public class SQLManager : MonoBehaviour
{
	private SqliteConnection connection;

	public static SQLManager GetInstance()
	{
		return GetInstance<SQLManager>.Instance();
	}

	private void Awake()
	{
		connection = new SqliteConnection("Data Source=" + Application.persistentDataPath + "/game.db");
		connection.Open();
		SqliteCommand sqliteCommand = connection.CreateCommand();
		// The composite key lets each level, scene and id triple appear at most once.
		sqliteCommand.CommandText = "CREATE TABLE IF NOT EXISTS overGuiZi (level INTEGER, scene INTEGER, id INTEGER, PRIMARY KEY (level, scene, id))";
		sqliteCommand.ExecuteNonQuery();
	}

	/// <summary>
	/// Every statement here binds the same three named parameters.
	/// </summary>
	private SqliteCommand command(string sql, int level, int scene, int id)
	{
		SqliteCommand sqliteCommand = connection.CreateCommand();
		sqliteCommand.CommandText = sql;
		sqliteCommand.Parameters.AddWithValue("$level", level);
		sqliteCommand.Parameters.AddWithValue("$scene", scene);
		sqliteCommand.Parameters.AddWithValue("$id", id);
		return sqliteCommand;
	}

	public int GetOverGuiZi(int level, int scene, int id)
	{
		// SQLite returns COUNT(*) as a long, so it is unboxed as long before narrowing; given the
		// key, the result is 0 or 1.
		return (int)(long)command("SELECT COUNT(*) FROM overGuiZi WHERE level = $level AND scene = $scene AND id = $id", level, scene, id).ExecuteScalar();
	}

	public void SetOverGuiZi(int level, int scene, int id)
	{
		// OR IGNORE makes opening the same triple twice a no-op rather than a key error.
		command("INSERT OR IGNORE INTO overGuiZi VALUES ($level, $scene, $id)", level, scene, id).ExecuteNonQuery();
	}
}
