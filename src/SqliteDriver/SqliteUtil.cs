using System;

namespace SqliteDriver
{
	public static class SqliteUtil
	{
		/// <summary>
		/// An int array stored in one text column, its items separated by ','. fieldNum is the
		/// field's number in the record, named in the error when an item is not a number.
		/// </summary>
		public static object GetArrayData(DataTable reader, int colIndex, int fieldNum)
		{
			string columnText = reader.GetString(colIndex);
			if (string.IsNullOrEmpty(columnText))
			{
				return new int[0];
			}
			string[] items = columnText.Split(',');
			int[] result = new int[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				if (!int.TryParse(items[i], out result[i]))
				{
					SQLiteHelper.OnError(string.Format("field {0} column {1}: '{2}' is not an int", fieldNum, colIndex, items[i]));
				}
			}
			return result;
		}
	}
}
