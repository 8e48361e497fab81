using CncModels.Dto;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 车间仓储
/// </summary>
public class WorkshopRepository : RepositoryBase, IWorkshopRepository
{
    public WorkshopRepository(string connectionString) : base(connectionString)
    {
    }

    public PagedResult<Workshop> GetList(string keyword)
    {
        var items = Query<Workshop>("SELECT * FROM workshop WHERE name LIKE CONCAT('%', @keyword, '%') ORDER BY sort_order, id", new { keyword });
        return new PagedResult<Workshop> { Items = items, Total = items.Count };
    }

    public Workshop GetById(int id)
    {
        return QueryFirst<Workshop>("SELECT * FROM workshop WHERE id = @id", new { id });
    }

    public int GetMachineCount(int workshopId)
    {
        return QueryFirst<int>("SELECT COUNT(*) FROM machine WHERE workshop_id = @workshopId", new { workshopId });
    }

    public int Create(Workshop workshop)
    {
        return Insert<int>("INSERT INTO workshop (name, sort_order, is_enabled, created_at, updated_at)"
            + " VALUES (@Name, @SortOrder, @IsEnabled, @CreatedAt, @UpdatedAt)", workshop);
    }

    public bool Update(Workshop workshop)
    {
        return Execute("UPDATE workshop SET name = @Name, sort_order = @SortOrder, updated_at = @UpdatedAt WHERE id = @Id", workshop) > 0;
    }

    public bool Delete(int id)
    {
        return DeleteById("workshop", id);
    }

    public bool ToggleEnabled(int id)
    {
        return ToggleById("workshop", id);
    }
}
