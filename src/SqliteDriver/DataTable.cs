using Mono.Data.Sqlite;

namespace SqliteDriver
{
	/// <summary>
	/// The rows a query returned, read one at a time, columns by position.
	/// </summary>
	public class DataTable
	{
		private SqliteDataReader reader;

		public DataTable(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public bool HasRows
		{
			get { return reader.HasRows; }
		}

		public bool Read()
		{
			return reader.Read();
		}

		public int GetInt32(int colIndex)
		{
			return reader.GetInt32(colIndex);
		}

		public string GetString(int colIndex)
		{
			return reader.GetString(colIndex);
		}
	}
}
