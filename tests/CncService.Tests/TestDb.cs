using System;
using Dapper;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CncService.Tests;

/// <summary>
/// 测试数据库 cnc_test（由 db/setup.sh 重建）与测试公用的小工具
/// </summary>
public static class TestDb
{
    public const string ConnectionString = "Server=localhost;Database=cnc_test;User ID=cnc;Password=cnc";

    /// <summary>
    /// 清空业务表，保留种子配置
    /// </summary>
    public static void Reset()
    {
        Sql("DELETE FROM workshop; DELETE FROM brand; DELETE FROM brand_field_mapping; DELETE FROM collect_address;"
            + " DELETE FROM machine; DELETE FROM worker; DELETE FROM worker_machine; DELETE FROM collect_raw;"
            + " DELETE FROM collector_heartbeat; DELETE FROM daily_production; DELETE FROM production_adjustment;"
            + " DELETE FROM alert; DELETE FROM screen_filter; DELETE FROM system_log");
    }

    public static void Sql(string sql, object param = null)
    {
        using var connection = new MySqlConnection(ConnectionString);
        connection.Execute(sql, param);
    }

    public static void AssertCode(int code, Action action)
    {
        Assert.Equal(code, Assert.Throws<BusinessException>(action).Code);
    }
}
