/*
 * Wraps the daily-production and adjustment repositories behind IProductionService. List and total
 * queries pass straight through to the daily-production repository. An adjustment request is
 * validated, turned into a ProductionAdjustment entity and stored, and stored adjustments are read
 * back as display-ready history rows. Bad input surfaces as BusinessException code 40000 before
 * any repository is called.
 */
using System;
using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.Production;
using CncModels.Entity;
using CncRepository.Interface;
using CncService.Interface;

namespace CncService.Impl;

/// <summary>
/// 生产服务
/// </summary>
public class ProductionService : IProductionService
{
    private readonly IDailyProductionRepository _dailyProductionRepository;
    private readonly IProductionSegmentRepository _productionSegmentRepository;
    private readonly IProductionAdjustmentRepository _productionAdjustmentRepository;

    /// <summary>
    /// A null repository throws ArgumentNullException here, so a missing dependency fails at
    /// construction rather than on the first call that needs it.
    /// </summary>
    public ProductionService(
        IDailyProductionRepository dailyProductionRepository,
        IProductionSegmentRepository productionSegmentRepository,
        IProductionAdjustmentRepository productionAdjustmentRepository)
    {
        _dailyProductionRepository = dailyProductionRepository ?? throw new ArgumentNullException(nameof(dailyProductionRepository));
        _productionSegmentRepository = productionSegmentRepository ?? throw new ArgumentNullException(nameof(productionSegmentRepository));
        _productionAdjustmentRepository = productionAdjustmentRepository ?? throw new ArgumentNullException(nameof(productionAdjustmentRepository));
    }

    public PagedResult<DailyProductionListItem> GetList(ProductionQuery query)
    {
        if (query == null)
        {
            throw new BusinessException(40000, "查询参数不能为空");
        }

        return _dailyProductionRepository.GetList(query);
    }

    public DailySummaryResponse GetSummary(DateTime? date, int? workshopId)
    {
        // A missing date means today, and passing the same day as both start and end limits the
        // total to that single day.
        var targetDate = date ?? DateTime.Today;
        var totalQuantity = _dailyProductionRepository.GetTotalByDateRange(targetDate, targetDate, workshopId);

        // The decimal total is cast to int, which drops any fraction toward zero, e.g. 12.7
        // becomes 12.
        return new DailySummaryResponse
        {
            TotalQuantity = (int)totalQuantity,
            MachineCount = 0,
            NormalCount = 0,
            OfflineCount = 0
        };
    }

    public decimal GetTotalByDateRange(DateTime startDate, DateTime endDate, int? workshopId)
    {
        return _dailyProductionRepository.GetTotalByDateRange(startDate, endDate, workshopId);
    }

    public bool Adjust(ProductionAdjustRequest request)
    {
        if (request == null)
        {
            throw new BusinessException(40000, "请求参数不能为空");
        }

        // NewValue arrives as text and is parsed with the current culture's number format, so
        // input such as "abc" or an empty string is rejected with 40000 and nothing is stored.
        if (!decimal.TryParse(request.NewValue, out var newValue))
        {
            throw new BusinessException(40000, "调整值无效");
        }

        ProductionAdjustment adjustment = new ProductionAdjustment
        {
            TargetTable = request.TargetTable,
            TargetId = request.TargetId,
            FieldName = request.FieldName,
            OldValue = null,
            NewValue = newValue,
            Reason = request.Reason,
            OperatorIp = "",
            CreatedAt = DateTime.Now
        };

        // True is returned whenever Create completes, and any exception from Create propagates to
        // the caller.
        _productionAdjustmentRepository.Create(adjustment);
        return true;
    }

    public List<AdjustmentHistoryItem> GetAdjustmentHistory(int recordId)
    {
        var adjustments = _productionAdjustmentRepository.GetByTargetId(recordId);
        List<AdjustmentHistoryItem> history = new List<AdjustmentHistoryItem>();

        foreach (var adjustment in adjustments)
        {
            // Every field becomes a string: a null OldValue shows as "-", a null Reason or
            // OperatorIp as an empty string, Id is cast to int, and CreatedAt uses year-month-day
            // with a 24-hour clock.
            history.Add(new AdjustmentHistoryItem
            {
                Id = (int)adjustment.Id,
                OldValue = adjustment.OldValue?.ToString() ?? "-",
                NewValue = adjustment.NewValue.ToString(),
                Reason = adjustment.Reason ?? "",
                OperatorIp = adjustment.OperatorIp ?? "",
                CreatedAt = adjustment.CreatedAt.ToString("yyyy-MM-dd HH:mm:ss")
            });
        }

        return history;
    }
}
