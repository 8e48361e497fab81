using System.Collections.Generic;
using System.Linq;
using CncModels.Dto;
using Dapper;
using MySqlConnector;

namespace CncRepository.Impl;

/// <summary>
/// 仓储基类：持有连接字符串，通过 Dapper 执行参数化 SQL
/// </summary>
public abstract class RepositoryBase
{
    private readonly string _connectionString;

    static RepositoryBase()
    {
        DefaultTypeMap.MatchNamesWithUnderscores = true;
    }

    protected RepositoryBase(string connectionString)
    {
        _connectionString = connectionString;
    }

    protected MySqlConnection Open()
    {
        var connection = new MySqlConnection(_connectionString);
        connection.Open();
        return connection;
    }

    protected List<T> Query<T>(string sql, object param = null)
    {
        using var connection = Open();
        return connection.Query<T>(sql, param).ToList();
    }

    protected T QueryFirst<T>(string sql, object param = null)
    {
        using var connection = Open();
        return connection.QueryFirstOrDefault<T>(sql, param);
    }

    protected int Execute(string sql, object param = null)
    {
        using var connection = Open();
        return connection.Execute(sql, param);
    }

    /// <summary>
    /// 插入一行并返回新 id
    /// </summary>
    protected T Insert<T>(string sql, object param)
    {
        return QueryFirst<T>(sql + "; SELECT LAST_INSERT_ID()", param);
    }

    protected bool DeleteById(string table, long id)
    {
        return Execute($"DELETE FROM {table} WHERE id = @id", new { id }) > 0;
    }

    protected bool ToggleById(string table, int id)
    {
        return Execute($"UPDATE {table} SET is_enabled = 1 - is_enabled WHERE id = @id", new { id }) > 0;
    }

    /// <summary>
    /// 分页查询：from 为 FROM/WHERE 部分，Total 为同一条件下的行数
    /// </summary>
    protected PagedResult<T> QueryPage<T>(string columns, string from, string orderBy, PageQuery query, object param = null)
    {
        var parameters = new DynamicParameters(param);
        parameters.Add("Offset", (query.Page - 1) * query.PageSize);
        parameters.Add("PageSize", query.PageSize);
        using var connection = Open();
        return new PagedResult<T>
        {
            Items = connection.Query<T>($"SELECT {columns} {from} ORDER BY {orderBy} LIMIT @Offset, @PageSize", parameters).ToList(),
            Total = connection.ExecuteScalar<int>($"SELECT COUNT(*) {from}", parameters)
        };
    }
}
