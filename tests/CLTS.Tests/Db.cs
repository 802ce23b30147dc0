using Npgsql;

namespace CLTS.Tests
{
	/// <summary>
	/// 대역 DB 에 직접 (테스트 준비용)
	/// </summary>
	public static class Db
	{
		public static void Execute(string sql)
		{
			using (NpgsqlConnection c = new NpgsqlConnection("Host=127.0.0.1;Port=1521;Database=ORA10G;Username=CLTS;Password=YOUR_DB_PASSWORD"))
			{
				c.Open();
				using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c)) cmd.ExecuteNonQuery();
			}
		}
	}
}
