/*
 * Entity Framework context for raffles, tickets, drawings and purchases. The schema is created at
 * startup, and each request scope gets its own instance.
 */
using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;
using Microsoft.EntityFrameworkCore;

namespace BTCPayServer.Plugins.BTCPayRaffle.Data
{
    public class RaffleDbContext : DbContext
    {
        public RaffleDbContext(DbContextOptions<RaffleDbContext> options) : base(options)
        {
        }

        public DbSet<Raffle> Raffles { get; set; }
        public DbSet<RaffleTicket> Tickets { get; set; }
        public DbSet<RaffleDrawing> Drawings { get; set; }
        public DbSet<RafflePurchase> Purchases { get; set; }
    }
}
