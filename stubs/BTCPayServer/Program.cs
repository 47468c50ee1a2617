// Stand-in host: creates the plugin, calls Execute, and serves MVC with the plugin's assembly as an
// application part. There are no accounts: the store policy lets every request through.
using BTCPayServer.Client;
using BTCPayServer.Plugins.BTCPayRaffle;

var builder = WebApplication.CreateBuilder(args);
var plugin = new BTCPayRafflePlugin();
plugin.Execute(builder.Services);
builder.Services.AddControllersWithViews().AddApplicationPart(plugin.GetType().Assembly);
builder.Services.AddAuthorization(options =>
    options.AddPolicy(Policies.CanModifyStoreSettings, policy => policy.RequireAssertion(_ => true)));

var app = builder.Build();
app.UseRouting();
app.UseAuthorization();
app.MapControllers();
app.Run();

public partial class Program
{
}
