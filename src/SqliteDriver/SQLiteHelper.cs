using System;
using Mono.Data.Sqlite;
using ZalbeRia;

namespace SqliteDriver
{
	/// <summary>
	/// Opens the config database once and runs the table queries the Conf* classes make.
	/// </summary>
	public class SQLiteHelper
	{
		private static SQLiteHelper instance;

		private SqliteConnection connection;

		public static SQLiteHelper Instance()
		{
			if (instance == null)
			{
				instance = new SQLiteHelper();
			}
			return instance;
		}

		private SQLiteHelper()
		{
			connection = new SqliteConnection("Data Source=" + Application.streamingAssetsPath + "/GameRes_HK/Config/Config.db;Version=3;");
			connection.Open();
		}

		/// <summary>
		/// All rows of the table whose field equals the value; the value is bound as a parameter.
		/// </summary>
		public DataTable GetSelectWhereCondition(string tableName, string fieldName, object fieldValue)
		{
			SqliteCommand command = new SqliteCommand("SELECT * FROM " + tableName + " WHERE " + fieldName + " = @value", connection);
			command.Parameters.AddWithValue("@value", fieldValue);
			return new DataTable(command.ExecuteReader());
		}

		/// <summary>
		/// All rows of the table that meet the caller's condition.
		/// </summary>
		public DataTable GetSelectWhereConditionStr(string tableName, string condition)
		{
			SqliteCommand command = new SqliteCommand("SELECT * FROM " + tableName + " WHERE " + condition, connection);
			return new DataTable(command.ExecuteReader());
		}

		public DataTable GetReadFullTable(string tableName)
		{
			SqliteCommand command = new SqliteCommand("SELECT * FROM " + tableName, connection);
			return new DataTable(command.ExecuteReader());
		}

		public static void OnError(string error)
		{
			Debug.LogError(error);
		}
	}
}
