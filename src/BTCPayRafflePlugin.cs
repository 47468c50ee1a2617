/*
 * Registers the raffle plugin's services with the host: an Entity Framework context on SQLite
 * using the "Raffle" connection string, a clock, the string table, the per-request raffle logic,
 * and the background watcher that turns settled invoices into tickets.
 */
using System;
using BTCPayServer.Abstractions.Models;
using BTCPayServer.Plugins.BTCPayRaffle.Data;
using BTCPayServer.Plugins.BTCPayRaffle.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace BTCPayServer.Plugins.BTCPayRaffle
{
    public class BTCPayRafflePlugin : BaseBTCPayServerPlugin
    {
        public override string Identifier => "BTCPayServer.Plugins.BTCPayRaffle";
        public override string Name => "Raffle";
        public override string Description => "Sell raffle tickets through invoices and draw the winners live.";

        public override void Execute(IServiceCollection services)
        {
            services.AddDbContext<RaffleDbContext>((provider, options) =>
                options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString("Raffle")));
            // TryAdd keeps any clock registered earlier, so a fixed clock can replace the system
            // one for the reveal delay.
            services.TryAddSingleton(TimeProvider.System);
            services.AddSingleton<RaffleStringLocalizer>();
            services.AddScoped<RaffleService>();
            services.AddHostedService<RaffleInvoiceWatcher>();
        }
    }
}
