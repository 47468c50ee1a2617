using System.Threading;
using System.Threading.Tasks;
using BTCPayServer.Data;
using BTCPayServer.Plugins.BTCPayRaffle.Data;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace BTCPayServer.Plugins.BTCPayRaffle.Services
{
    /// <summary>Creates the schema at start, then allocates the tickets of each invoice the host says is settled.</summary>
    public class RaffleInvoiceWatcher : IHostedService
    {
        private readonly IServiceScopeFactory _scopeFactory;
        private readonly IInvoiceService _invoices;
        // One allocation at a time, so that numbers stay unique and a repeated notice finds the tickets already there.
        private readonly SemaphoreSlim _allocating = new(1, 1);

        public RaffleInvoiceWatcher(IServiceScopeFactory scopeFactory, IInvoiceService invoices)
        {
            _scopeFactory = scopeFactory;
            _invoices = invoices;
        }

        public async Task StartAsync(CancellationToken cancellationToken)
        {
            using var scope = _scopeFactory.CreateScope();
            await scope.ServiceProvider.GetRequiredService<RaffleDbContext>().Database.EnsureCreatedAsync(cancellationToken);
            _invoices.InvoiceSettled += OnInvoiceSettled;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            _invoices.InvoiceSettled -= OnInvoiceSettled;
            return Task.CompletedTask;
        }

        private async Task OnInvoiceSettled(InvoiceData invoice)
        {
            await _allocating.WaitAsync();
            try
            {
                using var scope = _scopeFactory.CreateScope();
                await scope.ServiceProvider.GetRequiredService<RaffleService>().AllocateTicketsAsync(invoice.Id);
            }
            finally
            {
                _allocating.Release();
            }
        }
    }
}
