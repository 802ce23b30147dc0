/*
 * 대역(stand-in): Oracle 서버와 클라이언트가 없는 곳에서 InitInfo 가 부르는 System.Data.OracleClient 의
 * 멤버(OracleConnection, OracleCommand, OracleDataReader, Parameters.AddWithValue)만 두고, 실제 조회는
 * Npgsql 로 PostgreSQL 에 넘긴다. 접속 기술자의 HOST, PORT 가 서버, SERVICE_NAME 이 데이터베이스이고
 * User ID 와 Password 는 그대로 쓴다. SQL 은 바꾸지 않는다(:이름 파라미터는 Npgsql 이 받는다).
 */
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OracleClient
{
	public sealed class OracleConnection : IDisposable
	{
		internal NpgsqlConnection conn;

		public OracleConnection(string connectionString)
		{
			conn = new NpgsqlConnection(ToNpgsql(connectionString));
		}

		/// <summary>
		/// "User ID=..;Password=..;Data Source=(DESCRIPTION=(ADDRESS=(HOST=..)(PORT=..))(CONNECT_DATA=(SERVICE_NAME=..)))"
		/// </summary>
		private static string ToNpgsql(string oracle)
		{
			NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder();
			b.Host = Find(oracle, "HOST");
			b.Port = Convert.ToInt32(Find(oracle, "PORT"));
			b.Database = Find(oracle, "SERVICE_NAME");
			b.Username = Regex.Match(oracle, @"User ID\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
			b.Password = Regex.Match(oracle, @"Password\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
			return b.ConnectionString;
		}

		private static string Find(string oracle, string key)
		{
			return Regex.Match(oracle, @"\(\s*" + key + @"\s*=\s*([^)\s]+)\s*\)", RegexOptions.IgnoreCase).Groups[1].Value;
		}

		public void Open()
		{
			conn.Open();
		}

		public void Close()
		{
			conn.Close();
		}

		public void Dispose()
		{
			conn.Dispose();
		}
	}

	public sealed class OracleCommand : IDisposable
	{
		private OracleConnection connection;
		private OracleParameterCollection parameters = new OracleParameterCollection();

		public OracleConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		public string CommandText { get; set; }

		public OracleParameterCollection Parameters
		{
			get { return parameters; }
		}

		public OracleDataReader ExecuteReader()
		{
			// With no Connection set, this throws NullReferenceException, while
			// OracleCommand.ExecuteReader throws InvalidOperationException.
			NpgsqlCommand cmd = new NpgsqlCommand(CommandText, connection.conn);
			foreach (NpgsqlParameter p in parameters.list) cmd.Parameters.Add(p.Clone());
			return new OracleDataReader(cmd.ExecuteReader());
		}

		/// <summary>
		/// Disposing the command does nothing here, while OracleCommand.Dispose releases the
		/// command's resources.
		/// </summary>
		public void Dispose()
		{
		}
	}

	public sealed class OracleParameterCollection
	{
		internal Collections.Generic.List<NpgsqlParameter> list = new Collections.Generic.List<NpgsqlParameter>();

		public void Clear()
		{
			list.Clear();
		}

		public void AddWithValue(string parameterName, object value)
		{
			list.Add(new NpgsqlParameter(parameterName, value ?? DBNull.Value));
		}
	}

	public sealed class OracleDataReader : IDisposable
	{
		private NpgsqlDataReader reader;

		internal OracleDataReader(NpgsqlDataReader reader)
		{
			this.reader = reader;
		}

		public bool Read()
		{
			return reader.Read();
		}

		public object this[string name]
		{
			get { return reader[name]; }
		}

		public object this[int i]
		{
			get { return reader[i]; }
		}

		public void Close()
		{
			reader.Close();
		}

		public void Dispose()
		{
			reader.Dispose();
		}
	}
}
