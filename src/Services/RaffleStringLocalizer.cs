using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace BTCPayServer.Plugins.BTCPayRaffle.Services
{
    /// <summary>English strings of the plugin's pages, read from the embedded Resources/strings.json.</summary>
    public class RaffleStringLocalizer
    {
        private readonly Dictionary<string, string> _strings;

        public RaffleStringLocalizer()
        {
            var assembly = typeof(RaffleStringLocalizer).Assembly;
            using var stream = assembly.GetManifestResourceStream("BTCPayServer.Plugins.BTCPayRaffle.Resources.strings.json");
            _strings = JsonSerializer.Deserialize<Dictionary<string, string>>(stream);
        }

        public string this[string key] => _strings.TryGetValue(key, out var value) ? value : key;

        public string Format(string key, params object[] args) =>
            string.Format(CultureInfo.InvariantCulture, this[key], args);

        /// <summary>The strings of one section, keyed without the "section." prefix, for the page scripts.</summary>
        public Dictionary<string, string> ScriptPack(string section)
        {
            var prefix = section + ".";
            return _strings.Where(s => s.Key.StartsWith(prefix))
                .ToDictionary(s => s.Key.Substring(prefix.Length), s => s.Value);
        }
    }
}
