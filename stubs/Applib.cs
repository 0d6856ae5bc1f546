// 厂商框架 Obdalin.Applib 的数据库工具 PubDBTool 的替身 (stand-in for the maker's framework).
using System.Configuration;
using Npgsql;
using Obdalin.Framework;

namespace Obdalin.Applib.PubDBTool
{
	/// <summary>连接 App.config 中的 MES 数据库; 参数依次为 @p0, @p1, ...</summary>
	public static class DBTool
	{
		public static ExchTable Query(string sql, params object[] args)
		{
			ExchTable table = new ExchTable();
			using (NpgsqlConnection connection = Open())
			{
				new NpgsqlDataAdapter(Command(connection, sql, args)).Fill(table);
			}
			return table;
		}

		public static int Execute(string sql, params object[] args)
		{
			using (NpgsqlConnection connection = Open())
			{
				return Command(connection, sql, args).ExecuteNonQuery();
			}
		}

		private static NpgsqlConnection Open()
		{
			NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["MES"].ConnectionString);
			connection.Open();
			return connection;
		}

		private static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] args)
		{
			NpgsqlCommand command = new NpgsqlCommand(sql, connection);
			for (int i = 0; i < args.Length; i++)
			{
				command.Parameters.AddWithValue("p" + i, args[i]);
			}
			return command;
		}
	}
}
