// Stand-in for the host's plugin base class: the host creates the plugin and calls Execute.
using Microsoft.Extensions.DependencyInjection;

namespace BTCPayServer.Abstractions.Models
{
    public abstract class BaseBTCPayServerPlugin
    {
        public abstract string Identifier { get; }
        public abstract string Name { get; }
        public abstract string Description { get; }

        public virtual void Execute(IServiceCollection services)
        {
        }
    }
}
