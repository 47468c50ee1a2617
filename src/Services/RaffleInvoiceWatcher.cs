using System;
using System.Threading;
using System.Threading.Tasks;
using BTCPayServer.Plugins.BTCPayRaffle.Data;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace BTCPayServer.Plugins.BTCPayRaffle.Services
{
    /// <summary>Creates the schema at start.</summary>
    public class RaffleInvoiceWatcher : IHostedService
    {
        private readonly IServiceScopeFactory _scopeFactory;

        public RaffleInvoiceWatcher(IServiceScopeFactory scopeFactory)
        {
            _scopeFactory = scopeFactory;
        }

        public async Task StartAsync(CancellationToken cancellationToken)
        {
            using var scope = _scopeFactory.CreateScope();
            await scope.ServiceProvider.GetRequiredService<RaffleDbContext>().Database.EnsureCreatedAsync(cancellationToken);
        }

        public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    }
}
