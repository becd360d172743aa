namespace BradeLix
{
	internal static class SqlLiteral
	{
		// Doubles single quotes so a value can be placed inside a quoted SQL literal
		internal static string Escape(string value)
		{
			// A null value turns into an empty string, so the literal it builds is '' and never
			// NULL. For example, O'Neil becomes O''Neil.
			return value == null ? string.Empty : value.Replace("'", "''");
		}
	}
}
