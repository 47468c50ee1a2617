/*
 * Raffle lifecycle states, in the order a raffle normally passes through them.
 */
namespace BTCPayServer.Plugins.BTCPayRaffle.Data.Entities
{
    public enum RaffleStatus
    {
        Open,
        Closed,
        Drawing,
        Completed
    }
}
