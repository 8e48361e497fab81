using System;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using CncModels.Dto.Login;
using CncRepository.Impl;
using CncService;
using CncService.Impl;

// 示例：用 CNC_DB 的连接字符串组装仓储和服务，以参数中的用户名和密码登录，
// 然后以 JSON 打印令牌有效期、车间列表（含机床数）和看板概览
var connectionString = Environment.GetEnvironmentVariable("CNC_DB") ?? "Server=localhost;Database=cnc;User ID=cnc;Password=cnc";
var authService = new AuthService(new SysConfigRepository(connectionString), Environment.GetEnvironmentVariable("CNC_JWT_SECRET"));
var workshopService = new WorkshopService(new WorkshopRepository(connectionString));
var dashboardService = new DashboardService(new DashboardRepository(connectionString), new CollectorHeartbeatRepository(connectionString));

try
{
    var login = authService.Login(new LoginRequest { Username = args.ElementAtOrDefault(0), Password = args.ElementAtOrDefault(1) });
    var output = new { login.ExpiresIn, Workshops = workshopService.GetList(null), Summary = dashboardService.GetSummary() };
    Console.WriteLine(JsonSerializer.Serialize(output, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
    return 0;
}
catch (BusinessException e)
{
    Console.WriteLine($"{e.Code} {e.Message}");
    return 1;
}
