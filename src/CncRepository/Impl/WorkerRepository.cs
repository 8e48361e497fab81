using CncModels.Dto;
using CncModels.Dto.Worker;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 员工仓储
/// </summary>
public class WorkerRepository : RepositoryBase, IWorkerRepository
{
    public WorkerRepository(string connectionString) : base(connectionString)
    {
    }

    public PagedResult<WorkerListItem> GetList(WorkerQuery query)
    {
        return QueryPage<WorkerListItem>("w.*, (SELECT COUNT(*) FROM worker_machine wm WHERE wm.worker_id = w.id) AS machine_count",
            "FROM worker w", "w.id", query);
    }

    public Worker GetById(int id)
    {
        return QueryFirst<Worker>("SELECT * FROM worker WHERE id = @id", new { id });
    }

    public Worker GetByCode(string code)
    {
        return QueryFirst<Worker>("SELECT * FROM worker WHERE code = @code", new { code });
    }

    public int Create(Worker worker)
    {
        return Insert<int>("INSERT INTO worker (code, name, is_enabled, created_at, updated_at)"
            + " VALUES (@Code, @Name, @IsEnabled, @CreatedAt, @UpdatedAt)", worker);
    }

    public bool Update(Worker worker)
    {
        return Execute("UPDATE worker SET name = @Name, updated_at = @UpdatedAt WHERE id = @Id", worker) > 0;
    }

    public bool Delete(int id)
    {
        return DeleteById("worker", id);
    }

    public bool ToggleEnabled(int id)
    {
        return ToggleById("worker", id);
    }
}
